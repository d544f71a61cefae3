using System;
using System.IO;
using System.Threading;
using Core.Cache;
using Core.Config;
using Xunit;

namespace ZennoTor.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SettingsFileRoundTripsAndHidesEncryptedValues()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            var cfg = new ConfigManage(file);
            cfg.SetItemStringValue("basic", "test_ip", "localhost:8443");
            cfg.SetItemCStringValue("remote", "login_url", "config/getUser");
            var sub = new section("games");
            sub.AddItem(new item("lol") { strvalue = "1" });
            // a name already there keeps its stored item (read back as "1" below) and hands that back
            Assert.Same(sub.GetItem("lol"), sub.AddItem(new item("lol") { strvalue = "2" }));
            Assert.Same(sub, new section("user") { subSections = { sub } }.AddSubSection(new section("games")));
            cfg.SetItemSectionValue("user", "mygames", sub);
            cfg.SaveConfigFile();

            var loaded = new ConfigManage(file);
            Assert.Equal("localhost:8443", loaded.GetItemStringValue("basic", "test_ip"));
            Assert.Equal("config/getUser", loaded.GetItem("remote", "login_url").cstrvalue);
            Assert.Equal("1", loaded.GetItemSectionValue("user", "mygames").GetItem("lol").strvalue);
            Assert.Equal("1", loaded.GetItemValue<section>("user", "mygames").GetItem("lol").strvalue);
            Assert.DoesNotContain("config/getUser", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void CachedValueIsGoneAfterItsExpiry()
        {
            GlobalCache.Add("core.test", "v", 1);
            Assert.Equal("v", GlobalCache.GetObject<string>("core.test"));
            Thread.Sleep(1100);
            Assert.Null(GlobalCache.GetObject<string>("core.test"));
        }
    }
}
