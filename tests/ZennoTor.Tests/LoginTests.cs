using System;
using System.IO;
using System.Threading;
using Core.Cache;
using Core.Config;
using Core.Packet;
using Xunit;
using ZennoTor.ALRADOR;

namespace ZennoTor.Tests
{
    [Collection("ApiServer")]
    public class LoginTests
    {
        public LoginTests()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config/app.json"), file);
            Program.appCfg = new ConfigManage(file);
            ServerIPHelper.CurrentIP = ServerIPHelper.DefaultIP;
        }

        /// <summary>Runs one RemoteDataManage request as LoginForm does and waits for its result.</summary>
        internal static object Request(Action<RemoteDataManage> call)
        {
            object result = null;
            var done = new ManualResetEvent(false);
            var rdm = new RemoteDataManage();
            rdm.CompletedEvent += (action, error, r) => { result = r; done.Set(); };
            call(rdm);
            Assert.True(done.WaitOne(20000));
            return result;
        }

        [Fact]
        public void StartConfigReplacesAppSettings()
        {
            GlobalCache.Remove("_config");
            Assert.Null(Program.appCfg.GetItem("app", "appVersion"));
            Program.appCfg.ConfigObj = (config)Request(r => r.GetStartConfig());
            Assert.Equal("1.2.4.1", Program.appCfg.GetItemStringValue("app", "appVersion"));
            Assert.Equal("config/getUser", Program.appCfg.GetItem("config", "getUser").cstrvalue);
        }

        [Fact]
        public void OnlyAValidUnexpiredAccountLogsIn()
        {
            GlobalCache.Remove("_config");
            Program.appCfg.ConfigObj = (config)Request(r => r.GetStartConfig());

            var session = (LoginSession)Request(r => r.GetLoginSession("test", "test123"));
            Assert.True(session.loginState);
            Assert.True(session.expireTime > DateTime.Now);
            Assert.Same(session, GlobalCache.GetObject<LoginSession>("sgActiveID"));

            Assert.False(((LoginSession)Request(r => r.GetLoginSession("test", "wrong"))).loginState);
            var expired = (LoginSession)Request(r => r.GetLoginSession("expired", "test123"));
            Assert.True(expired.expireTime <= DateTime.Now);
        }
    }
}
