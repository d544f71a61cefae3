/*
 * Runs the accelerator's main window, which has a game list page where games are added, removed
 * and picked, and a speed-up page where the chosen game is dialled through an Intelligent
 * instance. MainForm_Load pushes start-up work onto background calls, and every result that
 * touches a control is sent back to the UI thread with BeginInvoke. The connection lifecycle is a
 * string state kept in curSpeedUIState and mirrored in btnConn.Tag; SetSpeedUI moves between the
 * states, driven by dial events, button clicks and four WinForms timers. The picked game's
 * settings are shared through GlobalCache under "gameOption", and the last working server for each
 * game is kept in the user config for the next visit.
 */
using DSkin.DirectUI;
using DSkin.Forms;
using DSKinDemo.Controls;
using Newtonsoft.Json;
using ZennoTor.Controls;
using ZennoTor.Entitys;
using ZennoTor.ALRADOR;
using ZennoTor.Forms.Sub;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Core;
using Core.Common;
using Core.Cache;
using Core.Config;
using Core.Packet;
using Core.Net.IpHelper;
using Core.Net.Http;
using Core.Ras;

namespace ZennoTor.Forms
{
    public partial class MainForm : BaseForm
    {
        static AutoResetEvent lockEvent = new AutoResetEvent(false);
        /// <summary>
        /// Owns the game buttons drawn in gameBox. It is created in MainForm_Load, and its click
        /// events are wired in SetupUI, so it is non-null once Load has run.
        /// </summary>
        MyGameManage gm = null;
        /// <summary>
        /// Paging control taken from gm in SetupUI and hosted inside pageBarPanel, sized to fill
        /// it.
        /// </summary>
        PageBar pagerBar = null;
        /// <summary>
        /// Set by Gm_ButtonClicked from the clicked button's Tag. initSpeedTabUI,
        /// btnSpeedSetting_Click, speedConn2 and the "csped" branch of SetSpeedUI all read it, so
        /// they rely on a game having been picked first.
        /// </summary>
        GameBtnInfo curGame; //当前显示的游戏信息
        /// <summary>
        /// Created on a pool thread by initIntelligent. Its DialComplete, DialStateChange and
        /// StartDial events feed the dial handlers further down.
        /// </summary>
        Intelligent intelligent = null;
        /// <summary>
        /// Created on first use in ShowNotify and reused afterwards, so its CompletedEvent handler
        /// is attached only once.
        /// </summary>
        RemoteDataManage rdm = null;
        LogSupport log = Program.log;
        /// <summary>
        /// Written by connTimer_Tick while connected and compared with 180 in SpeedUpScore. It is
        /// zeroed once the score form has been opened.
        /// </summary>
        double speedSeconds = 0.0;//加速时间（秒）
        /// <summary>
        /// Last dial state text passed to Intelligent_DialStateChange. dialStateChecktimer_Tick
        /// counts a second only while Intelligent still reports this same text.
        /// </summary>
        string curDialStateMsg = "";
        /// <summary>
        /// Set back to 0 by Intelligent_StartDial, by entering "wgspeed" or "cspeed", and after a
        /// timeout has been acted on.
        /// </summary>
        int dialStateChecktimerSecond = 0;//拨号超时计时器（秒）
        /// <summary>
        /// Because this is a System.Timers.Timer, Elapsed runs on a pool thread, so
        /// HartTimer_Elapsed must not touch controls.
        /// </summary>
        System.Timers.Timer hartTimer = null;//心跳计时器
        /// <summary>
        /// IDs of servers already tried for the current game. Intelligent_DialStateChange adds to
        /// it, initSpeedTabUI clears it, and speedConn2(true) passes it as the ignore list.
        /// </summary>
        List<string> historyServerId = new List<string>();
        /// <summary>
        /// Name of the state SetSpeedUI last applied. A request for the state already held is
        /// ignored.
        /// </summary>
        string curSpeedUIState = "";
        /// <summary>
        /// DateTime.Now.Ticks at the moment "csped" is entered; connTimer_Tick measures elapsed
        /// time from it.
        /// </summary>
        long connSuccessTime = 0;//连接成功时间
        /// <summary>
        /// Counts redials made after an authentication-type error. When it reaches 2 the next such
        /// error gives up and resets it to 0.
        /// </summary>
        int reconn_times_691 = 0;//验证失败后的重连次数
        List<int> err_codes = new List<int>() { 619, 651, 678, 692, 789, 807, 809, 638 };//可改用SSTP重试的拨号错误
        /// <summary>
        /// Set by btnReconn_Click. speedConn2 copies and clears it, so one click forces a node
        /// change for one dial only. Intelligent_DialComplete also reads it when a dial is
        /// cancelled.
        /// </summary>
        bool m_changeNodeConn = false;//是否强制切换线路
        /// <summary>
        /// Background hang-up started by btnReconn_Click. Any earlier one still held is aborted
        /// before a new one is created.
        /// </summary>
        Thread disconningThread = null;
        /// <summary>
        /// Ping thread started on each checkConnTimer tick, replaced in the same way as
        /// disconningThread.
        /// </summary>
        Thread checkConnThread = null;
        public MainForm()
        {
            // Builds every designer control. It must run before anything below touches them.
            InitializeComponent();
            // Each new log entry reaches LogChangeCallback. That callback checks IsHandleCreated
            // because entries can arrive before the window has a handle.
            Program.log.AddLogChangeCallback(LogChangeCallback);
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Kept false for normal running. Only the exit and account-switch handlers set it to
            // true, and they do so just before ending the window.
            this.AllowExitWindow = false;
            WindowHelper.UpdateHwndToTempTextFile(this.Handle);

            // With the designer's fixed tab size mode, a 1-pixel header height hides the tab
            // strip, so only code switches pages through SelectedIndex. The designer leaves index
            // 1 selected, so it is reset to the list page here.
            this.tabMain.ItemSize = new Size(0, 1);
            this.tabMain.SelectedIndex = 0;

            // A missing or non-positive value means no heartbeat timer is created. For example, 30
            // gives an interval of 30000 ms.
            int hartSeconds = Program.appCfg.GetItemValue<int>("base", "hartSeconds");
            if (hartSeconds > 0)
            {
                hartTimer = new System.Timers.Timer(hartSeconds * 1000);
                hartTimer.Elapsed += new ElapsedEventHandler(HartTimer_Elapsed);
                hartTimer.Start();
            }

            // The icon event is subscribed before any icon load is requested, so no completion is
            // missed.
            gm = new MyGameManage(this.gameBox);
            gm.LoadGameIconComplete += Gm_LoadGameIconComplete;

            //异步初始化
            AsyncInvoke(new VoidAction(() => {
                // ReloadAllData runs off the UI thread. SetupUI is posted only after it returns,
                // so the game list polling in SetupUI finds intelligent already built.
                initIntelligent();
                // BeginInvoke needs a window handle. Without one, SetupUI is not run at all.
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() => {
                        SetupUI();
                    }));
            }));

            //初始化或更新本地数据文件
            AsyncInvoke(new VoidAction(UpdateAndLoadRouteFile));

            //显示个人中心界面
            this.ActiveSubForm<SubUser>(this, "SubUser", null);

            //显示消息
            AsyncInvoke(new VoidAction(ShowNotify));

