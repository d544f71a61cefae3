using System;
using System.IO;
using System.Windows.Forms;
using Core.Config;

namespace Updater
{
    static class Program
    {
        /// <summary>The Updater's own settings (section UpdateSetting), in the file beside the exe.</summary>
        public static ConfigManage appCfg;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            appCfg = new ConfigManage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateConfig.json"));
            Application.Run(new MainForm(args));
        }
    }
}
