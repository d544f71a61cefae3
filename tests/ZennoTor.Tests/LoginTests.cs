using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Cache;
using Core.Config;
using Core.Net.Http;
using Core.Packet;
using DSkin.Controls;
using Xunit;
using ZennoTor.ALRADOR;
using ZennoTor.Forms;
using ZennoTor.Forms.Sub;
using static PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1;
using static ZennoTor.Tests.Ui;

namespace ZennoTor.Tests
{
    /// <summary>
    /// Tests in this collection do not run in parallel with each other, since they change static
    /// Program state and the global cache.
    /// </summary>
    [Collection("ApiServer")]
    public class LoginTests
    {
        public LoginTests()
        {
            Service.Settings();
            Program.mainArgs = new[] { "/debug" };   // as the program started with /debug: no version check (it would start the Updater)
            Program.reLogin = false;
        }

        // The login window shown, once it has the start config and has handled it.
        static LoginForm ShowLogin()
        {
            var f = new LoginForm();
            f.Show();
            Assert.True(Pump(() => Program.appCfg.GetItem("app", "appVersion") != null));
            // A predicate that is never true just pumps messages for one second.
            Pump(() => false, 1000);
            return f;
        }

        [Fact]
        public void StartConfigReplacesAppSettings()
        {
            GlobalCache.Remove("_config");
            // With the cached start config gone there is no appVersion, so the value read below
            // can only come from the config assigned next.
            Assert.Null(Program.appCfg.GetItem("app", "appVersion"));
            Program.appCfg.SetItemCStringValue("pool", "backup_test_ip", "");   // no backup: the next address is the main one again
            Assert.Equal(ServerIPHelper.DefaultIP, ServerIPHelper.GetNextIP());
            Program.appCfg.ConfigObj = (config)Service.Request(r => r.GetStartConfig());
            Assert.Equal("1.2.4.1", Program.appCfg.GetItemStringValue("app", "appVersion"));
            Assert.Equal("config/getUser", Program.appCfg.GetItem("config", "getUser").cstrvalue);
        }

        [Fact]
        public void OnlyAValidUnexpiredAccountLogsIn()
        {
            Type closed = null;   // the dialog the login window showed (closed at once, as the user would)
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Runs on the UI thread and closes the modal dialogs that would otherwise block
                // the test. ToList copies OpenForms first because closing a form changes that
                // collection.
                closer.Tick += (s, e) => { foreach (var d in Application.OpenForms.Cast<Form>().Where(d => d is ExpireForm || d is MsgBox).ToList()) { closed = d.GetType(); d.Close(); } };
                closer.Start();
                Func<string, string, DialogResult> login = (id, pwd) =>
                {
                    closed = null;
                    using (var f = ShowLogin())
                    {
                        Field<DSkinTextBox>(f, "txtId").Text = id;
                        Field<DSkinTextBox>(f, "txtPwd").Text = pwd;
                        Field<DSkinButton>(f, "btnLogin").PerformClick();
                        // The wait ends on a successful login, or once a dialog was closed while
                        // the login window is still shown.
                        Pump(() => f.DialogResult == DialogResult.OK || closed != null && f.Visible);
                        return f.DialogResult;
                    }
                };
                Assert.Equal(DialogResult.OK, login("test", "test123"));
                Assert.True(Program.loginSession.expireTime > DateTime.Now);
                Assert.Same(Program.loginSession, GlobalCache.GetObject<LoginSession>("sgActiveID"));

                // A unique password, so the log check below cannot match an earlier entry.
                string wrong = "wrong" + Guid.NewGuid().ToString("N");
                Assert.NotEqual(DialogResult.OK, login("test", wrong));
                Assert.Equal(typeof(MsgBox), closed);
                Assert.DoesNotContain(wrong, System.IO.File.ReadAllText(ApiServerFixture.Folder() + "/run/server.log"));   // not in the request's address
                Assert.NotEqual(DialogResult.OK, login("expired", "test123"));
                Assert.Equal(typeof(ExpireForm), closed);
            }
        }

