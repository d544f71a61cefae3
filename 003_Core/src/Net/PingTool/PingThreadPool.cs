using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;

namespace Core.Net.PingTool
{
    /// <summary>
    /// Pings every host of HostList PingTimes times with ICMP echo, one worker per host (a pool
    /// thread when UseThreadPool, else a thread of its own). OncePingCompleted reports each host
    /// (sender = its HostInfo), AllPingCompleted follows once all are done (sender = the last host).
    /// </summary>
    public class PingThreadPool
    {
        public delegate void OncePingCompletedHandler(object sender, ReplyInfo e);
        public delegate void AllPingCompletedHandler(object sender, EventArgs e);
        public event OncePingCompletedHandler OncePingCompleted;
        public event AllPingCompletedHandler AllPingCompleted;

        private const int PingTimeout = 1000;
        private int pending;

        public bool UseThreadPool { get; set; }
        public int PingTimes { get; set; } = 4;
        public List<HostInfo> HostList { get; set; } = new List<HostInfo>();
        public List<ReplyInfo> Result { get; } = new List<ReplyInfo>();

        public void Begin()
        {
            Result.Clear();
            pending = HostList.Count;
            if (pending == 0)
            {
                AllPingCompleted?.Invoke(null, EventArgs.Empty);
                return;
            }
            foreach (HostInfo host in HostList.ToArray())
            {
                if (UseThreadPool)
                    ThreadPool.QueueUserWorkItem(o => PingHost(host));
                else
                    new Thread(() => PingHost(host)) { IsBackground = true }.Start();
            }
        }

        private void PingHost(HostInfo host)
        {
            ReplyInfo reply = new ReplyInfo();
            long total = 0;
            using (Ping ping = new Ping())
            {
                for (int i = 0; i < PingTimes; i++)
                {
                    try
                    {
                        PingReply r = ping.Send(host.Host, PingTimeout);
                        if (r.Status == IPStatus.Success)
                        {
                            reply.ReciveTimes++;
                            total += r.RoundtripTime;
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        // a host that cannot be resolved or reached counts as lost
                    }
                    reply.LostTimes++;
                }
            }
            reply.AvgRoundTripTime = reply.ReciveTimes == 0 ? 0 : total / reply.ReciveTimes;
            lock (Result) Result.Add(reply);
            OncePingCompleted?.Invoke(host, reply);
            if (Interlocked.Decrement(ref pending) == 0)
                AllPingCompleted?.Invoke(host, EventArgs.Empty);
        }
    }

    public class HostInfo
    {
        public string Host { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>
    /// One host's outcome: replies, losses and the average round trip (ms) of the replies.
    /// </summary>
    public class ReplyInfo
    {
        public long AvgRoundTripTime { get; set; }
        public int LostTimes { get; set; }
        public int ReciveTimes { get; set; }
    }

    public class PingCompletedEventArgs : EventArgs { }
    public class PingErrorEventArgs : EventArgs { }
    public class PingResponseEventArgs : EventArgs { }
    public class PingStartedEventArgs : EventArgs { }
}
