using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Cache;
using Core.Config;
using Core.Packet;
using DSkin.Controls;
using Xunit;
using ZennoTor.ALRADOR;
using ZennoTor.Entitys;
using ZennoTor.Forms;

namespace ZennoTor.Tests
{
    [Collection("ApiServer")]
    public class MainWindowTests
    {
        [Fact]
        public void RemoteDataManage_GivesGameAndServerLists()
        {
            Service.StartConfig();
            var games = Assert.IsType<GameList>(Service.Request(r => r.RemoteGetGameList()));
            Assert.Equal(4, games.Games.Count);
            Assert.Equal("英雄联盟", games.Games[0].gname);
            var servers = Assert.IsType<ServerList>(Service.Request(r => r.RemoteGetServerList()));
            Assert.Equal(new[] { "1", "2", "3" }, servers.Servers.ConvertAll(s => s.id));
            Assert.Equal("1194", servers.Servers[0].openvport.ToString());
            var loads = Assert.IsType<ServerLoadList>(Service.Request(r => r.RemoteGetServerLoadList()));
            Assert.Equal(3, loads.Servers.Count);
        }

        [Fact]
        public void MyGames_AddTopDelete_SavedAndReadBack()
        {
            Service.StartConfig();
            GlobalCache.Remove("MyGames");
            var gm = new MyGameManage(new DSkinListBox());
            gm.GetMyGames();   // as MainForm.SetupUI does before adding
            foreach (var g in new[] { "lol", "dota2", "pubg" }) { gm.InsertGame(new GameBtnInfo { gid = g, gname = g }); gm.Update(); }
            gm.TopGame(gm.SearchGame("lol")); gm.Update();
            gm.RemoveGame("dota2"); gm.Update();
            GlobalCache.Remove("MyGames");
            Program.userCfg = new ConfigManage(Program.userCfg.FileName);
            Assert.Equal(new[] { "lol", "pubg" }, new MyGameManage(new DSkinListBox()).GetMyGames().Select(g => g.gid));
        }

        [Fact]
        public void Notice_ShownOnceAndIdSaved()
        {
            Service.StartConfig();
            var notice = Assert.IsType<NotifyInfo>(Service.Request(r => r.RemoteGetNotifyInfo()));
            using (var mf = new MainForm())
            {
                var h = mf.Handle;
                var done = typeof(MainForm).GetMethod("Rdm_CompletedEvent", BindingFlags.NonPublic | BindingFlags.Instance);
                Func<NotifyForm> show = () => { done.Invoke(mf, new object[] { RequestAction.GetNotifyInfo, null, notice }); Application.DoEvents(); return Application.OpenForms.OfType<NotifyForm>().FirstOrDefault(); };
                show().Close();
                Assert.Equal(notice.id, Program.userCfg.GetItem("base", "notice_id").cstrvalue);
                Assert.Null(show());
            }
        }
    }
}
