using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;

namespace Core.SysTools
{
    public enum SvcStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7,
        Unknown = 0
    }

    public enum ServiceStartType
    {
        SERVICE_BOOT_START = 0,
        SERVICE_SYSTEM_START = 1,
        SERVICE_AUTO_START = 2,
        SERVICE_DEMAND_START = 3,
        SERVICE_DISABLED = 4
    }

    /// <summary>
    /// Windows services through WMI (Win32_Service). Where WMI is absent (Mono) no service is
    /// listed.
    /// </summary>
    public class ServiceControl
    {
        private static readonly string[] StartModes = { "Boot", "System", "Automatic", "Manual", "Disabled" };
        private Dictionary<string, ManagementObject> services = new Dictionary<string, ManagementObject>(StringComparer.OrdinalIgnoreCase);

        public void RefreshServices()
        {
            services.Clear();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Service"))
                    foreach (ManagementObject mo in searcher.Get())
                        services[(string)mo["Name"]] = mo;
            }
            catch (NotImplementedException)
            {
            }
        }

        public bool CheckService(string name)
        {
            return services.ContainsKey(name);
        }

        public SvcStatus GetServiceStatu(string name)
        {
            ManagementObject mo = services[name];
            mo.Get();
            SvcStatus status;
            return System.Enum.TryParse(((string)mo["State"]).Replace(" ", ""), out status) ? status : SvcStatus.Unknown;
        }

        public void SetServiceStartType(string name, ServiceStartType type)
        {
            services[name].InvokeMethod("ChangeStartMode", new object[] { StartModes[(int)type] });
        }

        /// <summary>
        /// Stops the service if it runs, waits up to 30 s for it to stop, then starts it.
        /// Win32_Service starts a service without arguments.
        /// </summary>
        public bool ReStartService(string name, string[] args)
        {
            ManagementObject mo = services[name];
            if (GetServiceStatu(name) != SvcStatus.Stopped)
            {
                mo.InvokeMethod("StopService", null);
                for (int i = 0; i < 60 && GetServiceStatu(name) != SvcStatus.Stopped; i++)
                    Thread.Sleep(500);
            }
            return Convert.ToUInt32(mo.InvokeMethod("StartService", null)) == 0;
        }
    }
}
