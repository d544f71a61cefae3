/*
 * Overlay of the 20-byte IPv4 header that places each field at its standard byte offset, so raw
 * packet bytes can be read as a struct.
 */
namespace Core.Net.Socks
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit)]
    public struct IPHeader
    {
        /// <summary>
        /// The version sits in the high four bits, and the header length in 32-bit words sits in
        /// the low four.
        /// </summary>
        [FieldOffset(0)]
        public byte ip_verlen;
        [FieldOffset(1)]
        public byte ip_tos;
        [FieldOffset(2)]
        public ushort ip_totallength;
        [FieldOffset(4)]
        public ushort ip_id;
        [FieldOffset(6)]
        public ushort ip_offset;
        [FieldOffset(8)]
        public byte ip_ttl;
        [FieldOffset(9)]
        public byte ip_protocol;
        [FieldOffset(10)]
        public ushort ip_checksum;
        [FieldOffset(12)]
        public uint ip_srcaddr;
        [FieldOffset(0x10)]
        public uint ip_destaddr;
    }
}
