using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Core.Net.Http;
using Core.Net.IpHelper;
using Core.Net.PingTool;
using Core.Packet;
using Xunit;

namespace ZennoTor.Tests
{
    public class CoreNetTests
    {
        [Fact]
        public void HttpHelperGetsTextAndReports404()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped again so HttpListener
            // can bind that same port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/";
            l.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            // A background thread, so it cannot keep the test process alive. The empty catch
            // swallows the exception GetContext throws once listener.Stop() runs in finally.
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var ctx = listener.GetContext();
                        string path = ctx.Request.Url.AbsolutePath;
                        // Only /text has a body; every other path gets a 404 with an empty body.
                        byte[] data = path == "/text" ? Encoding.UTF8.GetBytes("你好") : null;
                        if (data == null) ctx.Response.StatusCode = 404;
                        else ctx.Response.OutputStream.Write(data, 0, data.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            try
            {
                var http = new HttpHelper();
                Assert.Equal("你好", http.HttpGet(root + "text").ResultString);

                HttpCompletedEventArgs missing = null;
                var done = new ManualResetEvent(false);
                var other = new ManualResetEvent(false);
                // Two handlers, and both are awaited, so the event must reach every subscriber,
                // not just the last one.
                http.HttpCompleted += (s, e) => other.Set();
                http.HttpCompleted += (s, e) => { missing = e; done.Set(); };
                http.HttpGetAsync(root + "missing");
                // The 10-second limits make a hang fail the test instead of blocking it.
                Assert.True(done.WaitOne(10000));
                Assert.True(other.WaitOne(10000));
                Assert.NotNull(missing.Error);
                Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);

                // no answer at all (connection refused) is reported too
                done.Reset();
                // Nothing is expected to listen on loopback port 1, so there is no HTTP status at
                // all. The second handler overwrites missing with the new result.
                http.HttpGetAsync("http://127.0.0.1:1/");
                Assert.True(done.WaitOne(10000));
                Assert.IsType<WebException>(missing.Error.InnerException);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void PingThreadPoolCountsRepliesAndLosses()
        {
            // Each host is pinged twice, so every count below is 2.
            var ptp = new PingThreadPool { PingTimes = 2 };
            ptp.HostList.Add(new HostInfo { Host = "127.0.0.1" });
            // the loopback broadcast address: never answered, and nothing leaves the machine
            ptp.HostList.Add(new HostInfo { Host = "127.255.255.255" });
            var replies = new Dictionary<string, ReplyInfo>();
            var done = new ManualResetEvent(false);
            // Replies can come from more than one thread, hence the lock. The sender is the
            // HostInfo that was pinged.
            ptp.OncePingCompleted += (s, e) => { lock (replies) replies[((HostInfo)s).Host] = e; };
            ptp.AllPingCompleted += (s, e) => done.Set();
            ptp.Begin();
            Assert.True(done.WaitOne(15000));
            Assert.Equal(2, replies["127.0.0.1"].ReciveTimes);
            Assert.Equal(2, replies["127.255.255.255"].LostTimes);
            Assert.Equal(2, ptp.Result.Count);
        }

        [Fact]
        public void RouteTextReadsBackAndAddedRoutesAreDeletedAgain()
        {
            // Rows keep the list's order and carry destination, mask and gateway columns.
            DataTable dt = RouteTableHelper.LoadRouteTableForRouteList(new List<Route>
            {
                new Route { DestinationIp = "10.1.0.0", Mask = "255.255.0.0" },
                new Route { DestinationIp = "10.2.3.0", Mask = "255.255.255.0" }
            });
            Assert.Equal(new[] { "10.1.0.0", "10.2.3.0" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["destination"]));
            Assert.Equal(new[] { "255.255.0.0", "255.255.255.0" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["mask"]));

            string table = Path.GetTempFileName();
            // The environment variable makes RouteTableHelper use this file as its forward table.
            // It starts with one route line, and each added route appends one: 1 + 2 = 3 lines.
            File.WriteAllText(table, "0.0.0.0 0.0.0.0 127.0.0.1 1 25 3\n");
            Environment.SetEnvironmentVariable("ZENNOTOR_FORWARD_TABLE", table);
            // This row carries its own gateway text and must still be added and then deleted like
            // the other.
            dt.Rows[1]["gateway"] = "GATEWAY";
            Assert.True(RouteTableHelper.AddRoutes(dt, "127.0.0.1"));
            Assert.Equal(3, File.ReadAllLines(table).Length);
            Assert.True(RouteTableHelper.DeleteRoutes(dt, "127.0.0.1"));
            // Deleting restores the file exactly, trailing newline included.
            Assert.Equal("0.0.0.0 0.0.0.0 127.0.0.1 1 25 3\n", File.ReadAllText(table));
        }
    }
}
