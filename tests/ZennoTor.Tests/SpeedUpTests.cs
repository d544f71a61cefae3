using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Core.Cache;
using Core.Config;
using Core.Packet;
using DotRas;
using DSkin.Controls;
using Xunit;
using ZennoTor.ALRADOR;
using ZennoTor.Controls;
using ZennoTor.Entitys;
using ZennoTor.Forms;
using ZennoTor.Forms.Sub;
using static ZennoTor.Tests.Ui;

namespace ZennoTor.Tests
{
    [Collection("ApiServer")]
    public class SpeedUpTests
    {
        string table;
        readonly BlockingCollection<DialCompletedEventArgs> done = new BlockingCollection<DialCompletedEventArgs>();

        // Settings and session as after the login window; the forward table in a temp file, whose folder is returned.
        string Session()
        {
            string dir = Service.StartConfig();
            Program.loginSession = (LoginSession)Service.Request(r => r.GetLoginSession("test", "test123"));
            Program.loginSession.uid = "test";
            Program.loginSession.pwd = "test123";
            GlobalCache.Remove("gameOption");
            File.WriteAllText(table = dir + "/routes.txt", "0.0.0.0 0.0.0.0 127.0.0.1 1 25 3\n");
            Environment.SetEnvironmentVariable("ZENNOTOR_FORWARD_TABLE", table);
            return dir;
        }

        // The connect logic after login, its phone book in a temp file.
        Intelligent Login()
        {
            string dir = Session();
            var it = new Intelligent();
            it.RasManagerObj.PhoneBookPath = dir + "/rasphone.pbk";
            it.DialComplete += (s, e) => done.Add(e);
            it.ReloadAllData();
            return it;
        }

        // The main window after login (the lists and global route tables loaded as MainForm_Load does)
        // with the game's connect view open, as a click on the game's tile leaves it.
        MainForm Main(string gid, string gname)
        {
            string dir = Session();
            var mf = new MainForm();
            var h = mf.Handle;
            Call(mf, "initIntelligent");
            Call(mf, "UpdateAndLoadRouteFile");
            Field<Intelligent>(mf, "intelligent").RasManagerObj.PhoneBookPath = dir + "/rasphone.pbk";
            Call(mf, "Gm_ButtonClicked", new GameButton { GameId = gid, Tag = new GameBtnInfo { gid = gid, gname = gname } }, EventArgs.Empty);
            return mf;
        }

        // Until the window's connect view shows the state (gspeed idle, csped connected).
        static void Until(MainForm mf, string state)
        {
            Pump(() => Field<string>(mf, "curSpeedUIState") == state, 30000);
            Assert.Equal(state, Field<string>(mf, "curSpeedUIState"));
        }

        // "立即畅通" until connected; the dialed server.
        static ServerInfo SpeedUp(MainForm mf)
        {
            Call(mf, "btnConn_Click", mf, EventArgs.Empty);
            Until(mf, "csped");
            return Field<Intelligent>(mf, "intelligent").CurServer;
        }

        DialCompletedEventArgs Next()
        {
            Assert.True(done.TryTake(out var e, 15000));
            return e;
        }

        [Fact]
        public void ChoosesOnlyServersOfTheProtocol()
        {
            var it = Login();
            // the game's nodes are 1, 2, 3; server 3 has no L2TP (all score 0 here: loopback pings answer in 0 ms)
            ServerInfo best = it.ChooseOptimalServer("lol", null, ConnProtocol.L2TP);
            Assert.Equal(new[] { "1", "2" }, it.OrderedServers.Select(s => s.id).OrderBy(id => id));
            Assert.Contains(best, it.OrderedServers);
        }

        [Fact]
        public void StartConnectsWithRoutesAndHangUpRemovesThem()
        {
            var it = Login();
            it.Start("lol", null, ConnProtocol.L2TP);
            Assert.True(Next().Connected);
            Assert.NotNull(it.CurServer);
            Assert.StartsWith("127.8.0.", it.ClientIP);
            string routes = File.ReadAllText(table);
            Assert.Contains("198.51.101.0 255.255.255.0", routes);   // the game's extra route, before dialing
            Assert.Contains("198.51.100.0 255.255.255.0", routes);   // its game route, once connected

            it.HangUp();
            Assert.True(Next().Cancelled);
            Assert.DoesNotContain("198.51.101.0", File.ReadAllText(table));
            Assert.Null(it.RasManagerObj.GetConnectionInfo());
        }

