using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Core.Common;
using Core.Config;
using Core.Packet;
using Core.SysTools;
using Xunit;
using ZennoTor.ALRADOR;
using ZennoTor.Forms.Sub;
using static ZennoTor.Tests.Ui;
using Strs = Core.Handler.Gateway.Ymgr.Strs;

namespace ZennoTor.Tests
{
    /// <summary>
    /// Sharing this collection makes these tests run one at a time, since they replace the static
    /// Program config objects.
    /// </summary>
    [Collection("ApiServer")]
    public class SettingsTests
    {
        static string Temp(string name)
        {
            // A fresh directory per call keeps tests from reading each other's files while the
            // file name stays as given.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        static SubOptions Open(string userFile)
        {
            Program.userCfg = new ConfigManage(userFile);
            var f = new SubOptions();
            f.Show();
            return f;
        }

        [Fact]
        public void AdvancedSettingsOptionIsSavedAndReadBack()
        {
            string file = Temp("user.json");
            Program.appCfg = new ConfigManage(Temp("app.json"));
            Program.userCfg = new ConfigManage(file);
            Program.userCfg.SetItemStringValue(Strs.s11084, Strs.s11094, "355"); // a known ISP: no detection on load
            Program.userCfg.SaveConfigFile();
            using (var f = Open(file))
            {
                Call(Field<Control>(f, "chkAutoLogin"), "OnClick", EventArgs.Empty);
            }
            // A new ConfigManage reads the file itself, so this checks what was written to disk,
            // not the in-memory state.
            Assert.Equal("True", new ConfigManage(file).GetItemStringValue(Strs.s16208, Strs.s16280));
            using (var f = Open(file))
                Assert.True(Field<DSkin.Controls.DSkinCheckBox>(f, "chkAutoLogin").Checked);
        }

        [Fact]
        public void HostsRepairPutsTheServiceHostListIntoTheHostsFile()
        {
            Service.StartConfig();
            var hosts = Assert.IsType<Hosts>(Service.Request(r => r.GetHostList()));
            string file = Temp("hosts");
            File.WriteAllLines(file, new[] { "127.0.0.1 iftest.example", "10.0.0.1 patch.game.example" });
            new HostsHelper { HostsFile = file }.FixHosts(hosts);
            // The unrelated line is kept, the stale patch entry is replaced in place, and the
            // missing login entry is appended.
            Assert.Equal(new[] { "127.0.0.1 iftest.example", "198.51.100.10\tpatch.game.example", "198.51.100.11\tlogin.game.example" }, File.ReadAllLines(file));
        }

        [Fact]
        public void ZipUtilityGivesTheTextBack()
        {
            // Non-ASCII text checks that the text encoding survives the round trip.
            Assert.Equal("加速器 hello", ZipUtility.gunzip(ZipUtility.gzip("加速器 hello")));
        }
    }
}
