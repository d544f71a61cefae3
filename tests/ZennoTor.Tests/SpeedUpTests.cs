using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Cache;
using Core.Config;
using Core.Packet;
using DotRas;
using DSkin.Controls;
using Xunit;
using ZennoTor.ALRADOR;
using ZennoTor.Entitys;
using ZennoTor.Forms.Sub;

namespace ZennoTor.Tests
{
    [Collection("ApiServer")]
    public class SpeedUpTests
    {
        string table;
        readonly BlockingCollection<DialCompletedEventArgs> done = new BlockingCollection<DialCompletedEventArgs>();

        // Settings and session as after the login window; the forward table and phone book in temp files.
        Intelligent Login()
        {
            string dir = Service.StartConfig();
            Program.loginSession = (LoginSession)Service.Request(r => r.GetLoginSession("test", "test123"));
            Program.loginSession.uid = "test";
            Program.loginSession.pwd = "test123";
            GlobalCache.Remove("gameOption");
            File.WriteAllText(table = dir + "/routes.txt", "0.0.0.0 0.0.0.0 127.0.0.1 1 25 3\n");
            Environment.SetEnvironmentVariable("ZENNOTOR_FORWARD_TABLE", table);
            var it = new Intelligent();
            it.RasManagerObj.PhoneBookPath = dir + "/rasphone.pbk";
            it.DialComplete += (s, e) => done.Add(e);
            it.ReloadAllData();
            return it;
        }

        DialCompletedEventArgs Next()
        {
            Assert.True(done.TryTake(out var e, 15000));
            return e;
        }

        [Fact]
        public void ChoosesTopScoredServerOfTheProtocol()
        {
            var it = Login();
            ServerInfo best = it.ChooseOptimalServer("lol", null, ConnProtocol.L2TP);
            // server 3 has no L2TP; loopback answers in 0 ms, which the rules score as unusable (0)
            Assert.Equal(new[] { "1", "2" }, it.OrderedServers.Select(s => s.id).OrderBy(id => id));
            Assert.Same(it.OrderedServers[0], best);
            Assert.Equal(it.OrderedServers.Max(s => s.serverScore), best.serverScore);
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
            // the game's option as the main window's connect view keeps it
            GlobalCache.Add("gameOption", new GameOption { GameId = "lol", AutoOptimalServer = true, CustomZoneId = "", OptimalServerId = "", RouteType = GameRouteType.NoRule });
            var cs = new ConnSettings2 { Params = new Dictionary<string, object> { { "gid", "lol" }, { "gname", "英雄联盟" } } };
            T F<T>(string name) => (T)typeof(ConnSettings2).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cs);
            cs.Show();
            var gdv = F<DSkinListBox>("gdv");
            for (int i = 0; i < 600 && (cs.IsBusy || gdv.Items.Count < 3); i++) { Application.DoEvents(); Thread.Sleep(50); }
            // the user picks the second server, its last protocol and game routes
            typeof(ConnSettings2).GetMethod("gdv_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cs, new object[] { gdv, new ItemClickEventArgs(1) });
            var mode = F<DSkinComboBox>("cmbConnMode");
            mode.SelectedIndex = mode.Items.Count - 1;
            DSkinUIHelper.DSkinComboBoxSelectItemByValue(F<DSkinComboBox>("cmbRouteType"), GameRouteType.route);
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
    }
}
