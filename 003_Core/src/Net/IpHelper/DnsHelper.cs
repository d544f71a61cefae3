/*
 * Reads and writes one network interface's DNS server list through the NameServer registry value
 * under the TCP/IP interfaces key, chosen by the interface id. It also flushes the resolver cache
 * by running ipconfig in a hidden command shell. The three static methods share no state and need
 * no call order.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Core.Common;
using Core.SysTools;

namespace Core.Net.IpHelper
{
    public class DnsHelper
    {
        /// <summary>
        /// 当前DNS设置
        /// </summary>
        /// <param name="if_id"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDns(string if_id)
        {
            string result = "";
            // An empty or null interface id returns null before any registry access, unlike the
            // empty string the result starts as.
            if (string.IsNullOrEmpty(if_id))
                return null;

            string path = @"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\Tcpip\Parameters\Interfaces\" + if_id;
            result = Utility.ToString(RegistryHelper.GetRegistryData(Microsoft.Win32.Registry.LocalMachine, path, "NameServer"));

            return result;
        }

        //设置DNS
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetDns(string if_id, string dns)
        {
            bool retVal = false;
            // Without an interface id nothing is written and false is returned; otherwise the
            // registry write's own result is passed through.
            if (string.IsNullOrEmpty(if_id))
                return retVal;
            string path = @"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\Tcpip\Parameters\Interfaces\" + if_id;
            retVal = RegistryHelper.SetRegistryData(Microsoft.Win32.Registry.LocalMachine, path, "NameServer", dns);
            return retVal;
        }

        //DNS地址清除
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DnsFlush()
        {
            // The flush runs on its own thread, so the call returns at once, gives the caller no
            // result, and any failure is swallowed inside the thread.
            System.Threading.Thread thread = new System.Threading.Thread(delegate()
            {
                try
                {
                    string msg = "ipconfig /flushdns";
                    Process process = new Process();
                    process.StartInfo.FileName = "cmd.exe";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardInput = true;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                    process.StandardInput.WriteLine(msg);
                    process.StandardInput.AutoFlush = true;
                    // Closing standard input gives the shell end of input after the one command,
                    // so it exits and WaitForExit can return.
                    process.StandardInput.Close();
                    process.WaitForExit();
                    process.Close();
                }
                catch { }

            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
        }
    }
}
