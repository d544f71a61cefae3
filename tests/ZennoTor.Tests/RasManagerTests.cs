using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Core.Ras;
using DotRas;
using Xunit;

public class RasManagerTests
{
    [Fact]
    public void DialsCreatedEntryAndHangsUp()
    {
        RasManager rm = new RasManager("RasManagerTest") { PhoneBookPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pbk"), VpnStrategy = "PPTP", ServerIP = "127.0.0.1" };
        List<StateChangedEventArgs> states = new List<StateChangedEventArgs>();
        DialCompletedEventArgs done = null;
        AutoResetEvent completed = new AutoResetEvent(false);
        rm.OnDialStateChange += (s, e, msg) => states.Add(e);
        rm.OnDialComplete += (s, e) => { done = e; completed.Set(); };
        rm.DeleteConn(rm.EntryName);
        rm.AddOrUpdateRasEntry(rm.CreateRasEntry());

        rm.Dial("user", "");
        Assert.True(completed.WaitOne(5000));
        Assert.False(done.Connected);
        Assert.NotNull(done.Error);
        Assert.Equal(691, states[states.Count - 1].ErrorCode);

        states.Clear();
        rm.Dial("user", "pwd");
        Assert.True(completed.WaitOne(5000));
        Assert.True(done.Connected);
        Assert.Equal(RasConnectionState.OpenPort, states[0].State);
        Assert.Equal(RasConnectionState.Connected, states[states.Count - 1].State);
        for (int i = 1; i < states.Count; i++) Assert.True(states[i - 1].State < states[i].State);
        Assert.NotNull(rm.GetConnectionInfo().IPAddress);

        rm.HangUp();
        Assert.Null(rm.GetConnectionInfo());
        rm.DeleteConn(rm.EntryName);
        File.Delete(rm.PhoneBookPath);
    }
}
