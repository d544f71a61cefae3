/*
 * Runs a settings form where the user picks a zone, connection protocol and route type for the
 * current game, each with an "auto" check box. On load it needs a cached login session, then loads
 * game and server data on a background STA thread and hands the binding back to the UI thread.
 * Binding fills the zone grid, pings each zone's servers to fill in delay and loss, enables the
 * protocol radios and restores the cached "gameOption". Later changes to the grid selection, the
 * radios and the connection-mode and route-type check boxes rebuild a GameOption from the
 * controls, store it under "gameOption" in GlobalCache and ask the parent MainForm to refresh its
 * speed panel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Core.Cache;
using Core.Common;
using Core.Log;
using Core.Net.PingTool;
using Core.Packet;
using DSkin.Controls;
using ZennoTor.Entitys;
using ZennoTor.Enums;
using ZennoTor.Interfaces;
using ZennoTor.Properties;
using ZennoTor.ALRADOR;

namespace ZennoTor.Forms.Sub
{
    public partial class ConnSettings : BaseSubForm
    {
        /// <summary>
        /// Runs once for the type, so every ConnSettings instance shares one event, created
        /// unsignaled.
        /// </summary>
        static ConnSettings()
        {
            lockEvent = new AutoResetEvent(false);
        }

        public ConnSettings()
        {
            curGameList = null;
            curServerList = null;
            curServerLoadList = null;
            intelligent = null;
            this.components = null;
            InitializeComponent();
        }

        #region 程序数据

        /// <summary>
        /// Static, so it is shared across all instances of the form.
        /// </summary>
        private static AutoResetEvent lockEvent;
        /// <summary>
        /// The three lists below and intelligent are filled by LoadData on the worker thread and
        /// then read on the UI thread by the binding methods.
        /// </summary>
        private GameList curGameList;
        private ServerList curServerList;
        private ServerLoadList curServerLoadList;
        private Intelligent intelligent;
        /// <summary>
        /// Game id taken from Params on load; it scopes the zone and server queries and is written
        /// into every saved GameOption.
        /// </summary>
        private string curGid;

        #endregion

        #region 数据推进[实现]

        /// <summary>
        /// Builds one Intelligent and takes its game, server and server-load lists. Exceptions are
        /// passed up to LoadAndBinding, which reports them.
        /// </summary>
        private void LoadData()
        {
            try
            {
                intelligent = new Intelligent();
                curGameList = intelligent.SrcGameList;
                curServerList = intelligent.SrcServerList;
                curServerLoadList = intelligent.SrcServerLoadList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Order matters: the grid rows must exist before ApplyGameOption searches them for the
        /// saved zone id, and the radios are enabled before ApplyGameOption may check one.
        /// </summary>
        private void BindingInterface()
        {
            BindingList(curGameList);
            ChangeConnMode();
            ApplyGameOption();
        }

        #endregion

        #region 界面初始化

        /// <summary>
        /// Entry point for the form: reads the game id, shows the busy state and starts the
        /// background load only if a login session is cached.
        /// </summary>
        private void ConnSettings_Load(object sender, EventArgs e)
        {
            curGid = Utility.ToString(Params["game.gid"]);

            Busy(null);
            //客户端是否已经登录
            LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
            // Without a session nothing is loaded, so the busy state is cleared here instead of in
            // LoadAndBinding.
            if (session == null)
            {
                MsgBox.Show("无效的登录会话，请重新登录游戏客户端。");
                UnBusy();
                return;
            }

            //使用线程加载数据
            Thread t = new Thread(LoadAndBinding);
            // The worker thread is STA, the apartment model WinForms expects on threads that may
            // touch COM or UI objects.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }
        /// <summary>
        /// Runs on the worker thread; every control update is marshalled to the UI thread with
        /// BeginInvoke.
        /// </summary>
        private void LoadAndBinding()
        {
            try
            {
                // Waits half a second before loading.
                Thread.Sleep(500);
                LoadData();
                // BeginInvoke needs a window handle, so each call is guarded; if the form has no
                // handle, binding, error reporting and unbusy are skipped.
                if (IsHandleCreated) BeginInvoke(new Action(BindingInterface));
            }
            catch (Exception ex)
            {
                // The error is logged and shown on the UI thread, since MsgBox and the form must
                // be used from that thread.
                if (IsHandleCreated) BeginInvoke(new Action(() =>
                {
                    Program.log.Put("加载线路信息发生错误", "加载线路设置时发生错误...", ex, LogLevel.Error);
                    MsgBox.Show(Resources.ERR_CONTENT, "加载线路信息发生错误", ex.Message);
                }));
            }
            finally
            {
                // Runs after success or failure, so the busy state is cleared in both cases while
                // the handle exists.
                if (IsHandleCreated) BeginInvoke(new Action(() => UnBusy()));
            }
        }

        #endregion

        #region 根据模式改变界面

        /// <summary>
        /// Enables or disables each radio in the protocol panel by parsing its Tag as a
        /// ConnProtocol and testing it against subFlag.
        /// </summary>
        private void ChangeConnMode()
        {
            try
            {
                //客户端是否已经登录
                LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");

                List<ServerInfo> srvListDF = intelligent.QueryServer(curGid, "", session.level, ConnProtocol.AUTO, null);
                List<ConnProtocol> subFlag = new List<ConnProtocol>();
                subFlag.Add(ConnProtocol.TU);
                subFlag.Add(ConnProtocol.TS);
                subFlag.Add(ConnProtocol.UD);
                subFlag.Add(ConnProtocol.TC);
                // Non-radio controls and radios with an empty Tag are skipped. A Tag that is not a
                // ConnProtocol name makes Enum.Parse throw, which is rethrown.
                foreach (Control item in panelConnProtocol.Controls)
                {
                    if (item.GetType() != typeof(DSkinRadioButton))
                        continue;
                    DSkinRadioButton rdo = (DSkinRadioButton)item;
                    string s_tag = Utility.ToString(rdo.Tag);
                    if (string.IsNullOrEmpty(s_tag))
                        continue;
                    if (s_tag == "AUTO")
                        item.Enabled = true;
                    else
                    {
                        // subFlag holds TU, TS, UD and TC, matching the four radio tags, so each
                        // of these radios ends up enabled.
                        if (subFlag.Contains((ConnProtocol)Enum.Parse(typeof(ConnProtocol), s_tag)))
                            item.Enabled = true;
                        else item.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 绑定列表

        /// <summary>
        /// Copies each zone of the current game into a ZoneInfo so the grid can show zname and keep
        /// zid in its hidden fourth column, then starts a ping per row.
        /// </summary>
        private void BindingList(GameList gameList)
        {
            List<Zone> zs = gameList.QueryZoneByGameId(curGid);
            List<ZoneInfo> zis = new List<ZoneInfo>();
            foreach (Zone z in zs)
            {
                ZoneInfo zi = new ZoneInfo()
                {
                    zid = z.zid,
                    zname = z.zname,
                    nodes = z.nodes
                };
                zis.Add(zi);
            }
            gridServerList.DataSource = zis;
            // Rows exist only after DataSource is set; each row gets its own ping run.
            foreach (DSkinGridListRow row in gridServerList.Rows)
            {
                TryPing(row);
            }
        }
        /// <summary>
        /// Pings every server of the row's zone once and writes the average delay and loss into the
        /// row's ZoneInfo and its delay and loss cells.
        /// </summary>
        private void TryPing(DSkinGridListRow row)
        {
            if (row == null) return;
            ZoneInfo zi = row.RowData as ZoneInfo;
            List<HostInfo> hostList = new List<HostInfo>();
            var Pth = new PingThreadPool();
            // One ping per host without the thread pool; hostList is filled after this assignment,
            // but the pool holds the same list object, so those hosts are still pinged.
            Pth.UseThreadPool = false;
            Pth.PingTimes = 1;
            Pth.HostList = hostList;
            LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
            // Only servers with a non-empty pingip are pinged; each HostInfo carries the grid row
            // in Tag so the completion handler can find it.
            List<ServerInfo> srvListDF = intelligent.QueryServer(curGid, zi.zid, session.level, ConnProtocol.AUTO, null);
            foreach (ServerInfo item in srvListDF)
            {
                if (!string.IsNullOrEmpty(item.pingip))
                {
                    hostList.Add(new HostInfo() { Host = item.pingip, Tag = row });
                }
            }
            Pth.AllPingCompleted += new PingThreadPool.AllPingCompletedHandler(delegate (object sender, EventArgs e)
            {
                // With no results the averages would divide by zero, so the row keeps its empty
                // delay and loss.
                if (Pth.Result.Count == 0) return;
                HostInfo curHI = (HostInfo)sender;
                double avg_delay = 0;
                double avg_lost = 0;
                long delay_sum = 0;
                int lost_sum = 0;
                foreach (var x in Pth.Result)
                {
                    delay_sum += x.AvgRoundTripTime;
                    lost_sum += x.LostTimes;
                }
                // Averages over all results, e.g. round trips 40 and 60 with 0 and 1 lost give
                // delay 50 and average loss 0.5.
                avg_delay = delay_sum * 1.0 / Pth.Result.Count;
                avg_lost = lost_sum * 1.0 / Pth.Result.Count;
                DSkinGridListRow curRow = curHI.Tag as DSkinGridListRow;
                ZoneInfo curZi = curRow.RowData as ZoneInfo;
                curZi.delay = (int)avg_delay;
                // Loss is shown as a percentage string: 0.5 rounds to 0.5, times 100 is 50, giving
                // "50%".
                curZi.lost = (int)(Math.Round(avg_lost, 2) * 100) + "%";
                curHI.Tag = curZi;
                curRow.Cells[1].Value = curZi.delay;
                curRow.Cells[2].Value = curZi.lost;
            });
            Pth.Begin();
        }

        /// <summary>
        /// Auto zone clears the selection and locks the grid; unchecking only makes rows
        /// selectable. This handler does not call SaveGameOption itself.
        /// </summary>
        private void chkAutoZone_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkAutoZone.Checked)
            {
                gridServerList.SelectedItem = null;
                gridServerList.CanSelectRow = false;
            }
            else
            {
                gridServerList.CanSelectRow = true;
            }
        }
        /// <summary>
        /// Auto connection mode locks the protocol radios; either way the current controls are
        /// saved.
        /// </summary>
        private void chkAutoConnMode_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkAutoConnMode.Checked)
            {
                panelConnProtocol.Enabled = false;
            }
            else
            {
                panelConnProtocol.Enabled = true;
            }
            SaveGameOption();
        }

        private void chkAutoRouteType_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkAutoRouteType.Checked)
            {
                panelRouteType.Enabled = false;
            }
            else
            {
                panelRouteType.Enabled = true;
            }
            SaveGameOption();
        }
        #endregion

        #region 服务器设置

        /// <summary>
        /// Restores the controls from the cached option when it belongs to the current game;
        /// otherwise it sets auto zone and auto protocol and caches a fresh option for this game.
        /// </summary>
        private void ApplyGameOption()
        {
            // Setting the check boxes below raises their CheckStateChanged handlers. The
            // connection-mode and route-type handlers call SaveGameOption, which rewrites
            // "gameOption" from whatever the controls hold at that moment.
            GameOption gameOption = GlobalCache.GetObject<GameOption>("gameOption");
            if (gameOption == null)
            {
                chkAutoZone.Checked = true;
                chkAutoConnMode.Checked = true;
                gameOption = new GameOption();
                gameOption.GameId = curGid;
                gameOption.CustomZoneId = "";
                gameOption.CustomConnProt = ConnProtocol.AUTO;
                GlobalCache.Add("gameOption", gameOption);
            }
            else
            {
                // SaveGameOption, raised by the check boxes below, stores a new GameOption, so the
                // local gameOption here keeps the values read at the start.
                if (gameOption.GameId == curGid)
                {
                    if (gameOption.CustomConnProt == ConnProtocol.AUTO)
                    {
                        chkAutoConnMode.Checked = true;
                    }
                    else
                    {
                        chkAutoConnMode.Checked = false;
                        // Checks the radio whose Tag equals the saved protocol name, e.g. TS
                        // checks the radio tagged "TS".
                        foreach (Control item in panelConnProtocol.Controls)
                        {
                            if (item.GetType() == typeof(DSkinRadioButton))
                            {
                                string s_tag = Utility.ToString(item.Tag);
                                if (gameOption.CustomConnProt.ToString() == s_tag)
                                {
                                    DSkinRadioButton rdo = item as DSkinRadioButton;
                                    rdo.Checked = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(gameOption.CustomZoneId))
                    {
                        chkAutoZone.Checked = true;
                    }
                    else
                    {
                        chkAutoZone.Checked = false;
                        // The saved zone is found by comparing the hidden zid cell (index 3) of
                        // each row.
                        foreach (DSkinGridListRow row in gridServerList.Rows)
                        {
                            string zid = Utility.ToString(row.Cells[3].Value);
                            if (string.IsNullOrEmpty(zid)) continue;
                            if (zid == gameOption.CustomZoneId)
                            {
                                gridServerList.SelectedItem = row;
                                break;
                            }
                        }
                    }
                    if (gameOption.RouteType == GameRouteType.AUTO)
                    {
                        chkAutoRouteType.Checked = true;
                        panelRouteType.Enabled = false;
                    }
                    else
                    {
                        chkAutoRouteType.Checked = false;
                        panelRouteType.Enabled = true;
                        if (gameOption.RouteType == GameRouteType.VPN) radGameRouteType.Checked = true;
                        else if (gameOption.RouteType == GameRouteType.DOVPN) radAutoRouteType.Checked = true;
                    }
                }
                else
                {
                    // A cached option for another game is replaced with auto settings for the
                    // current game.
                    chkAutoZone.Checked = true;
                    chkAutoConnMode.Checked = true;
                    gameOption = new GameOption();
                    gameOption.GameId = curGid;
                    gameOption.CustomZoneId = "";
                    gameOption.CustomConnProt = ConnProtocol.AUTO;
                    GlobalCache.Add("gameOption", gameOption);
                }
            }
        }

        /// <summary>
        /// Builds a new GameOption from the controls each time, so the cached entry always reflects
        /// the form as it is now.
        /// </summary>
        private void SaveGameOption()
        {
            GameOption gameOption = new GameOption();
            gameOption.GameId = curGid;
            if (chkAutoZone.Checked)
            {
                gameOption.CustomZoneId = "";
            }
            else
            {
                DSkinGridListRow row = gridServerList.SelectedItem;
                if (row == null)
                {
                    gameOption.CustomZoneId = "";
                    gameOption.CustomZoneName = "自动";
                }
                else
                {
                    gameOption.CustomZoneId = Utility.ToString(row.Cells[3].Value);
                    gameOption.CustomZoneName = Utility.ToString(row.Cells[0].Value);
                }
            }
            if (chkAutoConnMode.Checked)
            {
                gameOption.CustomConnProt = ConnProtocol.AUTO;
            }
            else
            {
                // Takes the first checked radio's Tag as the protocol; if none is checked the last
                // unchecked radio leaves it at AUTO.
                foreach (Control item in panelConnProtocol.Controls)
                {
                    if (item.GetType() == typeof(DSkinRadioButton))
                    {
                        DSkinRadioButton rdo = item as DSkinRadioButton;
                        if (rdo.Checked)
                        {
                            string s_tag = Utility.ToString(rdo.Tag);
                            gameOption.CustomConnProt = (ConnProtocol)Enum.Parse(typeof(ConnProtocol), s_tag);
                            break;
                        }
                        else gameOption.CustomConnProt = ConnProtocol.AUTO;
                    }
                }
            }
            if (chkAutoRouteType.Checked)
            {
                gameOption.RouteType = GameRouteType.AUTO;
            }
            else
            {
                // If neither route radio is checked, RouteType keeps the value the new GameOption
                // starts with.
                if (radGameRouteType.Checked) gameOption.RouteType = GameRouteType.VPN;
                else if (radAutoRouteType.Checked) gameOption.RouteType = GameRouteType.DOVPN;
            }
            GlobalCache.Add("gameOption", gameOption);
            // Any exception from the refresh, including a parent that is not a MainForm, is
            // ignored, so saving still succeeds.
            try
            {
                (this.CurParent as MainForm).InitSpeedInfoPanel();
            }
            catch
            {
            }
        }
        #endregion

        #region 切换选项

        /// <summary>
        /// Each grid selection change saves the option with the newly selected zone.
        /// </summary>
        private void gridServerList_SelectedItemChanged(object sender, DSkin.Controls.DSkinGridListEventArgs e)
        {
            SaveGameOption();
        }

        private void dSkinRadioButton2_CheckStateChanged(object sender, EventArgs e)
        {
            SaveGameOption();
        }

        private void radGameRouteType_CheckStateChanged(object sender, EventArgs e)
        {
            SaveGameOption();
        }

        #endregion
    }

}
