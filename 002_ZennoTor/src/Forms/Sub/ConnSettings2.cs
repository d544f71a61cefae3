/*
 * Shows a picker of server nodes for one game and keeps the user's connection choices in a shared
 * GameOption. On load it reads the game id and name from Params. It then reloads game, server and
 * load lists through an Intelligent instance, fills the node list in the order that instance
 * gives, fills the area and route-type combos, and finally applies the saved option. Each user
 * change (row click, auto-node toggle, protocol, route type, area) edits the gameOption field in
 * place and stores it in GlobalCache under "gameOption"; most also ask the parent MainForm to
 * redraw its speed panel. Busy and UnBusy bracket the load and the manual refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core.Packet;
using Core.Common;
using Core.Log;
using Core.Cache;
using Core.AccountServer.Service.Request;
using Core.AccountServer.Service.Response;
using ZennoTor.Entitys;
using ZennoTor.ALRADOR;
using ZennoTor.Controls;
using DSkin.DirectUI;
using Core.Factory;
using System.Threading;

namespace ZennoTor.Forms.Sub
{
    public partial class ConnSettings2 : BaseSubForm
    {
        /// <summary>
        /// Static, so every instance shares it; ReloadData signals it after each reload, whether or
        /// not the reload threw.
        /// </summary>
        private static AutoResetEvent lockEvent = new AutoResetEvent(false);

        /// <summary>
        /// These three are copied from intelligent after every ReloadAllData, so they always hold
        /// the latest loaded lists.
        /// </summary>
        private GameList curGameList = null;
        private ServerList curServerList = null;
        private ServerLoadList curServerLoadList = null;
        /// <summary>
        /// Created by the first ReloadData call and reused by every later reload.
        /// </summary>
        private Intelligent intelligent = null;
        private LogSupport log = Program.log;
        /// <summary>
        /// The handlers below change this object in place and then store it again under
        /// "gameOption", so it must hold an object before any of them runs; ApplyGameOption
        /// guarantees that.
        /// </summary>
        private GameOption gameOption = null;
        private string curGid = null;
        private string curGname = null;

        /// <summary>
        /// The designer sets up the controls first; the template is set afterwards.
        /// </summary>
        public ConnSettings2()
        {
            InitializeComponent();
            // Every row is built from this template, which lets the code below cast gdv.Items and
            // gdv.SelectedItem to ListItemServerNodeTemplate.
            gdv.Template = typeof(ListItemServerNodeTemplate);
            gdv.InnerScrollBar.ShowArrow = false;
            gdv.InnerScrollBar.BackColor = Color.Transparent;
        }

        private void ConnSettings2_Load(object sender, EventArgs e)
        {

            // Utility.ToString turns the parameter object into a string; curGid is later compared
            // with GameOption.GameId.
            curGid = Core.Common.Utility.ToString(Params["gid"]);
            curGname = Core.Common.Utility.ToString(Params["gname"]);
            // This may be null or belong to another game; ApplyGameOption reads the cache again
            // and replaces the value in either case.
            gameOption = GlobalCache.GetObject<GameOption>("gameOption");
            // Busy is set before the session check, so the early return has to call UnBusy.
            Busy();
            // The session is only checked for null here; ListArea reads it again for the user
            // level.
            LoginSession loginSession = GlobalCache.GetObject<LoginSession>("sgActiveID");
            if (loginSession == null)
            {//应该不存在这种情况,万一产生后这里默认按个人会员处理
                MsgBox.Show(Lang.Get("Error41"));
                UnBusy();
                return;
            }
            // The lambda changes controls only through BeginInvoke, so it can run off the UI
            // thread.
            AsyncInvoke(() =>
            {
                try
                {
                    // ReloadData must come first because BindingList and ListArea both read the
                    // intelligent instance it fills.
                    ReloadData();
                    BindingList(curGameList);
                    ListArea();
                    // If the handle is gone, the final step is skipped, including UnBusy.
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new Action(() =>
                        {
                            // This is posted after the callbacks that BindingList and ListArea
                            // posted, so the node list and area combo are already filled when it
                            // runs.
                            ChangeConnMode();
                            ChangeRouteType();
                            // UnBusy comes after ApplyGameOption, so the area selection made there
                            // is still ignored by cmbArea_SelectedIndexChanged.
                            ApplyGameOption();//应用配置
                            UnBusy();
                        }));

                }
                catch (Exception ex)
                {
                    // Failures from ReloadData or ListArea end here; BindingList logs its own
                    // errors and does not reach this handler.
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new Action(() =>
                        {
                            log.Put(MethodInfo.GetCurrentMethod().Name, MethodInfo.GetCurrentMethod().Name, ex, LogLevel.Error);
                            UnBusy();
                            // The user sees a localized error together with the exception message.
                            MsgBox.Show(Lang.Get("Error42"), MethodInfo.GetCurrentMethod().Name, ex.Message);
                        }));
                }

            });
        }

        /// <summary>
        /// Both branches run the same reload and copy steps; the only difference is that the first
        /// branch creates intelligent.
        /// </summary>
        private void ReloadData()
        {
            try
            {
                if (intelligent == null)
                {
                    intelligent = new Intelligent();
                    // The three Src lists are read only after this call returns.
                    intelligent.ReloadAllData();//加载游戏区域信息
                    curGameList = intelligent.SrcGameList;
                    curServerList = intelligent.SrcServerList;
                    curServerLoadList = intelligent.SrcServerLoadList;
                }
                else
                {
                    intelligent.ReloadAllData();//加载游戏区域信息
                    curGameList = intelligent.SrcGameList;
                    curServerList = intelligent.SrcServerList;
                    curServerLoadList = intelligent.SrcServerLoadList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally {
                // Signalled in finally, so a failed reload still sets the event.
                lockEvent.Set();
            }
        }


        /// <summary>
        /// 列出全部区域信息(该方法会影响全局变量的正常使用,需要添加线程锁)
        /// </summary>
        private void ListArea()
        {
            // Builds the area combo from the zones of the current game that still have servers for
            // this user.
            try
            {
                LoginSession loginSession = GlobalCache.GetObject<LoginSession>("sgActiveID");
                //根据用户权限获取线路信息
                List<ServerInfo> sis = intelligent.QueryServer(curGid, userLevel: loginSession.level);
                // The zones come from the game list loaded by the last ReloadData.
                List<Zone> zones = intelligent.SrcGameList.QueryZoneByGameId(curGid);
                if (zones != null)
                {
                    // A zone with no servers at the user's level is removed. i-- keeps the index
                    // on the element that moved into its slot. Example: zones [A, B, C] with B
                    // empty: at i = 1, B is removed and i becomes 0; the loop then raises i to 1
                    // and checks C.
                    for (int i = 0; i < zones.Count; i++)
                    {
                        List<ServerInfo> s = intelligent.QueryServer(curGid, zones[i].zid, Program.loginSession.level);
                        if (s == null || s.Count == 0)
                            zones.RemoveAt(i--);
                    }
                }
                // The combo is filled on the UI thread. The first item is "Default" with value "",
                // which matches the empty CustomZoneId of a new GameOption.
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                    {
                        // Clearing first means a repeated call does not leave old entries behind.
                        cmbArea.Items.Clear();
                        DSkinUIHelper.DSkinComboBoxAddItem(cmbArea, Lang.Get("Default"), "");
                        // Index 0 is selected while the form is still Busy, so the area handler
                        // does not treat it as a user choice.
                        DSkinUIHelper.DSkinComboBoxSelectItem(cmbArea, 0);
                        foreach (var z in zones)
                        {
                            DSkinUIHelper.DSkinComboBoxAddItem(cmbArea, z.zname, z.zid);
                        }
                    }));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据用户选择线路更新连接方式信息
        /// </summary>
        private void ChangeConnMode()
        {
            // Rebuilds the protocol combo for the selected node only; with no selection the combo
            // is left unchanged.
            try
            {
                if (gdv.SelectedItem != null)
                {
                    GridDataSourceEntity gds = (gdv.SelectedItem as ListItemServerNodeTemplate).RowData as GridDataSourceEntity;
                    List<string> supportTypes = gds.ServerInfoEntity.SupportPro;
                    cmbConnMode.Items.Clear();
                    // ENCRYPTED is always the first entry. If SupportPro also lists its number,
                    // the protocol appears a second time.
                    DSkinUIHelper.DSkinComboBoxAddItem(cmbConnMode, EnumMap.ConnProtocolMap(ConnProtocol.ENCRYPTED), ConnProtocol.ENCRYPTED);
                    foreach (var t in supportTypes)
                    {
                        if (string.IsNullOrEmpty(t))
                            continue;
                        // Empty entries were skipped above; each remaining entry is parsed as an
                        // integer and cast to ConnProtocol.
                        ConnProtocol p = (ConnProtocol)Utility.ToInt32(t);
                        DSkinUIHelper.DSkinComboBoxAddItem(cmbConnMode, EnumMap.ConnProtocolMap(p), p);
                    }
                    // The saved protocol is restored only if SupportPro contains its number as a
                    // string. Example: a saved protocol whose value is 3 needs "3" in the list;
                    // without it, ENCRYPTED is selected.
                    if (gameOption != null && supportTypes.Contains(((int)gameOption.CustomConnProt).ToString()))
                        DSkinUIHelper.DSkinComboBoxSelectItemByValue(cmbConnMode, gameOption.CustomConnProt);
                    else
                        DSkinUIHelper.DSkinComboBoxSelectItemByValue(cmbConnMode, ConnProtocol.ENCRYPTED);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Adds one item per GameRouteType value, in the order Enum.GetValues returns them. The
        /// combo is hidden in the designer but still holds and restores RouteType.
        /// </summary>
        private void ChangeRouteType()
        {
            cmbRouteType.Items.Clear();
            foreach(GameRouteType t in Enum.GetValues(typeof(GameRouteType)))
            {
                DSkinUIHelper.DSkinComboBoxAddItem(cmbRouteType, EnumMap.GameRouteTypeMap(t), t);
            }

        }
        /// <summary>
        /// 智能绑定在线列表
        /// </summary>
        private void BindingList(GameList gameList)
        {
            // ChooseOptimalServer runs first. A null result shows an error and stops before
            // OrderedServers is read.
            try
            {
                // With no saved option for this game, an empty zone id is passed to ChooseOptimalServer.
                ServerInfo si = intelligent.ChooseOptimalServer(curGid, gameOption == null || gameOption.GameId != curGid ? "" : gameOption.CustomZoneId);

                if (si == null)
                {
                    System.Windows.Forms.MessageBox.Show(Lang.Get("Error43"));
                    return;
                }
                // Each server becomes one row in the order of OrderedServers, so row 0 is the
                // first server in that order.
                List<GridDataSourceEntity> datas = new List<GridDataSourceEntity>();
                foreach (var v in intelligent.OrderedServers)
                {
                    GridDataSourceEntity entity = new GridDataSourceEntity(v);
                   
                    datas.Add(entity);
                }
                // The rows are bound on the UI thread; DataBind builds the template items from the
                // new source.
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                    {
                        gdv.DataSource = datas;
                        gdv.DataBind();
                        gdv.Refresh();
                    }));
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed here, unlike ReloadData and ListArea, which pass
                // them to the caller.
                log.Put(MethodInfo.GetCurrentMethod().Name,
                        MethodInfo.GetCurrentMethod().Name, ex);
            }
        }


        /// <summary>
        /// 应用用户保存的配置(用户显示的时候调用)
        /// </summary>
        private void ApplyGameOption()
        {
            // The cache is read again so that changes made by the handlers since load are applied.
            gameOption = GlobalCache.GetObject<GameOption>("gameOption");

            #region 配置文件跟随游戏走
            // With no option, or one saved for another game, a fresh one is created with auto node
            // selection, the default zone, ENCRYPTED and route type S, and then cached.
            if (gameOption == null || gameOption.GameId != curGid)
            {
                gameOption = new GameOption();
                this.chkAutoNode.Checked = true;
                gameOption.GameId = curGid;
                gameOption.GameName = curGname;
                gameOption.CustomZoneName = Lang.Get("Default");
                gameOption.CustomZoneId = "";
                gameOption.OptimalServerId = "";
                gameOption.AutoOptimalServer = true;//默认自动选择
                gameOption.CustomConnProt = ConnProtocol.ENCRYPTED;
                gameOption.RouteType = GameRouteType.S;//默认动态
                GlobalCache.Add("gameOption", gameOption);
            }
            #endregion
            // Protocol and route type are selected by value, so the combos must already be filled
            // by ChangeConnMode and ChangeRouteType.
            if (gameOption.GameId == curGid)
            {
                DSkinUIHelper.DSkinComboBoxSelectItemByValue(cmbConnMode, gameOption.CustomConnProt);
                DSkinUIHelper.DSkinComboBoxSelectItemByValue(cmbRouteType, gameOption.RouteType);
                // In auto mode only the first row is selected.
                if (gameOption.AutoOptimalServer)//判断是否自动选择
                {
                    this.chkAutoNode.Checked = true;
                    gameOption.AutoOptimalServer = true;
                    //SupportPro用户调用之前已绑定
                    if (gdv.Items.Count > 0)
                    {
                        ClearGdvItemSelected();
                        gdv.Items[0].IsSelected = true;
                    }
                }
                else
                {
                    // In manual mode only the row whose ServerId equals the saved OptimalServerId
                    // is marked; if no row matches, nothing is selected.
                    this.chkAutoNode.Checked = false;
                    gameOption.AutoOptimalServer = false;
                    if (gdv.Items != null)
                    {
                        for (int i = 0; i < gdv.Items.Count; i++)
                        {
                            ListItemServerNodeTemplate v = gdv.Items[i] as ListItemServerNodeTemplate;
                            if (v.RowData != null)
                            {
                                GridDataSourceEntity temp = v.RowData as GridDataSourceEntity;
                                if (temp.ServerId == gameOption.OptimalServerId)
                                {
                                    v.IsSelected = true;
                                    gdv.Items[i].IsSelected = true;
                                }
                                else
                                {
                                    v.IsSelected = false;
                                    gdv.Items[i].IsSelected = false;
                                }
                            }
                        }
                    }

                }
                //应用区域分组
                DSkinUIHelper.DSkinComboBoxSelectItemByValue(cmbArea, gameOption.CustomZoneId);
            }            
        }

        /// <summary>
        /// Clears every row so that the next single IsSelected = true leaves exactly one row
        /// selected.
        /// </summary>
        private void ClearGdvItemSelected()
        {
            for (int i = 0; i < gdv.Items.Count; i++)
            {
                gdv.Items[i].IsSelected = false;
            }
        }


        /// <summary>
        /// Records the selected node as the saved server and rebuilds the protocol list for that
        /// node's SupportPro.
        /// </summary>
        private void gdv_ItemSelectedChanged(object sender, DuiControlEventArgs e)
        {
            if (gdv.SelectedItem != null)
            {
                GridDataSourceEntity gds = (gdv.SelectedItem as ListItemServerNodeTemplate).RowData as GridDataSourceEntity;
                gameOption.OptimalServerId = gds.ServerId;
                gameOption.OptimalServerName = gds.ServerName;
                GlobalCache.Add("gameOption", gameOption);
                ChangeConnMode();
                //根据最新设置更新信息面板显示
                try
                {
                    (CurParent as MainForm).InitSpeedInfoPanel();
                }
                catch { }
                
            }
        }

        /// <summary>
        /// A click on a row counts as a manual choice. Unticking the box first raises
        /// CheckStateChanged, which sets AutoOptimalServer to false without jumping to row 0.
        /// Setting the selection then raises ItemSelectedChanged, which records the clicked node.
        /// </summary>
        private void gdv_ItemClick(object sender, DSkin.Controls.ItemClickEventArgs e)
        {
           
            this.chkAutoNode.Checked = false;
            gdv.SelectedItem = gdv.Items[e.Index];
            gameOption.AutoOptimalServer = this.chkAutoNode.Checked;
            GlobalCache.Add("gameOption", gameOption);
            //根据最新设置更新信息面板显示
            try
            {
                (CurParent as MainForm).InitSpeedInfoPanel();
            }
            catch { }
            
        }

        private void chkAutoNode_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Runs for user clicks and for code that sets Checked. When the box is ticked and rows
        /// exist, the selection moves to row 0.
        /// </summary>
        private void chkAutoNode_CheckStateChanged(object sender, EventArgs e)
        {
            gameOption.AutoOptimalServer = chkAutoNode.Checked;
            if (chkAutoNode.Checked && gdv.Items.Count > 0)
            {
                gdv.SelectedItem = gdv.Items[0];
                gdv.Refresh();
            }
        }




        /// <summary>
        /// Unlike the area handler there is no IsBusy check, so any selection made in code during
        /// loading that raises this event is saved too.
        /// </summary>
        private void cmbConnMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            gameOption.CustomConnProt = DSkinUIHelper.DSkinComboBoxSelectItemValue<ConnProtocol>(cmbConnMode);
            GlobalCache.Add("gameOption", gameOption);
            //根据最新设置更新信息面板显示
            try
            {
                (CurParent as MainForm).InitSpeedInfoPanel();
            }
            catch { }
        }

        /// <summary>
        /// If CurParent is not a MainForm, the cast gives null and the empty catch below swallows
        /// the resulting exception; the other handlers use the same pattern.
        /// </summary>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While loading, the list is filled and the saved area selected: no choice of the user.
            if (IsBusy) return;
            // The old value is kept so that only a real zone change triggers a reload; BindingList
            // passes the new CustomZoneId to ChooseOptimalServer.
            string oldZone = gameOption.CustomZoneId;
            gameOption.CustomZoneId = DSkinUIHelper.DSkinComboBoxSelectItemValue<string>(cmbArea);
            gameOption.CustomZoneName = DSkinUIHelper.DSkinComboBoxSelectItemText(cmbArea);
            GlobalCache.Add("gameOption", gameOption);
            //根据最新设置更新信息面板显示
            try
            {
                if (oldZone != gameOption.CustomZoneId)
                {
                    AsyncInvoke(() =>
                    {
                        ReloadData();
                        BindingList(curGameList);
                    });
                }
                try
                {
                    // This runs right away on the rows present now; the rebind started above posts
                    // its new rows later.
                    if (gdv.Items.Count > 0 && this.chkAutoNode.Checked && gameOption.AutoOptimalServer)
                    {
                        ClearGdvItemSelected();
                        var v = gdv.Items[0] as ListItemServerNodeTemplate;
                        v.IsSelected = true;
                    }
                }
                catch (Exception ex)
                {
                    log.Put(MethodInfo.GetCurrentMethod().Name, MethodInfo.GetCurrentMethod().Name, ex, LogLevel.Error);
                }

            }
            catch { }
        }

        /// <summary>
        /// Ignored while busy, so two refreshes cannot overlap.
        /// </summary>
        private void duiPictureReping_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (!IsBusy)
            {
                Busy();
                AsyncInvoke(() =>
                {
                    try
                    {
                        ReloadData();
                        BindingList(curGameList);
                        if (this.IsHandleCreated)
                            this.BeginInvoke(new Action(() =>
                            {
                                // After a refresh the form always returns to auto mode with row 0
                                // selected.
                                chkAutoNode.Checked = true;
                                chkAutoNode.Refresh();
                                if (gdv.Items.Count > 0)
                                {
                                    ClearGdvItemSelected();
                                    var v = gdv.Items[0] as ListItemServerNodeTemplate;
                                    v.IsSelected = true;
                                }
                                UnBusy();
                            }));
                    }
                    catch (Exception ex)
                    {
                        // If the refresh fails, the log is written and the form is released.
                        log.Put(MethodInfo.GetCurrentMethod().Name, MethodInfo.GetCurrentMethod().Name, ex, LogLevel.Error);
                        UnBusy();
                    }
                });
            }
        }

        private void ConnSettings2_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same pattern as the protocol handler: store the value, cache the option, then redraw the
        /// parent panel.
        /// </summary>
        private void cmbRouteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            gameOption.RouteType = DSkinUIHelper.DSkinComboBoxSelectItemValue<GameRouteType>(cmbRouteType);
            GlobalCache.Add("gameOption", gameOption);
            //根据最新设置更新信息面板显示
            try
            {
                (CurParent as MainForm).InitSpeedInfoPanel();
            }
            catch { }
        }




        #region 窗体管理
        /// <summary>
        /// Releases the designer's components container before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
