using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace Core.Net.Socks
{
    public class PacketArrivedEventArgs : EventArgs
    {
        public string OriginationAddress { get; set; }
        public string OriginationPort { get; set; }
        public string DestinationAddress { get; set; }
        public string DestinationPort { get; set; }
        /// <summary>
        /// Bytes after the IP header.
        /// </summary>
        public int MessageLength { get; set; }
    }

    /// <summary>
    /// Captures IPv4 packets on a raw socket and raises PacketArrival for each, with addresses,
    /// TCP/UDP ports and payload length read from its IPHeader. On Windows the socket takes all IP
    /// packets (SIO_RCVALL); on Unix a raw TCP socket sees the TCP packets the host receives. Both
    /// need administrator rights; without them no socket is made and nothing arrives.
    /// </summary>
    public class RawSocket
    {
        public delegate void PacketArrivedEventHandler(object sender, PacketArrivedEventArgs args);
        public event PacketArrivedEventHandler PacketArrival;

        private Socket socket;
        private byte[] buffer = new byte[65536];

        public bool KeepRunning { get; set; }

        public void CreateAndBindSocket(string ip)
        {
            bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, unix ? ProtocolType.Tcp : ProtocolType.IP);
                socket.Bind(new IPEndPoint(IPAddress.Parse(ip), 0));
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.HeaderIncluded, true);
                if (!unix)
                    socket.IOControl(IOControlCode.ReceiveAll, BitConverter.GetBytes(1), new byte[4]);
            }
            catch (SocketException)
            {
                socket = null;
            }
        }

        /// <summary>
        /// Starts receiving in the background; stops when KeepRunning is cleared.
        /// </summary>
        public void Run()
        {
            if (socket != null)
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, Received, null);
        }

        private void Received(IAsyncResult ar)
        {
            int n;
            try
            {
                n = socket.EndReceive(ar);
            }
            catch (Exception)
            {
                return;
            }
            if (n >= 20)
                PacketArrival?.Invoke(this, Parse(buffer, n));
            if (KeepRunning)
                Run();
        }

        private static PacketArrivedEventArgs Parse(byte[] data, int n)
        {
            GCHandle h = GCHandle.Alloc(data, GCHandleType.Pinned);
            IPHeader ip = (IPHeader)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(IPHeader));
            h.Free();
            int headerLength = (ip.ip_verlen & 0x0F) * 4;
            int total = (ushort)IPAddress.NetworkToHostOrder((short)ip.ip_totallength);
            PacketArrivedEventArgs args = new PacketArrivedEventArgs()
            {
                OriginationAddress = new IPAddress(ip.ip_srcaddr).ToString(),
                DestinationAddress = new IPAddress(ip.ip_destaddr).ToString(),
                MessageLength = Math.Min(total, n) - headerLength
            };
            // TCP (6) and UDP (17) start with the source and destination ports
            if ((ip.ip_protocol == (byte)ProtocolType.Tcp || ip.ip_protocol == (byte)ProtocolType.Udp) && n >= headerLength + 4)
            {
                args.OriginationPort = ((data[headerLength] << 8) | data[headerLength + 1]).ToString();
                args.DestinationPort = ((data[headerLength + 2] << 8) | data[headerLength + 3]).ToString();
            }
            return args;
        }
    }
}
