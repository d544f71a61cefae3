/*
 * Loads saved user options into the form's controls, writes them back when the user changes them,
 * and offers repair actions for the machine's network setup, with progress appended to labLog.
 * Options are kept in Program.userCfg, and Program.appCfg supplies a fallback for the long-route
 * flag. ApplyOption runs on Load. SaveOption runs from the CheckStateChanged handlers, but only
 * when the changed control is the one last recorded by the Click handler current_chkbox. Longer
 * repairs run on background threads or through AsyncInvoke and return UI updates to the form with
 * BeginInvoke, mostly guarded by IsHandleCreated. The service-repair and network-reset buttons
 * keep their running thread in Tag, so a second click aborts the work instead of starting it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Core;
using Core.Packet;
using Core.Net.Http;
using Core.Cache;
using Core.Log;
using Core.SysTools;
using Core.Common;
using Core.Ras;
using Core.Net.IpHelper;


namespace ZennoTor.Forms.Sub
{
    public partial class SubOptions : BaseSubForm
    {
        /// <summary>
        /// Control the user last clicked, set by current_chkbox; the CheckStateChanged handlers
        /// compare their sender against it. While it is null, as during Load, Checked changes made
        /// by code are not saved back.
        /// </summary>
        object cur_chkBox = null;

        public SubOptions()
        {
            // Builds the designer's control tree; the Load and Shown handlers below depend on
            // these controls already existing.
            InitializeComponent();
        }
        /// <summary>
        /// Fired once before the form is first shown. Because cur_chkBox is still null here, the
        /// CheckStateChanged events that ApplyOption raises do not trigger SaveOption.
        /// </summary>
        private void SubOptions_Load(object sender, EventArgs e)
        {
            // The designer leaves the tab control on index 2, so the tab is reset first and the
            // controls are filled only after that.
            SetupUI();
            // Fills the check boxes and ISP radios from configuration. It may start an
            // asynchronous ISP detection that finishes after the form is visible.
            ApplyOption();
        }

        private void SetupUI()
        { 
            // Forces the first tab page to be selected whenever the form loads, whatever tab the
            // designer left selected.
            dSkinTabControl1.SelectedIndex = 0;

        }

        /// <summary>
        /// 将配置应用到控件
        /// </summary>
        void ApplyOption()
        {
            //启动自动重连
            Core.Config.item item = Program.userCfg.GetItem(Core.Handler.Gateway.Ymgr.Strs.s16208, Core.Handler.Gateway.Ymgr.Strs.s16280);
            // A missing item leaves auto-login unchecked. Otherwise Convert.ToBoolean parses
            // strvalue, which accepts "True" or "False" in any case and throws FormatException for
            // other text.
            if (item == null) chkAutoLogin.Checked = false;
            else if (Convert.ToBoolean(item.strvalue))
                chkAutoLogin.Checked = true;
            else
                chkAutoLogin.Checked = false;
            //启动加速长路由

            Core.Config.item ispItem;
            // The per-user value wins over the application-wide default. If neither item exists,
            // the box stays unchecked.
            Boolean LongRoute = false;
            // Same value name as the application item read below, but a different section;
            // SaveOption always writes the user copy.
            Core.Config.item islongroute = Program.userCfg.GetItem(Core.Handler.Gateway.Ymgr.Strs.s11084, Core.Handler.Gateway.Ymgr.Strs.s6842);
            if (islongroute == null)
            {
                // Fallback is read only when the user has never saved this option.
                Core.Config.item appLongRoute = Program.appCfg.GetItem(Core.Handler.Gateway.Ymgr.Strs.s6824, Core.Handler.Gateway.Ymgr.Strs.s6842);
                if (appLongRoute != null) LongRoute = Convert.ToBoolean(appLongRoute.strvalue);
            }
            else
            {
                LongRoute = Convert.ToBoolean(islongroute.strvalue);
            }
            chkLongRoute.Checked = LongRoute;

            //运营商 
            ispItem = Program.userCfg.GetItem(Core.Handler.Gateway.Ymgr.Strs.s11084, Core.Handler.Gateway.Ymgr.Strs.s11094);
            // With no saved ISP, detection runs off the UI thread. TestISP then checks the
            // matching radio and stores the code itself.
            if (ispItem == null)
            {
                AsyncInvoke(TestISP, null);
            }
            else
            {

                // Each radio is set independently against the same literal codes TestISP writes. A
                // stored value matching none of them leaves all four radios unchecked.
                if (ispItem.strvalue == "349")
                    radIPS_ChinaTelecom.Checked = true;
                else
                    radIPS_ChinaTelecom.Checked = false;
                if (ispItem.strvalue == "351")
                    radISP_ChinaMobile.Checked = true;
                else
                    radISP_ChinaMobile.Checked = false;

                if (ispItem.strvalue == "350")
                    radISP_ChinaUnicom.Checked = true;
                else
                    radISP_ChinaUnicom.Checked = false;
                if (ispItem.strvalue == "355")
                    radISP_Other.Checked = true;
                else
                    radISP_Other.Checked = false;

            }
        }

        /// <summary>

        /// 将控件选项保存配置中去
        /// </summary>
        void SaveOption()
        {
            // Writes all three options together no matter which control changed, then flushes the
            // file once at the end.
            Program.userCfg.SetItemStringValue(Core.Handler.Gateway.Ymgr.Strs.s16208, Core.Handler.Gateway.Ymgr.Strs.s16280, chkAutoLogin.Checked.ToString());
            // Stays empty when no radio is checked, so an empty ISP code is saved in that case.
            string isp_code = "";
            // Radios are tested in a fixed order, and the first checked one supplies its designer
            // Tag as the code.
            if (radIPS_ChinaTelecom.Checked) isp_code = radIPS_ChinaTelecom.Tag.ToString();
            else if (radISP_ChinaMobile.Checked) isp_code = radISP_ChinaMobile.Tag.ToString();
            else if (radISP_ChinaUnicom.Checked) isp_code = radISP_ChinaUnicom.Tag.ToString();
            else if (radISP_Other.Checked) isp_code = radISP_Other.Tag.ToString();

            // ISP code and long-route flag share one section; auto-login lives in a separate one.
            Program.userCfg.SetItemStringValue(Core.Handler.Gateway.Ymgr.Strs.s11084, Core.Handler.Gateway.Ymgr.Strs.s11094, isp_code);

            Program.userCfg.SetItemStringValue(Core.Handler.Gateway.Ymgr.Strs.s11084, Core.Handler.Gateway.Ymgr.Strs.s6842, chkLongRoute.Checked.ToString());
            // Persists every value set above in a single write.
            Program.userCfg.SaveConfigFile();
        }
        


        /// <summary>
        /// Wired to Click on all four ISP radios and both check boxes. It records which control the
        /// user actually touched, so only user-driven changes are saved.
        /// </summary>
        private void current_chkbox(object sender, EventArgs e)
        {
            //判断当前点击的chkbox不是默认的
            cur_chkBox = sender;
        } 

        /// <summary>
        /// Saves only when the state change comes from the control last clicked, not from code such
        /// as ApplyOption.
        /// </summary>
        private void chkAutoLogin_CheckStateChanged(object sender, EventArgs e)
        {
            //判断当前用户的点击是否发生了改变
            if (sender == cur_chkBox)
                SaveOption();
        }

        /// <summary>
        /// Same guard as auto-login: only a click-driven change writes the long-route flag.
        /// </summary>
        private void chkLongRoute_CheckStateChanged(object sender, EventArgs e)
        {
            //判断当前用户的点击是否发生了改变

            if (sender == cur_chkBox)

                SaveOption();

        }


        /// <summary>
        /// Shared by all four ISP radios. Selecting one raises this event both for the radio being
        /// cleared and for the one being checked.
        /// </summary>
        private void radIPS_ChinaTelecom_CheckStateChanged(object sender, EventArgs e)
        {
          

            DSkin.Controls.DSkinRadioButton wid = sender as DSkin.Controls.DSkinRadioButton;

            // Requiring Checked means only the newly selected radio saves, once, rather than the
            // one losing its check.
            if (wid.Checked && sender == cur_chkBox)
                SaveOption();
        }

        private void btnFixSysServers_Click(object sender, EventArgs e)
        {
            //检查服务是否存在,如果存在，就修改成自动启动方式，并且立即启动服务
            if (btnFixSysServers.Tag != null)
            {
                // A non-null Tag means a repair thread from an earlier click is still running.
                // This click aborts it and restores the idle button text.
                System.Threading.Thread t = btnFixSysServers.Tag as System.Threading.Thread;
                t.Abort();
                btnFixSysServers.Tag = null;
                btnFixSysServers.Text = Core.Handler.Gateway.Ymgr.Strs.s26272;
                UnBusy();
                return;
            }
            // Environment.OSVersion picks the service list. Versions 5.0 and 5.1 get one list.
            // Everything else, including 6.0, 6.1 and any version such as 6.2 that leaves OsVer
            // empty, falls to the default list.
            Version vs = Environment.OSVersion.Version;
            string OsVer = "";
            if (vs.Major == 5 && vs.Minor == 1)
            {
                OsVer = Core.Handler.Gateway.Ymgr.Strs.s1240;
            }
            else if (vs.Major == 5 && vs.Minor == 0)
            {
                OsVer = Core.Handler.Gateway.Ymgr.Strs.s1256;
            }
            else if (vs.Major == 6 && vs.Minor == 0)
            {
                OsVer = Core.Handler.Gateway.Ymgr.Strs.s1276;
            }
            else if (vs.Major == 6 && vs.Minor == 1)
            {
                OsVer = Core.Handler.Gateway.Ymgr.Strs.s1298;
            }

            // Names are processed in insertion order, so services added earlier are started before
            // later ones.
            List<string> srvNames = new List<string>();
            switch (OsVer)
            {
                case Core.Handler.Gateway.Ymgr.Strs.s1240:
                case Core.Handler.Gateway.Ymgr.Strs.s1256:
                    //xp
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1312);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1332);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1350);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1366);
                    break;
                case Core.Handler.Gateway.Ymgr.Strs.s1276:
                case Core.Handler.Gateway.Ymgr.Strs.s1298:
                case "":
                default:
                    //Win7, vs unkown
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1384);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1394);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1420);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1436);

                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1332);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1366);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1350);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1456);
                    srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1474);
                    break;
            }
            // These four names are appended for every OS version, after the version-specific ones.
            srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1492);
            srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1504);
            srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1520);
            srvNames.Add(Core.Handler.Gateway.Ymgr.Strs.s1536);

            // Runs off the UI thread, because service queries and restarts can block for a long
            // time. Every labLog change is queued back to the UI thread.
            System.Threading.Thread tr = new System.Threading.Thread(delegate()
            {
                ServiceControl ctl = new ServiceControl();
                // The service list is refreshed once before the loop; CheckService and
                // GetServiceStatu then work from it.
                ctl.RefreshServices();
                foreach (string s in srvNames)
                {
                    try
                    {
                        if (ctl.CheckService(s))
                        {
                            // A service that is already running is only reported, not reconfigured
                            // or restarted.
                            if (ctl.GetServiceStatu(s) == SvcStatus.Running)
                            {
                                if (this.IsHandleCreated) this.BeginInvoke(
                                    (Action)(() =>
                                    {
                                        labLog.Text += s + " 启动成功\r\n";
                                    }));
                                continue;
                            }
                            if (this.IsHandleCreated) this.BeginInvoke(
                            (Action)(() =>
                            {
                                labLog.Text += "正在启动服务" + s + "\r\n";
                            }));
                            // The start type is set to automatic before the restart, so the
                            // service also comes back after a reboot.
                            ctl.SetServiceStartType(s, ServiceStartType.SERVICE_AUTO_START);
                            bool success = ctl.ReStartService(s, null);
                            if (success)
                            {
                                if (this.IsHandleCreated) this.BeginInvoke(
                                 (Action)(() =>
                                 {
                                     labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s31096 + s + Core.Handler.Gateway.Ymgr.Strs.s31104;
                                 }));
                            }
                            else
                            {
                                if (this.IsHandleCreated) this.BeginInvoke(
                                (Action)(() =>
                                {
                                    labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s31096 + s + Core.Handler.Gateway.Ymgr.Strs.s31116;
                                }));
                            }
                        }
                        else
                        {
                            // A name that is not installed is reported and skipped.
                            if (this.IsHandleCreated) this.BeginInvoke(
                        (Action)(() =>
                        {
                            labLog.Text += s + " 不存在\r\n";
                        }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure for one service is logged and reported, and the loop goes on
                        // to the next name.
                        if (this.IsHandleCreated) this.BeginInvoke(
                              (Action)(() =>
                              {
                                  Program.log.Put(Core.Handler.Gateway.Ymgr.Strs.s30068, Core.Handler.Gateway.Ymgr.Strs.s27888, ex, LogLevel.BUG);
                                  labLog.Text += ex.Message + "\r\n";
                              }));
                    }
                }
                // Final queued step: clears Tag so the next click starts a new run, restores the
                // button text and ends the busy state.
                if (this.IsHandleCreated) this.BeginInvoke(
                              (Action)(() =>
                              {
                                  this.UnBusy();
                                  labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s27692;
                                  btnFixSysServers.Tag = null;
                                  btnFixSysServers.Text = Core.Handler.Gateway.Ymgr.Strs.s26272;
                                  UnBusy();
                              }));
            });
            // Clearing the log and storing the thread in Tag before Start means a click during the
            // run reaches the abort branch above.
            labLog.Text = "";
            Busy();
            btnFixSysServers.Text = Core.Handler.Gateway.Ymgr.Strs.s26288;
            btnFixSysServers.Tag = tr;
            // The worker thread is created as a single-threaded apartment before it starts; the
            // same is done for the network reset.
            tr.SetApartmentState(System.Threading.ApartmentState.STA);
            tr.Start();
        }

        private void btnResetNetwork_Click(object sender, EventArgs e)
        {
            // Same toggle as the service repair: a stored thread is aborted and the button returns
            // to its idle text.
            if (btnResetNetwork.Tag != null)
            {
                System.Threading.Thread t = btnResetNetwork.Tag as System.Threading.Thread;
                t.Abort();
                btnResetNetwork.Tag = null;
                btnResetNetwork.Text = Core.Handler.Gateway.Ymgr.Strs.s26300;
                UnBusy();
                return;
            }
            System.Threading.Thread tr = new System.Threading.Thread(delegate()
            {
                try
                {
                    string devconPath = Core.Handler.Gateway.Ymgr.Strs.s27714;
                    string nic = Core.Handler.Gateway.Ymgr.Strs.s27784;

                    // Starts a hidden child process with redirected standard streams and sends it
                    // one command line built from devconPath, nic and fixed pieces.
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = Core.Handler.Gateway.Ymgr.Strs.s10618;
                    p.StartInfo.UseShellExecute = false;

                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                    p.StandardInput.WriteLine(devconPath + Core.Handler.Gateway.Ymgr.Strs.s27840 + nic + Core.Handler.Gateway.Ymgr.Strs.s27852);
                    p.StandardInput.AutoFlush = true;
                    // ReadToEnd blocks until the child closes its output. The whole text is then
                    // shown in labLog in a single update.
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    p.Close();
                    this.BeginInvoke((Action)(() =>
                    {
                        labLog.Text += "\r\n" + output + "\r\n";
                        labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s26400;
                        btnResetNetwork.Tag = null;
                        btnResetNetwork.Text = Core.Handler.Gateway.Ymgr.Strs.s26300;
                        UnBusy();
                    }));

                }
                catch (Exception ev)
                {
                    // A failure is logged at BUG level, and the queued UI step resets the button
                    // exactly as the success path does.
                    Program.log.Put(Core.Handler.Gateway.Ymgr.Strs.s27868, Core.Handler.Gateway.Ymgr.Strs.s27888, ev, LogLevel.BUG);
                    if (this.IsHandleCreated) this.BeginInvoke((Action)(() => { labLog.Text += ev.Message + "\r\n"; btnResetNetwork.Tag = null; btnResetNetwork.Text = Core.Handler.Gateway.Ymgr.Strs.s26300; UnBusy(); }));
                }
            });
            // UI setup mirrors btnFixSysServers_Click: clear the log, mark busy, change the
            // caption, store the thread, then start it.
            labLog.Text = "";
            Busy();
            btnResetNetwork.Text = Core.Handler.Gateway.Ymgr.Strs.s26322;
            btnResetNetwork.Tag = tr;
            tr.SetApartmentState(System.Threading.ApartmentState.STA);
            tr.Start();
        }

        /// <summary>
        /// Applies registry changes under HKLM synchronously on the UI thread; only a completion
        /// message is logged.
        /// </summary>
        private void btnRegedit_Click(object sender, EventArgs e)
        {
            labLog.Text = "";
            //禁用异常连接监测
            Microsoft.Win32.RegistryKey subKey;
            // Three values are written straight through RegistryHelper. The two below are written
            // only when they are absent or differ.
            Core.SysTools.RegistryHelper.SetRegistryData(Microsoft.Win32.Registry.LocalMachine, Core.Handler.Gateway.Ymgr.Strs.s886, Core.Handler.Gateway.Ymgr.Strs.s992, 1);
            Core.SysTools.RegistryHelper.SetRegistryData(Microsoft.Win32.Registry.LocalMachine, Core.Handler.Gateway.Ymgr.Strs.s886, Core.Handler.Gateway.Ymgr.Strs.s1022, 1);
            Core.SysTools.RegistryHelper.SetRegistryData(Microsoft.Win32.Registry.LocalMachine, Core.Handler.Gateway.Ymgr.Strs.s1064, Core.Handler.Gateway.Ymgr.Strs.s1158, 2);

            //允许用户配置自动断开拨号连接 
            subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Core.Handler.Gateway.Ymgr.Strs.s422);
            // Rewrites only when the key exists and the value is non-zero. The key is reopened
            // with CreateSubKey because OpenSubKey without a writable flag returns a read-only
            // handle.
            if (subKey != null && Utility.ToInt32(subKey.GetValue(Core.Handler.Gateway.Ymgr.Strs.s538)) != 0)
            {
                subKey.Close();
                subKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Core.Handler.Gateway.Ymgr.Strs.s422);
                subKey.SetValue(Core.Handler.Gateway.Ymgr.Strs.s538, 0);
            }
            // The null-conditional close covers both a missing key and the handle reopened for
            // writing.
            subKey?.Close();

            //禁用Windows XP服务：“Windows 自动更新”以便更新 URLAllowList.txt 文件 
            subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Core.Handler.Gateway.Ymgr.Strs.s626);
            // Writes when the key or value is missing or the value is non-zero. The same value
            // name is also set to 0 under a second key.
            if (subKey == null || subKey.GetValue(Core.Handler.Gateway.Ymgr.Strs.s694) == null || Utility.ToInt32(subKey.GetValue(Core.Handler.Gateway.Ymgr.Strs.s694)) != 0)
            {
                subKey?.Close();
                subKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Core.Handler.Gateway.Ymgr.Strs.s626);
                subKey.SetValue(Core.Handler.Gateway.Ymgr.Strs.s694, 0);
                subKey.Close();
                subKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Core.Handler.Gateway.Ymgr.Strs.s794);
                subKey.SetValue(Core.Handler.Gateway.Ymgr.Strs.s694, 0);
            }
            subKey?.Close();
            labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s26334;
        }

        /// <summary>
        /// Removes the dial-up phonebook entry identified by RasManager, hanging up its connection
        /// first if it is active.
        /// </summary>
        private void btnDeleteDial_Click(object sender, EventArgs e)
        {
            labLog.Text = "";
            //删除 宽带连接 
            try
            {
                RasManager rm = new RasManager(Core.Handler.Gateway.Ymgr.Strs.s9754);
                DotRas.RasPhoneBook p = new DotRas.RasPhoneBook();
                p.Open(rm.PhoneBookPath);
                // When the entry is missing, a message is shown and nothing is hung up or removed.
                if (p.Entries.Contains(rm.EntryName))
                {
                    // Only the first active connection whose EntryName matches is hung up before
                    // the entry is deleted.
                    var conns = DotRas.RasConnection.GetActiveConnections();
                    if (conns != null && conns.Count > 0)
                    {
                        foreach (var x in conns)
                        {
                            if (x.EntryName == rm.EntryName)
                            {
                                x.HangUp();
                                break;
                            }
                        }
                    }

                    p.Entries[rm.EntryName].Remove();
                    labLog.Text = rm.EntryName + Core.Handler.Gateway.Ymgr.Strs.s26400;
                }
                else
                {
                    labLog.Text = Core.Handler.Gateway.Ymgr.Strs.s26418;
                }
            }
            catch (Exception ev)
            {
                // Any RAS or phonebook error replaces the log text with the exception message.
                labLog.Text = ev.Message;
            }
        }

        /// <summary>
        /// Busy is set on the UI thread before detection starts. TestISP's finally block queues the
        /// matching UnBusy.
        /// </summary>
        private void btnTestISP_Click(object sender, EventArgs e)
        {
            Busy();
            AsyncInvoke(TestISP);
        }

        /// <summary>
        /// Looks up the ISP of the session's public IP and maps it to one of four radio codes. It
        /// runs through AsyncInvoke, so all control changes are queued to the UI thread.
        /// </summary>
        private void TestISP()
        {
            try
            {
                #region 获取运营商
                string isp_code = "";
                // A missing cached session makes session.UserIP throw. The catch below then shows
                // the message in a dialog.
                Core.Packet.LoginSession session = Core.Cache.GlobalCache.GetObject<Core.Packet.LoginSession>(Core.Handler.Gateway.Ymgr.Strs.s7594);
                IpInfo ipInfo = TaobaoIPHelper.GetIP(session.UserIP);
                if (this.IsHandleCreated) this.BeginInvoke(
                       (Action)(() =>
                       {
                           // With no lookup result or an empty isp, the Telecom radio is checked
                           // as the default. This branch does not write the config itself.
                           if (ipInfo == null || string.IsNullOrEmpty(ipInfo.isp))
                           {
                               //默认为电信
                               isp_code = "349";
                               radIPS_ChinaTelecom.Checked = true;
                           }
                           else
                           {
                               // The lookup result is cached globally under a fixed key for other
                               // code to read.
                               Core.Cache.GlobalCache.Add(Core.Handler.Gateway.Ymgr.Strs.s11104, ipInfo);
                               // Substring matches are tried in order: Telecom, then Mobile, then
                               // Unicom. The first hit wins, and anything unmatched becomes Other
                               // (355).
                               if (ipInfo.isp.Contains(Core.Handler.Gateway.Ymgr.Strs.s11222))
                               {
                                   isp_code = "349";
                                   radIPS_ChinaTelecom.Checked = true;
                               }
                               else if (ipInfo.isp.Contains(Core.Handler.Gateway.Ymgr.Strs.s11230) || ipInfo.isp.Contains(Core.Handler.Gateway.Ymgr.Strs.s11238))
                               {
                                   isp_code = "351";
                                   radISP_ChinaMobile.Checked = true;
                               }
                               else if (ipInfo.isp.Contains(Core.Handler.Gateway.Ymgr.Strs.s11246) || ipInfo.isp.Contains(Core.Handler.Gateway.Ymgr.Strs.s11254))
                               {
                                   isp_code = "350";
                                   radISP_ChinaUnicom.Checked = true;
                               }
                               else
                               {
                                   isp_code = "355";
                                   radISP_Other.Checked = true;
                               }
                               // The detected code is saved at once, so ApplyOption will not run
                               // detection again next time.
                               Program.userCfg.SetItemStringValue(Core.Handler.Gateway.Ymgr.Strs.s11084, Core.Handler.Gateway.Ymgr.Strs.s11094, isp_code);
                               Program.userCfg.SaveConfigFile();
                               UnBusy();
                           }
                       }));
                //运营商 
                #endregion
            }
            catch (Exception ex)
            {
                if (this.IsHandleCreated) this.BeginInvoke(
                       (Action)(() =>
                       {
                           MsgBox.Show(Core.Handler.Gateway.Ymgr.Strs.s21134, Core.Handler.Gateway.Ymgr.Strs.s31146, ex.Message);
                       }));
            }
            finally
            {
                // Queued after the result update above, so UnBusy also runs when the lookup threw.
                if (this.IsHandleCreated) this.BeginInvoke(
                       (Action)(() =>
                       {
                           UnBusy();
                       }));
            }
        }

        /// <summary>
        /// Requests a hosts list through RemoteDataManage and, when it arrives, applies it off the
        /// UI thread through fixHosts.
        /// </summary>
        private void btnHost_Click(object sender, EventArgs e)
        {
            labLog.Text = "";
            labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s26434;
            ZennoTor.ALRADOR.RemoteDataManage m = new ZennoTor.ALRADOR.RemoteDataManage();
            m.CompletedEvent += delegate(ZennoTor.ALRADOR.RequestAction action, HttpCompletedEventArgs error, object result)
            {
                // A transport error is logged and ends the callback; nothing is applied.
                if (error != null)
                {
                    labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s27900 + error.Message + "\r\n";
                    return;
                }
                if (result != null)
                {
                    try
                    {
                        Hosts hs = result as Hosts;
                        // A result of another type is turned into an exception, so it is reported
                        // the same way as other failures.
                        if (hs == null) throw new Exception(Core.Handler.Gateway.Ymgr.Strs.s27928);
                        AsyncInvoke(delegate()
                        {
                            fixHosts(hs);
                        });
                    }
                    catch (Exception ex)
                    {
                        labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s27900 + ex.Message + "\r\n";
                    }

                }
            };
            m.GetHostList();

        }

        /// <summary>
        /// Runs inside AsyncInvoke. It reports before and after HostsHelper.FixHosts, and a null
        /// list does nothing.
        /// </summary>
        private void fixHosts(Hosts hs)
        {
            try
            {
                if (hs == null) return;
                if (this.IsHandleCreated) this.BeginInvoke((Action)(() =>
                {
                    labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s27952;
                }));
                HostsHelper hp = new HostsHelper();
                hp.FixHosts(hs);
                if (this.IsHandleCreated) this.BeginInvoke((Action)(() =>
                {
                    labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s27980;
                }));

            }
            catch (Exception ex)
            {
                if (this.IsHandleCreated) this.BeginInvoke(
                        (Action)(() =>
                        {
                            labLog.Text += ex.Message + "\r\n";
                        }));
            }
        }

        /// <summary>
        /// Re-initialises the TAP driver in the background and mirrors program log entries into
        /// labLog while that runs.
        /// </summary>
        private void btnResetTap_Click(object sender, EventArgs e)
        {
            try
            {
                labLog.Text = "";
                labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s26462;
                ALRADOR.LogSupport log = Program.log;

                // Registered before the work starts and removed in the completion callback, so
                // only log entries from this run are shown.
                log.AddLogChangeCallback(this.LogChangeCallback);

                this.AsyncInvoke(delegate()
                {
                    // The boolean result picks the success or failure message.
                    bool ret = ALRADOR.Intelligent.initTAPDriver(true);

                    if (this.IsHandleCreated) this.BeginInvoke((Action)(() =>
                    {
                        if (ret) labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s31172;
                        else labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s31196;
                    }));
                }, delegate(IAsyncResult ret)
                {
                    // Completion callback of AsyncInvoke: unregisters the log hook whether or not
                    // the driver reset succeeded.
                    log.RemoveChangeCallback(this.LogChangeCallback);
                });
            }
            catch (Exception ex)
            {
                if (this.IsHandleCreated) this.BeginInvoke(
               (Action)(() =>
               {
                   labLog.Text += ex.Message + "\r\n";
               }));
            }
        }

        //日志回调
        public void LogChangeCallback(IAsyncResult ar)
        {
            // AsyncState carries the LogItem. It is shown only if its Level shares a bit with
            // Program.log.PrintLevel; for example a level of 4 with PrintLevel 6 is shown, with
            // PrintLevel 3 it is not.
            try
            {
                if (this.IsHandleCreated) this.BeginInvoke((Action)(() =>
                {
                    LogItem item = (LogItem)ar.AsyncState;

                    if ((Program.log.PrintLevel & item.Level) != 0)
                    {
                        labLog.Text += Program.log.PrintLog(item) + "\r\n";
                    }
                }));
            }
            catch (Exception ex)
            {
                labLog.Text += ex.Message + "\r\n";
            }
        }

        /// <summary>
        /// The combo box is read inside the background delegate. SelectedIndex -1 means nothing is
        /// chosen, and then nothing is done.
        /// </summary>
        private void btnSetDNSAly_Click(object sender, EventArgs e)
        {
            AsyncInvoke(delegate()
            {
                if (cmbDns.SelectedIndex != -1)
                {
                    var val = ALRADOR.DSkinUIHelper.DSkinComboBoxSelectItemValue<string>(cmbDns);
                    setDNS(val);
                }
            });
        }

        /// <summary>
        /// Changes DNS only on active physical adapters that already have a DNS value, after saving
        /// those old values. For example, adapter A with DNS x and adapter B with none gives olddns
        /// {A: x}, and only A receives val.
        /// </summary>
        private void setDNS(string val)
        {
            try
            {
                System.Net.NetworkInformation.NetworkInterface[] netWorkInfos = IpHlpApi.GetActivePhysicalAdapter();
                // With no active adapters, nothing is saved or changed.
                if (netWorkInfos == null || netWorkInfos.Length == 0) return;
                Dictionary<string, string> olddns = new Dictionary<string, string>();
                foreach (var p in netWorkInfos)
                {
                    string dns = DnsHelper.GetDns(p.Id);
                    if (string.IsNullOrEmpty(dns))
                    {
                        continue;
                    }
                    olddns.Add(p.Id, dns);
                }
                // An empty selection returns after the old values are read but before anything is
                // stored or changed.
                if (string.IsNullOrEmpty(val)) return;
                // The first originals are kept (AddItem keeps an existing item) where MainForm.ResetDns reads them.
                if (olddns.Count > 0) Program.userCfg.AddItem("runtime.srcDnses", new Core.Config.item() { name = "DnsInfo", strvalue = Newtonsoft.Json.JsonConvert.SerializeObject(olddns) });
                // The config is saved before any adapter changes, so the old values are on disk
                // even if setting DNS fails midway.
                Program.userCfg.SaveConfigFile();
                foreach (var p in olddns.Keys)
                {
                    DnsHelper.SetDns(p, val);
                }
                // The resolver cache is flushed once, after all adapters are updated.
                DnsHelper.DnsFlush();
                if (this.IsHandleCreated) this.BeginInvoke((Action)(() =>
                {
                    labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s31220 + val + Core.Handler.Gateway.Ymgr.Strs.s31240;
                }));
            }
            catch (Exception ex)
            {
                // Any failure is only reported. Adapters already changed keep the new DNS.
                if (this.IsHandleCreated) this.BeginInvoke((Action)(() =>
                {
                    labLog.Text += Core.Handler.Gateway.Ymgr.Strs.s31250 + ex.Message + "\r\n";
                }));
            }
        }

        /// <summary>
        /// Refills the DNS list each time the form is shown. Each entry pairs display text with the
        /// address value that btnSetDNSAly_Click reads.
        /// </summary>
        private void SubOptions_Shown(object sender, EventArgs e)
        {
            cmbDns.Items.Clear();
            ALRADOR.DSkinUIHelper.DSkinComboBoxAddItem(cmbDns, "阿里-223.5.5.5", "223.5.5.5");
            ALRADOR.DSkinUIHelper.DSkinComboBoxAddItem(cmbDns, "DNS派服务器-101.226.4.6", "101.226.4.6");
            ALRADOR.DSkinUIHelper.DSkinComboBoxAddItem(cmbDns, "百度公共DNS服务-180.76.76.76", "180.76.76.76");
            // The first entry is preselected, so the DNS button has a value without the user
            // choosing one.
            cmbDns.SelectedIndex = 0;
        }


    }
}
