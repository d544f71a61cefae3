// Stand-in for the OpenVPN dialer library that UserDialer comes from. No tunnel is made: Connect
// reports the dialer's states in order and completes connected with a client address and gateway
// on the tunnel's own subnet (127.9.0.0/24, on this machine) and, as EntryName, the name of the
// local interface that holds that subnet; an empty user or password fails as a wrong password.
// Disconnect reports the hang-up states and completes the dial as cancelled.
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

namespace ovpn
{
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(string state) { State = state; }
        public string State { get; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public int ExtendedErrorCode { get; set; }
    }

    public class DialCompletedEventArgs : EventArgs
    {
        public DialCompletedEventArgs(Exception error, bool cancelled, bool timedOut, bool connected)
        {
            Error = error; Cancelled = cancelled; TimedOut = timedOut; Connected = connected;
        }
        public Exception Error { get; }
        public bool Cancelled { get; }
        public bool TimedOut { get; }
        public bool Connected { get; }
    }

    public class UserDialer
    {
        private string user, pwd;
        private int port;

        public UserDialer(string driverDir, string configPath, int verb, bool log)
        {
            EntryName = "ovpn";
        }

        public event EventHandler<StateChangedEventArgs> DialStateChange;
        public event EventHandler<DialCompletedEventArgs> DialComplete;

        public bool RemoteDefaultGateway { get; set; }
        public string ServerIP { get; private set; }
        public string ClientIP { get; private set; }
        public string ClientGateway { get; private set; }
        public string EntryName { get; private set; }
        public string Protocol { get; private set; }

        public void setDialParams(string serverIp, int port, string proto, string user, string pwd)
        {
            ServerIP = serverIp; this.port = port; Protocol = proto; this.user = user; this.pwd = pwd;
        }

        public void Connect()
        {
            new Thread(() =>
            {
                foreach (var s in new[] { "connect_pending", "开始连接", "启动成功", "等待用户认证" }) State(s);
                if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(pwd))
                {
                    State("密码错误");
                    DialComplete?.Invoke(this, new DialCompletedEventArgs(new Exception("auth failed"), false, false, false));
                    return;
                }
                State("配置线路");
                ClientIP = "127.9.0.6";
                ClientGateway = "127.9.0.5";
                EntryName = InterfaceOf(IPAddress.Parse(ClientIP)) ?? EntryName;
                DialComplete?.Invoke(this, new DialCompletedEventArgs(null, false, false, true));
            }) { IsBackground = true }.Start();
        }

        public void Disconnect()
        {
            foreach (var s in new[] { "正在断开网络连接", "挂断线路中", "挂断完成" }) State(s);
            ClientIP = ClientGateway = null;
            DialComplete?.Invoke(this, new DialCompletedEventArgs(null, true, false, false));
        }

        private static string InterfaceOf(IPAddress ip)
        {
            uint U(IPAddress a) => BitConverter.ToUInt32(a.GetAddressBytes(), 0);
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.GetIPProperties().UnicastAddresses.Any(a =>
                a.Address.AddressFamily == ip.AddressFamily && a.IPv4Mask != null && (U(a.Address) & U(a.IPv4Mask)) == (U(ip) & U(a.IPv4Mask))))?.Name;
        }

        private void State(string state)
        {
            DialStateChange?.Invoke(this, new StateChangedEventArgs(state));
            Thread.Sleep(50);
        }
    }
}
