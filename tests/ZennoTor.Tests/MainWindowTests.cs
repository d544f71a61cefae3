using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Cache;
using Core.Common;
using Core.Config;
using Core.Log;
using Core.Packet;
using DSkin.Controls;
using Xunit;
using ZennoTor.ALRADOR;
using ZennoTor.Controls;
using ZennoTor.Entitys;
using ZennoTor.Forms;
using ZennoTor.Forms.Sub;
using ZennoTor.Helpers;
using static ZennoTor.Tests.Ui;

namespace ZennoTor.Tests
{
    [Collection("ApiServer")]
    public class MainWindowTests
    {
        // A left click on a DirectUI element, as the mouse gives it (its MouseClick handlers, then its host's).
        static void Click(Control c) => typeof(Control).GetMethod("OnMouseClick", Any).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });

        /// <summary>
        /// The main window's start (its Load: the user's games, the service's lists, then SetupUI's
        /// start-up timer), with the games' cache cleared as in a new process; waits for the tiles.
        /// </summary>
        static MainForm Start()
        {
            GlobalCache.Remove(UINotifyX.MyGameManage_CacheKey);
            GlobalCache.Remove("sgActiveID");   // no IP lookup saving the user settings on a pool thread meanwhile
            Program.appCfg.SetItemStringValue("base", "hartSeconds", "0");   // no heartbeat timer left running
            var mf = new MainForm();
            mf.Show();
            // Waits for at least one tile and for the form to be no longer busy.
            Assert.True(Pump(() => Field<DSkinListBox>(mf, "gameBox").Items.Count > 0 && !mf.IsBusy));
            return mf;
        }

        static string[] Tiles(MainForm mf) => Field<DSkinListBox>(mf, "gameBox").Items.OfType<GameButton>().Select(b => b.GameId).ToArray();

        [Fact]
        public void RemoteDataManage_GivesGameAndServerLists()
        {
            Service.StartConfig();
            var games = Assert.IsType<GameList>(Service.Request(r => r.RemoteGetGameList()));
            // The test service lists four games, three servers and three server loads.
            Assert.Equal(4, games.Games.Count);
            Assert.Equal("英雄联盟", games.Games[0].gname);
            var servers = Assert.IsType<ServerList>(Service.Request(r => r.RemoteGetServerList()));
            Assert.Equal(new[] { "1", "2", "3" }, servers.Servers.ConvertAll(s => s.id));
            Assert.Equal("1194", servers.Servers[0].openvport.ToString());
            var loads = Assert.IsType<ServerLoadList>(Service.Request(r => r.RemoteGetServerLoadList()));
            Assert.Equal(3, loads.Servers.Count);
            var replies = new System.Collections.Concurrent.ConcurrentQueue<string>();   // two requests back to back on one instance
            var rdm = new RemoteDataManage();
            // Records the Error's type on failure, otherwise the result's type.
            rdm.CompletedEvent += (action, error, r) => replies.Enqueue(action + ":" + (error == null ? r : error.Error).GetType().Name);
            rdm.RemoteGetGameList();
            rdm.RemoteGetServerList();
            Assert.True(Pump(() => replies.Count == 2));
            // Sorted, because the two replies can arrive in either order.
            Assert.Equal(new[] { "GetGameList:GameList", "GetServerList:ServerList" }, replies.OrderBy(x => x));
        }

        [Fact]
        public void MyGames_AddTopDelete_SavedAndReadBack()
        {
            Service.StartConfig();
            using (var mf = Start())   // first start: the service's default game (flag "1") lol
            {
                Assert.Equal(new[] { "lol" }, Tiles(mf));
                foreach (var g in new[] { "dota2", "pubg", "cf" }) mf.AddGame(new GameBtnInfo { gid = g, gname = g });   // picks
                GameButton cf = Field<DSkinListBox>(mf, "gameBox").Items.OfType<GameButton>().Single(b => b.GameId == "cf");
                // Deleting goes through the tile's own delete button.
                Click(Field<Control>(cf, "btnDelete"));
                mf.AddGame(new GameBtnInfo { gid = "lol", gname = "英雄联盟" });   // picked again: moved to the top
                mf.AddGame(new GameBtnInfo { gid = "dota2", gname = "dota2" });
                Assert.Equal(new[] { "dota2", "lol", "pubg" }, Tiles(mf));   // a user game right after the default one
            }
            // A new ConfigManage on the same file drops the in-memory settings, so only what was
            // saved is read back.
            Program.userCfg = new ConfigManage(Program.userCfg.FileName);
            using (var mf = Start())   // next start: the default game rebuilt from the service's list, the user's kept
                Assert.Equal(new[] { "dota2", "pubg", "lol" }, Tiles(mf));
        }

        [Fact]
        public void GameCatalogue_CategoryAndPinyinSearch_PickAddedToMyGames()
        {
            Service.Settings();   // no start config yet: the game list has no address, so no request is sent
            // The emptied cache forces SubGames to request the list, and that request fails.
            GlobalCache.Remove("_GameListData");
            string failure = null;
            using (var f = new SubGames())
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })   // the failure's message box is modal
            {
                closer.Tick += (s, e) => { var m = Application.OpenForms.OfType<MsgBox>().FirstOrDefault(); if (m != null) { failure = m.Title; m.Close(); } };
                closer.Start();
                f.Show();
                // The failure must end in a message box and must not leave the form busy.
                Assert.True(Pump(() => failure != null, 3000) && !f.IsBusy);
            }
            Service.StartConfig();
            using (var mf = Start())
            {
                Call(mf, "btnAddGame_Click", mf, EventArgs.Empty);
                var sg = Assert.IsType<SubGames>(mf.CurSubForm);
                var list = Field<DSkinListBox>(sg, "gameListBox");
                Func<string[]> listed = () => list.Items.OfType<ListItemButton>().Select(b => b.Id).ToArray();
                Assert.True(Pump(() => listed().Length > 0));
                Assert.Equal(new[] { "lol" }, listed());   // the first category; lol's two areas listed once
                // The second tab shows the second category.
                Click(Field<DSkinTabBar>(sg, "dSkinTabBar1").Items[1]);
                Assert.Equal(new[] { "dota2" }, listed());
                Field<DSkinTextBox>(sg, "tbxSearch").Text = "jdqs";   // 绝地求生's initials
                // The filtered list may appear only after a delay, hence the pump.
                Assert.True(Pump(() => listed().SequenceEqual(new[] { "pubg" })));
                Click(list.Items.OfType<ListItemButton>().Single());
                // The picked game goes to the top, ahead of the default lol.
                Assert.Equal(new[] { "pubg", "lol" }, Tiles(mf));
            }
        }

        [Fact]
        public void GameSuggestion_SentAndEmptyOneRefused()
        {
            Service.StartConfig();
            // The cached session supplies the user_id checked in the request at the end.
            GlobalCache.Add("sgActiveID", new LoginSession { uid = "test" });
            // A unique text, so the request found in the reports can only be this one.
            string text = "newgame" + Guid.NewGuid().ToString("N"), failure = null;
            using (var f = new SubGameRecomend())
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })   // the failure's message box is modal
            {
                closer.Tick += (s, e) => { var m = Application.OpenForms.OfType<MsgBox>().FirstOrDefault(); if (m != null) { failure = m.Msg + m.Detial; m.Close(); } };
                closer.Start();
                f.Show();
                Call(f, "btnSubmit_Click", f, EventArgs.Empty);   // nothing typed
                Assert.True(Pump(() => failure != null));
                Assert.Equal("提交失败\r\nBadRequest", failure);
                // After a refused submit the form stays open with the button enabled again, so the
                // user can retry.
                Assert.True(f.Visible && Field<Control>(f, "btnSubmit").Enabled);

                Field<Control>(f, "tbxContent").Text = text;
                Call(f, "btnSubmit_Click", f, EventArgs.Empty);
                // A successful submit closes and disposes the form.
                Assert.True(Pump(() => f.IsDisposed));
            }
            Assert.Contains("/api/game/suggestion?content=" + text + "&user_id=test&", Service.Reports());
        }

        [Fact]
        public void ProcessMonitor_CountsLocalTrafficUntilClosed()
        {
            Service.Settings();
            var listener = new TcpListener(IPAddress.Loopback, 0);   // in the connection table at the form's first refresh
            listener.Start();
            // Each call opens one connection, accepts it and sends 100 bytes.
            Action talk = () => { using (var c = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port)) using (listener.AcceptTcpClient()) c.GetStream().Write(new byte[100], 0, 100); };
            var f = new SubProcOptimized();
            var items = Field<List<ProcessItem>>(f, "processItems");
            // Read under a lock on the list, as the clearing below is.
            Func<long> bytes = () => { lock (items) return items.Sum(p => p.NetRecvBytes + p.NetSendBytes); };
            f.Show();
            // Traffic is sent again on every poll until the monitor has counted some bytes.
            Assert.True(Pump(() => { talk(); return bytes() > 0; }));
            f.Close();
            lock (items) items.Clear();
            talk();
            // Gives any capture still running time to add bytes before the count is checked.
            Thread.Sleep(500);
            Assert.Equal(0, bytes());   // no capture after closing
            listener.Stop();
        }

        [Fact]
        public void RunLog_ShowsEntriesSoFarAndNewOnes()
        {
            Service.Settings();
            string id = Guid.NewGuid().ToString("N");
            Program.log.Put("so far " + id, "Test");
            Program.log.Put("debug " + id, "Test", null, LogLevel.DEBUG);   // below the print level
            using (var f = new SubLogs())
            {
                f.Show();
                var txt = Field<TextBox>(f, "txtLogs");
                Assert.Contains("so far " + id, txt.Text);
                // DEBUG entries must not appear in the window.
                Assert.DoesNotContain("debug " + id, txt.Text);
                Program.log.Put("new " + id, "Test", null, LogLevel.WARN);
                Assert.True(Pump(() => txt.Text.Contains("new " + id)));
            }
            var log = new LogSupport();
            int heard = 0;
            for (int i = 0; i < 2; i++) log.LogChange += (msg, item) => Interlocked.Increment(ref heard);   // two listeners
            log.Put("heard " + id, "Test");
            // Both listeners must hear the entry; the count uses Interlocked because they may run
            // off the test thread.
            Assert.True(Pump(() => heard == 2));
        }

        [Fact]
        public void LogCleanup_RemovesDatedLogsOf7DaysAndOlder()
        {
            Directory.CreateDirectory(Constant.DefaultLogPath);
            // Log files are named yyyy-MM-dd.txt, here counted back from today.
            Func<int, string> dated = d => Path.Combine(Constant.DefaultLogPath, DateTime.Today.AddDays(-d).ToString("yyyy-MM-dd") + ".txt");
            string[] files = { dated(30), dated(7), dated(6), Path.Combine(Constant.DefaultLogPath, "notes.txt") };
            foreach (var file in files) File.WriteAllText(file, "x");
            typeof(MainForm).GetMethod("ClearLogFile", Any).Invoke(null, null);
            // Logs 30 and 7 days old are removed, a 6-day-old one is kept, and a name that is not
            // a date is left alone.
            Assert.Equal(new[] { false, false, true, true }, files.Select(File.Exists));
            foreach (var file in files) File.Delete(file);
        }

        [Fact]
        public void Notice_ShownOnceAndIdSaved()
        {
            Service.StartConfig();
            var notice = Assert.IsType<NotifyInfo>(Service.Request(r => r.RemoteGetNotifyInfo()));
            foreach (var left in Application.OpenForms.OfType<NotifyForm>().ToList()) left.Close();   // one a started main window showed
            using (var mf = new MainForm())
            {
                var h = mf.Handle;
                var done = typeof(MainForm).GetMethod("Rdm_CompletedEvent", BindingFlags.NonPublic | BindingFlags.Instance);
                // Feeds the notice to the completion handler as if the service had just replied.
                // DoEvents lets the form appear; null means no notice was shown.
                Func<NotifyForm> show = () => { done.Invoke(mf, new object[] { RequestAction.GetNotifyInfo, null, notice }); Application.DoEvents(); return Application.OpenForms.OfType<NotifyForm>().FirstOrDefault(); };
                show().Close();
                Assert.Equal(notice.id, Program.userCfg.GetItem("base", "notice_id").cstrvalue);
                // The same id again: the saved id stops a second showing.
                Assert.Null(show());
                notice.id += "-1"; notice.expire = null;   // one the service sends without an expiry date
                var undated = show();
                Assert.NotNull(undated);
                undated.Close();
            }
        }
    }
}
