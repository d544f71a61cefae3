using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Core.Common;
using Core.Config;
using Core.Packet;
using ZennoTor.ALRADOR;
using ZennoTor.Forms;

[assembly: InternalsVisibleTo("ZennoTor.Tests")]

namespace ZennoTor
{
    /// <summary>
    /// Starts the program: the login window as a dialog, then the main window, again while the
    /// user switches account.
    /// </summary>
    internal static class Program
    {
        /// <summary>Settings of the program, replaced by the service's start config.</summary>
        public static ConfigManage appCfg;
        /// <summary>Settings of the user: login, games, options.</summary>
        public static ConfigManage userCfg;
        public static LogSupport log;
        public static LoginSession loginSession { get; set; }
        public static string[] mainArgs;
        public static bool reLogin;

        [STAThread]
        static void Main(string[] args)
        {
            mainArgs = args;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            appCfg = new ConfigManage("config/app.json");
            userCfg = new ConfigManage("config/user.json");
            log = new LogSupport();
            do
            {
                using (var login = new LoginForm())
                    if (login.ShowDialog() != DialogResult.OK) break;
                reLogin = false;
                Application.Run(new MainForm());
            } while (reLogin);
        }

        /// <summary>
        /// Writes the log into one file a day (yyyy-MM-dd.txt) in Constant.DefaultLogPath, set up
        /// once: the main window shown again after a switch of account keeps it.
        /// </summary>
        public static void initBaseLog()
        {
            var repository = log4net.LogManager.GetRepository(System.Reflection.Assembly.GetExecutingAssembly());
            if (repository.Configured) return;
            var layout = new log4net.Layout.PatternLayout("%message%newline");
            layout.ActivateOptions();
            var appender = new log4net.Appender.RollingFileAppender()
            {
                File = Constant.DefaultLogPath + "/",
                AppendToFile = true,
                StaticLogFileName = false,
                RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date,
                DatePattern = "yyyy-MM-dd'.txt'",
                Layout = layout
            };
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(repository, appender);
        }
    }
}
