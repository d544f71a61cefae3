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
            switch (op)
            {
                case Operation.ADD:
                    CreateDirectory(fi.LocalFileName);
                    File.Copy(Path.Combine(TempDirectory, fi.LocalFileName), fi.LocalFileName, true);
                    break;
                case Operation.DEL:
                    if (File.Exists(fi.LocalFileName)) File.Delete(fi.LocalFileName);
                    else if (Directory.Exists(fi.LocalFileName)) Directory.Delete(fi.LocalFileName, true);
                    break;
                case Operation.MOV:
                    Move(fi.LocalFileName, fi.RemoteFileName);
                    break;
                case Operation.REN:
                    Move(fi.LocalFileName, Path.Combine(Path.GetDirectoryName(fi.LocalFileName), fi.RemoteFileName));
                    break;
                case Operation.CMD:
                    Process.Start(Path.Combine(TempDirectory, Path.GetFileName(fi.LocalFileName))).WaitForExit();
                    break;
            }
        }

        private static void Move(string from, string to)
        {
            CreateDirectory(to);
            File.Copy(from, to, true);
            File.Delete(from);
        }

        /// <summary>'\' is turned into the separator here: Mono's path mapping leaves it in new directory names.</summary>
        private static void CreateDirectory(string file)
        {
            string dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir.Replace('\\', Path.DirectorySeparatorChar));
        }
    }
}
