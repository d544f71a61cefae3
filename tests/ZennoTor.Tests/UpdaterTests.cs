using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Core.Common;
using Core.Config;
using Core.Net.Http;
using Updater;
using Updater.Entity;
using Xunit;

namespace ZennoTor.Tests
{
    [Collection("ApiServer")]
    public class UpdaterCheckTests
    {
        [Fact]
        public void CheckThenDownloadListedFileIntoTemp()
        {
            string result = null, file = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"), "temp", "version.txt");
            AsyncCompletedEventArgs done = null;
            var ev = new ManualResetEvent(false);
            var get = new HttpHelper();
            get.DownStringCompleted += (s, e) => { result = e.Result; ev.Set(); };
            get.HttpGetAsync("https://localhost:8443/update/getConfig?cVersion=1.2.4.1");
            Assert.True(ev.WaitOne(10000));
            var cfg = new ConfigManage();
            cfg.LoadJsonData(result);
            Updater.Entity.Version ver = UpdateHelper.ConfigToVersions(cfg.ConfigObj).GetLastVersion();
            Assert.Equal("1.2.4.2", ver.VerBase.VersionNum);
            FileItem fi = ver.Files.Find(f => f.LocalFileName == "version.txt");
            Assert.Equal("上传", fi.Op);
            Assert.Null(UpdateHelper.ConfigToVersions(new ConfigManage().ConfigObj).GetLastVersion());

            ev.Reset();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var hh = new HttpHelper();
            hh.DownFileComplete += (s, e) => { done = e; ev.Set(); };
            hh.HttpGetFileAsync(Utility.CombinURL(ver.VerBase.RootUrl, fi.RemoteFileName), file, fi);
            Assert.True(ev.WaitOne(10000));
            Assert.Null(done.Error);
            Assert.Same(fi, done.UserState);
            Assert.Equal("1.2.4.2", File.ReadAllText(file).Trim());
        }
    }

    [CollectionDefinition("CurrentDirectory", DisableParallelization = true)]
    public class CurrentDirectoryCollection { }

    /// <summary>ExcuteAction works in the current directory, as the Updater does in the program folder.</summary>
    [Collection("CurrentDirectory")]
    public class UpdaterApplyTests
    {
        [Fact]
        public void ApplyEachOperationOnScratchFolder()
        {
            string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "temp", "sub"));
            Environment.CurrentDirectory = dir;
            try
            {
                File.WriteAllText("temp/sub/new.txt", "new");
                File.WriteAllText("temp/setup.sh", "#!/bin/sh\necho ok > installed.txt\n");
                System.Diagnostics.Process.Start("chmod", "+x temp/setup.sh").WaitForExit();
                foreach (string f in new[] { "old.txt", "a.txt", "b.txt" }) File.WriteAllText(f, f);
                var uh = new UpdateHelper { TempDirectory = "temp" };
                uh.ExcuteAction(new FileItem { Op = "上传", LocalFileName = "sub\\new.txt" });
                uh.ExcuteAction(new FileItem { Op = "删除", LocalFileName = "old.txt" });
                uh.ExcuteAction(new FileItem { Op = "移动", LocalFileName = "a.txt", RemoteFileName = "moved\\a.txt" });
                uh.ExcuteAction(new FileItem { Op = "重命名", LocalFileName = "b.txt", RemoteFileName = "c.txt" });
                uh.ExcuteAction(new FileItem { Op = "安装包", LocalFileName = "setup.sh" });
                Assert.Equal("new", File.ReadAllText("sub/new.txt"));
                Assert.Equal(new[] { "a.txt", "b.txt", "ok" }, new[] { File.ReadAllText("moved/a.txt"), File.ReadAllText("c.txt"), File.ReadAllText("installed.txt").Trim() });
                Assert.False(File.Exists("old.txt") || File.Exists("a.txt") || File.Exists("b.txt"));
                var ex = Assert.Throws<FileNotFoundException>(() => uh.ExcuteAction(new FileItem { Op = "上传", LocalFileName = "gone.txt" }));
                Assert.Contains("gone.txt", ex.Message);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
