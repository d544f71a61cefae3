/*
 * Drives one accelerated connection: it loads the game, server and server-load lists from a remote
 * source, picks the best server for a game by pinging and scoring candidates, then dials it
 * through either a Windows RAS entry or an OpenVPN dialer and adjusts the route table around the
 * connection. Start is the entry point and needs a login session in GlobalCache plus the game and
 * server lists, which the Src* getters load on demand by blocking on loadLock until
 * Rdm_CompletedEvent releases it. Dial failures loop back into TryDial, which walks the server's
 * supported protocols until testOver is set; after that, failures and error states are forwarded
 * through DialComplete and DialStateChange. GlobalCache carries the current game, server and login
 * session between these steps, and a successful dial ends in ArfterTheConnected, which adds routes
 * and reports the connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Core;
using Core.Common;
using Core.Ras;
using Core.Packet;
using Core.Net.PingTool;
using Core.Cache;
using Core.Net.IpHelper;
using Core.Log;
using DotRas;
using System.IO;
using Core.Config;
using ovpn;
using ZennoTor.Entitys;
using System.Diagnostics;
using Core.SysTools;
using Microsoft.Win32;
using System.Windows.Forms;
using Core.Net.Http;
using ZennoTor.Winform;
using System.Timers;
using DSkin.Controls;
namespace ZennoTor.ALRADOR
{
    /// <summary>
    /// Keeps all state for the current acceleration session in instance fields, so Start, the dial
    /// handlers, ActiveDialComplete and HangUp must run against the same instance; only pingLock
    /// and the TAP driver helpers are static.
    /// </summary>
    internal class Intelligent
    {
        /// <summary>
        /// RAS dialer for every protocol except OpenVPN; created once in the constructor and
        /// reused, while its phone-book entry is deleted and recreated on each TryDial.
        /// </summary>
        private RasManager rm = null;
        /// <summary>
        /// OpenVPN dialer, replaced by a new instance on every OpenVPN attempt in TryDial; HangUp
        /// uses it only while the current mode is OpenVPN.
        /// </summary>
        private UserDialer ovpnDial = null;
        #region 私有变量
        /// <summary>
        /// Filled by Rdm_CompletedEvent; once a load list arrives it also carries the merged load
        /// figures and is cached under ServerList for the configured cs_time.
        /// </summary>
        private ServerList _serverList = null; //服务器全部列表 
        private GameList _gameList = null; //游戏全部列表
        private ServerLoadList _serverLoadList = null; //服务器负载列表
        /// <summary>
        /// Remote loader; each Get* call ends in Rdm_CompletedEvent, which is the only place the
        /// three list fields are assigned.
        /// </summary>
        private RemoteDataManage rdm = null;
        /// <summary>
        /// Static, so it is shared by every instance: Ping blocks on it and the ping pool's
        /// all-completed callback releases it, and as an AutoResetEvent each signal lets one
        /// waiting Ping through.
        /// </summary>
        private static AutoResetEvent pingLock = new AutoResetEvent(false);
        /// <summary>
        /// Gate for the blocking reload methods: they Reset it, start a worker thread and WaitOne,
        /// and Rdm_CompletedEvent sets it once the requested data or an error arrives.
        /// </summary>
        private AutoResetEvent loadLock = null;
        private LogSupport log = Program.log;
        /// <summary>
        /// Set when TryDial has to hang up an existing RAS connection before recreating the entry,
        /// so the cancel completion caused by that hang-up is not forwarded to DialComplete
        /// listeners; both dial-complete handlers clear it again.
        /// </summary>
        private bool isTryDialHangUp = false; //试拨挂断
        /// <summary>
        /// True only during ReloadAllData; tells Rdm_CompletedEvent to chain game list, server list
        /// and load list, and keeps the waiter blocked until the last step.
        /// </summary>
        private bool isLoadAllData = false;
        /// <summary>
        /// Becomes true on the last protocol attempt; while false, dial errors and timeouts start
        /// another TryDial instead of reaching listeners.
        /// </summary>
        private bool testOver = false; //测试接口完成
        /// <summary>
        /// Protocol codes already attempted since the last Start, stored as ints, with 0 marking
        /// auto mode; its count is compared with the server's SupportPro count to detect the last
        /// attempt.
        /// </summary>
        private List<int> testProtocol = new List<int>();
        private bool reCreateDial = false;
        /// <summary>
        /// Set by ActiveDialComplete for a first Winolvpn redial; makes TryDial keep the server's
        /// preferred protocol even if it was already tried, and TryDial clears it after use.
        /// </summary>
        private bool CurServerReDial = false;
        /// <summary>
        /// Byte counters from the previous GetInterfaceStatistics call, used to turn cumulative
        /// counts into per-call deltas.
        /// </summary>
        private long lastSendBytes = 0;
        private long lastReviceBytes = 0;
        #endregion
        #region 事件
        internal delegate void StartDialHandler(object sender, EventArgs e);
        internal delegate void StatusChangedHandler(object sender, IntelligentStatusEventArgs e);

        internal event StatusChangedHandler StatusChanged;
        internal event RasManager.DialCompleteHandler DialComplete;
        internal event RasManager.DialStateChangeHandler DialStateChange;
        internal event StartDialHandler StartDial;
        /// <summary>
        /// Incremented by each TryDial and reset by Start; ActiveDialComplete uses it to choose
        /// between a same-protocol retry and giving up.
        /// </summary>
        public int CurDialTimes { get; set; }
        #endregion
        #region 属性
        /// <summary>
        /// 服务器全部列表
        /// </summary>
        public ServerList SrcServerList
        {
            // Lazy getter: the first read blocks the caller in ReloadServerList until the remote
            // loader completes; if that load fails the field stays null and null is returned.
            get
            {
                if (_serverList == null)
                {
                    ReloadServerList();
                    return _serverList;
                }
                else return _serverList;
            }
        }
        /// <summary>
        /// 游戏全部列表
        /// </summary>
        public GameList SrcGameList
        {
            // Start reads games through this getter, so the first Start on a fresh instance blocks
            // until the game list arrives.
            get
            {
                if (_gameList == null)
                {
                    ReloadGameList();
                    return _gameList;
                }
                else return _gameList;
            }
        }
        /// <summary>
        /// 服务器负载列表
        /// </summary>
        public ServerLoadList SrcServerLoadList
        {
            // Loaded alone, the load list is still merged into the server list by
            // Rdm_CompletedEvent whenever a non-empty server list is already present.
            get
            {
                if (_serverLoadList == null)
                {
                    ReloadServerLoadList();
                    return _serverLoadList;
                }
                else return _serverLoadList;
            }
        }

        /// <summary>
        /// 拨号对象
        /// </summary>
        public RasManager RasManagerObj
        {
            get
            {
                return this.rm;
            }
        }

        private string _CurGameID = "";
        /// <summary>
        /// 当前游戏编号
        /// </summary> 
        public string CurGameID
        {
            get
            {
                return this._CurGameID;
            }
        }
        /// <summary>
        /// Start first stores the zoneId argument here, then overwrites it with the id of the game
        /// it found.
        /// </summary>
        private string _CurZoneID = "";

        /// <summary>
        /// 当前分区编号
        /// </summary>
        public string CurZoneID
        {
            get
            {
                return this._CurZoneID;
            }
        }
        /// <summary>
        /// Replaced by Score with the candidate list sorted by descending score; empty until the
        /// first ChooseOptimalServer.
        /// </summary>
        private List<ServerInfo> _OrderedServers = new List<ServerInfo>();
        /// <summary>
        /// 排好顺序的符合条件的服务器列表
        /// </summary>
        public List<ServerInfo> OrderedServers
        {
            get
            {
                return this._OrderedServers;
            }
        }
        private List<ServerInfo> _AllServers = new List<ServerInfo>();
        /// <summary>
        /// 获取或设置所有符合条件的服务器
        /// </summary>

        public List<ServerInfo> AllServers
        {
            get
            {
                return this._AllServers;
            }
        }
        private ConnProtocol _UserSettingConnMode = ConnProtocol.Auto;
        /// <summary>
        /// 用户设置的协议类型
        /// </summary>
        public ConnProtocol UserSettingConnMode
        {
            get
            {
                return _UserSettingConnMode;
            }
        }
        /// <summary>
        /// Protocol used by the latest TryDial; in auto mode it can differ from
        /// UserSettingConnMode, and HangUp and ArfterTheConnected pick the RAS or OpenVPN path from
        /// it.
        /// </summary>
        private ConnProtocol _CurConnMode = ConnProtocol.Auto;
        /// <summary>
        /// 当前连接模式
        /// </summary>
        public ConnProtocol CurConnMode
        {
            get
            {
                return this._CurConnMode;
            }
        }

        /// <summary>
        /// Set by Start even when no server was found, in which case it is null; TryDial retries
        /// read the copy stored in GlobalCache under CurServer instead.
        /// </summary>
        private ServerInfo _CurServer = null;
        /// <summary>
        /// 当期服务器
        /// </summary>
        public ServerInfo CurServer
        {
            get
            {
                return this._CurServer;
            }

        }
        /// <summary>
        /// Set by ArfterTheConnected from the chosen routing mode and sent by PostConacctInfo as
        /// its integer value.
        /// </summary>
        public GameRouteType curGameRouteType { get; private set; }
        /// <summary>
        /// Tunnel address of the client, set after a successful connection; while it is empty,
        /// PostConacctInfo sends the loopback address.
        /// </summary>
        public string ClientIP { get; private set; }

        /// <summary>
        /// Interface whose name matches the connection name, found after connecting;
        /// GetInterfaceStatistics returns null while it is unset.
        /// </summary>
        private NetworkInterface _CurNetworkInterface = null;

        public System.Net.NetworkInformation.NetworkInterface CurNetworkInterface
        {
            get
            {
                return _CurNetworkInterface;
            }

            set
            {
                _CurNetworkInterface = value;
            }
        }

        /// <summary>
        /// Cleared at the start of every dial completion and set only after the post-connect work
        /// has run.
        /// </summary>
        private bool _IsConnected = false;
        /// <summary>
        /// 当前连接状态
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return this._IsConnected;
            }
            private set
            {
                this._IsConnected = value;
            }
        }
        /// <summary>
        /// 当前拨号状态文本
        /// </summary>
        public string CurDialStateMsg { get; private set; }
        #endregion
        #region 构函数
        /// <summary>
        /// 智能对象
        /// </summary>
        public Intelligent()
        {
            // Created before any Src* getter can run, because the reload methods WaitOne on it.
            this.loadLock = new AutoResetEvent(false);
            this.rdm = new RemoteDataManage();
            // Subscribed here so every remote result, including those started by the lazy getters,
            // lands in Rdm_CompletedEvent.
            this.rdm.CompletedEvent += new RemoteDataManage.CompletedEventHandler(Rdm_CompletedEvent);
            // The RAS entry name comes from the language map, and HangUp and CmdHangUp find the
            // live connection by that same name.
            this.rm = new RasManager(LanguageMap.dial_connectionName);
            this.rm.OnDialComplete += new RasManager.DialCompleteHandler(Rm_OnDialComplete);
            this.rm.OnDialStateChange += new RasManager.DialStateChangeHandler(Rm_OnDialStateChange);
        }
        #endregion
        #region 事件处理

        /// <summary>
        /// Receives every remote result. During a full reload each completion issues the next
        /// request, game list then server list then load list, and only the load-list step sets
        /// loadLock. An error skips the rest of the chain, releases the waiter and is only logged
        /// by the catch, so callers see a null list rather than an exception.
        /// </summary>
        private void Rdm_CompletedEvent(RequestAction action, Exception error, object result)
        {
            try
            {
                if (error != null)
                {
                    if (this.loadLock != null) this.loadLock.Set();
                    // Thrown only to reach the catch below, which logs it; the waiter was already
                    // released on the line before.
                    throw error;
                }
                switch (action)
                {
                    case RequestAction.GetGameList:
                        _gameList = result as GameList;
                        log.Put("游戏列表已加载完成", this, LogLevel.REPORT);
                        // A short pause before the next chained request, which is issued only
                        // while a full reload is in progress.
                        Thread.Sleep(50);
                        if (isLoadAllData) this.rdm.GetServerList();
                        break;
                    case RequestAction.GetServerList:
                        _serverList = result as ServerList;
                        log.Put("服务器列表已加载完成", this, LogLevel.REPORT);
                        Thread.Sleep(50);
                        if (isLoadAllData) this.rdm.GetServerLoadList();
                        break;
                    case RequestAction.GetServerLoadList:
                        _serverLoadList = result as ServerLoadList;
                        log.Put("服务器负载列表已加载完成", this, LogLevel.REPORT);
                        // The merge needs a non-empty server list; when the load list arrives
                        // without one, it is stored but neither merged nor cached.
                        if (_serverList != null && _serverList.Servers.Count > 0)
                        {
                            //合并服务器负载
                            _serverList.CombinServerLoadList(_serverLoadList);
                            //将服务器列表保存到全局缓存
                            int cs_time = Program.appCfg.GetItemValue<int>("netapp", "cs_time");
                            // Cached for cs_time, read from the netapp section of the app config.
                            GlobalCache.Add("ServerList", _serverList, cs_time);
                        }
                        log.Put("加载完成", this, LogLevel.REPORT);
                        if (this.loadLock != null) this.loadLock.Set();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                if (this.loadLock != null) this.loadLock.Set();
                log.Put("请先从官方下载最新版! http://www.download.example", this, ex, LogLevel.REPORT);
            }
            finally
            {
                // Once all three lists have been loaded at least once, this branch runs on every
                // later completion as well, reporting Ready and releasing loadLock each time.
                if (_gameList != null && _serverList != null && _serverLoadList != null)
                {
                    this.SetStatus(Status.Ready, "加载完成");
                    if (this.loadLock != null) this.loadLock.Set();
                }
                // A single-list reload (a Src* getter on a fresh instance) releases its waiter too.
                if (!isLoadAllData && this.loadLock != null) this.loadLock.Set();
            }
        }
        #endregion
        #region 引用方法
        /// <summary>
        /// 启动加速
        /// </summary>
        /// <param name="gameId"></param>
        /// <param name="zoneId"></param>
        /// <param name="connMode"></param>
        /// <param name="filterServerId"></param>
        /// <param name="customServerId"></param>
        internal void Start(string gameId, string zoneId = null, ConnProtocol connMode = ConnProtocol.Auto, List<string> filterServerId = null, string customServerId = null, bool nextServer = false)
        {
            // Resets the per-session dial state first, so protocol testing and the dial count
            // start fresh for each Start even after a session that failed midway.
            try
            {
                this.testOver = false;
                this.testProtocol.Clear();
                this.CurDialTimes = 0;
                this.reCreateDial = false;
                this._CurGameID = gameId;
                this._CurZoneID = zoneId;
                this._UserSettingConnMode = connMode;
                // May block on a first load; the game found supplies the zone id, the full-network
                // flag and the extra and game-server route lists used below.
                GameInfo gameInfo = this.SrcGameList.GetGameByGameId(gameId);
                // Overwrites the zoneId argument just stored, while ChooseOptimalServer below
                // still receives the original zoneId.
                this._CurZoneID = gameInfo.id; //使用实际的分区ID
                // Cached so that deleteRoutes and ArfterTheConnected, which run from dial events,
                // can find the game and its routes.
                GlobalCache.Add("CurGameInfo", gameInfo);
                ServerInfo server = null;
                if (string.IsNullOrEmpty(customServerId))
                {
                    server = ChooseOptimalServer(gameId, zoneId, connMode, filterServerId);
                    // If every candidate was filtered out, selection is retried keeping only the
                    // last filtered id. Example: filterServerId [A, B, C] leaves nothing, so the
                    // list, which is the caller's own list, is cut to [C] and A and B become
                    // eligible again.
                    if (server == null && filterServerId != null && filterServerId.Count > 0)
                    {
                        string lastFilterId = filterServerId.Last();
                        filterServerId.Clear();
                        filterServerId.Add(lastFilterId);
                        server = ChooseOptimalServer(gameId, zoneId, connMode, filterServerId);
                    }
                }
                else
                {
                    //如果指定服务器,是不切换连接器, 就使用指定的服务器
                    if (!nextServer)
                    {
                        // A fixed server is looked up by id only; no ping or scoring runs for it.
                        server = QueryServerById(customServerId);
                    }
                    else
                    {
                        // With nextServer set, the custom id is ignored and selection works as in
                        // the automatic branch, including the shortened-filter retry.
                        server = ChooseOptimalServer(gameId, zoneId, connMode, filterServerId);
                        if (server == null && filterServerId != null && filterServerId.Count > 0)
                        {
                            string lastFilterId = filterServerId.Last();
                            filterServerId.Clear();
                            filterServerId.Add(lastFilterId);
                            server = ChooseOptimalServer(gameId, zoneId, connMode, filterServerId);
                        }
                    }
                }
                _CurServer = server;
                if (server == null)
                {
                    log.Put("服务器连接失败!", this);
                    throw new Exception("服务器连接失败!");
                }
                else if (server.serverloadNum >= 1)
                {
                    // A load figure of 1 or more counts as full, so such a server is refused here
                    // even when it was the only choice.
                    log.Put("[服务器:" + server.servername + "]人数已满", this);
                    throw new Exception("服务器人数已满，请选择一个有负载的服务器");
                }
                log.Put("准备连接服务器[" + server.id + "]" + server.servername, this);
                //保存到全局缓存, 供其他窗体使用
                GlobalCache.Add("CurServer", server);
                // Listeners receive the chosen server as event data before any routing or dialing
                // starts.
                this.SetStatus(Status.ChooseOptimalServer, "选择最优服务器", server);

                //游戏如果是全网,就需要自动配置免费接口
                if (gameInfo.isallnetspeed)
                {
                    // For full-network games the tunnel becomes the default gateway for both IPv4
                    // and IPv6; otherwise only added routes use it. The OpenVPN dialer copies the
                    // IPv4 flag in TryDial.
                    rm.IPv4RemoteDefaultGateway = true;
                    rm.IPv6RemoteDefaultGateway = true;
                }
                else
                {
                    rm.IPv4RemoteDefaultGateway = false;
                    rm.IPv6RemoteDefaultGateway = false;
                }
                //添加额外路由
                if (gameInfo.ExRoute != null && gameInfo.ExRoute.Count > 0)
                {
                    // These routes are added before dialing and removed by deleteRoutes when a
                    // dial is cancelled or finally fails; a failed add is shown and logged but
                    // does not stop the dial.
                    log.Put("正在添加额外路由...", this);
                    try
                    {
                        log.Put("解析额外路由表数据...", this, LogLevel.REPORT);
                        bool addRouteResult1 = RouteTableHelper.AddRoutes(RouteTableHelper.LoadRouteTableForRouteList(gameInfo.ExRoute));
                        log.Put("正在添加额外路由..." + gameInfo.ExRoute.Count + " ,结果=" + addRouteResult1, this);
                        if (!addRouteResult1)
                        {
                            MessageBox.Show("添加额外路由失败");
                            log.Put("添加额外路由失败", this, LogLevel.ERR);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Put("添加额外路由失败:", this, ex, LogLevel.REPORT);
                    }
                }
                //添加游戏服务器路由
                if (gameInfo.GsRoute != null && gameInfo.GsRoute.Count > 0)
                {
                    // Same handling as the extra routes; deleteRoutes removes both lists together.
                    log.Put("正在添加游戏服务器路由...", this);
                    try
                    {
                        log.Put("解析游戏服务器路由表数据...", this, LogLevel.REPORT);
                        bool addRouteResult1 = RouteTableHelper.AddRoutes(RouteTableHelper.LoadRouteTableForRouteList(gameInfo.GsRoute));
                        log.Put("正在添加额外路由..." + gameInfo.GsRoute.Count + " ,结果=" + addRouteResult1, this);
                        if (!addRouteResult1)
                        {
                            MessageBox.Show("添加额外路由失败");
                            log.Put("添加额外路由失败", this, LogLevel.ERR);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Put("添加额外路由失败:", this, ex, LogLevel.REPORT);
                    }
                }
                // TryDial catches its own failures, so Start returns normally once dialing has
                // begun and the outcome arrives later through DialComplete.
                TryDial(server);
            }
            catch (Exception ex)
            {
                // Any failure above, including no server or a full server, is logged and passed on
                // to the caller.
                log.Put("启动加速失败", this, ex, LogLevel.REPORT);
                throw ex;
            }
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        internal void HangUp()
        {
            // For RAS modes it hangs up through RasManager, then scans the live RAS connections;
            // if one with the same entry name is still active it falls back to the command-line
            // disconnect. OpenVPN sessions are closed through the OpenVPN dialer instead.
            try
            {
                if (this.rm != null && this.CurConnMode != ConnProtocol.Openvpn)
                {
                    rm.HangUp();
                    var acs = RasConnection.GetActiveConnections();
                    bool needCmdHang = false;
                    foreach (var ac in acs)
                    {
                        if (ac.EntryName == rm.EntryName)
                        {
                            needCmdHang = true;
                            break;
                        }
                    }
                    if (needCmdHang)
                    {
                        CmdHangUp();
                    }
                }
                else if (this.ovpnDial != null && this._CurConnMode == ConnProtocol.Openvpn)
                {
                    ovpnDial.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // An error whose text contains these fragments is handled by the command-line
                // disconnect; any other error is rethrown.
                if (ex.Message.Contains("指定的") || ex.Message.ToLower().Contains("specifc"))
                {
                    CmdHangUp();
                }
                else
                {
                    throw ex;
                }
            }
        }
        private void CmdHangUp()
        {
            string sret = "";
            // Runs the disconnect in a hidden cmd.exe by writing the command and exit to its
            // input. The process is not waited on, so ok in the log only means the command was
            // written, not that the connection dropped.
            try
            {
                string cmd = "RASDIAL \"" + RasManagerObj.EntryName + "\" /DISCONNECT";
                Process p = new Process();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.StandardInput.WriteLine(cmd);
                p.StandardInput.AutoFlush = true;
                p.StandardInput.WriteLine("exit");
                sret = "ok";
                p.Close();
            }
            catch (Exception ex)
            {
                sret = ex.Message;
            }
            finally
            {
                log.Put(sret, this);
            }
        }
        internal void ReloadAllData()
        {
            // Full reload: blocks the caller until the load-list step releases loadLock. The
            // worker starts only the first request; the next two are issued from
            // Rdm_CompletedEvent.
            try
            {
                this.isLoadAllData = true;
                if (this.loadLock != null) this.loadLock.Reset();
                this.log.Put("重新加载数据,请等待...", this);
                Thread t = new Thread(this.ReloadAllDataThread);
                // Worker threads run in a single-threaded apartment; the result still comes back
                // through the completion event.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                log.Put("已启动数据更新线程...", this, LogLevel.REPORT);
                // Waits with no timeout, so if the completion event never fires the caller stays
                // blocked.
                this.loadLock.WaitOne();
                log.Put("已加载完成", this, LogLevel.REPORT);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.isLoadAllData = false;
                // Leaves the event signaled; each reload method calls Reset before waiting, so
                // this leftover signal does not end a later wait early.
                if (this.loadLock != null) this.loadLock.Set();
            }
        }
        internal void ReloadGameList()
        {
            // Clearing isLoadAllData makes the completion handler release the waiter after this
            // one list instead of chaining further requests.
            try
            {
                this.isLoadAllData = false;
                if (this.loadLock != null) this.loadLock.Reset();
                Thread t = new Thread(this.ReloadGameListThread);
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                this.loadLock.WaitOne();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (this.loadLock != null) this.loadLock.Set();
            }
        }

        internal void ReloadServerList()
        {
            try
            {
                this.isLoadAllData = false;
                if (this.loadLock != null) this.loadLock.Reset();
                Thread t = new Thread(this.ReloadServerListThread);
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                this.loadLock.WaitOne();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (this.loadLock != null) this.loadLock.Set();
            }
        }

        internal void ReloadServerLoadList()
        {
            try
            {
                this.isLoadAllData = false;
                if (this.loadLock != null) this.loadLock.Reset();
                Thread t = new Thread(this.ReloadServerLoadListThread);
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                this.loadLock.WaitOne();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (this.loadLock != null) this.loadLock.Set();
            }
        }
        /// <summary>
        /// 查询服务器
        /// </summary>
        /// <param name="gid">游戏编号</param>
        /// <param name="zid">分区编号,如果分区编号,则默认使用所有分区</param>
        /// <param name="userLevel">用户登录级别</param>
        /// <param name="connMode">连接协议</param>
        /// <returns></returns>
        public List<ServerInfo> QueryServer(string gid, string zid = null, string userLevel = "", ConnProtocol connMode = ConnProtocol.Auto, List<string> filterServerId = null)
        {
            // Builds candidates from the zones of the game and returns an empty list if the id is
            // empty or either list is missing or empty. It reads the list fields directly, so
            // nothing is loaded here.
            List<ServerInfo> servers = new List<ServerInfo>();
            if (string.IsNullOrEmpty(gid)) return servers;
            if (this._gameList == null || this._gameList.Games.Count == 0) return servers;
            if (this._serverList == null || this._serverList.Servers.Count == 0) return servers;
            if (filterServerId != null)
            {
                log.Put("已开启服务器屏蔽功能:" + string.Join(" ", filterServerId.ToArray()), this, LogLevel.REPORT);
            }
            List<Zone> zones = this._gameList.QueryZoneByGameId(gid);
            if (zones.Count == 0) return servers;
            if (!string.IsNullOrEmpty(zid))
            {
                // Walks backward so RemoveAt does not shift entries that are still to be checked.
                for (int i = zones.Count - 1; i >= 0; i--)
                {
                    if (zones[i].zid != zid)
                    {
                        zones.RemoveAt(i);
                    }
                }
                if (zones.Count == 0) return servers;
            }
            // Node ids of all remaining zones, merged with ListUnion and matched against server
            // ids below.
            List<string> nodes = new List<string>();
            foreach (var zone in zones)
            {
                nodes.ListUnion(zone.Nodes);
            }
            //筛选可用的服务器
            foreach (string n in nodes)
            {
                // The outer loop runs over node ids, so the result follows node order rather than
                // server-list order.
                foreach (var server in this._serverList.Servers)
                {
                    // SupportPro holds protocol codes as strings, so the enum is compared by its
                    // integer value; in Auto mode every server passes.
                    if (connMode != ConnProtocol.Auto && !server.SupportPro.Contains(((int)connMode).ToString()))
                    {
                        continue;
                    }
                    // A filtered server is skipped only when the whole server list has more than
                    // one entry; with a single server it stays a candidate.
                    if (filterServerId != null && filterServerId.Contains(server.id) && this._serverList.Servers.Count > 1)
                    {
                        continue;
                    }
                    if (n == server.id)
                    {
                        servers.Add(server);
                    }
                }
            }
            return servers;
        }
        /// <summary>
        /// 从服务器中查询这个节点所支持连接的协议
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public List<ConnProtocol> QuerySupportProtocol(List<ServerInfo> lst)
        {
            // Returns the distinct codes across all given servers in first-seen order; null input
            // gives null and an empty list gives an empty list.
            if (lst == null) return null;
            List<string> support = new List<string>();
            foreach (ServerInfo info in lst)
            {
                foreach (string proStr in info.SupportPro)
                {
                    if (!support.Contains(proStr)) support.Add(proStr);
                }
            }
            List<ConnProtocol> r = new List<ConnProtocol>();
            foreach (string sup in support)
            {
                r.Add((ConnProtocol)Utility.ToInt32(sup));
            }
            return r;
        }
        /// <summary>
        /// 获取实时网络状态
        /// </summary>
        /// <returns></returns>
        public InterfaceStatistics GetInterfaceStatistics()
        {
            // Rates are deltas since the previous call, not per second: with 1000 bytes sent last
            // time and 1500 now, SendRate is 500. The first call reports the full totals as rates
            // because the stored counters start at 0.
            if (_CurNetworkInterface == null) return null;
            try
            {
                InterfaceStatistics cinfo = new InterfaceStatistics();
                IPv4InterfaceStatistics stat = _CurNetworkInterface.GetIPv4Statistics();
                cinfo.SendBytes = stat.BytesSent;
                cinfo.ReciveBytes = stat.BytesReceived;
                cinfo.SendRate = cinfo.SendBytes - this.lastSendBytes;
                cinfo.ReciveRate = cinfo.ReciveBytes - this.lastReviceBytes;
                // A drop in a counter, as when a new interface starts from zero, is clamped to 0
                // instead of giving a negative rate.
                if (cinfo.SendRate < 0) cinfo.SendRate = 0;
                if (cinfo.ReciveRate < 0) cinfo.ReciveRate = 0;
                this.lastSendBytes = cinfo.SendBytes;
                this.lastReviceBytes = cinfo.ReciveBytes;
                return cinfo;
            }
            catch
            {
                // Any error reading the statistics returns null, the same as when no interface is
                // set.
                return null;
            }

        }
        #endregion

        #region 功能方法

        private void Ping(List<ServerInfo> lst)
        {
            // Pings every server that has a ping address twice, writes the results into the
            // ServerInfo objects, then blocks on the static pingLock until the pool reports that
            // all hosts are done.
            if (lst == null || lst.Count == 0) return;
            this.log.Put("开始 ping 服务器 , 服务器数量等于 " + lst.Count + " 个...", this);
            //开始计算所有节点的ping他们所需的毫秒数
            PingThreadPool ptp = new PingThreadPool();
            ptp.UseThreadPool = false;
            ptp.PingTimes = 2;
            ptp.OncePingCompleted += delegate (object sender, ReplyInfo e)
            {
                if (sender.GetType() == typeof(HostInfo))
                {
                    HostInfo sd = (HostInfo)sender;
                    ServerInfo si = sd.Tag as ServerInfo;
                    // Results go straight into the shared ServerInfo objects, so they stay in the
                    // server list and are what Score reads.
                    si.pingTime = (int)e.AvgRoundTripTime;
                    // Loss rate is lost pings over PingTimes, rounded to two places: one of two
                    // lost gives 0.5, both lost gives 1, which Score treats as unusable.
                    si.lostTimes = e.LostTimes;
                    //ping丢失率
                    si.lossRate = Math.Round((double)e.LostTimes / (double)ptp.PingTimes, 2);
                }
            };
            ptp.AllPingCompleted += delegate (object sender, EventArgs e)
            {
                pingLock.Set();
            };
            foreach (ServerInfo si in lst)
            {
                // Servers without a ping address are left out and keep whatever ping values they
                // already hold.
                if (string.IsNullOrEmpty(si.pingip))
                {
                    continue;
                }
                ptp.HostList.Add(new HostInfo() { Host = si.pingip, Tag = si });
            }
            ptp.Begin();
            pingLock.WaitOne();
            this.log.Put("ping执行完成...", this);
        }
        /// <summary>
        /// 选择最优服务器
        /// </summary>
        /// <returns>最优服务器,如果没有满足条件的,则返回null</returns>
        public ServerInfo ChooseOptimalServer(string gid, string zid = null, ConnProtocol connMode = ConnProtocol.Auto, List<string> filterServerId = null)
        {
            // Requires a login session in GlobalCache and throws without one; the session level is
            // passed to QueryServer. Candidates are pinged and then scored, and Score also stores
            // the full ranking in OrderedServers.
            this.log.Put("正在为游戏[" + gid + "]查找满足条件的服务器...", this);
            LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
            if (session == null) throw new Exception("请先登录!");
            List<ServerInfo> servers = QueryServer(gid, zid, session.level, connMode, filterServerId);
            if (servers == null || servers.Count == 0)
            {
                log.Put("找不到满足游戏[" + gid + "]的服务器,不能为其选择最优服务器", this);
                // Returns null rather than throwing, which lets Start retry with a shorter filter
                // list before it fails.
                return null;
            }
            Ping(servers);
            ServerInfo result = Score(servers);
            if (result != null)
            {
                log.Put(string.Format("获取到的最优服务器是[{0}]{1} Score={2}", result.id, result.serverip, result.serverScore), this, LogLevel.REPORT);
            }
            else
            {
                log.Put("无法选择最优服务器", this);
            }
            return result;
        }
        /// <summary>
        /// 根据id直接返回服务器
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public ServerInfo QueryServerById(string sid)
        {
            // Linear search by id in the loaded server list; returns the first match or null and
            // does not trigger a load.
            if (string.IsNullOrEmpty(sid)) return null;
            foreach (var server in this._serverList.Servers)
            {
                if (server.id == sid)
                {
                    log.Put("指定服务器为：" + server.area + "-" + server.servername, this);
                    return server;
                }
            }
            return null;
        }
        /// <summary>
        /// 根据节点速度 服务器等级 服务器线路等级 给服务器权重打分
        /// </summary>
        /// <param name="servers"></param>
        /// <returns></returns>
        private ServerInfo Score(List<ServerInfo> servers)
        {
            // Works out the user's carrier type, scores each candidate from ping, loss, load,
            // level, line and region, stores each score in serverScore, sorts descending and
            // returns the top entry.
            ServerInfo result = null;
            log.Put("开始对服务器按权重进行排序...", this);
            //根据线路类型获取线路权重
            string curISPType = Program.userCfg.GetItemStringValue(Core.Handler.Gateway.Ymgr.Strs.s11084, Core.Handler.Gateway.Ymgr.Strs.s11094);
            IpInfo info = GlobalCache.GetObject<IpInfo>("ipInfo");
            try
            {
                if (string.IsNullOrEmpty(curISPType))
                {
                    //自动获取线路
                    log.Put("用户未设置过运营商类型,自动获取", this);
                    // Uses cached IP info when present, otherwise looks up the login session's IP
                    // and retries once after three seconds.
                    if (info == null)
                    {
                        LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
                        info = TaobaoIPHelper.GetIP(session.UserIP);
                        if (info == null)
                        {
                            System.Threading.Thread.Sleep(3000);
                            info = TaobaoIPHelper.GetIP(session.UserIP);
                        }
                    }
                    if (info == null || string.IsNullOrEmpty(info.isp))
                    {
                        // Without usable carrier information the Dianxin type is used and nothing
                        // is saved, so detection runs again on the next call.
                        curISPType = ((int)ISP.Dianxin).ToString();
                        log.Put("线路自动检测后仍然不可用,使用其他运营商", this);
                    }
                    else
                    {
                        log.Put(string.Format("国家:{0} ;地区1:{1} ; 地区2:{2} ; 城市:{3} ; 区域:{4} ; ISP:{5}", info.country,
                            info.area, info.region, info.city, info.county, info.isp), this);
                        // Carrier names are matched by substring in this order, anything unmatched
                        // falls to Other, and the result is saved to the user config so later
                        // calls skip detection.
                        if (info.isp.Contains("电信"))
                        {
                            curISPType = ((int)ISP.Dianxin).ToString();
                        }
                        else if (info.isp.Contains("网通") || info.isp.Contains("联通"))
                        {
                            curISPType = ((int)ISP.Wangtong).ToString();
                        }
                        else if (info.isp.Contains("移动"))
                        {
                            curISPType = ((int)ISP.Yidong).ToString();
                        }
                        else
                        {
                            curISPType = ((int)ISP.Other).ToString();
                        }
                        Program.userCfg.SetItemStringValue(Core.Handler.Gateway.Ymgr.Strs.s11084, Core.Handler.Gateway.Ymgr.Strs.s11094, curISPType);
                        Program.userCfg.SaveConfigFile();
                    }
                }
                log.Put("当前运营商类型=" + EnumMap.ISPMap((ISP)Utility.ToInt32(curISPType)), this);
            }
            catch
            {
                throw;
            }
            //对服务器进行排序
            LogLevel ll = LogLevel.REPORT;
            int i = 0;
            foreach (var server in servers)
            {
                // Example: a 50 ms ping gives 2000 - 500 = 1500; two replies with none lost give
                // 2000; load 0.35 gives 1000 - 350 = 650; level 3 gives 300; a matching line
                // weight of 5 gives 500; with no region match the total is 4950.
                int pingScore = 0; //ping值
                int lossScore = 0; //ping丢失
                int loadScore = 0; //负载
                int levelScore = 0; //等级
                int lineScore = 0; //用户运营商
                // A ping below 300 ms earns 2000 minus ten points per ms; 0 ms, which covers no
                // reply or not pinged, and 300 ms or more earn nothing.
                int zoneScore = 0; //服务器区域权重
                //ping 时间, 时间越多,说明网络速度越差,权重越小=2000-ping时间*10
                if (server.pingTime > 0 && server.pingTime < 300)
                    pingScore = 2000 - (server.pingTime * 10);
                else pingScore = 0;
                //等级, 级别越高权重越多
                levelScore = Utility.ToInt32(server.level) * 100;
                //ping丢失率
                if (server.lostTimes == 1)
                {
                    // With two pings per host a single loss is forgiven: the count and rate are
                    // reset on the shared ServerInfo, so the server scores as loss-free and is not
                    // zeroed later.
                    server.lostTimes = 0;
                    server.lossRate = 0;
                }
                // No losses earn 2000 points and two or more earn none.
                if (server.lostTimes == 0) lossScore = 2000;
                else if (server.lostTimes == 1) lossScore = 1000;
                //丢失了几次开始计算,权重越小
                else if (server.lostTimes >= 2) lossScore = 0;
                //服务器负载, 负载越大, 权重越小
                if (!string.IsNullOrEmpty(server.serverload))
                {
                    // serverloadNum is a fraction of capacity; times 100 it becomes a percentage,
                    // and each percent costs 10 of the 1000 points. A full or over-full load earns
                    // nothing.
                    double load = server.serverloadNum * 100;
                    if (load >= 0 && load < 100) loadScore = 1000 - (int)(load * 10);
                    else loadScore = 0;
                }
                //服务器线路权重
                if (curISPType == ((int)ISP.Dianxin).ToString() || curISPType == ((int)ISP.Yidong).ToString())
                {
                    // For Dianxin and Yidong users, servers whose line type is 0 also earn their
                    // line weight; other carriers need an exact line type match.
                    if (server.linetype == curISPType || server.linetype == "0") lineScore = Utility.ToInt32(server.lineweight);
                    else lineScore = 0;
                }
                else
                {
                    if (server.linetype == curISPType) lineScore = Utility.ToInt32(server.lineweight);
                    else lineScore = 0;
                }
                // Scaled so a line weight of 5 becomes 500 points.
                lineScore = lineScore * 100;
                // Region points need IP info; when the carrier came from config and no info is
                // cached, no candidate gets region points.
                if (info != null)
                {
                    //获取服务器区域权重
                    string area_id = info.area_id;
                    // Falls back to the city id when the area id is empty; the resulting region
                    // type must equal the server's zone_type to earn zoneweight times 100.
                    if (string.IsNullOrEmpty(area_id) && !string.IsNullOrEmpty(info.city_id))
                    {
                        area_id = info.city_id;
                    }
                    string zone_type = GetZoneType(area_id);
                    if (server.zone_type == zone_type)
                    {
                        zoneScore = Utility.ToInt32(server.zoneweight) * 100;
                    }
                }
                //全局分数
                double total = pingScore + lossScore + loadScore + levelScore + lineScore + zoneScore;
                //如果丢失率100%,或者人数已满 ,则权重为0
                if (server.serverloadNum == 1)
                {
                    // A full server, total ping loss or no ping result zeroes the score whatever
                    // the other parts add up to; the checks run in this order and only the first
                    // match is logged.
                    total = 0;
                    log.Put(string.Format("服务器[{0}]人数已满", server.servername), this);
                }
                else if (server.lossRate == 1)
                {
                    total = total * 0;
                    log.Put(string.Format("服务器[{0}]丢包率过高,不可用", server.servername), this);
                }
                else if (server.pingTime == 0)
                {
                    total = total * 0;
                    log.Put(string.Format("服务器[{0}]PING值等于0,不可用", server.servername), this);
                }
                server.serverScore = total;
                ll = LogLevel.REPORT;
                log.Put(string.Format("检查服务器:[{0}]{1} 能力值:ping={2}({3}) ,丢失率={4}({5}) ,负载={6}({7}) ,等级={8}({9}) ,线路={10}({11}) ,总权重={12}",
                   server.id, server.servername, server.pingTime, pingScore, server.lostTimes, lossScore, server.serverload, loadScore, server.level, levelScore, server.lineweight, lineScore, total)
                   , this, null, ll);
                i++;
            }
            //从大到小排序,权重越大越好
            var items = from s in servers
                        orderby s.serverScore descending
                        select s;
            // LINQ orderby is a stable sort, so servers with equal scores keep their QueryServer
            // order.
            servers = items.ToList<ServerInfo>();
            foreach (var server in servers)
            {
                ll = LogLevel.REPORT;
                log.Put(string.Format("***由高到低***服务器排序:[{0}]{1} ping={2} 权重={3}",
                  server.id, server.servername, server.pingTime, server.serverScore)
                  , this, null, ll);
            }
            this._OrderedServers = servers;
            // The top entry is returned even when its score is 0; only an empty list gives null.
            if (servers != null && servers.Count > 0) result = servers[0];
            return result;
        }
        /// <summary>
        /// 获取地区分类
        /// </summary>
        /// <param name="area_id"></param>
        /// <returns></returns>
        private static string GetZoneType(string area_id)
        {
            // Maps a region id to a region type string: the listed ids fall into types 1, 2 and 3,
            // and any other id, including null or empty, gives 4.
            switch (area_id)
            {
                case "0":
                    return "1";
                case "28":
                    return "1";
                case "28673":
                    return "1";
                case "31077":
                    return "2";
                case "31079":
                    return "2";
                case "4252":
                    return "3";
                case "4255":
                    return "3";
                case "4294":
                    return "3";
                case "4520":
                    return "3";
                case "4522":
                    return "3";
                case "4524":
                    return "3";
                case "4526":
                    return "3";
                case "4528":
                    return "3";
                case "4530":
                    return "3";
                case "4532":
                    return "3";
                default:
                    return "4";
            }
        }
        /// <summary>
        /// 尝试拨号
        /// </summary>
        /// <param name="server"></param>
        private void TryDial(ServerInfo server)
        {
            // Chooses the protocol for this attempt, records it in testProtocol, then starts an
            // asynchronous dial; the result comes back through the dial-complete handlers, which
            // may call TryDial again.
            try
            {
                if (this.StartDial != null)
                {
                    this.StartDial(this, new EventArgs());
                }
                ConnProtocol GameConnMode = this._UserSettingConnMode;
                log.Put("协议类型:" + EnumMap.ConnProtocolMap(this._UserSettingConnMode), this);
                if (this._UserSettingConnMode == ConnProtocol.Auto)
                {
                    // The 0 marker counts toward testProtocol, so after n attempts its count is n
                    // + 1 when compared with SupportPro.
                    if (!testProtocol.Contains(0)) testProtocol.Add(0);
                    log.Put("自动匹配一个协议优先级最高的连接方式", this);
                    //从用户选择的服务器里,使用优先级最高的服务器连接,如果失败,再尝试使用下一个优先级更低的服务器连接
                    GameConnMode = (ConnProtocol)Utility.ToInt32(server.protocal);
                    // Starts from the server's preferred protocol; if that was already tried and
                    // this is not a same-server redial, it takes the first SupportPro entry not
                    // yet tried.
                    if (testProtocol.Contains((int)GameConnMode) && !CurServerReDial)
                    {
                        foreach (string sup in server.SupportPro)
                        {
                            ConnProtocol proMode = (ConnProtocol)Utility.ToInt32(sup);
                            if (!testProtocol.Contains((int)proMode))
                            {
                                GameConnMode = proMode;
                                break;
                            }
                        }
                    }
                    // Example: SupportPro [1, 2] with preferred 1. The first call has count 1 and
                    // dials 1. The second finds 1 tried and dials 2, and count 2 >= 2 sets
                    // testOver, so a failure of protocol 2 is reported instead of retried.
                    if (testProtocol.Count >= server.SupportPro.Count)
                    {
                        log.Put("没有接口可供选择", this);
                        testOver = true;
                    }
                    testProtocol.Add((int)GameConnMode);
                    log.Put("找到最优的接口:" + EnumMap.ConnProtocolMap(GameConnMode), this);
                }
                else
                {
                    // A protocol chosen by the user gets a single attempt, so testOver is set
                    // straight away.
                    testOver = true;
                    log.Put("使用用户指定的接口:" + EnumMap.ConnProtocolMap(GameConnMode), this);
                    testProtocol.Add((int)GameConnMode);
                }
                this.SetStatus(Status.ChooseConnMode, "选择连接模式...", GameConnMode);
                CurDialTimes++;
                _CurConnMode = GameConnMode;
                // Cleared here so a redial request affects only the attempt it triggered.
                CurServerReDial = false;
                //开始试拨
                if (GameConnMode != ConnProtocol.Openvpn)
                {
                    // The strategy is the enum member's name.
                    rm.VpnStrategy = Enum.GetName(typeof(ConnProtocol), GameConnMode);
                    rm.ServerIP = server.serverip;
                    if (reCreateDial)
                    {
                        log.Put("正在删除旧拨号端口...", this);
                    }
                    try
                    {
                        // The entry is removed before it is recreated; if removal fails, the
                        // connection is hung up first and removal repeated, with isTryDialHangUp
                        // keeping the resulting cancel event from listeners.
                        rm.DeleteConn(rm.EntryName);
                    }
                    catch
                    {
                        isTryDialHangUp = true;
                        rm.HangUp();
                        rm.DeleteConn(rm.EntryName);
                    }
                    RasEntry entry = rm.CreateRasEntry();
                    rm.AddOrUpdateRasEntry(entry);
                    log.Put("创建拨号端口成功...", this);
                    this.SetStatus(Status.Connecting, "开始创建拨号网络连接...", entry);
                    LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
                    this.SetStatus(Status.Connecting, "创建拨号网络连接成功", null);
                    log.Put("开始试一个可用的连接...", this);
                    // Credentials come from the cached login session; the result arrives in
                    // Rm_OnDialComplete.
                    rm.Dial(session.uid, session.pwd);
                }
                //openvpn无法使用试拨,会导致readline报错(管道繁忙),所以改用日志文件记录测试错误
                else
                {
                    //如果游戏本身是openvpn可用,则此时是再次创建包含所有协议的游戏,则中途代理方式不能使用openvpn
                    //但是,无论是openvpn 还是tap模式拨号,都需要使用tap驱动,所以先在这里准备tap驱动
                    initTAPDriver();
                    //DriverPath
                    string driverDir = "";
                    // The driver folder depends on OS bitness; the config path is fixed.
                    string configPath = Path.GetFullPath(ConstPool.openvpnConfigFile);
                    if (Utility.SystemIs64bit()) driverDir = Path.GetFullPath(ConstPool.openvpnDriver200_x64);
                    else driverDir = Path.GetFullPath(ConstPool.openvpnDriver200_x86);
                    // A new dialer is built for each attempt with the handlers attached to that
                    // instance only; its default-gateway choice follows the IPv4 flag Start set on
                    // rm.
                    ovpnDial = new UserDialer(driverDir, configPath, 2, false);
                    ovpnDial.RemoteDefaultGateway = rm.IPv4RemoteDefaultGateway;
                    LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
                    ovpnDial.setDialParams(server.serverip, server.openvport, server.openvpro, session.uid, session.pwd);
                    ovpnDial.DialComplete += OvpnDial_DialComplete;
                    ovpnDial.DialStateChange += OvpnDial_DialStateChange;
                    log.Put("开始试一个可用的连接...", this);
                    ovpnDial.Connect();
                    // Returns at once; the result arrives in OvpnDial_DialComplete.
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failure while starting the dial hangs up whatever is active and is logged, not
                // rethrown, so Start does not see it.
                HangUp();
                log.Put("启动拨号失败", this, ex, LogLevel.ERR);
                if (ex.Message.Contains("该文件已存在"))
                {
                    MessageBox.Show("请退出客户端,再重新启动");
                }
            }
        }

        /// <summary>
        /// 将客户端IP,连接节点发送到服务器进行保存
        /// </summary>
        private void PostConacctInfo()
        {
            // Reports the connection as query parameters on a GET to the configured path under the
            // current server URL; the request is sent asynchronously and its result is not
            // awaited. uid and the server fields are added only when present.
            string signUrl = Program.appCfg.GetItemStringValue("config", "connectinfo_url");
            Dictionary<string, string> data = new Dictionary<string, string>();
            if (Program.loginSession != null) data.Add("uid", Program.loginSession.uid);
            if (this.CurServer != null)
            {
                data.Add("nodeid", this.CurServer.areaid);
                data.Add("serverip", this.CurServer.serverip);
            }
            // Falls back to the loopback address when no tunnel address was recorded.
            data.Add("clientip", string.IsNullOrEmpty(this.ClientIP) ? "127.0.0.1" : this.ClientIP);
            data.Add("gameid", CurGameID);
            data.Add("gameroutetype", ((int)curGameRouteType).ToString());
            data.Add("protocol", ((int)this.CurConnMode).ToString());
            data.Add("status", "1");
            string url = Utility.CombinURL(ServerIPHelper.CurrentServerUrl, signUrl, data);
            HttpHelper web = new HttpHelper();
            web.HttpGetAsync(url);
        }

        #endregion
        public void ActiveDialComplete(string cmd)
        {
            // Handles commands from outside. For redial, the first Winolvpn retry reuses the same
            // protocol; once testOver is set and two or more Winolvpn dials were made, a timed-out
            // completion is raised instead; every other case redials the cached CurServer. For
            // abort, a cancelled completion is raised.
            if (cmd == "redial")
            {
                if (this.CurConnMode == ConnProtocol.Winolvpn && this.CurDialTimes < 2)
                {
                    CurServerReDial = true;
                }
                else if (testOver && this.CurConnMode == ConnProtocol.Winolvpn && this.CurDialTimes >= 2)
                {
                    // Arguments follow the DialCompletedEventArgs order of error, cancelled, timed
                    // out and connected, so here only timed out is true.
                    if (DialComplete != null) DialComplete(this, new DotRas.DialCompletedEventArgs(null, new Exception("不能使用winovpn拨号"), false, true, false, null));
                    return;
                }
                TryDial(GlobalCache.GetObject<ServerInfo>("CurServer"));
            }
            else if (cmd == "abort")
            {
                if (DialComplete != null) DialComplete(this, new DotRas.DialCompletedEventArgs(null, new Exception("不能使用winovpn拨号"), true, false, false, null));
            }
        }
        /// <summary>
        /// 初始化Tap驱动器/检测驱动器是否可用
        /// </summary>
        public static bool initTAPDriver(bool mandatory = false)
        {
            // Aims at exactly one TAP adapter: more than one, or mandatory, triggers an uninstall
            // followed by a fresh install; exactly one only gets its metric checked; none installs
            // one. Returns false if the uninstall or install command exits with a non-zero code.
            NetworkInterface[] nis = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            //找到本机tap设备
            int count = Array.FindAll(nis, (x) => { return x.Description.StartsWith(ConstPool.openvpnDriverCatchName); }).Count();
            // The tool path is the working directory plus the driver bin path plus x64/ or x86/,
            // so it depends on the current directory at call time.
            string path = Path.Combine(Directory.GetCurrentDirectory(), ConstPool.openvpnDriverBinPath);
            if (Utility.SystemIs64bit()) path = Path.Combine(path, @"x64/");
            else path = Path.Combine(path, @"x86/");
            // Ensures a trailing slash before the executable name is combined in.
            if (path.LastIndexOf(@"/") != path.Length - 1)
            {
                path += @"/";
            }
            string devconExe = Path.Combine(path, ConstPool.openvpnDriverExeName);
            string bat = "";
            // Example: two matching adapters, or one with mandatory set, are removed; count is
            // then set to 0 so the install branch below runs.
            if (count > 1 | mandatory)
            {
                Program.log.Put("开始初始化Tap驱动...", null);
                bat = ConstPool.openvpnDriverUninstallCmd;
                SResult result = CommandExecutor.Execute(devconExe, bat);
                if (result.ExitCode == 0)
                {
                    count = 0;
                    Program.log.Put("初始化Tap驱动成功", null);
                }
                else
                {
                    Program.log.Put("初始化Tap驱动失败", null, new Exception(
                               string.Format(@"
命令执行结果:
ExitCode: {0}
ExecutionTime {1}
TimedOut {2}
Stdout:
{3}

Stderr:
{4}
",
result.ExitCode,
result.ExecutionTime,
result.TimedOut,
result.Stdout,
result.Stderr)), LogLevel.ERR);
                    return false;
                }
            }
            else if (count == 1)
            {
                // A single adapter is kept and only its metric is checked.
                Program.log.Put("检测到可用的Tap驱动", null);
                setTapMetric(devconExe);
                return true;
            }
            if (count == 0)
            {
                bat = ConstPool.openvpnDriverInstallCmd;
                Program.log.Put("安装Tap驱动 - " + bat, null);
                SResult result = CommandExecutor.Execute(devconExe, bat);
                if (result.ExitCode == 0)
                {
                    Program.log.Put("安装Tap驱动成功！", null);
                    setTapMetric(devconExe);
                    return true;
                }
                else
                {
                    Program.log.Put("安装Tap驱动失败", null, new Exception(
                              string.Format(@"

命令执行结果:
ExitCode: {0}
ExecutionTime {1}
TimedOut {2}
Stdout:
{3}

Stderr:
{4}
", result.ExitCode,
result.ExecutionTime,
result.TimedOut,
result.Stdout,
result.Stderr)), LogLevel.ERR);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        ///  设置tap网卡网络优先级更高(数值越小越高)
        /// </summary>
        private static void setTapMetric(string binPath)
        {
            // Takes the first adapter whose description matches, uses its Id as the registry
            // subkey and, when the stored metric value is not 1, writes 1 and runs the metric
            // command. An adapter with no Id is left alone.
            NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();
            var tap = Array.FindAll(nis, x => x.Description.StartsWith(ConstPool.openvpnDriverCatchName));
            if (tap != null && tap.Length > 0)
            {

                string tapIndex = tap[0].Id;
                if (string.IsNullOrEmpty(tapIndex)) return;
                string regPath = @"SYSTEM\\ControlSet001\\Control\\Class\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + tapIndex;
                object metric = RegistryHelper.GetRegistryData(Registry.LocalMachine, regPath, ConstPool.openvpnTapMetric);
                if (Utility.ToInt32(metric) != 1)
                {
                    RegistryHelper.SetRegistryData(Registry.LocalMachine, regPath, ConstPool.openvpnTapMetric, 1);
                    CommandExecutor.Execute(binPath, ConstPool.openvpnDriverMetricCmd);
                }
            }
        }
        #region 拨号事件
        /// <summary>
        /// 触发状态变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetStatus(object sender, IntelligentStatusEventArgs e)
        {
            // Raises StatusChanged only when a listener is attached.
            if (StatusChanged != null)
            {
                StatusChanged(sender, e);
            }
        }
        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="error"></param>
        /// <param name="statusMsg"></param>
        /// <param name="data"></param>
        /// <param name="sender"></param>
        private void SetStatus(Status status, string statusMsg = "", object data = null, Exception error = null, object sender = null)
        {
            // The sender defaults to this instance.
            SetStatus(sender == null ? this : sender, new IntelligentStatusEventArgs()
            {
                CurStatus = status,
                StatusMsg = statusMsg,
                Error = error,
                Data = data
            });
        }

        void Rm_OnDialStateChange(object sender, DotRas.StateChangedEventArgs e, string stateMsg)
        {
            // Error states are passed on only on the last protocol attempt, after removing the
            // routes Start added; earlier errors are dropped so the completion handler can quietly
            // try the next protocol.
            if (!string.IsNullOrEmpty(e.ErrorMessage))
            {
                //如果拨号链接出错,则抛个事件给下面结束,让客户端能继续使用,否则其他客户端连接不了服务器
                if (testOver)
                {
                    deleteRoutes();
                    if (DialStateChange != null) DialStateChange(sender, e, e.State.ToString());
                }
            }
            else
            {
                // Normal states are logged, kept in CurDialStateMsg and forwarded.
                log.Put("当前拨号状态为:" + e.State.ToString(), this);
                this.CurDialStateMsg = e.State.ToString();
                if (DialStateChange != null) DialStateChange(sender, e, e.State.ToString());
            }
        }
        void Rm_OnDialComplete(object sender, DotRas.DialCompletedEventArgs e)
        {
            // Cleared first, so the flag is false for every outcome except a completed
            // post-connect step.
            this._IsConnected = false;
            if (e.Cancelled)
            {
                log.Put("拨号[cancel]", this);
                deleteRoutes();
                // A cancel caused by TryDial's own hang-up is not forwarded; the flag is then
                // cleared.
                if (!isTryDialHangUp && DialComplete != null) DialComplete(sender, e);
                isTryDialHangUp = false;
            }
            else if (e.TimedOut || e.Error != null)//有错误时,如果没有启动完成标-自动重拨
            {
                // Before the last protocol, an error or timeout starts the next attempt on the
                // cached server and nothing is forwarded.
                if (!testOver) { TryDial(GlobalCache.GetObject<ServerInfo>("CurServer")); return; }
                deleteRoutes();
                if (DialComplete != null) DialComplete(sender, e);
            }
            else if (e.Connected)
            {
                // Routing and reporting run before IsConnected is set and before listeners hear of
                // the connection.
                ArfterTheConnected();
                this._IsConnected = true;
                if (DialComplete != null) DialComplete(sender, e);
            }
        }
        private void OvpnDial_DialStateChange(object sender, ovpn.StateChangedEventArgs e)
        {
            // Turns OpenVPN state text into a RAS state so listeners can treat both dialers the
            // same way.
            RasConnectionState state = OvpnStateToRasState(e.State);
            //有密码错误，就使用rasdial那个错误码
            if (e.State.ToLower().Contains("密码错误"))
            {
                // A password error is given the RAS-style error code and message so it reads like
                // a RAS password failure.
                e.ErrorCode = 691;
                e.ErrorMessage = "用户名或密码错误(0x0036E4B3)";
            }
            // Built with a zero handle because no RAS connection exists for this dialer.
            DotRas.StateChangedEventArgs st = new DotRas.StateChangedEventArgs(IntPtr.Zero, 0, null, state, e.ErrorCode, e.ErrorMessage, e.ExtendedErrorCode);
            if (!string.IsNullOrEmpty(st.ErrorMessage))
            {
                //如果拨号链接出错,则抛个事件给下面结束,让客户端能继续使用,否则其他客户端连接不了服务器
                if (testOver)
                {
                    deleteRoutes();
                    if (DialStateChange != null) DialStateChange(sender, st, e.State.ToString());
                }
            }
            else
            {
                log.Put("当前拨号状态为:" + e.State, this);
                if (DialStateChange != null) DialStateChange(sender, st, e.State.ToString());
            }
        }
         
        /// <summary>
        /// 拨号完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OvpnDial_DialComplete(object sender, ovpn.DialCompletedEventArgs e)
        {
            this._IsConnected = false;
            // OpenVPN results are repackaged as RAS completion arguments; the branches follow
            // Rm_OnDialComplete.
            DotRas.DialCompletedEventArgs args = new DotRas.DialCompletedEventArgs(null, e.Error, e.Cancelled, e.TimedOut, e.Connected, null);
            if (e.Cancelled)
            {
                log.Put("拨号[cancel]", this);
                deleteRoutes();
                if (!isTryDialHangUp && DialComplete != null) DialComplete(sender, args);
                isTryDialHangUp = false;
            }
            else if (e.TimedOut || e.Error != null)//有错误时,如果没有启动完成标-自动重拨
            {
                // On the last attempt a failure is logged, routes are removed and the failure is
                // forwarded; otherwise the next protocol is tried.
                if (testOver)
                {
                    log.Put("拨号出错,已超时,继续保持连接,大部分网络还是可用的", this, LogLevel.REPORT);
                    deleteRoutes();
                    if (DialComplete != null) DialComplete(sender, args);
                }
                else
                {
                    log.Put("需要尝试下一个接口", this);
                    TryDial(GlobalCache.GetObject<ServerInfo>("CurServer"));
                }
                return;
            }
            else if (e.Connected)
            {
                ArfterTheConnected();
                this._IsConnected = true;
                if (DialComplete != null) DialComplete(sender, args);
            }
        }
       
        /// <summary>
        /// 将OVPN状态信息转为RasState状态
        /// </summary>
        /// <returns></returns>
        private RasConnectionState OvpnStateToRasState(string state)
        {
            // Matches state text by substring, lower-casing for the Latin tokens, and the first
            // match wins; empty or unmatched text gives Unknown, and the last three checks all map
            // to Disconnected.
            if (string.IsNullOrEmpty(state)) return RasConnectionState.Unknown;
            if (state.ToLower().Contains("connect_pending"))
            {
                return RasConnectionState.OpenPort;
            }
            else if (state.ToLower().Contains("开始连接"))
            {
                return RasConnectionState.PortOpened;
            }
            else if (state.ToLower().Contains("启动成功"))
            {
                return RasConnectionState.AuthNotify;
            }
            else if (state.ToLower().Contains("等待用户认证") || state.ToLower().Contains("auth_pending"))
            {
                return RasConnectionState.ConnectDevice;
            }
            else if (state.ToLower().Contains("配置线路"))
            {
                return RasConnectionState.AuthProject;
            }
            else if (state.ToLower().Contains("正在断开网络连接"))
            {
                return RasConnectionState.Disconnected;
            }
            else if (state.ToLower().Contains("挂断线路中"))
            {
                return RasConnectionState.Disconnected;
            }
            else if (state.ToLower().Contains("挂断完成"))
            {
                return RasConnectionState.Disconnected;
            }
            else return RasConnectionState.Unknown;
        }
        /// <summary>
        /// 删除路由表
        /// </summary>
        private void deleteRoutes()
        {
            // Removes the extra and game-server routes Start added, using the game cached under
            // CurGameInfo, and does nothing when no game is cached.
            this.log.Put("开始删除额外路由!", this, LogLevel.REPORT);
            GameInfo gameInfo = GlobalCache.GetObject<GameInfo>("CurGameInfo");
            if (gameInfo == null) return;
            if (gameInfo.ExRoute != null && gameInfo.ExRoute.Count > 0)
            {
                RouteTableHelper.DeleteRoutes(RouteTableHelper.LoadRouteTableForRouteList(gameInfo.ExRoute));
                log.Put("删除路由表" + gameInfo.ExRoute.Count, this, LogLevel.REPORT);
            }
            if (gameInfo.GsRoute != null && gameInfo.GsRoute.Count > 0)
            {
                RouteTableHelper.DeleteRoutes(RouteTableHelper.LoadRouteTableForRouteList(gameInfo.GsRoute));
                log.Put("删除路由表" + gameInfo.GsRoute.Count, this, LogLevel.REPORT);
            }
        }
        /// <summary>
        /// 连接成功后执行
        /// </summary>
        private void ArfterTheConnected()
        {
            // Runs after a successful connection: collects the addresses, decides the routing
            // mode, adds or removes routes, then finds the tunnel interface and reports the
            // connection.
            log.Put("连接成功,开始执行成功后操作...", this);
            // These locals shadow the ClientIP property, which is set from the local near the end.
            string ClientIP = "";
            string ServerIP = "";
            string ConName = "";
            string VirtualGw = "";
            bool isOpenvpn = false;
            try
            {
                if (this._CurConnMode == ConnProtocol.Openvpn) isOpenvpn = true;
                if (!isOpenvpn)
                {
                    ServerIP = rm.ServerIP;
                    RasIPInfo rip = rm.GetConnectionInfo();
                    if (rip != null)
                    {
                        IPAddress ip = rip.IPAddress;
                        if (ip != null)
                        {
                            ClientIP = ip.ToString();
                            if (!string.IsNullOrEmpty(ClientIP))
                            {
                                VirtualGw = ClientIP.Substring(0, ClientIP.LastIndexOf(@".") + 1) + "253";
                            }
                        }
                    }
                    ConName = rm.EntryName;
                }
                else
                {
                    ServerIP = ovpnDial.ServerIP;
                    ClientIP = ovpnDial.ClientIP;
                    ConName = ovpnDial.EntryName;
                    VirtualGw = ovpnDial.ClientGateway;
                }
            }
            catch (Exception ex)
            {
                // If the address lookup fails, the empty strings are passed to the route steps
                // that follow.
                log.Put("获取连接器信息失败,原因可能是由于连接存在但没有获取到IP", this, ex);
            }
            Core.Packet.GameInfo gameInfo = GlobalCache.GetObject<GameInfo>("CurGameInfo");
            GameOption gameOption = GlobalCache.GetObject<GameOption>("gameOption");
            //默认采用路由方式
            bool isRoute = false;
            //目标IP会自动采用路由方式
            bool isAllIP = false;
            //是否使用全局路由表
            bool isGlobal = false;

            Core.Config.item useGlobalRoute = null;
            //===================读取客户端配置======================
            //读取方式发生变化,先读取用户客户端,如果用户没有,才读取环境
            useGlobalRoute = Program.userCfg.GetItem(Core.Handler.Gateway.Ymgr.Strs.s11084, Core.Handler.Gateway.Ymgr.Strs.s6842);
            // The user setting wins; the netapp isuseglobalroutes item in the app config is the
            // fallback, and a missing item means false. Convert.ToBoolean throws on text other
            // than true or false, and this runs outside any try.
            if (useGlobalRoute == null)
            {
                useGlobalRoute = Program.appCfg.GetItem("netapp", "isuseglobalroutes");
                if (useGlobalRoute == null) isGlobal = false;
                else isGlobal = Convert.ToBoolean(useGlobalRoute.strvalue);
            }
            else isGlobal = Convert.ToBoolean(useGlobalRoute.strvalue);
            //===================读取客户端配置======================
            try
            {
                //判断使用路由还是全局
                if (gameOption != null)
                {
                    // Custom mode, or no saved option, picks route mode when the game has route
                    // entries and all-IP otherwise; a saved route type picks route only; any other
                    // saved type sets both route and all-IP.
                    if (gameOption.RouteType == GameRouteType.custom)
                    {
                        log.Put("读取游戏代理模式:", this);
                        if (gameInfo != null && gameInfo.Route != null && gameInfo.Route.Count > 0)
                        {
                            isRoute = true;
                            curGameRouteType = GameRouteType.route;
                        }
                        else
                        {
                            isAllIP = true;
                            curGameRouteType = GameRouteType.globalroutes;
                        }
                        log.Put(EnumMap.GameRouteTypeMap(curGameRouteType), this);
                    }
                    else
                    {
                        log.Put("已读取游戏代理模式:" + EnumMap.GameRouteTypeMap(gameOption.RouteType) + " 个...", this);
                        if (gameOption.RouteType == GameRouteType.route)
                        {
                            isRoute = true;
                            curGameRouteType = GameRouteType.route;
                        }
                        else
                        {
                            isRoute = true;
                            isAllIP = true;
                            curGameRouteType = GameRouteType.globalroutes;
                        }
                    }
                }
                else
                {
                    log.Put("读取游戏代理模式:", this);
                    curGameRouteType = GameRouteType.custom;
                    if (gameInfo != null && gameInfo.Route != null && gameInfo.Route.Count > 0)
                    {
                        isRoute = true;
                        curGameRouteType = GameRouteType.route;
                    }
                    else
                    {
                        isAllIP = true;
                        curGameRouteType = GameRouteType.globalroutes;
                    }
                    log.Put(EnumMap.GameRouteTypeMap(curGameRouteType), this);
                }
            }
            catch (Exception ex)
            {
                log.Put("判断游戏是否使用路由方式异常", this, ex);
            }
            //判断是否添加路由
            if (isRoute && !gameInfo.isallnetspeed)
            {
                // Game routes go through the tunnel using the client address and virtual gateway;
                // full-network games skip this because the tunnel is already their default
                // gateway. A failed add shows a message and is logged.
                try
                {
                    log.Put("正在创建白名单(游戏IP):", this);
                    bool addRouteResult = RouteTableHelper.AddRoutes(RouteTableHelper.LoadRouteTableForRouteList(gameInfo.Route), ClientIP, VirtualGw);
                    log.Put("创建白名单结果:" + addRouteResult, this);
                    if (!addRouteResult)
                    {
                        MessageBox.Show("添加路由失败,请检查网络,或更改连接模式，请重试");
                        throw new Exception("添加路由失败");
                    }
                }
                catch (Exception ex)
                {
                    log.Put("加载游戏IP异常:", this, ex, LogLevel.REPORT);
                }
            }
            if (isAllIP && !gameInfo.isallnetspeed)
            {
                try
                {
                    log.Put("正在创建全局路由:", this, LogLevel.REPORT);
                    // isGlobal picks the table: the cached isrRouteTable or its file, otherwise
                    // the cached dumpRouteTable or its file.
                    if (isGlobal)
                    {
                        DataTable routeTable = GlobalCache.GetObject<DataTable>("isrRouteTable");
                        if (routeTable == null)
                        {
                            routeTable = RouteTableHelper.LoadRouteTableForDataFileName(ConstPool.openvpnRouteTable);
                        }
                        log.Put("正在创建全局路由/添加 openvpn 路由表", this);
                        bool addRouteResult = RouteTableHelper.AddRoutes(routeTable, ClientIP, VirtualGw);
                        log.Put("创建全局路由结果" + addRouteResult, this);
                        if (!addRouteResult)
                        {
                            MessageBox.Show("添加路由失败,请检查网络,或更改连接模式，请重试");
                            throw new Exception("添加openvpn路由失败");
                        }
                    }
                    else
                    {

                        DataTable routeTable = GlobalCache.GetObject<DataTable>("dumpRouteTable");
                        if (routeTable == null)
                        {
                            routeTable = RouteTableHelper.LoadRouteTableForDataFileName(ConstPool.winRouteTable);
                        }
                        log.Put("正在创建全局路由/添加 Winolvpn 路由表...", this);
                        bool addRouteResult = RouteTableHelper.AddRoutes(routeTable, ClientIP, VirtualGw);
                        log.Put("创建全局路由结果" + addRouteResult, this);
                        if (!addRouteResult)//添加失败
                        {
                            MessageBox.Show("添加路由失败,请检查网络,或更改连接模式，请重试");
                            throw new Exception("添加openvpn路由失败");
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Put("添加路由错误", this, ex, LogLevel.ERR);
                }
            }
            if (gameInfo.isallnetspeed)
            {
                List<Route> allIP = new List<Route>();
                allIP.Add(new Route() { DestinationIp = "0.0.0.0", Mask = "0.0.0.0" });
                //需要删除路由
                RouteTableHelper.DeleteRoutes(RouteTableHelper.LoadRouteTableForRouteList(allIP), ClientIP);
            }
            //===============路由表结束==============
            //发送客户端相关信息到服务器
            log.Put("正在发送连接信息...", this);
            log.Put("连接器名字=" + ConName, this, LogLevel.REPORT);
            // Stored for PostConacctInfo, which falls back to loopback when it is empty.
            this.ClientIP = ClientIP;
            log.Put("客户端地址=" + ClientIP, this, LogLevel.REPORT);
            log.Put("服务器地址=" + ServerIP, this, LogLevel.REPORT);
            try
            {
                NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface n in nis)
                {
                    // The interface is matched by name against the connection name and then feeds
                    // GetInterfaceStatistics.
                    if (n.Name == ConName)
                    {
                        _CurNetworkInterface = n;
                        break;
                    }
                }
                PostConacctInfo();
            }
            catch (Exception ex)
            {
                log.Put("发送连接信息失败", this, ex, LogLevel.REPORT);
            }
        }
        #endregion
        #region 任务方法
        /// <summary>
        /// Starts only the first request; Rdm_CompletedEvent issues the server list and load list
        /// requests while isLoadAllData is true.
        /// </summary>
        private void ReloadAllDataThread()
        {
            this.rdm.GetGameList();
        }
        private void ReloadGameListThread()
        {
            this.rdm.GetGameList();
        }
        private void ReloadServerListThread()
        {
            this.rdm.GetServerList();
        }
        private void ReloadServerLoadListThread()
        {
            this.rdm.GetServerLoadList();
        }
        #endregion
    }
}
