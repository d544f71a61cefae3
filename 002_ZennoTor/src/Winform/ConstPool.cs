namespace ZennoTor.Winform
{
    /// <summary>
    /// Files and commands of the OpenVPN/TAP connect path, relative to the program's folder.
    /// </summary>
    public static class ConstPool
    {
        public static string openvpnConfigFile = "openvpn/client.ovpn";
        public static string openvpnDriver200_x64 = "openvpn/x64/";
        public static string openvpnDriver200_x86 = "openvpn/x86/";
        public static string openvpnDriverCatchName = "TAP-Windows Adapter";
        public static string openvpnDriverBinPath = "openvpn/driver/";
        public static string openvpnDriverExeName = "tapinstall.exe";
        public static string openvpnDriverInstallCmd = "install OemWin2k.inf tap0901";
        public static string openvpnDriverUninstallCmd = "remove tap0901";
        public static string openvpnDriverMetricCmd = "restart tap0901";
        public static string openvpnTapMetric = "InterfaceMetric";
        public static string openvpnRouteTable = "data/route.dat";
        public static string winRouteTable = "data/dumproute.dat";
    }

    public static class LanguageMap
    {
        /// <summary>Name of the dial-up entry the program creates.</summary>
        public static string dial_connectionName = "ZennoTorVPN";
    }
}
