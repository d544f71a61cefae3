using System;
using System.IO;
using System.Threading;
using Core.Cache;
using Core.Common;
using Core.Config;
using Core.Packet;
using Xunit;

namespace ZennoTor.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SettingsFileRoundTripsAndHidesEncryptedValues()
        {
            // A unique file name, so no other run or test shares this config file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            var cfg = new ConfigManage(file);
            cfg.SetItemStringValue("basic", "test_ip", "localhost:8443");
            // A C-string value must not be stored as plain text; this is checked against the file
            // further down.
            cfg.SetItemCStringValue("remote", "login_url", "config/getUser");
            var sub = new section("games");
            sub.AddItem(new item("lol") { strvalue = "1" });
            // a name already there keeps its stored item (read back as "1" below) and hands that back
            Assert.Same(sub.GetItem("lol"), sub.AddItem(new item("lol") { strvalue = "2" }));
            // Adding a sub-section whose name is already there returns the existing one instead of
            // the new one.
            Assert.Same(sub, new section("user") { subSections = { sub } }.AddSubSection(new section("games")));
            cfg.SetItemSectionValue("user", "mygames", sub);
            cfg.SaveConfigFile();

            var loaded = new ConfigManage(file);
            Assert.Equal("localhost:8443", loaded.GetItemStringValue("basic", "test_ip"));
            Assert.Equal("config/getUser", loaded.GetItem("remote", "login_url").cstrvalue);
            Assert.Equal("1", loaded.GetItemSectionValue("user", "mygames").GetItem("lol").strvalue);
            // The generic getter must give the same section as the typed one.
            Assert.Equal("1", loaded.GetItemValue<section>("user", "mygames").GetItem("lol").strvalue);
            Assert.DoesNotContain("config/getUser", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void CachedValueIsGoneAfterItsExpiry()
        {
            GlobalCache.Add("core.test", "v", 1);
            Assert.Equal("v", GlobalCache.GetObject<string>("core.test"));
            // 1100 ms runs past the 1-second lifetime passed to Add, with 100 ms to spare.
            Thread.Sleep(1100);
            Assert.Null(GlobalCache.GetObject<string>("core.test"));
        }

        [Fact]
        public void JResultsParsedOnTwoThreadsAtOnceKeepTheirOwnData()
        {
            // Only ever set to true, so the unsynchronised write from two threads is enough.
            bool mixed = false;
            ThreadStart parse = () =>
            {
                string id = Thread.CurrentThread.ManagedThreadId.ToString();
                // 20000 parses per thread make overlap between the two threads likely. Each thread
                // expects its own thread id back.
                for (int i = 0; i < 20000; i++)
                    if (JResult.FromJson("{\"success\":true,\"data\":\"" + id + "\"}").GetStringData() != id) mixed = true;
            };
            var other = new Thread(parse);
            other.Start();
            parse();
            other.Join();
            Assert.False(mixed);
        }

        /// <summary>
        /// Shares only DestinationIp with Route, so CopyTo must cope with a target that has no
        /// Mask.
        /// </summary>
        class RouteCopy { public string DestinationIp { get; set; } }

        [Fact]
        public void CopyToFillsTheSameNamedMemberOfAnotherType()
        {
            var copy = new RouteCopy();
            new Route { DestinationIp = "10.0.0.0", Mask = "255.0.0.0" }.CopyTo(copy);
            Assert.Equal("10.0.0.0", copy.DestinationIp);
        }
    }
}
