using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Config;
using DSkin.Controls;
using Updater.Entity;
using Xunit;
using UpdaterForm = Updater.MainForm;
using static ZennoTor.Tests.Ui;

namespace ZennoTor.Tests
{
    [CollectionDefinition("CurrentDirectory", DisableParallelization = true)]
    public class CurrentDirectoryCollection { }

    /// <summary>
    /// The Updater's window as Program.Main starts it, in a scratch folder as the current directory (the
    /// Updater works in the program folder). "开始更新" lists → downloads into temp → applies; the test stops
    /// there and never makes the second click that starts ZennoTor.exe -c.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class UpdaterTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        readonly string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
        UpdaterForm form;

        public UpdaterTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            // the Updater's shipped settings, which its Program.Main loads from beside the exe
            typeof(UpdaterForm).Assembly.GetType("Updater.Program").GetField("appCfg")
                .SetValue(null, new ConfigManage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateConfig.json")));
        }

        public void Dispose()
        {
            form?.Dispose(); // not Close: the form's closing ends the process (Environment.Exit)
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// What WindowsFormsSynchronizationContext does on .NET: posts to this thread's messages. Mono's posts to
        /// the thread that first made one (another test's, when forms were shown there), and each new control
        /// puts it in place unless AutoInstall is off.
        /// </summary>
        class ThisThreadContext : SynchronizationContext
        {
            readonly Control marshal = new Control();
            public ThisThreadContext() { marshal.CreateControl(); }
            public override void Post(SendOrPostCallback d, object state) => marshal.BeginInvoke(d, new[] { state });
        }

        /// <summary>Shows the window for the given current version and waits for the service's file list.</summary>
        DataTable Open(string version)
        {
            // the list request completes on the form's thread, as under Application.Run
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            form = new UpdaterForm(new[] { version });
            form.Show();
            Assert.True(Pump(() => Field<DSkinButton>(form, "dSkinButton1").Enabled));
            return Field<DataTable>(form, "dt");
        }

        /// <summary>Clicks "开始更新" and waits until every file is applied (the button is then "操作完毕").</summary>
        void Update()
        {
            DSkinButton start = Field<DSkinButton>(form, "dSkinButton1");
            start.PerformClick();
            Assert.True(Pump(() => (string)start.Tag == "AppRun"));
        }

        [Fact]
        public void ServiceUpdateIsDownloadedIntoTempAndApplied()
        {
            File.WriteAllText("old.txt", "old");
            DataTable dt = Open("1.2.4.1");
            Assert.Equal(new[] { "version.txt 上传", "old.txt 删除" }, dt.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["Op"]));
            var log = new List<string>();
            dt.ColumnChanged += (s, e) => { if (e.Column.ColumnName == "Status" || e.Column.ColumnName == "Type") lock (log) log.Add(e.Row["Name"] + " " + e.ProposedValue); };
            Update();

            // only the 上传 file is fetched, with its progress shown, and the files are applied once it is in
            Assert.Contains(log, l => l.StartsWith("version.txt ") && l.EndsWith("%"));
            Assert.Equal(new[] { "version.txt 下载中...", "version.txt Success", "version.txt 下载完毕", "version.txt 操作完毕", "old.txt 操作完毕" }, log.Where(l => !l.EndsWith("%")));
            Assert.Equal("1.2.4.2", File.ReadAllText("version.txt").Trim());
            Assert.False(File.Exists("old.txt") || Directory.Exists("temp"));

            // a row's new download percentage shows in its grid cell at once
            var progress = (DownloadProgressChangedEventArgs)Activator.CreateInstance(typeof(DownloadProgressChangedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { 50, dt.Rows[0], 4L, 8L }, null);
            Call(form, "Hh_DownProgressChanged", null, progress);
            Assert.Equal("50%", Field<DSkinGridList>(form, "gridLst").Rows[0].Cells[3].Value);
        }

        [Fact]
        public void SubFolderOperationsWithServicePathsAreAppliedAndFailuresShown()
        {
            Directory.CreateDirectory("data");
            foreach (string f in new[] { "del.txt", "mov.txt", "ren.txt" }) File.WriteAllText("data/" + f, f);
            File.WriteAllText("kept.txt", "kept");
            DataTable dt = Open("1.2.4.1");
            // the version's files as the service writes sub-folder paths (with '\'); the last two are missing (the last one on the service)
            dt.Rows.Clear();
            foreach (FileItem fi in new[] {
                new FileItem { Op = "删除", LocalFileName = @"data\del.txt" },
                new FileItem { Op = "移动", LocalFileName = @"data\mov.txt", RemoteFileName = @"moved\mov.txt" },
                new FileItem { Op = "重命名", LocalFileName = @"data\ren.txt", RemoteFileName = "new.txt" },
                new FileItem { Op = "移动", LocalFileName = @"data\gone.txt", RemoteFileName = "gone.txt" },
                new FileItem { Op = "上传", LocalFileName = "kept.txt", RemoteFileName = "kept.txt" } })
                dt.Rows.Add(null, fi.LocalFileName, "等待更新", fi.Op, "字节", fi);
            Update();

            Assert.Equal(new[] { "mov.txt", "ren.txt" }, new[] { File.ReadAllText("moved/mov.txt"), File.ReadAllText("data/new.txt") });
            Assert.Equal(new[] { "new.txt" }, Directory.GetFiles("data").Select(Path.GetFileName));
            Assert.Equal(new[] { "操作完毕", "操作完毕", "操作完毕", "操作失败", "操作失败" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["Status"]));
            Assert.Equal("kept", File.ReadAllText("kept.txt")); // a failed download is not applied
            Assert.Contains("gone.txt", (string)dt.Rows[3]["Message"]);
        }
    }
}
