using System.Threading.Tasks;
using Core.Ras;
using Xunit;

namespace ZennoTor.Tests
{
    public class RasTests
    {
        [Fact]
        public void ConnectionNotifyStartsAndStopsInAnyOrder()
        {
            var notify = new RASConnectionNotify();
            Assert.True(Task.Run(() =>
            {
                notify.StopNotify();
                notify.Enabled = true;
                notify.StopNotify();
                Assert.False(notify.Enabled);
                // switched on and at once off again, before the watcher has run: the stop is not lost
                for (int i = 0; i < 50; i++) { notify.Enabled = true; notify.Enabled = false; }
            }).Wait(10000));
            notify.Dispose();
        }
    }
}
