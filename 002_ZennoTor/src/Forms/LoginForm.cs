/*
 * Runs the login window. On load it restores saved login fields from the user config, picks a
 * server address and requests a start configuration; when that arrives it stores the config, may
 * start an updater, checks a certificate, then enables login or logs in automatically. Login sends
 * the typed ID and password through a second RemoteDataManage, whose completion handler checks
 * expiry, starts background data loading and closes the form with DialogResult.OK. Both completion
 * handlers react to an HTTP error by moving to the next server address and retrying, and stop once
 * no address is left. UI updates from these handlers go through BeginInvoke, guarded by
 * IsHandleCreated.
 */
using Core.Packet;

using DSkin;
using DSkin.Controls;
using DSkin.DirectUI;
using DSkin.Drawing;
using DSkin.Forms;

using ZennoTor.ALRADOR;

using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ZennoTor.Forms
{
    public partial class LoginForm : BaseForm
    {
        /// <summary>
        /// Request manager for the start configuration. Its CompletedEvent is wired once in the
        /// constructor, and the same instance is reused for every retry after a server switch.
        /// </summary>
        RemoteDataManage rdm_StartConfig = null;
        /// <summary>
        /// A separate request manager for login, so login results reach only
        /// Rdm_Login_CompletedEvent and never the start-config handler.
        /// </summary>
        RemoteDataManage rdm_Login = null;

        #region Construter
        public LoginForm()
        {
            InitializeComponent();
            // Each handler is subscribed exactly once per form instance, before Load sends the
            // first request, so every completion is delivered to one handler only.
            rdm_StartConfig = new RemoteDataManage();
            rdm_StartConfig.CompletedEvent += new RemoteDataManage.CompletedEventHandler(Rdm_StartConfig_CompletedEvent);
            rdm_Login = new RemoteDataManage();
            rdm_Login.CompletedEvent += new RemoteDataManage.CompletedEventHandler(Rdm_Login_CompletedEvent);
        }

       

        #endregion

        #region Events
        private void LoginForm_Load(object sender, EventArgs e)
        {
            try
            {
                WindowHelper.UpdateHwndToTempTextFile(this.Handle);
                // isbusy only posts its change through BeginInvoke, so it takes effect after Load
                // returns; the button is also disabled directly on the next line so it is off at
                // once.
                this.isbusy(true);
                btnLogin.Enabled = false;
                labStatus.Text = "加载配置文件...";
                Program.log.Put("加载配置文件...", "LoginForm.LoginForm_Load");
                // Saved settings are restored before the network request, so the auto-login
                // checkbox already holds its saved value when the start-config completion decides
                // whether to log in.
                this.loadLoginSettings();
                labStatus.Text = "获取智能配置...";
                Program.log.Put("获取智能配置...", "LoginForm.LoginForm_Load");
                // A server address is chosen only when none is set yet. The app config flag
                // remote/usingRandomIP picks a random server instead of the default.
                if (string.IsNullOrEmpty(ServerIPHelper.CurrentIP))
                {
                    if (!Program.appCfg.GetItemValue<bool>("remote", "usingRandomIP"))
                    {
                        ServerIPHelper.CurrentIP = ServerIPHelper.DefaultIP;
                    }
                    else
                    {
                        ServerIPHelper.CurrentIP = ServerIPHelper.RandomServerIP();
                    }
                }
                // GetStartConfig only sends the request; its answer is handled in
                // Rdm_StartConfig_CompletedEvent. The second delegate here just clears the busy
                // state and turns the login button back on.
                this.AsyncInvoke(() =>
                {
                    Program.log.Put("登录前更新服务器地址...", "LoginForm.btnLogin_Click");
                    rdm_StartConfig.GetStartConfig();
                }, ret =>
                {
                    // BeginInvoke throws when the window handle does not exist, so every
                    // marshalled update in this form checks IsHandleCreated first.
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new Action(() =>
                        {
                            isbusy(false);
                            btnLogin.Enabled = true;
                        }));
                });
            }
            catch (Exception ex)
            {
                // On failure the login button stays disabled and the exception is thrown again out
                // of Load.
                Program.log.Put("登录异常", "LoginForm.LoginForm_Load", ex, Core.Log.LogLevel.ERROR);
                labStatus.Text = "登录异常！";
                btnLogin.Enabled = false;
                throw ex;
            }
        }

        /// <summary>
        /// Settings are saved right after the request is sent, not after it succeeds. The typed ID
        /// and checkbox states therefore persist even when the login fails.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            execLogin();
            SaveLoginUISetting();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Both checks use trimmed text, so an ID of "  " counts as empty, but the untrimmed text
        /// is what gets sent. Example: " bob " passes the check and is sent as " bob ".
        /// </summary>
        private void execLogin()
        {
            if (txtId.Text.Trim() == string.Empty)
            {
                labStatus.Text = "账号不能为空";
                MsgBox.Show("账号不能为空");
                return;
            }
            if (txtPwd.Text.Trim() == string.Empty)
            {
                labStatus.Text = "密码不能为空";
                MsgBox.Show("密码不能为空");
                return;
            }

            labStatus.Text = "登录中...";
            this.isbusy(true);
            // The answer arrives in Rdm_Login_CompletedEvent. The form stays busy until that
            // handler clears the busy state or closes the form.
            this.rdm_Login.GetLoginSession(txtId.Text, txtPwd.Text);
        }
        /// <summary>
        /// Runs the whole body on the UI thread, because it reads text boxes and changes labels and
        /// visibility.
        /// </summary>
        private void Rdm_Login_CompletedEvent(RequestAction action, Core.Net.Http.HttpCompletedEventArgs error, object result)
        {
            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(() =>
                {
                    // A non-null error with a status other than OK starts a server switch.
                    // GetNextIP runs in the background; if an address remains, execLogin runs
                    // again on the UI thread with the same fields. If CurrentIP is empty, the
                    // login button is disabled and the retries stop.
                    if (error != null && error.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        if (this.IsHandleCreated)
                            this.BeginInvoke(new Action(() =>
                            {
                                labStatus.Text = "登录异常：";
                                Program.log.Put("登录异常：", "LoginForm.Rdm_Login_CompletedEvent", exception: error);
                                System.Threading.Thread.Sleep(200);
                                labStatus.Text = "密码验证中...";
                                Program.log.Put("密码验证中...", "LoginForm.Login");
                            }));
                        this.AsyncInvoke(() =>
                        {
                            if (this.IsHandleCreated)
                                this.BeginInvoke(new Action(() =>
                                {
                                    labStatus.Text = "密码验证中...";
                                    Program.log.Put("密码验证中...", "LoginForm.Login");
                                }));
                            ServerIPHelper.GetNextIP();
                        }, ret =>
                        {
                            Program.log.Put("新服务器地址=" + ServerIPHelper.CurrentIP, "LoginForm.Login", ModuleLogLevel: Core.Log.LogLevel.IMPORTANT);
                            if (string.IsNullOrEmpty(ServerIPHelper.CurrentIP))
                            {
                                if (this.IsHandleCreated)
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        this.btnLogin.Enabled = false;
                                        labStatus.Text = "未获取到可用服务器地址！";
                                        Program.log.Put("未获读取到可用服务器地址，请联系客服人员！", "LoginForm.Login");
                                    }));
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(500);
                                if (this.IsHandleCreated)
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        labStatus.Text = "可用加速IP更新中...";
                                        Program.log.Put("可用加速IP更新中...", "LoginForm.Login");
                                        execLogin();
                                    }));
                                System.Threading.Thread.Sleep(500);
                            }
                        });
                    }

                    ////////////////////
                    ///登录返回值解析
                    ///
                    if (result != null)
                    {
                        try
                        {
                            // The result is cast with 'as'. Anything that is not a LoginSession
                            // gives null, and reading loginState then throws into the catch below.
                            var clogin = result as LoginSession;
                            if (clogin.loginState)
                            {
                                // The typed credentials are copied into the session before it is
                                // published as Program.loginSession, so later code reads them from
                                // the shared session.
                                clogin.uid = this.txtId.Text;
                                clogin.pwd = this.txtPwd.Text;
                                Program.loginSession = clogin;

                                // Equal times count as expired. Example: an expireTime of 12:00
                                // and a GetNow of 12:00 take this branch.
                                if (this.GetNow() >= clogin.expireTime)  //用户已过期，返回续费窗体
                                {
                                    labStatus.Text = "会员服务已到期！请联系管理员续费！";
                                    Program.log.Put("会员服务已到期！请联系管理员续费！", "LoginForm.Login");
                                    this.isbusy(false);
                                    ///隐藏登录窗口
                                    this.Visible = false;
                                    ///显示续费窗体
                                    ExpireForm exform = new ExpireForm("账号已过期！");
                                    // ShowDialog blocks while the login window is hidden.
                                    // Afterwards the auto-login box is unchecked, so a later save
                                    // stores it that way, and the window shows again for another
                                    // attempt.
                                    exform.ShowDialog();
                                    this.chkZdlogin.Checked = false;
                                    ///显示登录窗口
                                    this.Visible = true;
                                    return;
                                }

                                labStatus.Text = "ZennoTor 1.2.4.1 开始连接...";
                                Program.log.Put("ZennoTor 1.2.4.1 开始连接...", "LoginForm.Login");
                                // These IFTest calls get no completion delegate, so nothing waits
                                // for them. Closing the form depends only on the data load below.
                                this.AsyncInvoke(() =>
                                {
                                    IFTest.lgOutS();
                                    IFTest.getTk();
                                    IFTest.getIp();
                                }, null);
                                this.AsyncInvoke(() =>
                                {
                                    System.Threading.Thread.Sleep(200);
                                    if (this.IsHandleCreated)
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            labStatus.Text = "正在加载数据...";
                                            Program.log.Put("正在加载数据...", "LoginForm.Login");
                                        }));
                                    // ReloadAllData runs off the UI thread, so each status text
                                    // around it is posted with BeginInvoke instead of being set
                                    // directly.
                                    Intelligent intelligent = new Intelligent();
                                    intelligent.ReloadAllData();
                                    if (this.IsHandleCreated)
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            labStatus.Text = "线路切换...";
                                            Program.log.Put("线路切换...", "LoginForm.Login");
                                        }));
                                    System.Threading.Thread.Sleep(300);
                                }, ret =>
                                {
                                    // The form sets DialogResult.OK and closes only after the data
                                    // load has finished. Whoever showed the form can take OK as
                                    // the success signal.
                                    if (this.IsHandleCreated)
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            Program.log.Put("主界面成功启动...", "LoginForm.Login");
                                            this.DialogResult = DialogResult.OK;
                                            this.Close();
                                        }));
                                });

                            }
                            else
                            {
                                // A result with loginState false leaves the session untouched and
                                // makes the fields editable again.
                                this.isbusy(false);
                                labStatus.Text = "登录失败,请重试";
                                MsgBox.Show("登录失败,请重试");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception while reading the result lands here, including the
                            // null case from the cast above. The busy state is cleared so the user
                            // can try again.
                            this.isbusy(false);
                            Program.log.Put("登录返回值(loginsession)解析出错", "LoginForm.Rdm_Login_CompletedEvent", ex, Core.Log.LogLevel.ERROR);
                            labStatus.Text = "登录异常";
                            Program.log.Put("登录失败，联系客服人员", "LoginForm.btnLogin_Click", ex, Core.Log.LogLevel.ERROR);

                            MsgBox.Show("登录返回值解析出错，建议重启客户端试一下，如有问题请及时联系客服人员。", "登录异常", ex.Message);
                        }
                    }
                }));
        }

        /// <summary>
        /// Sets the enabled state of the login button and both text boxes to the opposite of busy,
        /// and shows and runs the spinner only while busy. The change is posted, so code right
        /// after a call still sees the old state. With no argument it clears the busy state.
        /// </summary>
        private void isbusy(bool busy = false)
        {
            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(() =>
                {
                    this.btnLogin.Enabled = !busy;
                    this.txtId.Enabled = !busy;
                    this.txtPwd.Enabled = !busy;
                    this.dSkinProgressIndicator1.Visible = busy;
                    if (busy)
                    {
                        this.dSkinProgressIndicator1.Start();
                    }
                    else
                    {
                        this.dSkinProgressIndicator1.Stop();
                    }
                }));
        }

        /// <summary>
        /// Completion handler for GetStartConfig, raised for both the first request from Load and
        /// every retry made after a server switch.
        /// </summary>
        private void Rdm_StartConfig_CompletedEvent(RequestAction action, Core.Net.Http.HttpCompletedEventArgs error, object result)
        {
            try
            {
                // On an HTTP error this handler never reads the result. It schedules one server
                // switch and returns, so each failure leads to at most one new request.
                if (error != null && error.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new Action(() =>
                        {
                            labStatus.Text = "登录异常：";
                            Program.log.Put("登录异常：", "LoginForm.Rdm_StartConfig_CompletedEvent", exception: error);
                            System.Threading.Thread.Sleep(200);
                            labStatus.Text = "密码验证中...";
                            Program.log.Put("密码验证中...", "LoginForm.Login");
                        }));


                    this.AsyncInvoke(() =>
                    {
                        if (this.IsHandleCreated)
                            this.BeginInvoke(new Action(() =>
                            {
                                labStatus.Text = "密码验证中...";
                                Program.log.Put("密码验证中...", "LoginForm.Login");
                            }));
                        ServerIPHelper.GetNextIP();
                    }, ret =>
                    {
                        Program.log.Put("新服务器地址=" + ServerIPHelper.CurrentIP, "LoginForm.Login", ModuleLogLevel: Core.Log.LogLevel.IMPORTANT);
                        if (string.IsNullOrEmpty(ServerIPHelper.CurrentIP))
                        {
                            if (this.IsHandleCreated)
                                this.BeginInvoke(new Action(() =>
                                {
                                    this.btnLogin.Enabled = false;
                                    labStatus.Text = "未获取到可用服务器地址！";
                                    Program.log.Put("未获读取到可用服务器地址，请联系客服人员！", "LoginForm.Login");
                                }));
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(500);
                            if (this.IsHandleCreated)
                                this.BeginInvoke(new Action(() =>
                                {
                                    labStatus.Text = "可用加速IP更新中...";
                                    Program.log.Put("可用加速IP更新中...", "LoginForm.Login", ModuleLogLevel: Core.Log.LogLevel.VERBOSE);
                                }));
                            System.Threading.Thread.Sleep(500);
                            // The retry runs from the AsyncInvoke completion after a pause, and it
                            // calls back into this handler. The loop ends when a request succeeds
                            // or GetNextIP leaves CurrentIP empty.
                            rdm_StartConfig.GetStartConfig();
                        }
                    });

                    return;
                }
                if (result != null)
                {
                    try
                    {
                        if (this.IsHandleCreated)
                            this.BeginInvoke(new Action(() =>
                            {
                                this.isbusy(false);
                                labStatus.Text = "启动配置获取完成...";
                                Program.log.Put("启动配置获取完成...", "LoginForm.Login", ModuleLogLevel: Core.Log.LogLevel.VERBOSE);
                            }));
                        if (this.IsHandleCreated)
                            this.BeginInvoke(new Action(() =>
                            {
                                labStatus.Text = "加载配置文件...";
                                Program.log.Put("加载配置文件...", "LoginForm.Login", ModuleLogLevel: Core.Log.LogLevel.VERBOSE);
                            }));

                        // The server result replaces the whole application config and is saved to
                        // disk, so every later GetItemValue call reads the server's values.
                        Program.appCfg.ConfigObj = (Core.Config.config)result;
                        Program.appCfg.SaveConfigFile();

                        // Copies the two preference values into GlobalCache, so other code can
                        // read them without going through appCfg.
                        Core.Cache.GlobalCache.Add("locationPrefer", Program.appCfg.GetItemValue<string>("app", "locationPrefer"));
                        Core.Cache.GlobalCache.Add("providerPrefer", Program.appCfg.GetItemValue<string>("app", "providerPrefer"));

                        // CheckNewVerson may end the process, so the certificate check runs only
                        // when no update was started.
                        CheckNewVerson();
                        InstallIKEv2CA();
                    }
                    catch (Exception ex)
                    {
                        // Errors from storing the config or the update check only change the
                        // status text. The success block below still runs and enables login.
                        if (this.IsHandleCreated)
                            this.BeginInvoke(new Action(() =>
                            {
                                labStatus.Text = "登录异常：";
                                Program.log.Put("登录异常：", "LoginForm.Login", ex, Core.Log.LogLevel.ERROR);
                            }));
                    }
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new Action(() =>
                        {
                            labStatus.Text = "服务器连接成功...";
                            this.isbusy(false);
                            btnLogin.Enabled = true;
                            // Auto-login fires only when its box was restored as checked and
                            // Program.reLogin is false. A manual click follows the same execLogin
                            // path.
                            if (chkZdlogin.Checked && !Program.reLogin)
                            {
                                execLogin();
                            }
                        }));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void CheckNewVerson()
        {
            try
            {
                // With "/debug" among the program arguments, no version check is made.
                if (Program.mainArgs != null && Program.mainArgs.Contains("/debug"))
                {
                    Program.log.Put("调试模式不检查最新...", "LoginForm.CheckNewVerson");
                    return;
                }

                // Both version strings go through the same decimal conversion, so they can be
                // compared as numbers. Only a current version lower than the configured one starts
                // an update.
                var currVersion = Core.Common.Utility.ConvertVersionToDecimal(Core.Common.Utility.GetAppVersion());
                var lastVersion = Core.Common.Utility.ConvertVersionToDecimal(Program.appCfg.GetItemStringValue("app", "appVersion"));

                Program.log.Put("当前版本：" + Core.Common.Utility.GetAppVersion() + ";最新版本：" + Program.appCfg.GetItemStringValue("app", "appVersion"), "LoginForm.CheckNewVerson");
                if (currVersion < lastVersion)
                {
                    Program.log.Put("下载最新版本...", "LoginForm.CheckNewVerson");
                    // Default updater paths, each replaced by its config item when present. The
                    // client path from url_update_client is tried first, and url_prepro_update is
                    // used only if that file is missing.
                    string appPath = "exe_update_sk.exe";
                    string clientPath = @"..\Update\exe_update_sk.exe";
                    var _url_prepro = Program.appCfg.GetItem("app", "url_prepro_update");
                    if (_url_prepro != null) appPath = _url_prepro.cstrvalue;


                    var target = Program.appCfg.GetItem("app", "url_update_client");
                    if (target != null) clientPath = target.cstrvalue;
                    if (System.IO.File.Exists(clientPath))
                    {
                        // The updater gets the current version as its argument. Environment.Exit
                        // then ends the process, so this call never returns here.
                        System.Diagnostics.Process.Start(clientPath, Core.Common.Utility.GetAppVersion());
                        Program.log.Put("启动更新主程序" + clientPath + "!", "LoginForm.CheckNewVerson");
                        Application.ExitThread();
                        Application.Exit();
                        Environment.Exit(Environment.ExitCode);
                    }
                    else if (System.IO.File.Exists(appPath))
                    {
                        System.Diagnostics.Process.Start(appPath, Core.Common.Utility.GetAppVersion());
                        Program.log.Put("启动更新主程序" + appPath + "!", "LoginForm.CheckNewVerson");
                        Application.ExitThread();
                        Application.Exit();
                        Environment.Exit(Environment.ExitCode);
                    }
                    else
                    {
                        // When neither updater file exists, the user is told and the method
                        // returns. Login then continues on the current version.
                        MsgBox.Show("更新进程丢失！未找到更新程序" + appPath + "或" + clientPath + "！");
                        Program.log.Put("更新进程丢失！未找到更新程序" + appPath + "！", "LoginForm.CheckNewVerson", ModuleLogLevel: Core.Log.LogLevel.ERROR);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 加载登录设置
        /// </summary>
        private void loadLoginSettings()
        {
            try
            {
                // The ID is always restored, but the password only when the remember box was saved
                // as checked. The password is read from cstrvalue, the same field
                // SaveLoginUISetting writes. Convert.ToBoolean throws on text other than "True" or
                // "False", and Load sees that exception.
                Core.Config.item ct = null;
                ct = Program.userCfg.GetItem("login", "ID");
                if (ct != null) this.txtId.Text = ct.strvalue;
                ct = Program.userCfg.GetItem("login", "chkJZPwd");
                if (ct != null) this.chkJZPwd.Checked = Convert.ToBoolean(ct.strvalue);
                if (this.chkJZPwd.Checked)
                {
                    ct = Program.userCfg.GetItem("login", "PWD");
                    if (ct != null)
                    {
                        this.txtPwd.Text = ct.cstrvalue;
                    }
                }
                ct = Program.userCfg.GetItem("login", "chkZdlogin");
                if (ct != null) this.chkZdlogin.Checked = Convert.ToBoolean(ct.strvalue);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 保存登录UI设置
        /// </summary>
        private void SaveLoginUISetting()
        {
            try
            {
                // Each item is reused if present and created otherwise, then passed to AddItem.
                // Nothing is written to disk until the single SaveConfigFile call at the end, so
                // an exception before it saves nothing from this call.
                Core.Config.item ct = null;
                ct = Program.userCfg.GetItem("login", "ID");
                if (ct == null) ct = new Core.Config.item("ID");
                ct.strvalue = this.txtId.Text;
                Program.userCfg.AddItem("login", ct);
                ct = Program.userCfg.GetItem("login", "chkJZPwd");
                if (ct == null) ct = new Core.Config.item("chkJZPwd");
                ct.strvalue = this.chkJZPwd.Checked.ToString();
                Program.userCfg.AddItem("login", ct);
                // The password is kept only while its box is checked. Clearing the box removes the
                // stored PWD item on the next login click.
                if (this.chkJZPwd.Checked)
                {
                    ct = Program.userCfg.GetItem("login", "PWD");
                    if (ct == null) ct = new Core.Config.item("PWD");
                    ct.cstrvalue = this.txtPwd.Text;
                    Program.userCfg.AddItem("login", ct);
                }
                else
                {
                    Program.userCfg.RemoveItem("login", "PWD");
                }
                ct = Program.userCfg.GetItem("login", "chkZdlogin");
                if (ct == null) ct = new Core.Config.item("chkZdlogin");
                ct.strvalue = this.chkZdlogin.Checked.ToString();
                Program.userCfg.AddItem("login", ct);

                Program.userCfg.SaveConfigFile();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private static void InstallIKEv2CA()
        {
            // The cacert value from the app config goes to MakeCA and CmdInstallCA. The
            // certificate is installed only when no store entry has the serial number of the
            // certificate MakeCA built. Every error here is logged at VERBOSE and swallowed, so
            // the start-config handler carries on.
            string saltKey = Program.appCfg.GetItemStringValue("app", "cacert");
            //create or get localCA
            //check local ca
            try
            {
                Program.log.Put("检查证书...", "LoginForm.Login", ModuleLogLevel: Core.Log.LogLevel.VERBOSE);
                var cert = Core.SysTools.CAHelper.MakeCA(saltKey);
                if (cert != null)
                {
                    var cert_exist = Core.SysTools.CAHelper.CheckCA(System.Security.Cryptography.X509Certificates.X509FindType.FindBySerialNumber, cert.SerialNumber);
                    if (!cert_exist)
                    {
                        Program.log.Put("安装证书...", "LoginForm.Login", ModuleLogLevel: Core.Log.LogLevel.VERBOSE);
                        Core.SysTools.CAHelper.CmdInstallCA(saltKey);
                    }
                    Program.log.Put("证书检查通过...", "LoginForm.Login", ModuleLogLevel: Core.Log.LogLevel.VERBOSE);
                }
            }
            catch (Exception ex)
            {
                Program.log.Put("证书检查或安装过程出错...容错处理", "LoginForm.Login", ex, Core.Log.LogLevel.VERBOSE);
            }
        }

        /// <summary>
        /// 点击注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the address from appPortalURL and url_user_register with CombinURL and
                // opens it. The find-password button below does the same with url_user_findpwd.
                var host = Program.appCfg.GetItemStringValue("app", "appPortalURL");
                var uri = Program.appCfg.GetItemStringValue("app", "url_user_register");
                var url_regist = Core.Common.Utility.CombinURL(host, uri);

                Core.Common.Utility.OpenUrl(url_regist);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 点击找回密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFindPwd_Click(object sender, EventArgs e)
        {
            try
            {
                var host = Program.appCfg.GetItemStringValue("app", "appPortalURL");
                var uri = Program.appCfg.GetItemStringValue("app", "url_user_findpwd");
                var url_regist = Core.Common.Utility.CombinURL(host, uri);

                Core.Common.Utility.OpenUrl(url_regist);
            }
            catch (Exception)
            {
                throw;
            }
        }

        //鼠标悬停时边框颜色设定
        private void dSkinPanel1_MouseEnter(object sender, EventArgs e)
        {
            // Both input panels share this handler and the one below. The exact type check skips
            // any sender that is not exactly a DSkinPanel, subclasses included.
            if (sender.GetType() == typeof(DSkinPanel))
            {
                DSkinPanel tmp = sender as DSkinPanel;
                tmp.Borders.AllColor = Color.FromArgb(20, 131, 221);
            }
        }

        //鼠标离开时边框颜色设定
        private void dSkinPanel2_MouseLeave(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(DSkinPanel))
            {
                DSkinPanel tmp = sender as DSkinPanel;
                tmp.Borders.AllColor = Color.Gray;
            }
        }

        #region 颜色设定
        /// <summary>
        /// Both text boxes share this handler. It colors the parent panel, because in WinForms
        /// moving onto a child raises MouseLeave on the panel, which would otherwise leave the
        /// border grey while the pointer is over the box.
        /// </summary>
        private void txtId_MouseEnter(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(DSkinTextBox))
            {
                DSkinTextBox tmp = sender as DSkinTextBox;
                (tmp.Parent as DSkinPanel).Borders.AllColor = Color.FromArgb(20, 131, 221);
            }
        }

        /// <summary>
        /// Gives the parent panel a grey border again when the pointer leaves a text box, matching
        /// the panels' colour in the designer.
        /// </summary>
        private void txtPwd_MouseLeave(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(DSkinTextBox))
            {
                DSkinTextBox tmp = sender as DSkinTextBox;
                (tmp.Parent as DSkinPanel).Borders.AllColor = Color.Gray;
            }
        }

        /// <summary>
        /// The register and find-password buttons share this pair of handlers. On leave, the text
        /// colour goes back to 171,171,171, the ForeColor both buttons get in the designer.
        /// </summary>
        private void btnRegist_MouseEnter(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(DSkinButton))
            {
                DSkinButton tmp = sender as DSkinButton;
                tmp.ForeColor = Color.FromArgb(20, 131, 221);
            }
        }

        private void btnRegist_MouseLeave(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(DSkinButton))
            {
                DSkinButton tmp = sender as DSkinButton;
                tmp.ForeColor = Color.FromArgb(171, 171, 171);
            }
        }
        #endregion
        #endregion

    }
}
