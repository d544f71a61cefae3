// Stand-in for the DotRas RAS dialing library (Windows RAS is absent): a phone book kept in a
// .pbk text file, VPN entries, a dialer that walks the dial states and completes connected (the
// entry must exist; empty credentials fail with 691), and connections kept in this process until
// hung up. No real network.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace DotRas
{
    public enum RasConnectionState { OpenPort, PortOpened, ConnectDevice, AuthNotify, AuthProject, Authenticated, Connected, Disconnected, Unknown }
    public enum RasVpnStrategy { Default, PptpOnly, L2tpOnly, SstpOnly, IkeV2Only }
    public enum RasPhoneBookType { User, AllUsers }
    public enum RasProjectionType { IP }

    public class RasPhoneBook
    {
        public string Path { get; private set; }
        public RasEntryCollection Entries { get; private set; }

        public static string GetPhoneBookPath(RasPhoneBookType type)
        {
            string root = Environment.GetFolderPath(type == RasPhoneBookType.User ? Environment.SpecialFolder.ApplicationData : Environment.SpecialFolder.CommonApplicationData);
            return System.IO.Path.Combine(root, "Microsoft", "Network", "Connections", "Pbk", "rasphone.pbk");
        }

        /// <summary>Reads the entries of the file ("[name]" then key=value lines); a missing file is an empty book.</summary>
        public void Open(string path)
        {
            Path = path;
            Entries = new RasEntryCollection { Owner = this, loading = true };
            RasEntry e = null;
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    if (line.StartsWith("[")) Entries.Add(e = new RasEntry(line.Trim('[', ']')));
                    else if (e != null && line.Contains("="))
                    {
                        string k = line.Substring(0, line.IndexOf('=')), v = line.Substring(k.Length + 1);
                        if (k == "PhoneNumber") e.PhoneNumber = v;
                        else if (k == "VpnStrategy") e.VpnStrategy = (RasVpnStrategy)Enum.Parse(typeof(RasVpnStrategy), v);
                        else if (k == "IpPrioritizeRemote") e.Options.RemoteDefaultGateway = v == "1";
                        else if (k == "Ipv6PrioritizeRemote") e.Options.IPv6RemoteDefaultGateway = v == "1";
                    }
                }
            Entries.loading = false;
        }

        internal void Save()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            File.WriteAllLines(Path, Entries.SelectMany(e => new[] { "[" + e.Name + "]", "PhoneNumber=" + e.PhoneNumber, "VpnStrategy=" + e.VpnStrategy,
                "IpPrioritizeRemote=" + (e.Options.RemoteDefaultGateway ? 1 : 0), "Ipv6PrioritizeRemote=" + (e.Options.IPv6RemoteDefaultGateway ? 1 : 0), "" }));
        }
    }

    /// <summary>The entries of one phone book, by name; adding or removing one rewrites the file.</summary>
    public class RasEntryCollection : KeyedCollection<string, RasEntry>
    {
        internal RasPhoneBook Owner;
        internal bool loading;
        protected override string GetKeyForItem(RasEntry item) { return item.Name; }
        protected override void InsertItem(int index, RasEntry item) { item.Owner = Owner; base.InsertItem(index, item); if (!loading) Owner.Save(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Owner.Save(); }
    }

    public class RasEntryOptions
    {
        public bool RemoteDefaultGateway { get; set; }
        public bool IPv6RemoteDefaultGateway { get; set; }
    }

    public class RasEntry
    {
        internal RasPhoneBook Owner;
        public RasEntry(string name) { Name = name; Options = new RasEntryOptions(); }
        public string Name { get; private set; }
        public string PhoneNumber { get; set; }
        public RasVpnStrategy VpnStrategy { get; set; }
        public RasEntryOptions Options { get; private set; }

        /// <summary>Removes the entry from its phone book; an entry with an active connection is in use and stays.</summary>
        public void Remove()
        {
            if (RasConnection.GetActiveConnections().Any(c => c.EntryName == Name && c.PhoneBookPath == Owner.Path))
                throw new InvalidOperationException("The entry '" + Name + "' is in use by an active connection.");
            Owner.Entries.Remove(Name);
        }
    }

    public class RasIPInfo
    {
        public IPAddress IPAddress { get; internal set; }
        public IPAddress ServerIPAddress { get; internal set; }
    }

    public class RasConnection
    {
        private static readonly List<RasConnection> active = new List<RasConnection>();
        private RasIPInfo ipInfo;
        public string EntryName { get; private set; }
        public string PhoneBookPath { get; private set; }

        public static ReadOnlyCollection<RasConnection> GetActiveConnections() { lock (active) return active.ToList().AsReadOnly(); }

        /// <summary>Adds a connection for the entry; the client gets the next address of 127.8.0.0/24 (on this machine).</summary>
        internal static void Add(RasEntry entry)
        {
            lock (active)
            {
                IPAddress server;
                IPAddress.TryParse(entry.PhoneNumber, out server);
                active.Add(new RasConnection { EntryName = entry.Name, PhoneBookPath = entry.Owner.Path,
                    ipInfo = new RasIPInfo { IPAddress = IPAddress.Parse("127.8.0." + (active.Count + 2)), ServerIPAddress = server } });
            }
        }

        public object GetProjectionInfo(RasProjectionType projectionType) { return ipInfo; }

        public void HangUp() { lock (active) active.Remove(this); }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(IntPtr handle, int callbackId, int? subEntryId, RasConnectionState state, int errorCode, string errorMessage, int extendedErrorCode)
        {
            State = state; ErrorCode = errorCode; ErrorMessage = errorMessage;
        }
        public RasConnectionState State { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }
    }

    public class DialCompletedEventArgs : AsyncCompletedEventArgs
    {
        public DialCompletedEventArgs(object handle, Exception error, bool cancelled, bool timedOut, bool connected, object userState)
            : base(error, cancelled, userState)
        {
            TimedOut = timedOut; Connected = connected;
        }
        public bool TimedOut { get; private set; }
        public bool Connected { get; private set; }
    }

    public class RasDialer
    {
        private volatile bool cancel;
        public string EntryName { get; set; }
        public string PhoneBookPath { get; set; }
        public NetworkCredential Credentials { get; set; }
        public bool IsBusy { get; private set; }
        public event EventHandler<StateChangedEventArgs> StateChanged;
        public event EventHandler<DialCompletedEventArgs> DialCompleted;

        /// <summary>Dials the entry on a worker thread: each state is reported in order, then the completion.</summary>
        public void DialAsync()
        {
            RasPhoneBook pb = new RasPhoneBook();
            pb.Open(PhoneBookPath);
            if (!pb.Entries.Contains(EntryName)) throw new ArgumentException("The entry '" + EntryName + "' does not exist in the phone book.", "EntryName");
            RasEntry entry = pb.Entries[EntryName];
            IsBusy = true;
            cancel = false;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                bool denied = Credentials == null || string.IsNullOrEmpty(Credentials.UserName) || string.IsNullOrEmpty(Credentials.Password);
                for (RasConnectionState s = RasConnectionState.OpenPort; s <= RasConnectionState.Connected; s++)
                {
                    if (cancel) { Complete(null, true, false); return; }
                    if (s == RasConnectionState.Connected) RasConnection.Add(entry);
                    if (denied && s == RasConnectionState.AuthNotify)
                    {
                        string msg = "691: access was denied because the user name or password is not valid.";
                        StateChanged?.Invoke(this, new StateChangedEventArgs(IntPtr.Zero, 0, null, s, 691, msg, 0));
                        Complete(new Exception(msg), false, false);
                        return;
                    }
                    StateChanged?.Invoke(this, new StateChangedEventArgs(IntPtr.Zero, 0, null, s, 0, null, 0));
                }
                Complete(null, false, true);
            });
        }

        public void DialAsyncCancel() { cancel = true; }

        private void Complete(Exception error, bool cancelled, bool connected)
        {
            IsBusy = false;
            DialCompleted?.Invoke(this, new DialCompletedEventArgs(null, error, cancelled, false, connected, null));
        }
    }
}
