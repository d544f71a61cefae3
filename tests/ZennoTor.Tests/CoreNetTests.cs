using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Core.SysTools;
using Xunit;

namespace ZennoTor.Tests
{
    public class CoreNetTests
    {
        [Fact]
        public void HttpHelperGetsTextDownloadsFileAsyncAndReports404()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/";
            l.Stop();
            byte[] body = Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray();
            var listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var ctx = listener.GetContext();
                        string path = ctx.Request.Url.AbsolutePath;
                        byte[] data = path == "/file" ? body : path == "/text" ? Encoding.UTF8.GetBytes("你好") : null;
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

                var token = new object();
                string file = Path.GetTempFileName();
                var progressed = new ManualResetEvent(false);
                var done = new ManualResetEvent(false);
                AsyncCompletedEventArgs completed = null;
                http.DownProgressChanged += (s, e) => { if (e.UserState == token) progressed.Set(); };
                http.DownFileComplete += (s, e) => { completed = e; done.Set(); };
                http.HttpGetFileAsync(root + "file", file, token);
                Assert.True(done.WaitOne(10000) && progressed.WaitOne(5000));
                Assert.Null(completed.Error);
                Assert.Same(token, completed.UserState);
                Assert.Equal(body, File.ReadAllBytes(file));

                HttpCompletedEventArgs missing = null;
                done.Reset();
                http.HttpCompleted += (s, e) => { missing = e; done.Set(); };
                http.HttpGetAsync(root + "missing");
                Assert.True(done.WaitOne(10000));
                Assert.NotNull(missing.Error);
                Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void PingThreadPoolCountsRepliesAndLosses()
        {
            var ptp = new PingThreadPool { PingTimes = 2 };
            ptp.HostList.Add(new HostInfo { Host = "127.0.0.1" });
            // the loopback broadcast address: never answered, and nothing leaves the machine
            ptp.HostList.Add(new HostInfo { Host = "127.255.255.255" });
            var replies = new Dictionary<string, ReplyInfo>();
            var done = new ManualResetEvent(false);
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
            DataTable dt = RouteTableHelper.LoadRouteTableForRouteList(new List<Route>
            {
                new Route { DestinationIp = "10.1.0.0", Mask = "255.255.0.0" },
                new Route { DestinationIp = "10.2.3.0", Mask = "255.255.255.0" }
            });
            Assert.Equal(new[] { "10.1.0.0", "10.2.3.0" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["destination"]));
            Assert.Equal(new[] { "255.255.0.0", "255.255.255.0" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["mask"]));

            string table = Path.GetTempFileName();
            File.WriteAllText(table, "0.0.0.0 0.0.0.0 127.0.0.1 1 25 3\n");
            Environment.SetEnvironmentVariable("ZENNOTOR_FORWARD_TABLE", table);
            dt.Rows[1]["gateway"] = "GATEWAY";
            Assert.True(RouteTableHelper.AddRoutes(dt, "127.0.0.1"));
            Assert.Equal(3, File.ReadAllLines(table).Length);
            Assert.True(RouteTableHelper.DeleteRoutes(dt, "127.0.0.1"));
            Assert.Equal("0.0.0.0 0.0.0.0 127.0.0.1 1 25 3\n", File.ReadAllText(table));
        }

        [Fact]
        public void FixHostsAddsEntriesOnce()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "127.0.0.1\tlocalhost\n127.0.0.9 a.example\n");
            var hosts = new Hosts();
            hosts.hosts.Add(new HostItem { destination = "127.0.0.2", domain = "a.example" });
            hosts.hosts.Add(new HostItem { destination = "127.0.0.3", domain = "b.example" });
            var helper = new HostsHelper { HostsFile = file };
            helper.FixHosts(hosts);
            helper.FixHosts(hosts);
            Assert.Equal(new[] { "127.0.0.1\tlocalhost", "127.0.0.2\ta.example", "127.0.0.3\tb.example" }, File.ReadAllLines(file));
        }
    }
}
