/*
 * Checks a remote configuration for a newer version of a main program, lists that version's files
 * in a grid, downloads the ones that need it into a temp folder and then applies each file's
 * operation. Load binds an empty table and calls CheckUpdate, whose HTTP completion handler parses
 * the remote config and hands it to BindData; that method either fills the table or, when versions
 * match, launches the main program and exits. The start button moves work to pool threads through
 * AsyncInvoke: DownLoadFile fetches one file at a time and blocks on manualResetEvent until
 * Hh_DownFileComplete signals. When the completion count reaches needDownloadCount, doUpdate runs
 * each row's action in turn, blocking on myResetEvent for each one. The worker threads lock on dt
 * while they edit rows and marshal label and grid refreshes back to the form with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using DSkin.Forms;
using DSkin.Controls;
using Core.Net.Http;
using Core.Config;
using Core.Common;
using System.Runtime.InteropServices;
using Updater.Entity;
using Version = Updater.Entity.Version;
using System.Diagnostics;

namespace Updater
{
    public class MainForm : DSkinForm
    {
        /// <summary>
        /// Bound to gridLst. BindData replaces it with a freshly filled table, and the download and
        /// update threads lock on it while they edit rows.
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// Paces doUpdate. It is reset before each file's action, waited on, and set by the async
        /// callback once the action returns.
        /// </summary>
        static AutoResetEvent myResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Paces DownLoadFile. It is reset before each download, waited on, and set by
        /// Hh_DownFileComplete or by DownLoadFile's catch block.
        /// </summary>
        ManualResetEvent manualResetEvent = new ManualResetEvent(false);
        private HttpHelper hh = new HttpHelper();
        /// <summary>
        /// Filled from the chosen version's root URL in BindData. While it is empty, each file's
        /// remote name is used as the download address unchanged.
        /// </summary>
        private string remoteRootPath = "";
        /// <summary>
        /// Relative folder that receives the downloads. EnsureInTempDirectory keeps paths inside
        /// it, UpdateHelper gets it as TempDirectory, and doUpdate deletes it at the end unless
        /// update.exe exists.
        /// </summary>
        string temp = "temp";
        /// <summary>
        /// 实际下载文件总数
        /// </summary>
        private int needDownloadCount = 0;
        /// <summary>
        ///  已完成下载文件总数
        /// </summary>
        private int downloadedCount = 0;

        string[] startArgs = null;
        string mainExeName = null;
        /// <summary>
        /// Taken from the first start argument and compared with the remote version number in
        /// BindData.
        /// </summary>
        string curVersion = null;
        /// <summary>
        /// Read from the LastVersions setting and sent with the config request under the key
        /// cVersion.
        /// </summary>
        string lastVersion = null;
        ConfigManage updateCfg=null;
        HttpHelper httpGet = null;

        private System.ComponentModel.IContainer components = null;
        private DSkinLabel labCurVersion;
        private DSkinLabel labLastVersion;
        private DSkinButton dSkinButton1;
        private DSkinButton dSkinButton2;
        private DSkinPanel dSkinPanel1;
        private DSkinLabel labInfo;
        private DSkinLabel dSkinLabel3;
        private DSkinProgressIndicator dSkinProgressIndicator1;
        private DSkinGridList gridLst;
        private DSkinLinearGradientBrush dSkinLinearGradientBrush1;

        #region 强制联网
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        #endregion
        /// <summary>
        /// Designer-only constructor: httpGet stays null here, so CheckUpdate needs the args
        /// overload.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no arguments curVersion stays null, so BindData treats any non-null remote version
        /// number as newer. The config handler is attached here, before Load triggers CheckUpdate.
        /// </summary>
        public MainForm(string[] args)
            : this()
        {
            this.startArgs = args;
            if (args!=null&&args.Length>0)
            {
                this.curVersion = args[0];
            }
            httpGet = new HttpHelper();
            httpGet.DownStringCompleted += HttpGet_DownStringCompleted;
           
        }

        #region DataTable
        public delegate void VoidAction();
        public delegate void VoidAction<T1>(T1 a);
        public delegate void VoidAction<T1, T2>(T1 a, T2 b);

        public delegate T0 ResultAction<T0>();
        public delegate T0 ResultAction<T0, T1>(T1 a);
        public delegate T0 ResultAction<T0, T1, T2>(T1 a, T2 b);
        /// <summary>
        /// Runs the delegate on a thread-pool thread through delegate BeginInvoke and passes the
        /// delegate itself as AsyncState. The optional callback runs on that pool thread once the
        /// method returns.
        /// </summary>
        protected IAsyncResult AsyncInvoke<T1, T2>(VoidAction<T1, T2> method, T1 p1, T2 p2, AsyncCallback callback = null)
        {
            VoidAction<T1, T2> action = method.Invoke;
            return action.BeginInvoke(p1, p2, callback, action);
        }
        protected IAsyncResult AsyncInvoke<T1>(VoidAction<T1> method, T1 p1, AsyncCallback callback = null)
        {
            VoidAction<T1> action = method.Invoke;
            return action.BeginInvoke(p1, callback, action);
        }
        protected IAsyncResult AsyncInvoke(VoidAction method, AsyncCallback callback = null)
        {
            VoidAction action = method.Invoke;
            return action.BeginInvoke(callback, action);
        }

      
        #endregion
        /// <summary>
        /// The empty table gives the grid its columns before the remote config arrives. Column 0 is
        /// switched to an image cell template so that ImgType shows the status icons.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            dt = new DataTable();
            gridLst.Columns[0].CellTemplate = typeof(ImageCellTemplateComponent);
            gridLst.DataSource = GetDataTable();
            gridLst.DataBind();
            this.CheckUpdate();
        }

        /// <summary>
        /// Column names must match the DataPropertyName values set in InitializeComponent.
        /// LocalFile holds a FileItem clone that the grid does not show; download and update read
        /// it from there.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable table = new DataTable();
            DataColumn imgType = new DataColumn("ImgType", typeof(System.Drawing.Image));
            DataColumn name = new DataColumn("Name");
            DataColumn status = new DataColumn("Status");
            DataColumn opType = new DataColumn("Op");
            DataColumn itemType = new DataColumn("Type");
            DataColumn localfile = new DataColumn("LocalFile", typeof(FileItem));
            DataColumn msgColumn = new DataColumn("Message");

            table.Columns.Add(imgType);
            table.Columns.Add(name);
            table.Columns.Add(status);
            table.Columns.Add(opType);
            table.Columns.Add(itemType);
            table.Columns.Add(localfile);
            table.Columns.Add(msgColumn);
            return table;
        }

        /// <summary>
        /// 检测刚才更新
        /// </summary>
        private void CheckUpdate()
        {
            // ConfigUrl, MainExeName and LastVersions are required, and missing any one of them
            // exits the application. AutoDownload is optional.
            Core.Config.item cfgurl = Program.appCfg.GetItem("UpdateSetting", "ConfigUrl");
            Core.Config.item mainExe= Program.appCfg.GetItem("UpdateSetting", "MainExeName");
            Core.Config.item lastversion = Program.appCfg.GetItem("UpdateSetting", "LastVersions");
            Core.Config.item autoupdate = Program.appCfg.GetItem("UpdateSetting", "AutoDownload");
            if (cfgurl == null || mainExe == null || lastversion == null)
            {
                MessageBox.Show("下载配置文件未找到！");
                Application.Exit();
                return;
            }
            mainExeName = mainExe.cstrvalue;
            lastVersion = lastversion.cstrvalue;
            this.dSkinProgressIndicator1.Visible = true;
            dSkinButton1.Enabled = false;
            dSkinButton2.Visible = false;
            // The comparison is against true.ToString(), which is "True" and is case-sensitive. A
            // stored "true" therefore leaves the skip button enabled.
            if (autoupdate!=null && autoupdate.cstrvalue == true.ToString())
                dSkinButton2.Enabled = false;
            else
                dSkinButton2.Enabled = true;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("cVersion", lastVersion);
            string url = Utility.AddUrlParams(cfgurl.cstrvalue, dict);
            // Asynchronous; the result arrives in HttpGet_DownStringCompleted. Until then the
            // start button is disabled and the skip button hidden.
            httpGet.HttpGetAsync(url);
        }
        /// <summary>
        /// 下载Cfg网络文件完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HttpGet_DownStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // On a request error or a 404 page the method returns early, so the start button stays
            // disabled and the skip button stays hidden.
            this.dSkinProgressIndicator1.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show("更新配置文件失败：" + e.Error.Message);
                return;
            }
            if (e.Result != null && e.Result.Contains("404 Not Found"))
            {
                MessageBox.Show("服务器上未找到【" + lastVersion + "】对应的更新配置文件");
                return;
            }
            try
            {
                updateCfg = new ConfigManage();
                updateCfg.LoadJsonData(e.Result);
            }
            catch (Exception ex)
            {
                // A parse failure is reported but does not return, so BindData still runs with
                // whatever updateCfg holds.
                MessageBox.Show("远程更新配置文件解析失败：" + ex.Message);
            }
            this.BindData();
            dSkinButton1.Enabled = true;
            dSkinButton2.Visible = true;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // Only GetLastVersion's entry is used. Any difference in version number, including a
            // downgrade, counts as an update.
            Versions vers = UpdateHelper.ConfigToVersions(this.updateCfg.ConfigObj);
            if (vers == null)
                return;
            Version ver = vers.GetLastVersion();
            if (ver == null)
                return;
            if (this.curVersion != ver.VerBase.VersionNum)
            {
                this.remoteRootPath = ver.VerBase.RootUrl;
                this.labInfo.Text = ver.VerBase.Info;
                this.labCurVersion.Text = "当前：" + curVersion;
                this.labLastVersion.Text = "更新：" + ver.VerBase.VersionNum;
                dt = this.GetDataTable();
                foreach (FileItem item in ver.Files)
                {
                    DataRow dr = dt.NewRow();
                    // Every row starts with the hourglass icon and the waiting status. The Type
                    // column shows fixed text until progress percentages replace it.
                    dr["ImgType"] = Updater.Properties.Resources.hourglass;//set Default Image
                    dr["Status"] = "等待更新";
                    if (!string.IsNullOrEmpty(item.LocalFileName))
                        dr["Name"] = Path.GetFileName(item.LocalFileName);
                    else
                        dr["Name"] = "文件非法";
                    dr["Op"] = item.Op.ToString();
                    dr["Type"] = "字节";
                    // The row gets a clone, so later steps work on a copy rather than on the
                    // parsed version's own FileItem.
                    dr["LocalFile"] = item.Clone();
                    dt.Rows.Add(dr);
                }
                gridLst.DataSource = dt;
                gridLst.DataBind();
            }
            else
            {
                // Versions already match: the main program is started and the updater exits
                // without showing any files.
                this.RunMainApp();
                Application.Exit();
            }
        }

        /// <summary>
        /// 运行主程序
        /// </summary>
        private void RunMainApp()
        {
            // Starts the configured main executable with the single argument "-c". An empty name
            // starts nothing.
            if (string.IsNullOrEmpty(this.mainExeName))
                return;
            Process.Start(this.mainExeName, "-c");
        }

        private void dSkinButton2_Click(object sender, EventArgs e)
        {
            this.RunMainApp();
            Application.Exit();
        }

        /// <summary>
        /// A null Tag means the update has not run yet. doUpdate sets Tag to "AppRun", which turns
        /// this button into a launcher for the main program.
        /// </summary>
        private void dSkinButton1_Click(object sender, EventArgs e)
        {
            if (dSkinButton1.Tag == null)
            {
                dSkinButton1.Enabled = false;
                dSkinButton1.Text = "下载中...";
                dSkinButton2.Visible = false;
                if (this.isConnected())
                {
                    this.StartDownload();
                }
                else
                {
                    // Without a connection the buttons go back to their pre-download state, so the
                    // user can retry or skip.
                    dSkinButton2.Visible = true;
                    dSkinButton1.Enabled = true;
                    dSkinButton1.Text = "开始更新";
                    MessageBox.Show("未连通互联网！");
                }
            }
            else
            {
                this.RunMainApp();
                Application.Exit();
            }
        }

        /// <summary>
        /// 开启下载
        /// </summary>
        private void StartDownload()
        {
            // Counts rows whose Op is "上传" or "安装包", the same test DownLoadFile uses to skip rows,
            // so the two counts line up. Example: 3 rows with 2 matching gives 2, and doUpdate
            // starts after the second completion.
            needDownloadCount = 0;//实际需要下载的文件总数
            downloadedCount = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (Utility.ToString(dr["Op"]) == "上传" || Utility.ToString(dr["Op"]) == "安装包")
                {
                    needDownloadCount++;
                }
            }
            // With nothing to download, the update step runs at once on a pool thread.
            if (needDownloadCount == 0) { AsyncInvoke(doUpdate); return; }
            AsyncInvoke<DataTable>(DownLoadFile, dt);
        }

        private bool isConnected()
        {
            int i = 0;
            return InternetGetConnectedState(out i, 0);
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="dt"></param>
        private void DownLoadFile(DataTable dt)
        {
            // Runs on a pool thread and downloads strictly one file at a time, because each
            // iteration blocks until the completion handler signals.
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    FileItem fi = dr["LocalFile"] as FileItem;
                    if (fi.Op != "上传" && fi.Op != "安装包") continue;
                    string rPath = "";
                    // The first five characters are compared case-insensitively with "ftp:/",
                    // "http:" and "https". A remote name that starts with one of them is used as
                    // it is; shorter names and relative names are joined to remoteRootPath with
                    // Utility.CombinURL.
                    if (!string.IsNullOrEmpty(remoteRootPath))
                    {
                        if (!string.IsNullOrEmpty(fi.RemoteFileName)&&fi.RemoteFileName.Length>=6)
                        {
                            string header = fi.RemoteFileName.Substring(0, 5);
                            if (header.ToLower() == "ftp:/" || header.ToLower() == "http:" || header.ToLower() == "https" )
                            {
                                rPath = fi.RemoteFileName;
                            }
                            else
                            {
                                rPath = Utility.CombinURL(remoteRootPath, fi.RemoteFileName);
                            }
                        }
                        else
                        {
                            rPath = Utility.CombinURL(remoteRootPath, fi.RemoteFileName);
                        }
                    }
                    else
                        rPath = fi.RemoteFileName;
                    string sFile = temp + "\\" + fi.LocalFileName;
                    // A local name that climbs out of temp, such as "..\\x.dll", throws here. The
                    // catch then ends the whole loop.
                    EnsureInTempDirectory(sFile, fi.LocalFileName);
                    string filePath = temp + "\\";
                    // "安装包" items go straight into temp. Other items keep their relative folder
                    // under temp, and that folder is created when it is missing.
                    if (fi.Op != "安装包")
                    filePath += Path.GetDirectoryName(fi.LocalFileName);
                    EnsureInTempDirectory(filePath, fi.LocalFileName);
                    if (!Directory.Exists(filePath))
                        Directory.CreateDirectory(filePath.Replace('\\', Path.DirectorySeparatorChar));
                    dr["Status"] = "下载中...";
                    // Each file gets a new HttpHelper with both handlers attached. The row travels
                    // as user state, so the handlers update the matching row.
                    this.hh = new HttpHelper();
                    this.hh.DownFileComplete += Hh_DownFileComplete;
                    this.hh.DownProgressChanged += Hh_DownProgressChanged;
                    this.manualResetEvent.Reset();
                    this.hh.HttpGetFileAsync(rPath, sFile, dr);
                    // Blocks this worker until Hh_DownFileComplete sets the event, whether the
                    // download succeeded or failed.
                    this.manualResetEvent.WaitOne();
                    // UI work is marshalled to the form thread and only posted once the window
                    // handle exists.
                    if (base.IsHandleCreated)
                        base.BeginInvoke(new Action(() =>
                        {
                            this.labCurVersion.Text = "当前下载文件：" + fi.LocalFileName;
                            this.gridLst.DataBind();
                        }));
                    Thread.Sleep(150);
                }
                if (base.IsHandleCreated)
                    base.BeginInvoke(new Action(() =>
                    {
                        gridLst.DataBind();
                    }));
            }
            catch (Exception ex)
            {
                // Sets the event and reports the error. Later rows are not fetched, so doUpdate
                // starts only if the completion count had already reached needDownloadCount.
                this.manualResetEvent.Set();
                MessageBox.Show("Download：" + ex.Message);
            }
        }

        /// <summary>
        /// 确认路径位于临时目录内
        /// </summary>
        private void EnsureInTempDirectory(string path, string localFileName)
        {
            // Both sides are made absolute and end in a backslash, so a sibling such as "temp2"
            // does not pass as inside "temp". Example: with temp resolving to C:\app\temp, the
            // path temp\..\x becomes C:\app\x\ and throws, while temp itself passes.
            string baseDir = Path.GetFullPath(temp).TrimEnd('\\') + "\\";
            string fullPath = Path.GetFullPath(path);
            if (!(fullPath + "\\").StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("文件路径非法：" + localFileName);
        }

        /// <summary>
        /// Replaces the row's icon with the in-progress image and writes the percentage into the
        /// Type column. Exceptions are swallowed so progress updates never end the download.
        /// </summary>
        private void Hh_DownProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            { lock (this.dt)
                {
                    this.dt.BeginLoadData();
                    DataRow dr = (DataRow)e.UserState;
                    dr["ImgType"] = Updater.Properties.Resources.hourglass_go; //set Download Image
                    dr["Type"] = e.ProgressPercentage + "%";
                    this.dt.EndLoadData();
                    dt.AcceptChanges();
                }
            }
            catch { }
        }

        /// <summary>
        /// The finally block always counts the file and releases DownLoadFile, so a failed download
        /// or a failed row edit still moves the loop on. Reaching the expected count starts
        /// doUpdate before the last Set.
        /// </summary>
        private void Hh_DownFileComplete(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                lock (this.dt)
                {
                    this.dt.BeginLoadData();
                    DataRow dr = (DataRow)e.UserState;
                    if (e.Error != null)
                    {
                        dr["ImgType"] = Updater.Properties.Resources.cross; //set Fail Image
                        dr["Status"] = "下载失败";
                    }
                    else
                    {
                        dr["Type"] = "Success";
                        dr["ImgType"] = Updater.Properties.Resources.tick; //set success Image
                        dr["Status"] = "下载完毕";
                    }
                    this.dt.EndLoadData();
                    dt.AcceptChanges();
                }
            }
            catch { }
            finally
            {
                downloadedCount++;//将之前下载的文件总数
                if (downloadedCount >= needDownloadCount)//下载进行的文件总数等于预期下载的文件总数时,进行更新操作
                {
                    AsyncInvoke(doUpdate);
                }
                manualResetEvent.Set();
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        private void doUpdate()
        {
            // Visits every row, including rows that were never downloaded. Each action runs on
            // another pool thread while this thread holds the dt lock and waits on myResetEvent.
            if (dt == null || dt.Rows.Count == 0)
                return;
            base.BeginInvoke(new Action(() =>
            {
                this.dSkinButton1.Text = "执行操作...";
            }));
            try
            {
                UpdateHelper uh = new UpdateHelper();
                uh.TempDirectory = this.temp;
                foreach (DataRow dr in dt.Rows)
                {
                    try
                    {
                        try
                        {
                            lock (dt)
                            {
                                dt.BeginLoadData();
                                FileItem fi = dr["LocalFile"] as FileItem;
                                // A row whose download failed skips its action. The throw lands in
                                // the inner catch, which marks the row as failed and stores the
                                // message.
                                if (Utility.ToString(dr["Status"]) == "下载失败") throw new InvalidOperationException("下载失败");
                                Exception err = null;
                                myResetEvent.Reset();
                                // Exceptions from ExcuteAction are captured in err inside the
                                // action and rethrown after the wait, so they reach the row's own
                                // catch rather than being lost on the pool thread.
                                AsyncInvoke(new VoidAction(
                                                                () =>
                                                                {
                                                                    try
                                                                    {
                                                                        uh.ExcuteAction(fi);
                                                                    }
                                                                    catch (Exception ex)
                                                                    { err = ex; }
                                                                }), r => { myResetEvent.Set(); });
                                myResetEvent.WaitOne();
                                if (err != null) throw err;
                                dr["Status"] = "操作完毕";
                                dr["ImgType"] = Updater.Properties.Resources.tick;
                                dt.EndLoadData();
                                dt.AcceptChanges();
                            }
                        }
                        catch (Exception ex)
                        {
                            lock (dt)
                            {
                                dt.BeginLoadData();
                                dr["Status"] = "操作失败";
                                dr["ImgType"] = Updater.Properties.Resources.cross;
                                dr["Message"] = ex.Message;
                                dt.EndLoadData();
                                dt.AcceptChanges();
                            }
                        }
                    }
                    finally
                    {
                        // Also set after each row, including rows that threw before the event was
                        // reset.
                        myResetEvent.Set();
                    }
                    Thread.Sleep(50);
                    if (base.IsHandleCreated)
                        base.BeginInvoke(new Action(() =>
                        {
                            lock (dt)
                            {
                                dt.BeginLoadData();
                                FileItem fileItem = dr["LocalFile"] as FileItem;
                                this.labCurVersion.Text = "执行" + fileItem.Op + "：" + fileItem.LocalFileName;
                                dt.EndLoadData();
                                dt.AcceptChanges();
                            }
                            this.gridLst.DataBind();
                        }));
                }

                // Re-enables the start button with Tag "AppRun", so its next click launches the
                // main program.
                this.BeginInvoke(new Action(() =>
                {
                    this.dSkinButton2.Visible = false;
                    this.dSkinButton1.Enabled = true;
                    this.dSkinButton1.Text = "操作完毕";
                    this.dSkinButton1.Tag = "AppRun";
                    dt.AcceptChanges();
                    gridLst.DataBind();
                }));
                // When update.exe exists in the working folder it is started and temp is kept.
                // Otherwise temp is deleted recursively and errors from the deletion are ignored.
                if (File.Exists("update.exe"))
                {
                    Process.Start("update.exe");
                }
                else if (Directory.Exists(temp))
                {
                    try
                    {
                        DirectoryInfo di = new DirectoryInfo(temp);
                        di.Delete(true);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Operate：" + ex.Message);
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Environment.Exit(0) ends the process, pool threads included. Application.Exit calls
        /// elsewhere raise this event, so they end up here too.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.ExitThread();
            Environment.Exit(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each grid column's DataPropertyName names a column from GetDataTable.
        /// Enter maps to the start button and Escape to the skip button through AcceptButton and
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DSkinGridListColumn dSkinGridListColumn1 = new DSkinGridListColumn();
            DSkinGridListColumn dSkinGridListColumn2 = new DSkinGridListColumn();
            DSkinGridListColumn dSkinGridListColumn3 = new DSkinGridListColumn();
            DSkinGridListColumn dSkinGridListColumn4 = new DSkinGridListColumn();
            DSkinGridListColumn dSkinGridListColumn5 = new DSkinGridListColumn();
            DSkinGridListColumn dSkinGridListColumn6 = new DSkinGridListColumn();
            BlendColor blendColor1 = new BlendColor();
            this.labCurVersion = new DSkinLabel();
            this.labLastVersion = new DSkinLabel();
            this.dSkinButton1 = new DSkinButton();
            this.dSkinButton2 = new DSkinButton();
            this.dSkinPanel1 = new DSkinPanel();
            this.labInfo = new DSkinLabel();
            this.dSkinLabel3 = new DSkinLabel();
            this.dSkinProgressIndicator1 = new DSkinProgressIndicator();
            this.gridLst = new DSkinGridList();
            this.dSkinLinearGradientBrush1 = new DSkinLinearGradientBrush();
            this.dSkinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLst)).BeginInit();
            this.SuspendLayout();
            // 
            // labCurVersion
            // 
            this.labCurVersion.Font = new System.Drawing.Font("微软雅黑", 9.7F);
            this.labCurVersion.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labCurVersion.Location = new System.Drawing.Point(7, 305);
            this.labCurVersion.Name = "labCurVersion";
            this.labCurVersion.Size = new System.Drawing.Size(71, 19);
            this.labCurVersion.TabIndex = 0;
            this.labCurVersion.Text = "当前版本";
            // 
            // labLastVersion
            // 
            this.labLastVersion.Font = new System.Drawing.Font("微软雅黑", 9.7F);
            this.labLastVersion.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labLastVersion.Location = new System.Drawing.Point(7, 327);
            this.labLastVersion.Name = "labLastVersion";
            this.labLastVersion.Size = new System.Drawing.Size(71, 19);
            this.labLastVersion.TabIndex = 1;
            this.labLastVersion.Text = "最新版本";
            // 
            // dSkinButton1
            // 
            this.dSkinButton1.AdaptImage = true;
            this.dSkinButton1.BackColor = System.Drawing.Color.DimGray;
            this.dSkinButton1.BaseColor = System.Drawing.Color.Transparent;
            this.dSkinButton1.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.dSkinButton1.ButtonBorderWidth = 1;
            this.dSkinButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dSkinButton1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinButton1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton1.HoverImage = null;
            this.dSkinButton1.IsPureColor = true;
            this.dSkinButton1.Location = new System.Drawing.Point(450, 303);
            this.dSkinButton1.Name = "dSkinButton1";
            this.dSkinButton1.NormalImage = null;
            this.dSkinButton1.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton1.PressedImage = null;
            this.dSkinButton1.Radius = 0;
            this.dSkinButton1.ShowButtonBorder = true;
            this.dSkinButton1.Size = new System.Drawing.Size(100, 40);
            this.dSkinButton1.TabIndex = 2;
            this.dSkinButton1.Text = "开始更新";
            this.dSkinButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton1.TextPadding = 0;
            this.dSkinButton1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinButton1.Click += new System.EventHandler(this.dSkinButton1_Click);
            // 
            // dSkinButton2
            // 
            this.dSkinButton2.AdaptImage = true;
            this.dSkinButton2.BackColor = System.Drawing.Color.DimGray;
            this.dSkinButton2.BaseColor = System.Drawing.Color.Transparent;
            this.dSkinButton2.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.dSkinButton2.ButtonBorderWidth = 1;
            this.dSkinButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dSkinButton2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dSkinButton2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinButton2.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton2.HoverImage = null;
            this.dSkinButton2.IsPureColor = true;
            this.dSkinButton2.Location = new System.Drawing.Point(344, 303);
            this.dSkinButton2.Name = "dSkinButton2";
            this.dSkinButton2.NormalImage = null;
            this.dSkinButton2.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton2.PressedImage = null;
            this.dSkinButton2.Radius = 0;
            this.dSkinButton2.ShowButtonBorder = true;
            this.dSkinButton2.Size = new System.Drawing.Size(100, 40);
            this.dSkinButton2.TabIndex = 3;
            this.dSkinButton2.Text = "跳过";
            this.dSkinButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton2.TextPadding = 0;
            this.dSkinButton2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinButton2.Click += new System.EventHandler(this.dSkinButton2_Click);
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.FromArgb(50, 245, 245, 245);
            this.dSkinPanel1.Controls.Add(this.labInfo);
            this.dSkinPanel1.Controls.Add(this.dSkinLabel3);
            this.dSkinPanel1.Location = new System.Drawing.Point(7, 25);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(149, 274);
            this.dSkinPanel1.TabIndex = 4;
            this.dSkinPanel1.Text = "dSkinPanel1";
            // 
            // labInfo
            // 
            this.labInfo.AutoEllipsis = true;
            this.labInfo.AutoSize = false;
            this.labInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labInfo.Location = new System.Drawing.Point(4, 29);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(142, 242);
            this.labInfo.TabIndex = 1;
            this.labInfo.Text = "文件非法";
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.dSkinLabel3.ForeColor = System.Drawing.Color.Gainsboro;
            this.dSkinLabel3.Location = new System.Drawing.Point(42, 3);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(60, 20);
            this.dSkinLabel3.TabIndex = 0;
            this.dSkinLabel3.Text = "更新说明";
            // 
            // dSkinProgressIndicator1
            // 
            this.dSkinProgressIndicator1.AutoStart = true;
            this.dSkinProgressIndicator1.Location = new System.Drawing.Point(324, 133);
            this.dSkinProgressIndicator1.Name = "dSkinProgressIndicator1";
            this.dSkinProgressIndicator1.Percentage = 0F;
            this.dSkinProgressIndicator1.Size = new System.Drawing.Size(50, 50);
            this.dSkinProgressIndicator1.TabIndex = 7;
            this.dSkinProgressIndicator1.Text = "dSkinProgressIndicator1";
            // 
            // gridLst
            // 
            this.gridLst.BackColor = System.Drawing.Color.FromArgb(50, 245, 245, 245);
            this.gridLst.BackPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridLst.BackPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.BackPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridLst.BackPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridLst.BackPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.BackPageButton.IsPureColor = true;
            this.gridLst.BackPageButton.Location = new System.Drawing.Point(386, 4);
            this.gridLst.BackPageButton.Name = "BtnBack";
            this.gridLst.BackPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridLst.BackPageButton.Radius = 0;
            this.gridLst.BackPageButton.Size = new System.Drawing.Size(50, 24);
            this.gridLst.BackPageButton.Text = "上一页";
            this.gridLst.BackPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridLst.BackPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridLst.Borders.AllColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridLst.Borders.BottomColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridLst.Borders.LeftColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridLst.Borders.RightColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridLst.Borders.TopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridLst.ColumnHeaderBrush = this.dSkinLinearGradientBrush1;
            this.gridLst.ColumnHeight = 22;
            dSkinGridListColumn1.DataPropertyName = "ImgType";
            dSkinGridListColumn1.DockStyle = System.Windows.Forms.DockStyle.None;
            dSkinGridListColumn1.EnabledOrder = false;
            dSkinGridListColumn1.ItemType = ControlType.Image;
            dSkinGridListColumn1.MinWidth = 16;
            dSkinGridListColumn1.Name = "";
            dSkinGridListColumn1.Visble = true;
            dSkinGridListColumn1.Width = 30;
            dSkinGridListColumn2.DataPropertyName = "Name";
            dSkinGridListColumn2.EnabledOrder = false;
            dSkinGridListColumn2.Name = "名称";
            dSkinGridListColumn2.Visble = true;
            dSkinGridListColumn2.Width = 120;
            dSkinGridListColumn3.DataPropertyName = "Op";
            dSkinGridListColumn3.EnabledOrder = false;
            dSkinGridListColumn3.Name = "操作";
            dSkinGridListColumn3.Visble = true;
            dSkinGridListColumn3.Width = 40;
            dSkinGridListColumn4.DataPropertyName = "Type";
            dSkinGridListColumn4.EnabledOrder = false;
            dSkinGridListColumn4.Name = "类型";
            dSkinGridListColumn4.Visble = true;
            dSkinGridListColumn4.Width = 40;
            dSkinGridListColumn5.DataPropertyName = "Status";
            dSkinGridListColumn5.EnabledOrder = false;
            dSkinGridListColumn5.Name = "状态";
            dSkinGridListColumn5.Visble = true;
            dSkinGridListColumn5.Width = 60;
            dSkinGridListColumn6.DataPropertyName = "Message";
            dSkinGridListColumn6.Name = "信息";
            dSkinGridListColumn6.Visble = true;
            dSkinGridListColumn6.Width = 80;
            this.gridLst.Columns.AddRange(new DSkinGridListColumn[] {
            dSkinGridListColumn1,
            dSkinGridListColumn2,
            dSkinGridListColumn3,
            dSkinGridListColumn4,
            dSkinGridListColumn5,
            dSkinGridListColumn6});
            this.gridLst.DoubleItemsBackColor = System.Drawing.Color.Transparent;
            this.gridLst.EnabledOrder = false;
            this.gridLst.EnablePage = false;
            this.gridLst.FirstPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridLst.FirstPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.FirstPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridLst.FirstPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridLst.FirstPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.FirstPageButton.IsPureColor = true;
            this.gridLst.FirstPageButton.Location = new System.Drawing.Point(338, 4);
            this.gridLst.FirstPageButton.Name = "BtnFirst";
            this.gridLst.FirstPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridLst.FirstPageButton.Radius = 0;
            this.gridLst.FirstPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridLst.FirstPageButton.Text = "首页";
            this.gridLst.FirstPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridLst.FirstPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridLst.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridLst.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.gridLst.GoPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridLst.GoPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(30, 0, 0, 0);
            this.gridLst.GoPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridLst.GoPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridLst.GoPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.GoPageButton.IsPureColor = true;
            this.gridLst.GoPageButton.Location = new System.Drawing.Point(290, 4);
            this.gridLst.GoPageButton.Name = "BtnGo";
            this.gridLst.GoPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridLst.GoPageButton.Radius = 0;
            this.gridLst.GoPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridLst.GoPageButton.Text = "跳转";
            this.gridLst.GoPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridLst.GoPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridLst.GridLineColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridLst.HeaderFont = new System.Drawing.Font("微软雅黑", 9F);
            this.gridLst.HoverItemsBackColor = System.Drawing.Color.Gray;
            this.gridLst.HScrollBar.AutoSize = false;
            this.gridLst.HScrollBar.Fillet = true;
            this.gridLst.HScrollBar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridLst.HScrollBar.Location = new System.Drawing.Point(0, 262);
            this.gridLst.HScrollBar.Maximum = 1;
            this.gridLst.HScrollBar.Name = "";
            this.gridLst.HScrollBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.gridLst.HScrollBar.ScrollBarLenght = 365;
            this.gridLst.HScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(5);
            this.gridLst.HScrollBar.Size = new System.Drawing.Size(390, 12);
            this.gridLst.HScrollBar.Visible = false;
            this.gridLst.LastPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridLst.LastPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.LastPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridLst.LastPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridLst.LastPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.LastPageButton.IsPureColor = true;
            this.gridLst.LastPageButton.Location = new System.Drawing.Point(494, 4);
            this.gridLst.LastPageButton.Name = "BtnLast";
            this.gridLst.LastPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridLst.LastPageButton.Radius = 0;
            this.gridLst.LastPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridLst.LastPageButton.Text = "尾页";
            this.gridLst.LastPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridLst.LastPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridLst.Location = new System.Drawing.Point(160, 25);
            this.gridLst.Name = "gridLst";
            this.gridLst.NextPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridLst.NextPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.NextPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridLst.NextPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridLst.NextPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridLst.NextPageButton.IsPureColor = true;
            this.gridLst.NextPageButton.Location = new System.Drawing.Point(440, 4);
            this.gridLst.NextPageButton.Name = "BtnNext";
            this.gridLst.NextPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridLst.NextPageButton.Radius = 0;
            this.gridLst.NextPageButton.Size = new System.Drawing.Size(50, 24);
            this.gridLst.NextPageButton.Text = "下一页";
            this.gridLst.NextPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridLst.NextPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridLst.RowHeight = 22;
            this.gridLst.SelectedItem = null;
            this.gridLst.SelectedItemsBackColor = System.Drawing.Color.Gray;
            this.gridLst.Size = new System.Drawing.Size(390, 274);
            this.gridLst.TabIndex = 8;
            this.gridLst.Text = "dSkinGridList1";
            this.gridLst.VScrollBar.AutoSize = false;
            this.gridLst.VScrollBar.BitmapCache = true;
            this.gridLst.VScrollBar.Fillet = true;
            this.gridLst.VScrollBar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridLst.VScrollBar.LargeChange = 1000;
            this.gridLst.VScrollBar.Location = new System.Drawing.Point(377, 1);
            this.gridLst.VScrollBar.Margin = new System.Windows.Forms.Padding(1);
            this.gridLst.VScrollBar.Maximum = 10000;
            this.gridLst.VScrollBar.Name = "";
            this.gridLst.VScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(5);
            this.gridLst.VScrollBar.Size = new System.Drawing.Size(12, 249);
            this.gridLst.VScrollBar.SmallChange = 500;
            this.gridLst.VScrollBar.Visible = false;
            // 
            // dSkinLinearGradientBrush1
            // 
            blendColor1.Color = System.Drawing.Color.Gray;
            blendColor1.Position = 1F;
            this.dSkinLinearGradientBrush1.Colors.AddRange(new BlendColor[] {
            blendColor1});
            this.dSkinLinearGradientBrush1.GammaCorrection = false;
            this.dSkinLinearGradientBrush1.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            // 
            // MainForm
            // 
            this.AcceptButton = this.dSkinButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderColor = System.Drawing.Color.Black;
            this.CancelButton = this.dSkinButton2;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(557, 350);
            this.CloseBox.Size = new System.Drawing.Size(25, 25);
            this.Controls.Add(this.dSkinProgressIndicator1);
            this.Controls.Add(this.gridLst);
            this.Controls.Add(this.dSkinPanel1);
            this.Controls.Add(this.dSkinButton2);
            this.Controls.Add(this.dSkinButton1);
            this.Controls.Add(this.labLastVersion);
            this.Controls.Add(this.labCurVersion);
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "软件更新";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
