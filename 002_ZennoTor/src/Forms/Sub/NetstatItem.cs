/*
 * One row of the system connection table: owning PID, protocol, and local and remote endpoints,
 * with a one-line text form for logging.
 */
using System.Net;

namespace ZennoTor.Forms.Sub
{
    public class NetstatItem
    {
        /// <summary>
        /// 进程id
        /// </summary>
        public uint PID { get; set; }

        /// <summary>
        /// UDP/TCP
        /// </summary>
        public string Protocol { get; set; }

        /// <summary>
        /// Raw address as the table supplies it; ToString here and stantardAddr in SubProcOptimized
        /// both turn it into dotted text through IPAddress.
        /// </summary>
        public uint LocalAddress { get; set; }

        public ushort LocalPort { get; set; }

        public uint RemoteAddress { get; set; }

        public ushort RemotePort { get; set; }

        public override string ToString()
        {
            // 0x0100007F转换成字符串为127.0.0.1
            return string.Format("PID: {0}, Protocol: {1}, Src: {2}:{3}, Dst: {4}:{5}",
                PID,
                Protocol,
                (new IPAddress(LocalAddress)).ToString(),
                LocalPort,
                (new IPAddress(RemoteAddress)).ToString(),
                RemotePort
                );
        }
    }
}
