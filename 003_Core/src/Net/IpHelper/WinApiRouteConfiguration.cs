/*
 * Managed mirrors of Windows IP Helper tables and codes, used to read TCP and UDP endpoint tables
 * with owning process IDs and to report route changes. Each table struct puts the row count before
 * a one-element inline array. Marshalling a buffer into one of these structs therefore yields only
 * the first row, and later rows must be read at successive offsets. WinApiRouteManagementResult
 * mixes system error codes with large custom values.
 */
namespace Core.Net.IpHelper
{
    using System.Runtime.InteropServices;

    public struct MIB_TCP6TABLE_OWNER_PID
    {
        public uint dwNumEntries;
        /// <summary>
        /// SizeConst=1 only reserves room for one row; dwNumEntries gives the real count in the
        /// native buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=1, ArraySubType=UnmanagedType.Struct)]
        public Core.Net.IpHelper.MIB_TCP6ROW_OWNER_PID[] table;
    }
}

namespace Core.Net.IpHelper
{
    using System.Runtime.InteropServices;

    public struct MIB_TCPTABLE_OWNER_PID
    {
        public uint dwNumEntries;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=1, ArraySubType=UnmanagedType.Struct)]
        public Core.Net.IpHelper.MIB_TCPROW_OWNER_PID[] table;
    }
}

namespace Core.Net.IpHelper
{
    using System.Runtime.InteropServices;

    public struct MIB_UDP6TABLE_OWNER_PID
    {
        public uint dwNumEntries;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=1, ArraySubType=UnmanagedType.Struct)]
        public Core.Net.IpHelper.MIB_UDP6ROW_OWNER_PID[] table;
    }
}

namespace Core.Net.IpHelper
{
    public struct MIB_UDPSTAT
    {
        private uint dwInDatagrams;
        private uint dwNoPorts;
        private uint dwInErrors;
        private uint dwOutDatagrams;
        private uint dwNumAddrs;
    }
}

namespace Core.Net.IpHelper
{
    using System.Runtime.InteropServices;

    public struct MIB_UDPTABLE_OWNER_PID
    {
        public uint dwNumEntries;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=1, ArraySubType=UnmanagedType.Struct)]
        public Core.Net.IpHelper.MIB_UDPROW_OWNER_PID[] table;
    }
}

namespace Core.Net.IpHelper
{

    /// <summary>
    /// Members keep the default ordinals 0, 1 and 2, whose numeric order must match the native
    /// table class values.
    /// </summary>
    public enum UDP_TABLE_CLASS
    {
        UDP_TABLE_BASIC,
        UDP_TABLE_OWNER_PID,
        UDP_TABLE_OWNER_MODULE
    }
}

namespace Core.Net.IpHelper
{

    public enum WinApiRouteManagementResult
    {
        Success = 0,
        ErrorRouteNotFound = 0x470,
        ErrorRouteAlreadyExists = 0x1392,
        ErrorUnknown = 2147482647,
        ErrorCouldNotFindNetworkInterface = 2147482648,
        ErrorCouldNotFindNetworkInterfaceMetric = 2147482649
    }
}
