using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using Xunit;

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

        static void Run(string script)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ZennoTor.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            using (var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(dir, "stubs/ApiServer/" + script)) { UseShellExecute = false }))
            {
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception(script + " exited with " + p.ExitCode);
            }
        }
    }

    [CollectionDefinition("ApiServer")]
    public class ApiServerCollection : ICollectionFixture<ApiServerFixture> { }
}