        [Fact]
        public void SwitchAccount_LoginWindowWaits_AutoLoginOtherwise()
        {
            // Saved credentials with both options on; once reLogin is false again, the login
            // window logs in by itself.
            foreach (var k in new[] { "chkJZPwd", "chkZdlogin" }) Program.userCfg.SetItemStringValue("login", k, "True");
            Program.userCfg.SetItemStringValue("login", "ID", "test");
            Program.userCfg.SetItemCStringValue("login", "PWD", "test123");
            using (var mf = new MainForm())
            {
                // A running timer is put in hartTimer so the test can see that switching accounts
                // stops it.
                var heart = new System.Timers.Timer(60000);
                heart.Start();
                typeof(MainForm).GetField("hartTimer", Any).SetValue(mf, heart);
                typeof(MainForm).GetField("intelligent", Any).SetValue(mf, new Intelligent());
                Call(mf, "itemChangeAccount_Click", null, EventArgs.Empty);
                Assert.True(Program.reLogin);
                Assert.False(heart.Enabled);
            }
            using (var f = ShowLogin())
            {
                Assert.Equal("服务器连接成功...", Field<DSkinLabel>(f, "labStatus").Text);   // not "登录中..."
                Assert.True(f.Visible && Field<DSkinButton>(f, "btnLogin").Enabled);
                Assert.Equal("test123", Field<DSkinTextBox>(f, "txtPwd").Text);
                Assert.True(Field<DSkinCheckBox>(f, "chkZdlogin").Checked);
            }
            // The same saved settings without reLogin must now lead to an automatic login.
            Program.reLogin = false;
            using (var f = ShowLogin())
                Assert.True(Pump(() => f.DialogResult == DialogResult.OK));
        }

        [Fact]
        public void Exit_SendsTheLogoutToTheService()
        {
            Service.StartConfig();
            var session = Program.loginSession = (LoginSession)Service.Request(r => r.GetLoginSession("test", "test123"));
            session.uid = "test";   // as the login window sets it
            // True while the service still accepts this session's token.
            Func<bool> heart = () => JResult.FromJson(new HttpHelper().HttpGet("https://iftest.example/api/mod3/heart?uid=test&token=" + session.Token).ResultString).success;
            Assert.True(heart());
            // What MainForm.itemExitApp_Click sends; the handler then ends the process (Application.Exit, Environment.Exit).
            IFTest.lgOut();
            Assert.False(heart());
        }

        [Fact]
        public void MemberCentre_ShowsAccountLevelAndExpiryCountdown()
        {
            Service.StartConfig();
            var session = Program.loginSession = (LoginSession)Service.Request(r => r.GetLoginSession("test", "test123"));
            session.uid = "test";   // as the login window sets it
            using (var mf = new MainForm())
            {
                // Reading Handle creates the window handle without showing the form.
                var h = mf.Handle;
                var sub = mf.ActiveSubForm<SubUser>(mf, "SubUser", null);
                var countdown = Field<DSkinLabel>(sub, "labExpireTime");
                string before = countdown.Text;
                // The countdown must tick: its text changes within 3 seconds.
                Assert.True(Pump(() => countdown.Text != before, 3000));
                Assert.Equal("test", Field<DSkinLabel>(sub, "labUserName").Text);
                Assert.Equal(x18ZyIKtY(4808), Field<DSkinLabel>(sub, "labUserLevel").Text);   // level 20, Standard
                Assert.Equal("2099-12-31 23:59:59", Field<DSkinLabel>(sub, "labExprire").Text);
                // Computed from the form's own clock so the days and hours match the label.
                var left = session.expireTime.Value - mf.GetNow();
                Assert.StartsWith(left.Days + "  天" + left.Hours + "  小时", countdown.Text);
            }
        }
    }
}