            //启动时更新用户ip所在地址和修改最佳服务器阀值
            AsyncInvoke(new VoidAction(() => {
                // The session stored under "sgActiveID" supplies the user IP. With no session or
                // no IP, nothing here runs.
                LoginSession loginSession = GlobalCache.GetObject<LoginSession>("sgActiveID");
                if (loginSession != null && !string.IsNullOrEmpty(loginSession.UserIP))
                {
                    IpInfo ipinfo = TaobaoIPHelper.GetIP(loginSession.UserIP);
                    // A null result or an empty ip field leads to one retry after 3.5 s. The retry
                    // result is used as is.
                    if (ipinfo == null || string.IsNullOrEmpty(ipinfo.ip))
                    {
                        System.Threading.Thread.Sleep(3500);
                        ipinfo = TaobaoIPHelper.GetIP(loginSession.UserIP);
                    }
                    // A non-null second result is cached and logged even if its ip field is still
                    // empty.
                    if (ipinfo != null)
                    {
                        log.Put(string.Format("获取确定用户IP所在地：[{0}]-[{1}]-[{2}]-[{3}]-[{4}]-[{5}]", ipinfo.country, ipinfo.area, ipinfo.region, ipinfo.city, ipinfo.county, ipinfo.isp),
                        Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                        GlobalCache.Add("ipInfo", ipinfo);
                        // The threshold is rewritten at most once per calendar day. The stored key
                        // holds the yyyy-MM-dd of the last write, compared with today's date from
                        // GetNow.
                        string lastShowDate = Program.userCfg.GetItemValue<string>("lastShowServerLoadThresholdDate", "value");
                        if (lastShowDate != Utility.ToDateString(GetNow(), "yyyy-MM-dd")) // 修改最佳服务器阀值
                        {
                            // The value is picked by substring tests on the ISP name, checked in
                            // order, and every branch assigns it. A name matching none of the
                            // tests gets "355".
                            string value = "349";
                            if (ipinfo.isp.Contains("电信"))
                                value = "349";
                            else if (ipinfo.isp.Contains("移动") || ipinfo.isp.Contains("铁通"))
                                value = "351";
                            else if (ipinfo.isp.Contains("联通") || ipinfo.isp.Contains("网通"))
                                value = "350";
                            else
                                value = "355";
                            // The threshold and the date key are saved together in one
                            // SaveConfigFile call.
                            Program.userCfg.SetItemStringValue("base", "ServerLoadThreshold", value);
                            Program.userCfg.SetItemStringValue("lastShowServerLoadThresholdDate", "value", Utility.ToDateString(GetNow(), "yyyy-MM-dd"));
                            Program.userCfg.SaveConfigFile();
                        }
                    }
                }
            }));

            //清除日志文件
            AsyncInvoke(new VoidAction(() =>
            {
                // The base log is set up before old files are deleted, and both run on a pool
                // thread.
                Program.initBaseLog();
                ClearLogFile();
            }));

            //获取游戏列表信息
            AsyncInvoke(new VoidAction(() => 
            {
                IFTest.getGSList();
            }));
        }
        /// <summary>
        /// 删除所有7天前创建的日志文件
        /// </summary>
        private static void ClearLogFile()
        {
            // Nothing happens when the log folder does not exist.
            if (System.IO.Directory.Exists(Core.Common.Constant.DefaultLogPath))
            {
                string[] arrFile = System.IO.Directory.GetFiles(Core.Common.Constant.DefaultLogPath, "*.txt");
                if (arrFile == null || arrFile.Length == 0) return;
                // Nullable because Utility.ToDateTime may give null for a file name that is not a
                // date.
                DateTime? dt1;
                // Each .txt file gets two tests: its creation time first, then its name read as a
                // date. For example, a file created today but named for a day ten days ago is
                // deleted by the second test.
                foreach (string file in arrFile)
                {
                    // Errors are swallowed per file, so one locked or vanished file does not stop
                    // the loop.
                    try
                    {
                        //根据文件创建日期确定是否删除
                        dt1 = System.IO.File.GetCreationTime(file);
                        // TimeSpan.Days counts whole days, so a file 6 days and 23 hours old is
                        // kept.
                        if (DateTime.Now.Subtract(dt1.Value).Days >= 7)
                        {
                            System.IO.File.Delete(file);
                            // A deleted file skips the name test.
                            continue;
                        }
                        //根据文件名确定是否删除
                        dt1 = Core.Common.Utility.ToDateTime(System.IO.Path.GetFileNameWithoutExtension(file));
                        // Files whose names are not dates fall through without being deleted.
                        if (dt1!=null &&  DateTime.Now.Subtract(dt1.Value).Days >= 7)
                            System.IO.File.Delete(file);
                    }
                    catch { }
                }
            }
        }
        private void initIntelligent()
        {
            // Events are attached only on the first call. Each later call just reloads the data.
            if (intelligent == null)
            {
                intelligent = new Intelligent();
                intelligent.DialComplete += Intelligent_DialComplete;
                intelligent.DialStateChange += Intelligent_DialStateChange;
                intelligent.StartDial += Intelligent_StartDial;
            }
            intelligent.ReloadAllData();
        }
        /// <summary>
        /// 显示广告到界面
        /// </summary>
        private void ShowNotify()
        {
            try
            {
                System.Threading.Thread.Sleep(10000);//主界面先弹出来，晚一会显示通知
                // Reusing rdm keeps the CompletedEvent handler from being added twice.
                if (rdm == null)
                {
                    rdm = new RemoteDataManage();
                    rdm.CompletedEvent += Rdm_CompletedEvent;
                }
                // The result does not come back here. It arrives in Rdm_CompletedEvent.
                rdm.GetNotifyInfo();
            }
            catch (Exception e1)
            {
                throw e1;
            }
        }
        private void Rdm_CompletedEvent(RequestAction action, Exception error, object result)
        {
            // Other actions, failed requests and null results are ignored.
            if (action == RequestAction.GetNotifyInfo && error == null && result != null)
            {

                NotifyInfo notify = result as NotifyInfo;
                if (notify == null) return;

                // 已过期的通知不显示
                DateTime? dt = Utility.ToDateTime(notify.expire);
                // When expire cannot be parsed, dt is null and the lifted comparison is false, so
                // the notice is still shown.
                if (dt <= GetNow())
                    return;

                Core.Config.item io = Program.userCfg.GetItem("base", "notice_url");
                Core.Config.item idd = Program.userCfg.GetItem("base", "notice_id");
                // A notice whose url and id both equal the stored notice_url and notice_id counts
                // as already seen and is skipped.
                if (io != null && io.cstrvalue == notify.url
                    && idd != null && idd.cstrvalue == notify.id
                    )
                    return;

                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                        {
                            // A missing expiry is passed on as DateTime.MaxValue.
                            NotifyForm nf = new NotifyForm(notify.title, notify.content, notify.url, notify.expire ?? DateTime.MaxValue, notify.id);
                            nf.Show();
                        }));
            }
        }
        /// <summary>
        /// 读取本地数据文件中的数据
        /// </summary>
        private void UpdateAndLoadRouteFile()
        {
            // Two file pairs are handled the same way. A plain file is converted into its .bin
            // counterpart, then the .bin file is loaded into a DataTable and cached under its own
            // key.
            try
            {
                //检查线路数据文件，如果有明文文件，就先加密，并删除明文文件，保存为密文文件
                string bakRouteFile = Core.Common.Constant.RouteFileName;
                string isrRouteFile = Core.Common.Constant.DefaultIsrRouteBinFileName;
                string dumpRouteFile = Core.Common.Constant.DumpRouteFileName;
                string dumpOperatorFile = Core.Common.Constant.DefaultDumpRouteBinFileName;
                if (System.IO.File.Exists(bakRouteFile))
                {
                    // The plain file is deleted only when conversion reports success. Otherwise it
                    // stays, and conversion is tried again on the next start.
                    if (Core.Net.IpHelper.RouteTableHelper.ConvertToBinData(bakRouteFile, isrRouteFile))
                        System.IO.File.Delete(bakRouteFile);
                }
                //读取线路数据文件，并加载保到缓存中
                if (System.IO.File.Exists(isrRouteFile))
                {
                    // Loads whatever .bin file exists, even if the conversion just above failed.
                    DataTable dt1 = Core.Net.IpHelper.RouteTableHelper.LoadRouteTableForDataFileName(isrRouteFile);
                    GlobalCache.Add("isrRouteTable", dt1);
                }
                //检查线路数据文件，如果有明文文件，就先加密，并删除明文文件，保存为密文文件
                if (System.IO.File.Exists(dumpRouteFile))
                {
                    if (Core.Net.IpHelper.RouteTableHelper.ConvertToBinData(dumpRouteFile, dumpOperatorFile))
                        System.IO.File.Delete(dumpRouteFile);
                }
                //读取线路数据文件，并加载保到缓存中
                if (System.IO.File.Exists(dumpOperatorFile))
                {
                    DataTable dt1 = Core.Net.IpHelper.RouteTableHelper.LoadRouteTableForDataFileName(dumpOperatorFile);
                    GlobalCache.Add("dumpRouteTable", dt1);
                }
            }
            catch (Exception err)
            {
                // One try block covers all steps, so an exception in the first pair also skips the
                // second pair.
                log.Put("加载xml文件时发生错误:", Core.Common.Constant.TaskLogName, err, Core.Log.LogLevel.Error);
            }
        }
        /// <summary>
        /// 点击标题栏菜单按钮时显示主菜单
        /// </summary>
        private void MainForm_SystemButtonMouseClick(object sender, SystemButtonMouseClickEventArgs e)
        {
            // Only the designer's single extra title button, named "btnMainMenu", opens the menu.
            if (e.Button.Name == "btnMainMenu")
            {
                // The menu opens in screen coordinates near the title bar's right end. For a form
                // at (100, 50) that is 330 wide, it appears at (340, 80).
                this.dSkinContextMenuStrip1.Show(new Point(this.Location.X + this.Width - 90, this.Location.Y + 30));
            }
        }
        /// <summary>
        /// 移动窗体后改变子窗体位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            // With no sub form open there is nothing to move.
            if (this.CurSubForm == null) return;
            // The sub form follows only while the form is being dragged. It is placed flush with
            // the top and overlapping the right edge by 1 pixel.
            if (FormMoving)
            {
                this.CurSubForm.Top = this.Top;
                this.CurSubForm.Left = this.Left + this.Width - 1;
            }
        }
        /// <summary>
        /// 添加新游戏按钮单击
        /// </summary>
        private void btnAddGame_Click(object sender, EventArgs e)
        {
            //显示设置界面
            this.ActiveSubForm<SubGames>(this, "SubGames", null);
        }
        /// <summary>
        /// Reached through AsyncInvoke&lt;object&gt; from SpeedUpScore on a pool thread, so the
        /// form is opened through BeginInvoke.
        /// </summary>
        private void ShowSpeedUpScore(object data)
        {
            try
            {
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                        {
                            var pData = data as Dictionary<string, object>;
                            this.ActiveSubForm<SpeedUpScore>(this, "speedUpScore", pData);
                            // Zeroed after the form opens, so the next disconnect does not report
                            // the same session.
                            this.speedSeconds = 0;
                        }));
            }
            catch (Exception e1)
            {
                throw e1;
            }
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks are left to the tray icon's context menu. A left click restores and
            // activates the window whether it was hidden or not.
            if (e.Button == MouseButtons.Left)
            {
                if (this.Visible)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                    this.Activate();
                }
                else
                {                  
                    this.Visible = true;
                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                    this.Activate();
                }
            }
        }
        //退出应用程序
        private void itemExitApp_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before anything else, so the window is allowed to end when the process
                // exits.
                this.AllowExitWindow = true;
                // HangUp runs synchronously on the UI thread before logout starts.
                if (intelligent != null) intelligent.HangUp();
                var logout = this.AsyncInvoke(new VoidAction(() =>
                {
                    IFTest.lgOut();
                }));
                // The tray icon is disposed explicitly so it does not stay in the notification
                // area after the process ends.
                this.notifyIcon1.Dispose();
                // Environment.Exit below ends the pool thread too, so the logout is waited for
                // (at most 5 s); otherwise its request does not reach the service.
                logout.AsyncWaitHandle.WaitOne(5000);
                // ExitThread and Exit end the message loop; Environment.Exit then ends the process
                // even if other threads are still running.
                Application.ExitThread();
                Application.Exit();
                Environment.Exit(Environment.ExitCode);
            }
            catch { }
        }
        //设置
        private void itemSettings_Click(object sender, EventArgs e)
        {
            if (!this.Visible) this.Visible = true;
            this.ActiveSubForm<SubOptions>(this, "SubOptions", null);
        }
        //关于
        private void itemAbout_Click(object sender, EventArgs e)
        {
            if (!this.Visible) this.Visible = true;
            this.ActiveSubForm<AboutUs>(this, "AboutUs", null);
        }
        //切换账号
        private void itemChangeAccount_Click(object sender, EventArgs e)
        {
            this.AllowExitWindow = true;
                // Program.reLogin is set so that code outside this form can tell the close came
                // from an account switch.
                Program.reLogin = true;
                if (hartTimer != null) hartTimer.Stop();
                // No null check on intelligent here, unlike the exit handler.
                this.intelligent.HangUp();

                this.notifyIcon1.Dispose();

                // All cached state is cleared, including the session and the current gameOption.
                GlobalCache.Clear();
                //清除切换账号标记
                Core.Config.item io = Program.userCfg.GetItem("base", "reLogin");
                // The config's reLogin flag is changed only when it exists and reads true. The
                // config is saved in every case.
                if (io != null)
                    if (Convert.ToBoolean(io.strvalue))
                    {
                        io.strvalue = false.ToString();
                    }
                Program.userCfg.SaveConfigFile();
                GlobalCache.Remove("sgActiveID");

                // Close runs only after AllowExitWindow has been set.
                this.Close();
        }
        //个人中心
        private void itemUser_Click(object sender, EventArgs e)
        {
            if (!this.Visible) this.Visible = true;
            this.ActiveSubForm<SubUser>(this, "SubUser", null);
        }
        //日志界面
        private void itemLog_Click(object sender, EventArgs e)
        {
            if (!this.Visible) this.Visible = true;
            this.ActiveSubForm<SubLogs>(this, "SubLogs", null);
        }
        //点击logo打开日志界面
        private void picIcon_Click(object sender, EventArgs e)
        {
            this.ActiveSubForm<SubLogs>(this, "SubLogs", null);
        }
        //显示反馈界面
        private void itemFeedback(object sender, System.EventArgs e)
        {
            LoginSession loginSession = GlobalCache.GetObject<LoginSession>("sgActiveID");
            // Without a logged-in session the feedback page is not opened.
            if (loginSession == null) return;
            //打开url
            string rooturl = Program.appCfg.GetItemStringValue("api", "root");
            string apiurl = Program.appCfg.GetItemStringValue("api", "user/suggestion");
            Dictionary<string, string> urlparams = new Dictionary<string, string>();
            urlparams.Add("uid", loginSession.uid);
            urlparams.Add("pwdHash", loginSession.pwdHash);
            // The feedback URL joins the configured api root and path, with uid and pwdHash added
            // as query parameters.
            string url = Utility.CombinURL(rooturl, apiurl, urlparams);
            Utility.OpenUrl(url);
        }
        #region 界面
        private void SetupUI()
        {
            // Item size is copied from the designer's gameBox setting (100 by 120), so gm lays out
            // buttons to match the list box.
            gm.ItemWidth = this.gameBox.ItemSize.Width;
            gm.ItemHeight = this.gameBox.ItemSize.Height;
            //游戏按钮事件注册
            gm.DeleteClicked += Gm_DeleteClicked;
            gm.ButtonClicked += Gm_ButtonClicked;

            // The pager is added as a DirectUI child of pageBarPanel and placed at its origin with
            // the panel's full size.
            pagerBar = gm.PagerBar;
            this.pageBarPanel.DUIControls.Add(pagerBar);
            pagerBar.Width = pageBarPanel.Width;
            pagerBar.Height = pageBarPanel.Height;
            pagerBar.Top = 0;
            pagerBar.Left = 0;

            //显示加载动态界面
            this.Busy(null);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            // Captured by the lambda, so the count persists across ticks of this one timer.
            int timer_ticks = 0;
            timer.Tick += (s, e) =>
            {
                // This timer polls every 200 ms until the server's game list is there, at most 30
                // ticks; it is disabled after merging, or after the last try. timer_ticks counts
                // ticks, not seconds.
                if (timer_ticks < 30 && this.intelligent.SrcGameList != null && this.intelligent.SrcGameList.Games.Count > 0)
                {
                    //从当前用户支持的游戏列表中获取出清单游戏列表
                    var fgames = this.intelligent.SrcGameList.Games.FindAll(o => { return o.flag != null && o.flag.Contains("1"); });
                    //从游戏栏中获取其中的清单游戏列表
                    var curGames = this.gm.GetMyGames();
                    //删除当前游戏栏中已经禁用的清单游戏
                    if (curGames != null)
                    {
                        // Buttons with the delete button disabled came from an earlier server
                        // list, so they are removed and rebuilt from the current one. curGames is
                        // gm's own list, so RemoveGame removes the entry from it; i is stepped
                        // back after each removal so the next item is not skipped.
                        for (int i = 0; i < curGames.Count; i++)
                        {
                            if (curGames[i].disableDeleteButton)
                            {
                                this.gm.RemoveGame(curGames[i].gid);
                                i--;
                            }
                        }
                        this.gm.Update();
                    }
                    //将从服务端取出的清单游戏中当前不存在的游戏列表加入到游戏栏中
                    foreach (var g in fgames)
                    {
                        // Games are matched by gid, so a server game already in the bar is not
                        // added twice.
                        var f = curGames.Find(o => { return o.gid == g.gid; });
                        if (f == null)
                        {
                            //把这些游戏加到游戏栏中
                            this.gm.AddDefaultGame(g);
                            //异步加载游戏图标
                            this.gm.LoadGameIcon(g.gid, null, true);
                        }
                    }
                    //更新保存当前游戏栏中的游戏
                    this.gm.Update();
                    // Update saves the bar before RefreshListBox redraws it.
                    this.gm.RefreshListBox();
                    //结束状态界面
                    this.UnBusy();
                    //停止计时器
                    timer.Enabled = false;
                    this.UnBusy();
                }
                else if (timer_ticks >= 30)
                {
                    //结束状态界面
                    this.UnBusy();
                    //停止计时器
                    timer.Enabled = false;
                    // At 200 ms a tick, 30 ticks is about 6 s of waiting.
                    this.log.Put("从服务端加载游戏列表失败，本次将不再加载新游戏", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                }
                timer_ticks++;
            };
            timer.Start();
            //鼠标滑过提示语切换
            this.btnConn.MouseEnter += (s, e) =>
            {
                // The hover text changes only while the button is in the connected state; leaving
                // the button restores the usual connected label.
                if (this.btnConn.Tag.Equals("csped")) this.btnConn.Text = "已经畅通，点击更新线路";
            };
            this.btnConn.MouseLeave += (s, e) =>
            {
                if (this.btnConn.Tag.Equals("csped")) this.btnConn.Text = "畅通中";
            };
        }
        //删除游戏按钮事件
        void Gm_DeleteClicked(object sender, EventArgs e)
        {
            //触发事件的按钮
            GameButton button = sender as GameButton;
            // The button raising the event identifies the game by its GameId. The bar is saved,
            // then redrawn.
            this.gm.RemoveGame(button.GameId);
            this.gm.Update();
            this.gm.RefreshListBox();
        }
        public void AddGame(GameBtnInfo gbi)
        {
            // Before MainForm_Load has run there is no manager, and the call does nothing.
            if (gm == null) return;
            //游戏是否已经存在
            int id = gm.SearchGame(gbi.gid);
            //游戏已经存在
            if (id != -1)
            {
                // An existing game is moved to the top instead of being added again. Either way
                // the bar is saved and shown from page 1.
                gm.TopGame(id);
                gm.Update();
                gm.PageIndex = 1;//回到第一页
                gm.RefreshListBox();
            }
            else
            {
                gm.InsertGame(gbi);
                gm.Update();
                gm.PageIndex = 1;//回到第一页
                gm.RefreshListBox();
                // The icon is loaded only for a newly inserted game that already has a button.
                GameButton button = gm.GetGameButton(gbi.gid);
                if (button != null)
                {
                    gm.LoadGameIcon(gbi.gid, button, true);
                }
            }
        }
        /// <summary>
        /// 加载游戏图标
        /// </summary>
        private void Gm_LoadGameIconComplete(object sender, Exception error, string gameId, Image img)
        {
            // Game button icons are set through BeginInvoke, and only when an image arrived.
            if (sender != null && sender.GetType() == typeof(GameButton) && img != null)
            {
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                        {
                            GameButton btn = sender as GameButton;
                            btn.Icon = img;
                        }));
            }
            // A picture box such as picIcon is updated through the blocking Invoke. A null image
            // falls back to the default game image.
            if (sender != null && sender.GetType() == typeof(DSkin.Controls.DSkinPictureBox))
            {
                DSkin.Controls.DSkinPictureBox obj = sender as DSkin.Controls.DSkinPictureBox;
                if (obj.IsHandleCreated)
                    obj.Invoke(new Action(() =>
                        {
                            if (img != null)
                                obj.Image = img;
                            else
                                obj.Image = Properties.Resources.game_default_48;
                        }));
            } 
        }
        /// <summary>
        /// 切换游戏按钮页面时触发该事件
        /// </summary>
        /// <param name="sender">DuiGameButton</param>
        /// <param name="e"></param>
        void Gm_ButtonClicked(object sender, EventArgs e)
        {
            if (sender == null) return;
            // Types are compared by full name, so only an exact GameButton is handled.
            if (sender.GetType().FullName == typeof(GameButton).FullName)
            {
                GameButton button = sender as GameButton;
                // A button with no game id and no Tag is the placeholder tile, and clicking it
                // opens the add-game form.
                if (string.IsNullOrEmpty(button.GameId) && button.Tag == null)
                {
                    //弹出添加界面
                    this.ActiveSubForm<SubGames>(this, "SubGames", null);
                    return;
                }

                // Any open sub form is closed before switching pages, so a form for the list page
                // does not stay beside the speed page.
                this.CloseCurSubForm();
                this.curGame = button.Tag as GameBtnInfo;
                //切换到加速主画面
                this.tabMain.SelectedIndex = 1;

                initSpeedTabUI();
            }
        }
        /// <summary>
        /// 初始化加速主界面
        /// </summary>
        private void initSpeedTabUI()
        {
            this.labGameName.Text = curGame.gname;
            //异步加载游戏图标
            AsyncInvoke(new VoidAction(() =>
            {
                try
                {
                    // The icon is loaded into picIcon on a pool thread. A failure is only logged,
                    // and picIcon keeps its previous image.
                    gm.LoadGameIcon(curGame.gid, picIcon, true);
                }
                catch (Exception ex)
                {
                    log.Put("加载游戏图标失败", Core.Common.Constant.TaskLogName, ex, Core.Log.LogLevel.Error);
                }
            }));
            //清楚历史连接的服务器集合
            historyServerId.Clear();

            GameOption gameOption = GlobalCache.GetObject<GameOption>("gameOption");
            // The cached option is rebuilt only when it belongs to another game or is missing, so
            // settings already chosen for this game survive a return to the list.
            if (gameOption == null || gameOption.GameId != curGame.gid) //重新构造游戏参数
            {
                gameOption = new GameOption(); //
                gameOption.GameId = curGame.gid;
                gameOption.GameName = curGame.gname;
                //初始化为默认值
                gameOption.CustomZoneName = "";
                gameOption.CustomZoneId = "";
                gameOption.OptimalServerId = "";//不指定服务器
                gameOption.AutoOptimalServer = true;
                gameOption.CustomConnProt = ConnProtocol.Auto;//不指定连接协议
                gameOption.RouteType = GameRouteType.NoRule;
                GlobalCache.Add("gameOption", gameOption);
            }
            Core.Config.item io = GetLastSpeedInfo(gameOption.GameId);
            // The saved server is reused only if Intelligent still knows it and its load is below
            // 1.0. For example, 0.8 pins that server, while 1.0 leaves automatic selection on.
            if (io != null && !string.IsNullOrEmpty(io.strvalue))
            {
                ServerInfo si = intelligent.QueryServerById(io.strvalue);
                if (si != null && si.serverloadNum < 1.0f)
                {
                    gameOption.AutoOptimalServer = false;
                    gameOption.OptimalServerName = si.servername;
                    gameOption.OptimalServerId = si.id;
                    // desc holds the protocol as an integer string, written by SetLastSpeedInfo.
                    gameOption.CustomConnProt = (ConnProtocol)Utility.ToInt32(io.desc);
                }
            }

            this.InitSpeedInfoPanel();
            //显示更多信息
            this.ActiveSubForm<SubInfoForm>(this, "SubInfoForm", new Dictionary<string, object>() { { "gameId", gameOption.GameId } });
            // If the state is already "gspeed" this call changes nothing, which is why the info
            // panel is filled just above.
            SetSpeedUI("gspeed");

            AsyncInvoke(new VoidAction(() =>
            {
                IFTest.getGD(gameOption.GameId);
            }));
        }
        #endregion
        /// <summary>
        /// 返回按钮
        /// </summary>
        private void btnBackToMain_Click(object sender, EventArgs e)
        {
            // The open sub form is closed before returning to the list page.
            this.CloseCurSubForm();
            this.tabMain.SelectedIndex = 0;//切换到游戏列表主画面
        }
        /// <summary>
        /// 启动速度设置界面
        /// </summary>
        private void btnSpeedSetting_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> parm = new Dictionary<string, object>();
            parm.Add("gid", curGame.gid);
            parm.Add("gname", curGame.gname);
            // The sub form name includes the game name, so each game gets its own settings form
            // key.
            this.ActiveSubForm<ConnSettings2>(this, "ConnSettings2-" + curGame.gname, parm);
        }
        /// <summary>
        /// 检查VIP服务是否到期并提示
        /// </summary>
        private bool ShowExpireTip()
        {
            // Returns false, blocking the connection, when there is no session, no expiry time, or
            // the service has expired; in the last case a dialog is shown first.
            if (Program.loginSession == null) return false;

            if (!Program.loginSession.expireTime.HasValue)
            {
                return false;
            }
            TimeSpan ts1 = Program.loginSession.expireTime.Value - GetNow();
            // Zero or negative remaining time counts as expired.
            if (ts1.Ticks <= 0)
            {
                ExpireForm ef1 = new ExpireForm("VIP服务已到期，请续费后使用");
                ef1.ShowDialog();
                return false;
            }
            else if (ts1.Days < 3)
            {
                string useDate = Program.userCfg.GetItemValue<string>("lastShowExpireTip", "value");
                // The near-expiry dialog appears at most once per calendar day, tracked by the
                // lastShowExpireTip date. The connection goes ahead in both cases.
                if (useDate != Utility.ToDateString(GetNow(), "yyyy-MM-dd"))
                {
                    ExpireForm ef1 = new ExpireForm("VIP服务即将到期，到期后无法使用加速功能，是否进入个人中心继续开通？");
                    ef1.ShowDialog();
                     Program.userCfg.SetItemStringValue("lastShowExpireTip", "value", Utility.ToDateString(GetNow(), "yyyy-MM-dd"));
                    Program.userCfg.SaveConfigFile();
                    return true;
                }
            }
            return true;
        }
        /// <summary>
        /// 连接或断开拨号
        /// </summary>
        private void btnConn_Click(object sender, EventArgs e)
        {
            // The button's Tag, set only by SetSpeedUI, decides whether a click connects or
            // disconnects.
            if (Utility.ToString(this.btnConn.Tag) == "gspeed")
            {
                //检测是否只有一个子窗体已打开同时不是提示信息输出界面，关闭现有界面，并异步加载连接详情界面
                if (this.CurSubForm != null && this.CurSubForm.GetType() != typeof(ZennoTor.Forms.Sub.SubLogs) && !(this.CurSubForm.GetType() == typeof(ZennoTor.Forms.Sub.SubInfoForm)))
                    this.CloseCurSubForm();
                //如果没有指定子窗体则打开连接详情界面
                if (this.CurSubForm == null || (this.CurSubForm.GetType() != typeof(ZennoTor.Forms.Sub.SubLogs) && !(this.CurSubForm.GetType() == typeof(ZennoTor.Forms.Sub.SubInfoForm))))
                {
                    // SubLogs and SubInfoForm are left open. Any other sub form is closed and
                    // replaced with SubInfoForm for the current game.
                    GameOption gameOption = GlobalCache.GetObject<GameOption>("gameOption");
                    //显示更多信息
                    this.ActiveSubForm<SubInfoForm>(this, "SubInfoForm", new Dictionary<string, object>() { { "gameId", gameOption.GameId } });
                }

                // The expiry check comes after the sub form change, so a refused connection still
                // leaves SubInfoForm showing.
                if (!ShowExpireTip()) return;

                //异步获取线路列表
                AsyncInvoke(new VoidAction(() =>
                {
                    ZennoTor.Entitys.GameOption gameOption = Core.Cache.GlobalCache.GetObject<ZennoTor.Entitys.GameOption>("gameOption");
                    // The node list request runs on a pool thread alongside speedConn2 and is not
                    // waited for.
                    IFTest.getNSList(gameOption.GameId, "");
                }));
                speedConn2();
            }
            else if (Utility.ToString(this.btnConn.Tag) == "csped"
                || Utility.ToString(this.btnConn.Tag) == "lspeed"
                || Utility.ToString(this.btnConn.Tag) == "wgspeed")
            {
                // Connected, connecting and waiting states all disconnect. "cspeed" leaves the
                // button disabled, so it never gets here.
                disconnect();
            }
        }
        /// <summary>
        /// 显示加速积分
        /// </summary>
        private void SpeedUpScore(IAsyncResult art)
        {
            //加速分数
            var pdata = new Dictionary<string, object>();
            //小于180秒不计算
            if (speedSeconds < 180) return;
            GameOption gameOption = GlobalCache.GetObject<GameOption>("gameOption");
            if (gameOption == null) return;
            LoginSession loginSession = GlobalCache.GetObject<LoginSession>("sgActiveID");
            if (loginSession == null) return;
            // Server, route type and protocol are read from intelligent as they stand when this
            // completion callback runs.
            pdata.Add("serverId", this.intelligent.CurServer.id);
            pdata.Add("gameId", gameOption.GameId);
            pdata.Add("zoneId", "");
            pdata.Add("uid", loginSession.uid);
            pdata.Add("level", loginSession.level);
            pdata.Add("paid", loginSession.IsPaidUser ? "1" : "0");
            pdata.Add("routeType", ((int)this.intelligent.curGameRouteType).ToString());
            pdata.Add("lagType", ((int)this.intelligent.CurConnMode).ToString());
            pdata.Add("speedUpTime", ((int)this.speedSeconds).ToString());
            pdata.Add("appVersion", "0");
            pdata.Add("version", Core.Common.Utility.GetAppVersion());
            // The OS text is built from the system version, an optional 64-bit marker, and the
            // OSVersion number, with "Microsoft " removed.
            string version = Utility.GetSystemVersion().ToString();
            if (Utility.SystemIs64bit()) version += " 64位";
            version += " Version " + System.Environment.OSVersion.Version;
            pdata.Add("os", version.Replace("Microsoft ", ""));
            AsyncInvoke<object>(ShowSpeedUpScore, pdata);
        }
        //断开连接
        private void disconnect()
        {
            // "cspeed" is set before hanging up, which disables the button and starts the timer
            // that catches a stuck disconnect.
            SetSpeedUI("cspeed");
            AsyncInvoke(new VoidAction(() =>
            {
                try
                {
                    // HangUp runs on a pool thread. A failure is reported on the UI thread and
                    // returns the page to idle.
                    intelligent.HangUp();
                }
                catch (Exception ex)
                {
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new Action(() =>
                        {
                            this.log.Put("断开时出错", Core.Common.Constant.TaskLogName, ex, Core.Log.LogLevel.Error);
                            SetSpeedUI("gspeed");
                            MsgBox.Show("智慧加速", "断开时出现异常：", ex.Message);
                        }));
                }
                finally
                {
                    // The server load list is reloaded whether or not the hang-up succeeded.
                    this.intelligent.ReloadServerLoadList();
                }
            }), SpeedUpScore);
        }
        //连接
        private void speedConn2(bool needFilter = false)
        {
            // The forced-change flag is taken once and cleared, so only this dial asks Intelligent
            // for a new node.
            bool mustChangeNode = m_changeNodeConn;
            m_changeNodeConn = false;
            //杀死Rasphone.exe进程
            Process[] rasphones = Process.GetProcessesByName("rasphone");
            if (rasphones != null && rasphones.Length > 0)
            {
                foreach (var b in rasphones)
                {
                    try
                    {
                        b.Kill();
                    }
                    catch { }
                }
            }
            // The page enters the connecting state before the dial starts. checkBtnState then
            // starts the timer that later moves it to "wgspeed".
            SetSpeedUI("lspeed");
            //检测并切换按钮状态
            checkBtnState();
            AsyncInvoke(new VoidAction(() =>
            {
                try
                {
                    GameOption gameOption = Core.Cache.GlobalCache.GetObject<GameOption>("gameOption");
                    // The cached option is used only when it belongs to the current game.
                    // Otherwise the game is dialled with defaults: automatic protocol, no zone and
                    // no fixed server.
                    if (gameOption != null && gameOption.GameId == this.curGame.gid)
                    {
                        this.log.Put("使用智能路由游戏线路:" + gameOption.GameName, Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                        List<string> ignoreServerIds = null;
                        if (needFilter)
                        {
                            this.log.Put("开始重新选择新线路,忽略服务器Id:" + string.Join(",", this.historyServerId.ToArray()), Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                            // The field itself is passed, not a copy, so Intelligent sees the same
                            // list that the dial state handler keeps adding to.
                            ignoreServerIds = this.historyServerId;
                        }
                        //指定服务器连接
                        string serverId = "";
                        if (!gameOption.AutoOptimalServer)
                        {
                            serverId = gameOption.OptimalServerId;
                            // For a fixed server the data is reloaded and the server's load
                            // checked again. A load of 1.0 or more stops the dial and returns the
                            // page to idle.
                            this.intelligent.ReloadAllData();
                            ServerInfo si = this.intelligent.QueryServerById(serverId);
                            if (si != null && si.serverloadNum >= 1.0f)
                            {
                                if (this.IsHandleCreated)
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        MsgBox.Show("您之前选择的路线人数太多，请查看最优线路重新选择");
                                        this.SetSpeedUI("gspeed");
                                    }));
                                return;
                            }
                        }

                        // An empty serverId leaves server choice to Intelligent.
                        this.intelligent.Start(gameOption.GameId, gameOption.CustomZoneId, gameOption.CustomConnProt
                            , ignoreServerIds, serverId, mustChangeNode);
                        // After a filtered redial, the server actually chosen is stored as the
                        // option's server, so the panel shows it. AutoOptimalServer is left as it
                        // was.
                        if (needFilter)
                        {
                            gameOption.OptimalServerId = this.intelligent.CurServer.id;
                            gameOption.OptimalServerName = this.intelligent.CurServer.servername;
                            GlobalCache.Add("gameOption", gameOption);
                            this.InitSpeedInfoPanel();
                        }
                    }
                    else
                    {
                        this.log.Put("使用智能路由游戏线路:" + curGame.gname, Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                        this.intelligent.Start(curGame.gid, null, ConnProtocol.Auto, null, null, false);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure returns the page to idle. Two message substrings select specific
                    // dialogs, and any other message is logged as an error before it is shown.
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new Action(() =>
                        {
                            this.SetSpeedUI("gspeed");
                            if (ex.Message.Contains("没有找到"))
                            {
                                MsgBox.Show("智慧加速", "未找到可用线路：", ex.Message);
                            }
                            else if (ex.Message.Contains("负载过高"))
                            {
                                MsgBox.Show("智慧加速", ex.Message);
                            }
                            else
                            {
                                this.log.Put("加速时报错：", Core.Common.Constant.TaskLogName, ex, Core.Log.LogLevel.Error);
                                MsgBox.Show("智慧加速", "加速时发发生异常:", ex.Message);
                            }
                        }));
                }
            }));
        }
        /// <summary>
        /// master-slave进行线路切换，造成状态不一致，故通过状态切换实现按钮的显示切换
        /// </summary>
        private void SetSpeedUI(string state)
        {
            // A repeated state returns at once, so callers can request a state without checking
            // the current one.
            if (curSpeedUIState != state)
                curSpeedUIState = state;
            else return;
            switch (state)
            {
                // "errspeed" shares the idle layout and sets the Tag to "gspeed", but stores
                // "errspeed" as the state, so a later "gspeed" request is not skipped.
                case "errspeed":
                case "gspeed":
                    skinAnimatorImg1.AnimatorStart = false;
                    skinAnimatorImg1.OneFrame = 1;
                    this.btnBackToMain.Visible = true;
                    this.btnConn.Enabled = true;
                    this.btnConn.Tag = "gspeed";
                    this.btnConn.Text = "立即畅通";
                    this.btnConn.BaseColor = System.Drawing.Color.FromArgb(105, 105, 105);
                    this.btnConn.ButtonBorderColor = System.Drawing.Color.Gray;
                    this.btnReconn.Visible = false;
                    this.btnSpeedSetting.Visible = true;
                    this.btnSpeedSetting2.Visible = true;
                    labLog.Text = "";
                    this.labTimes.Text = "";
                    InitSpeedInfoPanel();
                    // Idle stops all three connection timers, so no timeout or statistics tick
                    // acts on an idle page.
                    this.connTimer.Enabled = false;
                    this.checkConnTimer.Enabled = false;
                    this.dialStateChecktimer.Stop();
                    break;
                // Connecting hides the navigation and settings buttons and disables btnConn until
                // a later state enables it again.
                case "lspeed":
                    this.btnBackToMain.Visible = false;
                    this.btnConn.Enabled = false;
                    this.btnConn.Tag = "lspeed";
                    this.btnConn.Text = "正在连接";
                    this.btnConn.BaseColor = System.Drawing.Color.FromArgb(105, 105, 105);
                    this.btnConn.ButtonBorderColor = System.Drawing.Color.Red;
                    this.btnReconn.Visible = false;
                    this.btnSpeedSetting.Visible = false;
                    this.btnSpeedSetting2.Visible = false;
                    //连接动画
                    skinAnimatorImg1.AnimatorStart = true;
                    skinAnimatorImg1.OneFrame = 1;
                    break;
                // The waiting state keeps the animation running, lets the user click to switch,
                // and starts the dial timeout count from 0.
                case "wgspeed":
                    this.btnConn.Enabled = true;
                    this.btnConn.Tag = "wgspeed";
                    this.btnConn.Text = "点击切换线路";
                    this.btnConn.ButtonBorderColor = System.Drawing.Color.Yellow;
                    this.btnReconn.Visible = true;
                    this.btnSpeedSetting.Visible = false;
                    this.btnSpeedSetting2.Visible = false;
                    //检查线路是否超过设置时间，实现强制切换线路
                    dialStateChecktimerSecond = 0;
                    this.labTimes.Text = "";
                    this.dialStateChecktimer.Start();
                    break;
                // The connected state fills the panel from the live connection, not from
                // gameOption.
                case "csped":
                    //停止连接动画
                    skinAnimatorImg1.AnimatorStart = false;
                    skinAnimatorImg1.OneFrame = 1;
                    this.btnBackToMain.Visible = false;
                    this.btnConn.Enabled = true;
                    this.btnConn.Tag = "csped";
                    this.btnConn.Text = "畅通中";
                    this.btnConn.BaseColor = System.Drawing.Color.FromArgb(80, 80, 80);
                    this.btnConn.ButtonBorderColor = System.Drawing.Color.Green;
                    this.btnReconn.Visible = true;
                    this.btnSpeedSetting.Visible = false;
                    this.btnSpeedSetting2.Visible = false;
                    labLog.Text = "";
                    this.labTimes.Text = "";
                    Core.Packet.ServerInfo si = GlobalCache.GetObject<Core.Packet.ServerInfo>("CurServer");
                    if (si != null)
                    {
                        this.labServerName.Text = si.servername;
                    }
                    this.labRouteType.Text = EnumMap.GameRouteTypeMap(intelligent.curGameRouteType);
                    this.labConnMode.Text = EnumMap.ConnProtocolMap(intelligent.CurConnMode);
                    // Elapsed time for the session is measured from here by connTimer_Tick.
                    this.connSuccessTime = DateTime.Now.Ticks;//记录连接成功时间
                    this.connTimer.Enabled = true;
                    //检测网络线路是否正常
                    this.checkConnTimer.Enabled = true;

                    this.dialStateChecktimer.Stop();
                    //记录成功连接的路线
                    SetLastSpeedInfo(curGame.gid,intelligent.CurServer.id,((int)intelligent.CurConnMode).ToString());
                    break;
                // Disconnecting starts the same timeout count as waiting. dialStateChecktimer_Tick
                // then treats a timeout in this state as an abort.
                case "cspeed":
                    this.btnBackToMain.Visible = false;
                    this.btnConn.Enabled = false;
                    this.btnConn.Tag = "cspeed";
                    this.btnConn.Text = "正在断开";
                    this.btnConn.BaseColor = System.Drawing.Color.FromArgb(105, 105, 105);
                    this.btnConn.ButtonBorderColor = System.Drawing.Color.Red;
                    this.btnReconn.Visible = false;
                    this.btnSpeedSetting.Visible = false;
                    this.btnSpeedSetting2.Visible = false;
                    skinAnimatorImg1.AnimatorStart = true;
                    skinAnimatorImg1.OneFrame = 1;
                    labLog.Text = "";
                    this.labTimes.Text = "";
                    this.InitSpeedInfoPanel();
                    //检查线路是否超过设置时间，实现强制切换线路
                    dialStateChecktimerSecond = 0;
                    this.labTimes.Text = "";
                    this.dialStateChecktimer.Start();
                    break;
            }
        }
        /// <summary>
        /// 设置游戏历史最佳连接信息
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="sid"></param>
        /// <param name="mode"></param>
        void SetLastSpeedInfo(string gid, string sid, string mode)
        {
            // The section is created when absent. Items are keyed by game id, with the server id
            // in strvalue and the protocol in desc. The file is saved on every call.
            Core.Config.section sec = Program.userCfg.GetSection("lastSpeedInfos");
            if (sec == null) sec = Program.userCfg.AddSection("lastSpeedInfos");
            Core.Config.item item = sec.GetItem(gid);
            if (item == null)
                item = sec.AddItem(new Core.Config.item());

            item.name = gid;
            item.strvalue = sid;
            item.desc = mode;
            Program.userCfg.SaveConfigFile();
        }
        /// <summary>
        /// 从缓存中获取历史游戏连接信息
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        Core.Config.item GetLastSpeedInfo(string gid) 
        {
            // An empty game id gives null without reading the config.
            if (string.IsNullOrEmpty(gid)) return null;
            return Program.userCfg.GetItem("lastSpeedInfos", gid);
        }
        /// <summary>
        /// 设置加速页面中的表格数据
        /// </summary>
        internal void InitSpeedInfoPanel()
        {
            // Posted through BeginInvoke, so pool-thread code such as speedConn2 can call it.
            // Without a window handle nothing changes.
            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(() =>
                {
                    GameOption gameOption = GlobalCache.GetObject<GameOption>("gameOption");
                    if (gameOption != null)
                    {
                        // An empty server id means automatic selection, shown with a fixed label
                        // in place of a server name.
                        if (string.IsNullOrEmpty(gameOption.OptimalServerId))
                            this.labServerName.Text = "自动优化最佳线路";
                        else
                            this.labServerName.Text = gameOption.OptimalServerName;
                        this.labRouteType.Text = EnumMap.GameRouteTypeMap(gameOption.RouteType);
                        this.labConnMode.Text = EnumMap.ConnProtocolMap(gameOption.CustomConnProt);
                        this.labTime.Text = "00时00分00秒";
                        this.labReciveRate.Text = "";
                        this.labSendRate.Text = "";
                    }
                }));
        }
        /// <summary>
        /// 加速拨号状态监测
        /// </summary>
        private void Intelligent_DialStateChange(object sender, DotRas.StateChangedEventArgs e, string stateMsg)
        {
            try
            {
                // Stored on the raising thread before the UI work is posted, so the timeout timer
                // compares against the newest text.
                curDialStateMsg = stateMsg;
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                    {
                        // Error handling runs only when an error message is present. Every event
                        // still reaches the server history step below.
                        if (!string.IsNullOrEmpty(e.ErrorMessage))
                        {
                            int errCode = e.ErrorCode;
                            this.SetSpeedUI("errspeed");//出错后恢复到可重新加速的界面
                            this.log.Put("状态改变:" + errCode, Core.Common.Constant.TaskLogName, new Exception(e.ErrorMessage), Core.Log.LogLevel.Error);
                            // Only positive error codes lead to a retry, a protocol fallback or a
                            // disconnect.
                            if (errCode > 0)
                            {
                                //验证失败类错误，重置授权后重新连接
                                bool needReauth = errCode == 691 || errCode == 645 || errCode == 734;
                                if (needReauth)
                                {
                                    string rooturl = Program.appCfg.GetItemValue<string>("api", "root");
                                    string apiurl = Program.appCfg.GetItemValue<string>("api", "user/resetConn");
                                    Dictionary<string, string> urlparams = new Dictionary<string, string>();
                                    urlparams.Add("userid", Program.loginSession.uid);
                                    urlparams.Add("type", "vpn");
                                    string url = Utility.CombinURL(rooturl, apiurl, urlparams);
                                    // Two resets and redials are allowed. With the counter at 0
                                    // and then 1 it retries; at 2 it is reset, the line is
                                    // disconnected and the help prompt is shown.
                                    if (this.reconn_times_691 >= 2)
                                    {
                                        this.reconn_times_691 = 0;
                                        this.log.Put(errCode + " 重连次数已用完", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                                        this.disconnect();
                                        this.ShowDialErrorHelp(errCode);
                                        return;
                                    }
                                    this.log.Put("正在重置连接授权", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                                    HttpHelper http = new HttpHelper();
                                    // The reset request and the one-second pause both run inside
                                    // the posted action on the UI thread, before the redial.
                                    http.HttpGet(url);
                                    this.reconn_times_691++;
                                    System.Threading.Thread.Sleep(1000);
                                    this.log.Put("重新连接加速线路", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                                    this.speedConn2(false);
                                    return;
                                }
                                //服务器支持SSTP时改用SSTP重新连接
                                if (this.err_codes.Contains(errCode))
                                {
                                    GameOption gameOption = GlobalCache.GetObject<GameOption>("gameOption");
                                    // Falls back to SSTP only if the current server lists protocol
                                    // "1", the current mode is not already SSTP, and an option
                                    // exists. The option keeps SSTP afterwards.
                                    if (this.intelligent.CurServer.SupportPro.Contains(1.ToString()) && this.intelligent.CurConnMode != ConnProtocol.SSTP && gameOption != null)
                                    {
                                        gameOption.CustomConnProt = ConnProtocol.SSTP;
                                        GlobalCache.Add("gameOption", gameOption);
                                        System.Threading.Thread.Sleep(1000);
                                        this.speedConn2(false);
                                        return;
                                    }
                                }
                                // Errors not handled above end the connection and offer the help
                                // page.
                                this.disconnect();
                                this.ShowDialErrorHelp(errCode);
                            }
                        }
                        // The current server enters the tried list on every state event, not only
                        // on errors.
                        if (this.intelligent.CurServer != null)
                        {
                            if (!this.historyServerId.Contains(intelligent.CurServer.id))
                            {
                                this.historyServerId.Add(intelligent.CurServer.id);
                                this.log.Put(string.Format("加入失败服务器列表:{0}", this.intelligent.CurServer.servername), Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                            }
                            else
                            {
                                // When every ordered server has been tried, the list is reset to
                                // just the current one. For example, with 3 servers all tried it
                                // becomes that one id.
                                if (this.intelligent.OrderedServers.Count == this.historyServerId.Count)//在没有线路可切换时，取消已经切换的线路，重选
                                {
                                    this.historyServerId.Clear();
                                    this.historyServerId.Add(intelligent.CurServer.id);
                                    this.log.Put(string.Format("加入失败服务器列表:{0}", this.intelligent.CurServer.servername), Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                                }
                            }
                        }
                    }));
            }
            catch (Exception ex1)
            {
                log.Put("FormMain Line:515", Core.Common.Constant.TaskLogName, ex1, Core.Log.LogLevel.Error);
            }
        }
        /// <summary>
        /// 提示拨号错误，并可打开服务帮助中心
        /// </summary>
        private void ShowDialErrorHelp(int errCode)
        {
            // Yes opens the help page with the error code as a query parameter. No does nothing.
            string msg = string.Format("连接失败，错误代码：{0}\r\n是否访问服务帮助中心查看详情？", errCode.ToString());
            DialogResult dr = MessageBox.Show(msg, "连接错误", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                string rooturl = Program.appCfg.GetItemValue<string>("api", "root");
                string apiurl = Program.appCfg.GetItemValue<string>("api", "help/regz");
                Dictionary<string, string> urlparams = new Dictionary<string, string>();
                urlparams.Add("code", errCode.ToString());
                string url = Utility.CombinURL(rooturl, apiurl, urlparams);
                Utility.OpenUrl(url);
            }
        }
        /// <summary>
        /// 拨号完成状态
        /// </summary>
        private void Intelligent_DialComplete(object sender, DotRas.DialCompletedEventArgs e)
        {
            try
            {
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                    {
                        // A cancel returns to idle. If a forced change is pending, it redials at
                        // once, skipping tried servers.
                        if (e.Cancelled)
                        {
                            this.SetSpeedUI("gspeed");
                            this.log.Put("拨号状态：用户取消连接", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                            // The Tag is read after SetSpeedUI, so it reflects the idle state just
                            // set.
                            if (Utility.ToString(this.btnConn.Tag) == "gspeed" && this.m_changeNodeConn)
                            {
                                this.speedConn2(true);
                                return;
                            }
                        }
                        else if (e.TimedOut)
                        {
                            this.SetSpeedUI("errspeed");
                            this.log.Put("拨号状态：连接超时", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Warn);
                        }
                        else if (e.Error != null)
                        {
                            this.SetSpeedUI("errspeed");
                            this.log.Put("拨号状态：连接错误", Core.Common.Constant.TaskLogName, e.Error, Core.Log.LogLevel.Error);
                        }
                        else if (e.Connected)
                        {
                            this.SetSpeedUI("csped");
                            this.log.Put("拨号状态：已连接", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                        }
                        // After any outcome, node details for the current server, if any, are
                        // requested on a pool thread.
                        this.AsyncInvoke(new VoidAction(() =>
                        {
                            if (this.intelligent.CurServer != null)
                                IFTest.getND(this.intelligent.CurServer.id);
                        }));
                        // Re-enables the switch button that btnReconn_Click disabled.
                        this.btnReconn.Enabled = true;
                    }));
            }
            catch { }
        }
        /// <summary>
        /// 开始拨号
        /// </summary>
        private void Intelligent_StartDial(object sender, EventArgs e)
        {
            // Each new dial starts its timeout count from 0.
            dialStateChecktimerSecond = 0;
        }
        /// <summary>
        /// 计算加速时长
        /// </summary>
        private void connTimer_Tick(object sender, EventArgs e)
        {
            // Elapsed time is the current ticks minus connSuccessTime. Over a day it shows days,
            // hours and minutes; for example, 1 day 2 h 5 min gives "1天2时5分". Under a day it shows
            // hours, minutes and seconds.
            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan ts1 = new TimeSpan(connSuccessTime);
            TimeSpan ts2 = ts - ts1;
            speedSeconds = ts2.TotalSeconds;
            if (ts2.Days > 0)
            {
                this.labTime.Text = string.Format("{0}天{1}时{2}分", ts2.Days, ts2.Hours, ts2.Minutes);
            }
            else if (ts2.Days == 0)
            {
                this.labTime.Text = string.Format("{0}时{1}分{2}秒", ts2.Hours, ts2.Minutes, ts2.Seconds);
            }
            //在有网络连接时显示加速信息
            if (intelligent != null && intelligent.CurNetworkInterface != null)
            {
                // Rates are shown only while a network interface is known. A null statistics
                // object clears both labels.
                var its = intelligent.GetInterfaceStatistics();
                if (its != null)
                {
                    this.labSendRate.Text = "上传：" + its.ByteNumToString(its.SendRate) + "/S";
                    this.labReciveRate.Text = "下载：" + its.ByteNumToString(its.ReciveRate) + "/S";
                }
                else
                {
                    this.labSendRate.Text = "";
                    this.labReciveRate.Text = "";
                }
            }
        }
        /// <summary>
        /// 重新选择加速线路
        /// </summary>
        private void btnReconn_Click(object sender, EventArgs e)
        {
            log.Put("重新选择加速线路", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
            // The button stays disabled until Intelligent_DialComplete runs.
            this.btnReconn.Enabled = false;
            m_changeNodeConn = true;
            try
            {
                //在加速成功或是正在连接时点击切换线路，强制断开当前切换
                if (curSpeedUIState == "csped" || curSpeedUIState == "lspeed" || curSpeedUIState == "wgspeed")
                {
                    this.SetSpeedUI("cspeed");
                    //做成异步线程操作
                    if (disconningThread != null)
                    {
                        // Any hang-up thread still held from an earlier click is aborted and
                        // replaced.
                        disconningThread.Abort();
                        disconningThread = null;
                    }
                    disconningThread = new Thread(() =>
                    {
                        try
                        {
                            intelligent.HangUp();
                        }
                        catch (Exception exc)
                        {
                            // Null-reference failures from HangUp are dropped silently. Other
                            // failures are logged and return the page to idle.
                            if (exc.Message.Contains("空引用") || exc.Message.ToLower().Contains("null reference"))
                                return;
                            if (this.IsHandleCreated)
                                this.BeginInvoke(new Action(() =>
                                {
                                    //记录错误信息，并恢复按钮状态
                                    this.log.Put("断开线路时出错", Core.Common.Constant.TaskLogName, exc, Core.Log.LogLevel.Error);
                                    this.SetSpeedUI("gspeed");
                                    MsgBox.Show("智慧加速", "断开时出现异常：", exc.Message);
                                }));
                        }
                    });
                    // The hang-up thread is set to single-threaded apartment before it starts.
                    disconningThread.SetApartmentState(ApartmentState.STA);
                    disconningThread.Start();
                }
            }
            catch (Exception ex)
            {
                //记录错误信息，并恢复按钮状态
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                    {
                        this.SetSpeedUI("gspeed");
                        this.btnReconn.Enabled = true;
                        MsgBox.Show("智慧加速", "切换线路时出现异常：", ex.Message);
                    }));
            }
        }
        /// <summary>
        /// 修改DNS地址
        /// </summary>
        private void SetDns()
        {
            try
            {
                var nnics = IpHlpApi.GetActivePhysicalAdapter();
                if (nnics == null || nnics.Length == 0) return;
                Dictionary<string, string> di = new Dictionary<string, string>();
                foreach (var nic in nnics)
                {
                    //获取当前系统使用的DNS
                    string dns = DnsHelper.GetDns(nic.Id);
                    if (string.IsNullOrEmpty(dns))
                    {
                        continue;
                    }
                    di.Add(nic.Id, dns);
                }
                //修改当前系统使用的DNS
                string str1 = Newtonsoft.Json.JsonConvert.SerializeObject(di);
                var cs = Program.userCfg.AddSection("runtime.srcDnses");
                cs.AddItem(new Core.Config.item() { name = "DnsInfo", strvalue = str1 });
                Program.userCfg.SaveConfigFile();
                string newdns = Program.appCfg.GetItemStringValue("base", "DnsInfo");
                if (string.IsNullOrEmpty(newdns)) return;
                foreach (var id1 in di.Keys)
                {
                    DnsHelper.SetDns(id1, newdns);
                }
                DnsHelper.DnsFlush();
                log.Put("成功修改系统应用DNS.", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
            }
            catch (Exception err1) 
            {
                log.Put("修改系统设置DNS出错.", Core.Common.Constant.TaskLogName, err1, Core.Log.LogLevel.Info);
            }
        }
        /// <summary>
        /// 恢复DNS地址
        /// </summary>
        private void ResetDns()
        {
            string str1 = Program.userCfg.GetItemStringValue("runtime.srcDnses", "DnsInfo");
            if (string.IsNullOrEmpty(str1)) return;
            Dictionary<string, string> di = new Dictionary<string, string>();
            try
            {
                di = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(str1);
                foreach (var f in di.Keys)
                {
                    DnsHelper.SetDns(f, di[f]);
                }
                DnsHelper.DnsFlush();
                log.Put("成功恢复系统应用DNS.", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
            }
            catch (Exception err1)
            {
                log.Put("恢复系统应用DNS出错.", Core.Common.Constant.TaskLogName, err1, Core.Log.LogLevel.Info);
            }
        }
        /// <summary>
        /// 日志改变回掉方法
        /// </summary>
        public void LogChangeCallback(IAsyncResult ar)
        {
            try
            {
                // AsyncState carries the log item. The label shows it only when its level bits
                // overlap the configured print level.
                var item = (Core.Log.LogItem)ar.AsyncState;//当前日志项目
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                    {
                        if ((item.Level & Program.log.PrintLevel) != 0)
                            this.labLog.Text = item.Log;
                    }));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 检测网络连接状态定时器
        /// </summary>
        private void checkConnTimer_Tick(object sender, EventArgs e)
        {
            // Runs on each tick of checkConnTimer, set to 5000 ms, and only while a client IP is
            // known.
            if (intelligent != null && !string.IsNullOrEmpty(intelligent.ClientIP))
            {
                if (checkConnThread != null)
                {
                    checkConnThread.Abort();
                    checkConnThread = null;
                }
                checkConnThread = new Thread(() =>
                {
                    try
                    {
                        var r = ServerIPHelper.TestPing(intelligent.ClientIP, 4);
                        // A failed ping is only logged. No reconnect is started from here.
                        if (!r)
                        {
                            log.Put("探测线路不通", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                        }

                    }
                    catch (Exception e1)
                    {
                        log.Put("测试游戏线路连通性时发生错误(" + intelligent.ClientIP + ")，请重试畅通游戏后再向客服反馈这个问题", Core.Common.Constant.TaskLogName, e1, Core.Log.LogLevel.Error);
                    }
                });
                checkConnThread.SetApartmentState(ApartmentState.STA);
                checkConnThread.Start();
            }
        }
        /// <summary>
        /// 检查按钮状态，并切换按钮状态
        /// </summary>
        void checkBtnState()
        {
            // Starts the one-second timer that moves a dial still connecting into the waiting
            // state.
            changeStateTimer.Enabled = true;
        }
        /// <summary>
        /// 连接等待计时，超时后切换为可切换线路状态
        /// </summary>
        int changeStateTimerSecond = 0;//连接等待计时（秒）
        private void changeStateTimer_Tick(object sender, EventArgs e)
        {
            // The counter is reset to 0 here, but the increment below still runs on this tick, so it is left
            // at 1. The first run after start-up flips "lspeed" to "wgspeed" on the fourth
            // one-second tick, and later runs flip it on the third.
            if (changeStateTimerSecond >= 3)
            {
                changeStateTimer.Enabled = false;
                changeStateTimerSecond = 0;
                // If the dial has already left the connecting state, the timer stops without
                // changing anything.
                if (curSpeedUIState == "lspeed")
                    SetSpeedUI("wgspeed");
            }
            changeStateTimerSecond++;
        }
        /// <summary>
        /// 检查连接超时定时器
        /// </summary>
        private void dialStateChecktimer_Tick(object sender, EventArgs e)
        {
            // Protocols not listed keep the 7-second default.
            int timeoutSeconds = 7;
            switch (intelligent.CurConnMode)
            {
                case ConnProtocol.TUN:
                    timeoutSeconds = 7;
                    break;
                case ConnProtocol.PPTP:
                    timeoutSeconds = 7;
                    break;
                case ConnProtocol.L2TP:
                    timeoutSeconds = 15;
                    break;
                case ConnProtocol.SSTP:
                    timeoutSeconds = 30;
                    break;
            }
            // Seconds are counted only while the dial state text has not changed since the last
            // state event. labTimes shows what is left; for example, L2TP after 4 counted seconds
            // shows 11.
            if (curDialStateMsg == intelligent.CurDialStateMsg)
            {
                dialStateChecktimerSecond++;
                this.labTimes.Text = (timeoutSeconds - dialStateChecktimerSecond).ToString();
            }

            // A timeout while waiting for the connection redials ("redial"). A timeout while
            // hanging up ends it as cancelled ("abort"), calls disconnect again and returns the UI
            // to the idle state.
            if (curSpeedUIState == "wgspeed" && dialStateChecktimerSecond > timeoutSeconds)
            {
                //连接成功前超时
                log.Put("连接加速线路超时", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                intelligent.ActiveDialComplete("redial");
                dialStateChecktimerSecond = 0;
            }
            else if (curSpeedUIState == "cspeed" && dialStateChecktimerSecond > timeoutSeconds)
            {
                //断开连接过程超时
                log.Put("断开加速线路超时", Core.Common.Constant.TaskLogName, null, Core.Log.LogLevel.Info);
                intelligent.ActiveDialComplete("abort");
                disconnect();
                SetSpeedUI("gspeed");
                dialStateChecktimerSecond = 0;
            }
        }
        /// <summary>
        /// 调整断开按钮位置
        /// </summary>
        private void labServerName_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the change-route button just after the server name, overlapping it by 2 pixels
            // as the name's width changes.
            this.btnSpeedSetting2.Left = this.labServerName.Left + this.labServerName.Width - 2;
        }
        /// <summary>
        /// 心跳线程
        /// </summary>
        private void HartTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Called on a pool thread at the interval set in MainForm_Load.
            IFTest.heart();
        }
    }
}
