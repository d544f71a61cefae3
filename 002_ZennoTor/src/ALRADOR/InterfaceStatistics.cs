/*
 * Holds byte counters and rates as plain settable values; nothing in this class updates them
 * itself.
 */
namespace ZennoTor.ALRADOR
{
    using Core.Common;

    internal class InterfaceStatistics
    {
        private long sendBytes = 0;
        private long reciveBytes = 0;
        private long sendRate = 0;
        private long reciveRate = 0;
        public long SendBytes { get => sendBytes; set => sendBytes = value; }
        public long ReciveBytes { get => reciveBytes; set => reciveBytes = value; }
        public long SendRate { get => sendRate; set => sendRate = value; }
        public long ReciveRate { get => reciveRate; set => reciveRate = value; }
        /// <summary>
        /// Formatting is delegated to Utility.ByteFormatter and does not read the counters.
        /// </summary>
        public string ByteNumToString(long num)
        {
            return Utility.ByteFormatter(num);
        }
    }
}
