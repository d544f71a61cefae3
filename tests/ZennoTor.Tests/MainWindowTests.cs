using System;
using System.IO;
using System.Threading;
using Core.Config;
using Core.Packet;
using Xunit;
using ZennoTor.ALRADOR;

namespace ZennoTor.Tests
{
    [Collection("ApiServer")]
    public class MainWindowTests
    {
        // Settings as after the login window's start-config step: the shipped app.json, then the service's.
        static void StartConfig()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config/app.json"), dir + "/app.json");
            Program.appCfg = new ConfigManage(dir + "/app.json");
            Program.userCfg = new ConfigManage(dir + "/user.json");
            Program.log = Program.log ?? new LogSupport();
            ServerIPHelper.CurrentIP = ServerIPHelper.DefaultIP;
            Program.appCfg.ConfigObj = (config)Load(r => r.GetStartConfig());
        }

        static object Load(Action<RemoteDataManage> get)
        {
            var rdm = new RemoteDataManage();
            object res = null; var done = new ManualResetEvent(false);
            rdm.CompletedEvent += (a, e, r) => { res = e == null ? r : e.Error; done.Set(); };
            get(rdm);
            Assert.True(done.WaitOne(15000));
            return res;
        }

        [Fact]
        public void RemoteDataManage_GivesGameAndServerLists()
        {
            StartConfig();
            var games = Assert.IsType<GameList>(Load(r => r.RemoteGetGameList()));
            Assert.Equal(4, games.Games.Count);
            Assert.Equal("英雄联盟", games.Games[0].gname);
            var servers = Assert.IsType<ServerList>(Load(r => r.RemoteGetServerList()));
            Assert.Equal(new[] { "1", "2", "3" }, servers.Servers.ConvertAll(s => s.id));
            Assert.Equal("1194", servers.Servers[0].openvport.ToString());
            var loads = Assert.IsType<ServerLoadList>(Load(r => r.RemoteGetServerLoadList()));
            Assert.Equal(3, loads.Servers.Count);
        }
    }
}
