using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Config;
using Xunit;
using ZennoTor.ALRADOR;

namespace ZennoTor.Tests
{
    /// <summary>
    /// Test helper: tests in the "ApiServer" collection get the service stand-in. It runs
    /// stubs/ApiServer/start.sh when https://localhost:8443 does not answer yet, and stop.sh at the
    /// end if it started it.
    /// </summary>
    public class ApiServerFixture : IDisposable
    {
        readonly bool started;

        public ApiServerFixture()
        {
            try { using (new TcpClient("localhost", 8443)) return; } catch (SocketException) { }
            Run("start.sh");
            started = true;
        }

        public void Dispose()
        {
            if (started) Run("stop.sh");
        }

        /// <summary>The stand-in's folder in this checkout.</summary>
        public static string Folder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ZennoTor.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, "stubs/ApiServer");
        }

        static void Run(string script)
        {
            using (var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Folder(), script)) { UseShellExecute = false }))
            {
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception(script + " exited with " + p.ExitCode);
            }
        }
    }

    /// <summary>
    /// Test helper: the program's settings and requests against the service stand-in.
    /// </summary>
    internal static class Service
    {
        /// <summary>
        /// Settings as at the login window's start: the shipped app settings (user settings beside
        /// them) in a new temp folder, which is returned.
        /// </summary>
        public static string Settings()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config/app.json"), dir + "/app.json");
            Program.appCfg = new ConfigManage(dir + "/app.json");
            Program.userCfg = new ConfigManage(dir + "/user.json");
            Program.log = Program.log ?? new LogSupport();
            ServerIPHelper.CurrentIP = ServerIPHelper.DefaultIP;
            return dir;
        }

        /// <summary>Settings after the start config has replaced the app settings, as after the login window's start.</summary>
        public static string StartConfig()
        {
            string dir = Settings();
            Program.appCfg.ConfigObj = (config)Request(r => r.GetStartConfig());
            return dir;
        }

        /// <summary>The reports the stand-in has logged so far (connection reports, ratings, suggestions, resetConn).</summary>
        public static string Reports()
        {
            string file = Path.Combine(ApiServerFixture.Folder(), "run/reports.log");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        /// <summary>Runs one RemoteDataManage request as the program does and waits for its result (the error, when there is one).</summary>
        public static object Request(Action<RemoteDataManage> call)
        {
            object result = null;
            var done = new ManualResetEvent(false);
            var rdm = new RemoteDataManage();
            rdm.CompletedEvent += (action, error, r) => { result = error == null ? r : error.Error; done.Set(); };
            call(rdm);
            Assert.True(done.WaitOne(20000));
            return result;
        }
    }

    /// <summary>
    /// Test helper: the forms' private members, and their messages pumped, as the tests drive the program's forms.
    /// </summary>
    internal static class Ui
    {
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        /// <summary>Pumps the windows' messages until the condition holds or ms have passed; whether it holds.</summary>
        public static bool Pump(Func<bool> until, int ms = 20000)
        {
            for (var sw = Stopwatch.StartNew(); !until() && sw.ElapsedMilliseconds < ms; Thread.Sleep(20)) Application.DoEvents();
            return until();
        }
    }

    [CollectionDefinition("ApiServer")]
    public class ApiServerCollection : ICollectionFixture<ApiServerFixture> { }
}
