using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Core.Config;
using Updater.Entity;

namespace Updater
{
    /// <summary>
    /// Reads the update config into versions and carries out a file's operation on the program
    /// folder (the current directory), taking downloaded files from TempDirectory.
    /// </summary>
    public class UpdateHelper
    {
        /// <summary>
        /// The Op labels of the update config. Files to fetch are "上传" (copied into place) and
        /// "安装包" (an installer kept in the temp root and run); the others need no download.
        /// </summary>
        public static readonly Dictionary<string, Operation> Operations = new Dictionary<string, Operation>
        {
            { "上传", Operation.ADD }, { "删除", Operation.DEL }, { "移动", Operation.MOV },
            { "重命名", Operation.REN }, { "安装包", Operation.CMD }
        };

        public string TempDirectory { get; set; }

        /// <summary>
        /// One version per section (items VersionNum, RootUrl, Info), one file per subsection
        /// (items Op, LocalFileName, RemoteFileName).
        /// </summary>
        public static Versions ConfigToVersions(config cfg)
        {
            if (cfg == null) return null;
            Versions vers = new Versions();
            foreach (section sec in cfg.sections)
            {
                Version ver = new Version();
                ver.VerBase.VersionNum = sec.GetItemStringValue("VersionNum");
                ver.VerBase.RootUrl = sec.GetItemStringValue("RootUrl");
                ver.VerBase.Info = sec.GetItemStringValue("Info");
                foreach (section file in sec.subSections)
                    ver.Files.Add(new FileItem
                    {
                        Op = file.GetItemStringValue("Op"),
                        LocalFileName = file.GetItemStringValue("LocalFileName"),
                        RemoteFileName = file.GetItemStringValue("RemoteFileName")
                    });
                vers.Add(ver);
            }
            return vers;
        }

        public void ExcuteAction(FileItem fi)
        {
            Operation op;
            if (fi.Op == null || !Operations.TryGetValue(fi.Op, out op))
                op = Operation.None;
            // The service writes paths with '\'; Mono finds no file by such a path, so it becomes the separator.
            string local = fi.LocalFileName?.Replace('\\', Path.DirectorySeparatorChar), remote = fi.RemoteFileName?.Replace('\\', Path.DirectorySeparatorChar);
            switch (op)
            {
                case Operation.ADD:
                    CreateDirectory(local);
                    File.Copy(Path.Combine(TempDirectory, local), local, true);
                    break;
                case Operation.DEL:
                    if (File.Exists(local)) File.Delete(local);
                    else if (Directory.Exists(local)) Directory.Delete(local, true);
                    break;
                case Operation.MOV:
                    Move(local, remote);
                    break;
                case Operation.REN:
                    Move(local, Path.Combine(Path.GetDirectoryName(local), remote));
                    break;
                case Operation.CMD:
                    Process.Start(Path.Combine(TempDirectory, Path.GetFileName(local))).WaitForExit();
                    break;
            }
        }

        private static void Move(string from, string to)
        {
            CreateDirectory(to);
            File.Copy(from, to, true);
            File.Delete(from);
        }

        private static void CreateDirectory(string file)
        {
            string dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
        }
    }
}
