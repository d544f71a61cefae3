using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace Core.Net.IpHelper
{
    /// <summary>
    /// iphlpapi.dll declarations (route table, interfaces, connection tables) and small helpers.
    /// </summary>
    public class IpHlpApi
    {
        /// <summary>
        /// Win32 error returned when the buffer is too small; the required size is written back
        /// through the size argument.
        /// </summary>
        public const int ERROR_INSUFFICIENT_BUFFER = 122;

        public enum ForwardProtocol
        {
            NetMGMT = 3
        }

        /// <summary>
        /// Field order and sizes must mirror the native row for the ref calls to marshal. Dest,
        /// Mask and NextHop are in network order, as ParseToUintIP gives them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MIB_IPFORWARDROW
        {
            public uint dwForwardDest;
            public uint dwForwardMask;
            public uint dwForwardPolicy;
            public uint dwForwardNextHop;
            public uint dwForwardIfIndex;
            public uint dwForwardType;
            /// <summary>
            /// The enum is int-backed, so it takes the four bytes of the native DWORD.
            /// </summary>
            public ForwardProtocol dwForwardProto;
            public uint dwForwardAge;
            public uint dwForwardNextHopAS;
            public int dwForwardMetric1;
            public int dwForwardMetric2;
            public int dwForwardMetric3;
            public int dwForwardMetric4;
            public int dwForwardMetric5;
        }

        /// <summary>
        /// Sequential layout pads Family so InterfaceLuid starts at offset 8, as in the native row.
        /// GetIpInterfaceEntry reads Family and InterfaceLuid or InterfaceIndex, then fills the
        /// rest.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct MIB_IPINTERFACE_ROW
        {
            public ushort Family;
            public ulong InterfaceLuid;
            public uint InterfaceIndex;
            public uint MaxReassemblySize;
            public ulong InterfaceIdentifier;
            public uint MinRouterAdvertisementInterval;
            public uint MaxRouterAdvertisementInterval;
            public byte AdvertisingEnabled;
            public byte ForwardingEnabled;
            public byte WeakHostSend;
            public byte WeakHostReceive;
            public byte UseAutomaticMetric;
            public byte UseNeighborUnreachabilityDetection;
            public byte ManagedAddressConfigurationSupported;
            public byte OtherStatefulConfigurationSupported;
            public byte AdvertiseDefaultRoute;
            public int RouterDiscoveryBehavior;
            public uint DadTransmits;
            public uint BaseReachableTime;
            public uint RetransmitTime;
            public uint PathMtuDiscoveryTimeout;
            public int LinkLocalAddressBehavior;
            public uint LinkLocalAddressTimeout;
            /// <summary>
            /// The fixed buffer keeps the 16 values inline, 64 bytes, so the struct needs no array
            /// marshalling; it requires unsafe code.
            /// </summary>
            public fixed uint ZoneIndices[16];
            public uint SitePrefixLength;
            public uint Metric;
            public uint NlMtu;
            public byte Connected;
            public byte SupportsWakeUpPatterns;
            public byte SupportsNeighborDiscovery;
            public byte SupportsRouterDiscovery;
            public uint ReachableTime;
            public byte TransmitOffload;
            public byte ReceiveOffload;
            public byte DisableDefaultRoutes;
        }

        [DllImport("iphlpapi.dll")]
        public static extern int GetBestInterface(uint dwDestAddr, out uint pdwBestIfIndex);

        [DllImport("iphlpapi.dll")]
        public static extern int CreateIpForwardEntry(ref MIB_IPFORWARDROW pRoute);

        [DllImport("iphlpapi.dll")]
        public static extern int DeleteIpForwardEntry(ref MIB_IPFORWARDROW pRoute);

        [DllImport("iphlpapi.dll")]
        public static extern int GetIpInterfaceEntry(ref MIB_IPINTERFACE_ROW row);

        /// <summary>
        /// Called with a zero buffer and size 0, it returns ERROR_INSUFFICIENT_BUFFER and sets the
        /// needed size. bOrder true asks for sorted rows.
        /// </summary>
        [DllImport("iphlpapi.dll")]
        public static extern int GetExtendedTcpTable(IntPtr pTcpTable, ref int pdwSize, bool bOrder, int ulAf, TCP_TABLE_CLASS tableClass, int reserved);

        [DllImport("iphlpapi.dll")]
        public static extern int GetExtendedUdpTable(IntPtr pUdpTable, ref int pdwSize, bool bOrder, int ulAf, UDP_TABLE_CLASS tableClass, int reserved);

        /// <summary>
        /// Adapters that are up, other than loopback and tunnels.
        /// </summary>
        public static NetworkInterface[] GetActivePhysicalAdapter()
        {
            // Only loopback and tunnel types are excluded, so virtual adapters of other types that
            // are up are kept.
            return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.NetworkInterfaceType != NetworkInterfaceType.Tunnel).ToArray();
        }

        /// <summary>
        /// Dotted IPv4 text as the uint the MIB rows hold (network byte order in memory).
        /// </summary>
        public static uint ParseToUintIP(string ip)
        {
            return BitConverter.ToUInt32(IPAddress.Parse(ip).GetAddressBytes(), 0);
        }
    }

    /// <summary>
    /// Order gives the native values from 0, so TCP_TABLE_OWNER_PID_ALL is 5. Do not reorder.
    /// </summary>
    public enum TCP_TABLE_CLASS
    {
        TCP_TABLE_BASIC_LISTENER,
        TCP_TABLE_BASIC_CONNECTIONS,
        TCP_TABLE_BASIC_ALL,
        TCP_TABLE_OWNER_PID_LISTENER,
        TCP_TABLE_OWNER_PID_CONNECTIONS,
        TCP_TABLE_OWNER_PID_ALL,
        TCP_TABLE_OWNER_MODULE_LISTENER,
        TCP_TABLE_OWNER_MODULE_CONNECTIONS,
        TCP_TABLE_OWNER_MODULE_ALL
    }

    /// <summary>
    /// Ports are held as the native DWORD (network order in the low word); LocalPort/RemotePort
    /// give them in host order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MIB_TCPROW_OWNER_PID
    {
        public uint state;
        public uint localAddr;
        public uint localPort;
        public uint remoteAddr;
        public uint remotePort;
        public uint owningPid;
        /// <summary>
        /// Only the low word holds the port. Port 80 is stored as 0x5000; the short cast keeps that
        /// word and the swap gives 80.
        /// </summary>
        public ushort LocalPort => (ushort)IPAddress.NetworkToHostOrder((short)localPort);
        public ushort RemotePort => (ushort)IPAddress.NetworkToHostOrder((short)remotePort);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MIB_UDPROW_OWNER_PID
    {
        public uint localAddr;
        public uint localPort;
        public uint owningPid;
        public ushort LocalPort => (ushort)IPAddress.NetworkToHostOrder((short)localPort);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MIB_TCP6ROW_OWNER_PID
    {
        /// <summary>
        /// ByValArray makes the row non-blittable, so the marshaller copies the 16 bytes into a new
        /// array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] localAddr;
        public uint localScopeId;
        public uint localPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] remoteAddr;
        public uint remoteScopeId;
        public uint remotePort;
        public uint state;
        public uint owningPid;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MIB_UDP6ROW_OWNER_PID
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] localAddr;
        public uint localScopeId;
        public uint localPort;
        public uint owningPid;
    }

    /// <summary>
    /// The IPv4 TCP and UDP endpoints with their owning processes.
    /// </summary>
    public class Netstat
    {
        /// <summary>
        /// IPv4 only, which matches the IPv4 row types used below.
        /// </summary>
        private const int AF_INET = 2;

        public static List<MIB_TCPROW_OWNER_PID> GetAllTCPConnections()
        {
            // The table class fixes the row layout and must match T: OWNER_PID rows here.
            return ReadTable<MIB_TCPROW_OWNER_PID>((IntPtr buf, ref int size) =>
                IpHlpApi.GetExtendedTcpTable(buf, ref size, true, AF_INET, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0));
        }

        public static List<MIB_UDPROW_OWNER_PID> GetAllUDPConnections()
        {
            return ReadTable<MIB_UDPROW_OWNER_PID>((IntPtr buf, ref int size) =>
                IpHlpApi.GetExtendedUdpTable(buf, ref size, true, AF_INET, UDP_TABLE_CLASS.UDP_TABLE_OWNER_PID, 0));
        }

        private delegate int TableGetter(IntPtr buf, ref int size);

        // The table is a DWORD count followed by the rows; the buffer grows until it holds them.
        private static List<T> ReadTable<T>(TableGetter get)
        {
            List<T> rows = new List<T>();
            // The first call, with no buffer and size 0, only learns the size needed.
            int size = 0;
            IntPtr buf = IntPtr.Zero;
            try
            {
                int ret;
                // Loops because the table can grow between the size query and the read.
                // FreeHGlobal on IntPtr.Zero does nothing.
                while ((ret = get(buf, ref size)) == IpHlpApi.ERROR_INSUFFICIENT_BUFFER)
                {
                    Marshal.FreeHGlobal(buf);
                    buf = Marshal.AllocHGlobal(size);
                }
                // Any other error gives an empty list rather than an exception.
                if (ret != 0) return rows;
                int count = Marshal.ReadInt32(buf);
                for (int i = 0; i < count; i++)
                    rows.Add((T)Marshal.PtrToStructure(buf + 4 + i * Marshal.SizeOf(typeof(T)), typeof(T)));
            }
            finally
            {
                // Freed even when reading a row throws.
                Marshal.FreeHGlobal(buf);
            }
            return rows;
        }
    }
}
