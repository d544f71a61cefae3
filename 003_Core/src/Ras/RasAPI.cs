using System;
using System.Resources;
using System.Runtime.InteropServices;

namespace Core.Ras
{
    public delegate void RasDialFunc1(IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError);
    public delegate void RasDialNotify1EventHandler(object sender, RasDialNotify1EventArgs e);
    public delegate void RasErrorEventHandler(object sender, RasErrorEventArgs e);
    public delegate void RasNotifyEventHandler(object sender, RasNotifyEventArgs e);

    public enum RasNotification { Connection, Disconnection }

    public enum RASCONNSTATE
    {
        RASCS_OpenPort, RASCS_PortOpened, RASCS_ConnectDevice, RASCS_DeviceConnected, RASCS_AllDevicesConnected, RASCS_Authenticate,
        RASCS_AuthNotify, RASCS_AuthRetry, RASCS_AuthCallback, RASCS_AuthChangePassword, RASCS_AuthProject, RASCS_AuthLinkSpeed,
        RASCS_AuthAck, RASCS_ReAuthenticate, RASCS_Authenticated, RASCS_PrepareForCallback, RASCS_WaitForModemReset,
        RASCS_WaitForCallback, RASCS_Projected, RASCS_StartAuthentication, RASCS_CallbackComplete, RASCS_LogonNetwork,
        RASCS_SubEntryConnected, RASCS_SubEntryDisconnected,
        RASCS_Interactive = 0x1000, RASCS_RetryAuthentication, RASCS_CallbackSetByCaller, RASCS_PasswordExpired, RASCS_InvokeEapUI,
        RASCS_Connected = 0x2000, RASCS_Disconnected
    }

    public enum RASPROJECTION { RASP_PppIp = 0x8021 }

    [Flags]
    public enum RASNOTIFICATION : uint { RASCN_Connection = 1, RASCN_Disconnection = 2, RASCN_BandwidthAdded = 4, RASCN_BandwidthRemoved = 8, RASCN_AnyEvent = 15 }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct RASDIALPARAMS
    {
        public int dwSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)] public string szEntryName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)] public string szPhoneNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)] public string szCallbackNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)] public string szUserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)] public string szPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string szDomain;
        public int dwSubEntry;
        public IntPtr dwCallbackId;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct GUID
    {
        public uint Data1;
        public ushort Data2, Data3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] Data4;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class RASPPPIP
    {
        public int dwSize = Marshal.SizeOf(typeof(RASPPPIP));
        public uint dwError;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string szIpAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string szServerIpAddress;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class RASCONNSTATUS
    {
        public int dwSize = Marshal.SizeOf(typeof(RASCONNSTATUS));
        public RASCONNSTATE rasconnstate;
        public uint dwError;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)] public string szDeviceType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)] public string szDeviceName;
    }

    /// <summary>RAS_STATS: byte, frame and error counters of a connection.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class RasStats
    {
        public int dwSize = Marshal.SizeOf(typeof(RasStats));
        public uint dwBytesXmited, dwBytesRcved, dwFramesXmited, dwFramesRcved, dwCrcErr, dwTimeoutErr, dwAlignmentErr,
            dwHardwareOverrunErr, dwFramingErr, dwBufferOverrunErr, dwCompressionRatioIn, dwCompressionRatioOut, dwBps, dwConnectDuration;
    }

    /// <summary>A RAS error code with its message from the ErrorMessage resource (keyed by the code).</summary>
    public class RASException : Exception
    {
        private static readonly ResourceManager _Res = new ResourceManager(typeof(RASException).Namespace + ".ErrorMessage", typeof(RASException).Assembly);
        public uint ErrorCode { get; private set; }

        public RASException(uint errorCode) : base(Code2RasErrorMessage(errorCode)) { ErrorCode = errorCode; }

        public static string Code2RasErrorMessage(uint errorCode)
        {
            return _Res.GetString(errorCode.ToString()) ?? "RAS error " + errorCode;
        }
    }

    /// <summary>The rasapi32 functions these classes call.</summary>
    internal static class RasAPI
    {
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasEnumConnections([In, Out] RASCONN[] lprasconn, ref int lpcb, out int lpcConnections);
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetConnectStatus(IntPtr hrasconn, [In, Out] RASCONNSTATUS lprasconnstatus);
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasHangUp(IntPtr hrasconn);
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetProjectionInfo(IntPtr hrasconn, RASPROJECTION rasprojection, [In, Out] RASPPPIP lpprojection, ref uint lpcb);
        [DllImport("rasapi32.dll")]
        public static extern uint RasGetConnectionStatistics(IntPtr hRasConn, [In, Out] RasStats lpStatistics);
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasConnectionNotification(IntPtr hrasconn, IntPtr hEvent, RASNOTIFICATION dwFlags);

        /// <summary>Throws a RASException for a nonzero return code.</summary>
        public static void RasCheck(uint errorCode)
        {
            if (errorCode != 0) throw new RASException(errorCode);
        }
    }
}
