using System.Linq;
using System.Net;
using DotRas;

namespace Core.Ras
{
    /// <summary>
    /// Keeps one VPN entry in the user's phone book and dials it through DotRas; the dialer's state
    /// changes and its completion are passed on through OnDialStateChange and OnDialComplete.
    /// </summary>
    public class RasManager
    {
        public delegate void DialCompleteHandler(object sender, DialCompletedEventArgs e);
        public delegate void DialStateChangeHandler(object sender, StateChangedEventArgs e, string stateMsg);
        public event DialCompleteHandler OnDialComplete;
        public event DialStateChangeHandler OnDialStateChange;

        private readonly RasDialer dialer = new RasDialer();

        public string EntryName { get; private set; }
        public string PhoneBookPath { get; set; }
        public bool IPv4RemoteDefaultGateway { get; set; }
        public bool IPv6RemoteDefaultGateway { get; set; }
        /// <summary>The name of a ConnProtocol value (PPTP, L2TP, SSTP, IKEV2); any other dials with the default strategy.</summary>
        public string VpnStrategy { get; set; }
        public string ServerIP { get; set; }

        public RasManager(string entryName)
        {
            EntryName = entryName;
            PhoneBookPath = RasPhoneBook.GetPhoneBookPath(RasPhoneBookType.User);
            dialer.StateChanged += (s, e) => OnDialStateChange?.Invoke(this, e, e.State.ToString());
            dialer.DialCompleted += (s, e) => OnDialComplete?.Invoke(this, e);
        }

        private RasPhoneBook OpenPhoneBook()
        {
            RasPhoneBook pb = new RasPhoneBook();
            pb.Open(PhoneBookPath);
            return pb;
        }

        /// <summary>Removes the entry; throws while a connection of the entry is active.</summary>
        public void DeleteConn(string entryName)
        {
            RasPhoneBook pb = OpenPhoneBook();
            if (pb.Entries.Contains(entryName)) pb.Entries[entryName].Remove();
        }

        /// <summary>
        /// Cancels a dial in progress and hangs up the entry's active connections; either way the
        /// dial ends as cancelled (OnDialComplete), which the connect code waits for after a hang-up.
        /// </summary>
        public void HangUp()
        {
            if (dialer.IsBusy) dialer.DialAsyncCancel();
            foreach (RasConnection conn in RasConnection.GetActiveConnections())
                if (conn.EntryName == EntryName)
                {
                    conn.HangUp();
                    OnDialComplete?.Invoke(this, new DialCompletedEventArgs(null, null, true, false, false, null));
                }
        }

        public RasEntry CreateRasEntry()
        {
            RasEntry entry = new RasEntry(EntryName) { PhoneNumber = ServerIP };
            switch ((VpnStrategy ?? "").ToUpper())
            {
                case "PPTP": entry.VpnStrategy = RasVpnStrategy.PptpOnly; break;
                case "L2TP": entry.VpnStrategy = RasVpnStrategy.L2tpOnly; break;
                case "SSTP": entry.VpnStrategy = RasVpnStrategy.SstpOnly; break;
                case "IKEV2": entry.VpnStrategy = RasVpnStrategy.IkeV2Only; break;
                default: entry.VpnStrategy = RasVpnStrategy.Default; break;
            }
            entry.Options.RemoteDefaultGateway = IPv4RemoteDefaultGateway;
            entry.Options.IPv6RemoteDefaultGateway = IPv6RemoteDefaultGateway;
            return entry;
        }

        public void AddOrUpdateRasEntry(RasEntry entry)
        {
            RasPhoneBook pb = OpenPhoneBook();
            if (pb.Entries.Contains(entry.Name)) pb.Entries.Remove(entry.Name);
            pb.Entries.Add(entry);
        }

        /// <summary>Dials the entry asynchronously; results come through the events.</summary>
        public void Dial(string user, string pwd)
        {
            dialer.EntryName = EntryName;
            dialer.PhoneBookPath = PhoneBookPath;
            dialer.Credentials = new NetworkCredential(user, pwd);
            dialer.DialAsync();
        }

        /// <summary>The IP projection of the entry's active connection, or null when it is not connected.</summary>
        public RasIPInfo GetConnectionInfo()
        {
            RasConnection conn = RasConnection.GetActiveConnections().FirstOrDefault(c => c.EntryName == EntryName);
            return conn == null ? null : (RasIPInfo)conn.GetProjectionInfo(RasProjectionType.IP);
        }
    }
}