        [Fact]
        public void RouteSettingsChoiceIsDialed()
        {
            var it = Login();
            // an option left by another game (its area 3) does not narrow this game's servers
            GlobalCache.Add("gameOption", new GameOption { GameId = "dota2", CustomZoneId = "3" });
            using (var other = new ConnSettings2 { Params = new Dictionary<string, object> { { "gid", "lol" }, { "gname", "英雄联盟" } } })
            {
                other.Show();
                Assert.True(Pump(() => !other.IsBusy && Field<DSkinListBox>(other, "gdv").Items.Count == 3, 30000));
            }
            // the game's option as the main window's connect view keeps it
            GlobalCache.Add("gameOption", new GameOption { GameId = "lol", AutoOptimalServer = true, CustomZoneId = "", OptimalServerId = "", RouteType = GameRouteType.NoRule });
            var cs = new ConnSettings2 { Params = new Dictionary<string, object> { { "gid", "lol" }, { "gname", "英雄联盟" } } };
            cs.Show();
            var gdv = Field<DSkinListBox>(cs, "gdv");
            Pump(() => !cs.IsBusy && gdv.Items.Count >= 3, 30000);
            // the user picks the second server, its last protocol and game routes
            Call(cs, "gdv_ItemClick", gdv, new ItemClickEventArgs(1));
            var mode = Field<DSkinComboBox>(cs, "cmbConnMode");
            mode.SelectedIndex = mode.Items.Count - 1;
            DSkinUIHelper.DSkinComboBoxSelectItemByValue(Field<DSkinComboBox>(cs, "cmbRouteType"), GameRouteType.route);
            cs.Close();

            // as MainForm's connect does with the cached option
            var opt = GlobalCache.GetObject<GameOption>("gameOption");
            Assert.False(opt.AutoOptimalServer);
            it.Start(opt.GameId, null, opt.CustomConnProt, null, opt.OptimalServerId);
            Assert.True(Next().Connected);
            Assert.Equal(opt.OptimalServerId, it.CurServer.id);
            Assert.Equal(opt.CustomConnProt, it.CurConnMode);
            Assert.Equal(GameRouteType.route, it.curGameRouteType);
            it.HangUp();
            Assert.True(Next().Cancelled);
        }

        [Fact]
        public void SwitchRouteDialsTheNextServer()
        {
            using (var mf = Main("lol", "英雄联盟"))
            {
                string first = SpeedUp(mf).id;   // the top scored (a loopback ping of 1 ms lifts a server above those of 0 ms)
                // "切换线路": hangs up, then dials again without the servers tried
                Call(mf, "btnReconn_Click", mf, EventArgs.Empty);
                Until(mf, "csped");
                Assert.NotEqual(first, Field<Intelligent>(mf, "intelligent").CurServer.id);
                Call(mf, "btnConn_Click", mf, EventArgs.Empty);
                Until(mf, "gspeed");
            }
        }

        [Fact]
        public void RatingAfterThreeMinutesReachesTheService()
        {
            using (var mf = Main("lol", "英雄联盟"))
            {
                // connected for the given time (as measured from the connected state), then "畅通中" disconnects
                Action<int> run = seconds =>
                {
                    SpeedUp(mf);
                    typeof(MainForm).GetField("connSuccessTime", Any).SetValue(mf, DateTime.Now.AddSeconds(-seconds).Ticks);
                    Call(mf, "connTimer_Tick", mf, EventArgs.Empty);
                    Call(mf, "btnConn_Click", mf, EventArgs.Empty);
                    Until(mf, "gspeed");
                };
                run(170);
                var end = DateTime.Now.AddSeconds(3);   // the rating would open right after the hang-up
                Pump(() => DateTime.Now > end || mf.CurSubForm is SpeedUpScore, 30000);
                Assert.IsNotType<SpeedUpScore>(mf.CurSubForm);

                run(180);
                Pump(() => mf.CurSubForm is SpeedUpScore, 30000);
                var score = Assert.IsType<SpeedUpScore>(mf.CurSubForm);
                string mark = Guid.NewGuid().ToString("N");
                Field<DSkinTextBox>(score, "tbxContent").Text = mark;
                Call(score, "btnSubmit_Click", score, EventArgs.Empty);
                Pump(() => Service.Reports().Contains(mark), 30000);
                string line = Service.Reports().Split('\n').Single(l => l.Contains(mark));
                Assert.Contains("/api/speedscore?", line);
                Assert.InRange(int.Parse(Regex.Match(line, @"speedUpTime=(\d+)").Groups[1].Value), 180, 190);
            }
        }

        [Fact]
        public void RouteSettingsAreaDecidesTheServer()
        {
            using (var mf = Main("lol", "英雄联盟"))
            {
                // "更换线路" opens the route settings; the user picks the area 网通一区 (nodes 2, 3), server on auto
                Call(mf, "btnSpeedSetting_Click", mf, EventArgs.Empty);
                var cs = Assert.IsType<ConnSettings2>(mf.CurSubForm);
                var gdv = Field<DSkinListBox>(cs, "gdv");
                var area = Field<DSkinComboBox>(cs, "cmbArea");
                Pump(() => !cs.IsBusy && gdv.Items.Count == 3 && area.Items.Count == 3, 30000);
                Assert.True(Field<DSkinCheckBox>(cs, "chkAutoNode").Checked);
                area.SelectedIndex = area.Items.IndexOf(area.Items.Single(i => i.Text == "网通一区"));
                Pump(() => gdv.Items.Count == 2, 30000);   // its servers listed
                cs.Close();
                Call(mf, "btnSpeedSetting_Click", mf, EventArgs.Empty);   // opened again: the area kept
                cs = Assert.IsType<ConnSettings2>(mf.CurSubForm);
                area = Field<DSkinComboBox>(cs, "cmbArea");
                Assert.True(Pump(() => !cs.IsBusy && area.Items.Count == 3, 30000));
                Assert.Equal("网通一区", area.Items[area.SelectedIndex].Text);
                cs.Close();

                Assert.Contains(SpeedUp(mf).id, new[] { "2", "3" });   // not 上海电信1, the game's first node
                Call(mf, "btnConn_Click", mf, EventArgs.Empty);
                Until(mf, "gspeed");
            }
        }
    }
}
