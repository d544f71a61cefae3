using Core.Net.PingTool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ZennoTor.ALRADOR
{
    public class ServerIPHelper
    {
        /// <summary>
        /// Reads config on every access, so a changed setting shows up at once; a missing config
        /// item throws.
        /// </summary>
        public static string DefaultIP
        {
            get
            {
                return SERVER_IP_Value();
            }
        }

        /// <summary>
        /// Static, so one choice is shared by the whole process; it stays null until a caller,
        /// TestServerIP or GetNextIP sets it.
        /// </summary>
        static string currentIP;
        public static string CurrentIP
        {
            get { return currentIP; }
            set { currentIP = value; }
        }

        public static string CurrentServerUrl
        {
            get
            {
                return "https://"+CurrentIP;
            }
        }

        /// <summary>
        /// When nothing answers it returns "" and leaves CurrentIP unchanged; config and ping
        /// exceptions reach the caller as they are.
        /// </summary>
        public static string TestServerIP()
        {
            try
            {
                string sip = SERVER_IP_Value();
                if (TestPing(sip))
                {
                    CurrentIP = sip;
                    return sip;
                }

                string[] bips = BACK_SERVER_IP_Value();
                foreach (var ip in bips)
                {
                    if (TestPing(ip))
                    {
                        CurrentIP = ip;

                        return ip;
                    }
                }
                return "";

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Picks from the same list as GetNextIP but never changes CurrentIP.
        /// </summary>
        internal static string RandomServerIP()
        {
            string sip = SERVER_IP_Value();
            string[] bips = BACK_SERVER_IP_Value();
            List<string> ips = new List<string>(bips);
            if (!string.IsNullOrEmpty(sip))
                ips.Insert(0, sip);

            // The seed is only the current millisecond (0 to 999), so two calls in the same
            // millisecond pick the same entry.
            Random random = new Random(DateTime.Now.Millisecond);
            // With no main address and no backups the list is empty and "" is returned, as
            // GetNextIP does.
            int rindex = random.Next(0,ips.Count);
            return ips.Count > 0 ? ips[rindex] : "";           
        }

        /// <summary>
        /// Example with list [main, b1, b2]: CurrentIP b1 is found at 1 and becomes b2; CurrentIP
        /// b2 is last and wraps to main. A CurrentIP not in the list, null included, leaves index
        /// 0, so the second entry is chosen.
        /// </summary>
        public static string GetNextIP()
        {
            try
            {
                string sip = SERVER_IP_Value();
                string[] bips = BACK_SERVER_IP_Value();
                List<string> ips = new List<string>(bips);
                if (!string.IsNullOrEmpty(sip))
                    ips.Insert(0, sip);

                if (ips != null && ips.Count > 0)
                {
                    int index = 0;
                    for (int i = 0; i < ips.Count; i++)
                    {
                        if (ips[i] == CurrentIP)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index < (ips.Count - 1))
                    {
                        index++;
                    }
                    else
                    {
                        index = 0;
                    }
                    CurrentIP = ips[index];
                    return CurrentIP;
                }
                return "";
            }
            catch (Exception)
            {
                throw;
            }
        }

        static string SERVER_IP_Value()
        {
            // Missing config item throws; an empty value returns "" and the list builders then
            // skip the main address.
            var item = Program.appCfg.GetItem("basic", "test_ip");
            if (item == null)
            {
                throw new Exception("保密");
            }

            string sip = item.cstrvalue;
            if (!(string.IsNullOrEmpty(sip)))
            {
                sip = sip.ToLower().Replace("https://", "");
            }

            return sip;
        }

        static string[] BACK_SERVER_IP_Value()
        {
            var item = Program.appCfg.GetItem("pool", "backup_test_ip");
            if (item == null)
            {
                throw new Exception("保密");
            }

            // Entries are separated by "|" and normalized as the main address; empty entries
            // are dropped, so an empty value gives no backup.
            return item.cstrvalue.ToLower().Replace("https://", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Blocks the caller until the pinger reports completion; the host counts as reachable when
        /// at least one reply came back. Example with pingTimes 4: 4 lost gives false, 3 lost and 1
        /// received gives true.
        /// </summary>
        public static bool TestPing(string host, int pingTimes = 4)
        {
            bool result = false;
            // Lets the calling thread wait for the pinger's completion events.
            var pingLock = new AutoResetEvent(false);

            try
            {
                PingThreadPool ptp = new PingThreadPool();
                ptp.UseThreadPool = false;
                ptp.PingTimes = pingTimes;

                ptp.HostList.Add(new HostInfo { Host = host, Tag = null});

                ptp.OncePingCompleted += (sender, e) =>
                {
                    // A sender of another type leaves result false but still releases the wait.
                    if (sender.GetType() == typeof(HostInfo))
                    {
                        if (e.ReciveTimes == 0 || e.LostTimes == ptp.PingTimes)
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                    // Both handlers signal, so whichever event fires first ends the wait; the
                    // event belongs to this call, so a second signal touches nothing else.
                    pingLock.Set();
                };
                ptp.AllPingCompleted += (sender, e) =>
                {
                    pingLock.Set();
                };
                ptp.Begin();
                // Waits without a timeout, so it returns only once the pinger raises one of the
                // two events.
                pingLock.WaitOne();
                return result;
            }
            catch (Exception)
            {
                pingLock.Set();
                throw;
            }
            finally
            {
                // Runs after the return value is fixed, so it does not change the result.
                pingLock.Set();
            }
        }
    }
}
