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
            Service.Settings();
        }

        [Fact]
        public void StartConfigReplacesAppSettings()
        {
            GlobalCache.Remove("_config");
            Assert.Null(Program.appCfg.GetItem("app", "appVersion"));
            Program.appCfg.ConfigObj = (config)Service.Request(r => r.GetStartConfig());
            Assert.Equal("1.2.4.1", Program.appCfg.GetItemStringValue("app", "appVersion"));
            Assert.Equal("config/getUser", Program.appCfg.GetItem("config", "getUser").cstrvalue);
        }

        [Fact]
        public void OnlyAValidUnexpiredAccountLogsIn()
        {
            Service.StartConfig();
            var session = (LoginSession)Service.Request(r => r.GetLoginSession("test", "test123"));
            Assert.True(session.loginState);
            Assert.True(session.expireTime > DateTime.Now);
            Assert.Same(session, GlobalCache.GetObject<LoginSession>("sgActiveID"));

            Assert.False(((LoginSession)Service.Request(r => r.GetLoginSession("test", "wrong"))).loginState);
            var expired = (LoginSession)Service.Request(r => r.GetLoginSession("expired", "test123"));
            Assert.True(expired.expireTime <= DateTime.Now);
        }
    }
}
