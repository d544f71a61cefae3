using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Threading;
using System.Resources;
using System.Net;
using System.Reflection;

namespace Core.Ras
{
    /// <summary>
    /// <c>RASConnection</c> 제공 이벤트에 대한 데이터를 정의.
    /// </summary>
    public class RasDialNotify2EventArgs : EventArgs
    {
        public int CallbackId;
        public int SubEntry;
        public IntPtr Handle;
        public uint Msg;
        public RASCONNSTATE ConnectionState;
        public uint Error;
        public uint ExtendedError;

        public RasDialNotify2EventArgs() {}

        public RasDialNotify2EventArgs(int dwCallbackId, int dwSubEntry, IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError)
        {
            CallbackId = dwCallbackId;
            SubEntry = dwSubEntry;
            Handle = hrasconn;
            Msg = unMsg;
            ConnectionState = rascs;
            Error = dwError;
            ExtendedError = dwExtendedError;
        }
    }

    /// <summary>
    /// <c>RASConnection</c> 제공 이벤트에 대한 데이터를 정의.
    /// </summary>
    public class RasDialNotify1EventArgs : EventArgs
    {
        public IntPtr Handle;
        public uint Msg;
        public RASCONNSTATE ConnectionState;
        public uint Error;
        public uint ExtendedError;
        public string Message;

        public RasDialNotify1EventArgs() {}

        public RasDialNotify1EventArgs(IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError, string message)
        {
            Handle = hrasconn;
            Msg = unMsg;
            ConnectionState = rascs;
            Error = dwError;
            ExtendedError = dwExtendedError;
            Message = message;
        }
    }

    /// <summary>
    /// <c>RASConnection</c> 제공 이벤트에 대한 데이터를 정의.
    /// </summary>
    public class RasErrorEventArgs : EventArgs
    {
        public uint ErrorCode;
        public string ErrorMessage;

        public RasErrorEventArgs() {}

        public RasErrorEventArgs(uint errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }
    }

    /// <summary>
    /// RAS Connection 을 나타냄.
    /// </summary>
    [ToolboxBitmap(typeof(RASConnection))]
    public class RASConnection : System.ComponentModel.Component, ISupportInitialize
    {
        #region member variables
        /// <summary>
        /// Zero means no connection is held; HandUp returns early on zero and resets the handle to
        /// zero when it finishes.
        /// </summary>
        private IntPtr _Handle;
        private RASDIALPARAMS _Params;
        private string _Phonebook;
        /// <summary>
        /// Kept in a field so the delegate object stays referenced for the life of the component
        /// while native code may call it.
        /// </summary>
        private RasDialFunc1 _DialNotifyDelegate;

        private Container components = null;
        private ISynchronizeInvoke _SynchronizingObject;
        /// <summary>
        /// Waited on nowhere in the shown code; it is created in every constructor alongside the
        /// other two events.
        /// </summary>
        private ManualResetEvent _ConnEvent;
        /// <summary>
        /// Only the watch thread waits on this event; setting it makes the thread raise
        /// Disconnected once and exit.
        /// </summary>
        private ManualResetEvent _DisconnEvent;
        /// <summary>
        /// Set by StopWatch to end the watch thread without raising Disconnected.
        /// </summary>
        private ManualResetEvent _StopEvent;
        private Thread _WatchThread;
        private static ResourceManager _Res;
        #endregion

        #region events
        public event RasDialNotify1EventHandler DialNotify1;
        public event RasErrorEventHandler Error;
        public event EventHandler Connected;
        public event EventHandler Disconnected;
        #endregion

        #region constructors
        static RASConnection()
        {
            // Error and state messages come from the ErrorMessage resource in the RASException
            // namespace, looked up by a name such as an enum member name.
            _Res = new ResourceManager(typeof(RASException).Namespace + ".ErrorMessage", Assembly.GetAssembly(typeof(RASConnection))); 
        }
        
        /// <summary>
        /// Constructor that allows the user to specify a container for the component. 
        /// </summary>
        public RASConnection(System.ComponentModel.IContainer container)
        {
            _Params = new RASDIALPARAMS();
            _Phonebook = "";

            components = null;
            _ConnEvent = new ManualResetEvent(false);
            _DisconnEvent = new ManualResetEvent(false);
            _StopEvent = new ManualResetEvent(false);
            // The container must not be null, or this throws before Init runs.
            container.Add(this);
            Init();
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        public RASConnection()
        {
            _Params = new RASDIALPARAMS();
            _Phonebook = "";

            components = null;
            _ConnEvent = new ManualResetEvent(false);
            _DisconnEvent = new ManualResetEvent(false);
            _StopEvent = new ManualResetEvent(false);
            Init();
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="phoneNumber">전화번호(i.e. 8001111111).</param>
        /// <param name="userName">사용자 계정이름.</param>
        /// <param name="password">사용자 암호.</param>
        /// <param name="domain">도메인</param>
        public RASConnection(string phoneNumber, string userName, string password, string domain)
        {
            _Params = new RASDIALPARAMS();
            _Phonebook = "";

            components = null;
            _ConnEvent = new ManualResetEvent(false);
            _DisconnEvent = new ManualResetEvent(false);
            _StopEvent = new ManualResetEvent(false);
            Init();
            // Init runs first so these dial parameters are applied to the fresh RASDIALPARAMS and
            // are not reset afterwards.
            _Params.szPhoneNumber = phoneNumber;
            _Params.szUserName = userName;
            _Params.szPassword = password;
            _Params.szDomain = domain;
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="conn">RAS Connection 정보.</param>
        internal RASConnection(RASCONN conn)
        {
            _Params = new RASDIALPARAMS();
            _Phonebook = "";

            components = null;
            _ConnEvent = new ManualResetEvent(false);
            _DisconnEvent = new ManualResetEvent(false);
            _StopEvent = new ManualResetEvent(false);
            Init();

            _Handle = conn.hrasconn;
            // The phone number slot receives the phonebook path from RASCONN, not a number; an
            // enumerated connection has no dial credentials.
            _Params.szPhoneNumber = conn.szPhonebook;
            _Params.szEntryName = conn.szEntryName;
            _Params.dwSubEntry = conn.dwSubEntry;
            _Phonebook = conn.szPhonebook;
        }

        /// <summary>
        /// Constructor 에 대한 공동 초기화를 실행.
        /// </summary>
        private void Init()
        {
            InitializeComponent();
            // OnDialNotify1 reports dial progress; it is wrapped once here so every constructor
            // shares the same setup.
            _DialNotifyDelegate = new RasDialFunc1(OnDialNotify1);
        }

        /// <summary>
        /// Windows.Forms 클래스 컨테이너 디자인 지원에 필요한 메소드여서 변경하시면 안됩니다. 
        /// 이 메서드의 내용을 코드 편집기를 사용하여 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region properties
        /// <summary>
        /// 이벤트 호출을 마샬링할 개체를 지정.
        /// </summary>
        [Browsable(false),Description("get or set SynchronizingObject")]
        public ISynchronizeInvoke SynchronizingObject 
        {
            get
            {
                // Outside design mode a null object stays null, and events are then raised on the
                // calling thread.
                if (_SynchronizingObject == null) 
                {
                    if (DesignMode) 
                    {
                        IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
                        if (host != null) 
                        {
                            // In the designer the root component (such as a form) is picked up so
                            // events are marshalled to its UI thread.
                            _SynchronizingObject = host.RootComponent as ISynchronizeInvoke;
                        }
                    }
                }
                return _SynchronizingObject;
            } 
            set
            {
                _SynchronizingObject = value;
            }
        }

        /// <summary>
        /// RAS Connection 에 대한 핸들을 가져옴.
        /// </summary>
        [Browsable(false)]public IntPtr Handle
        {
            get
            {
                return _Handle;
            }
        }

        /// <summary>
        /// 사용자 계정이름.
        /// </summary>
        [Category("Dial Params")]public string UserName
        {
            get
            {
                return _Params.szUserName;
            }
            set
            {
                _Params.szUserName = value;
            }
        }

        /// <summary>
        /// 사용자 암호.
        /// </summary>
        [CategoryAttribute("Dial Params")]public string Password
        {
            get
            {
                return _Params.szPassword;
            }
            set
            {
                _Params.szPassword = value;
            }
        }

        /// <summary>
        /// 전화번호(i.e. 8001111111).
        /// </summary>
        [CategoryAttribute("Dial Params")]public string PhoneNumber
        {
            get
            {
                return _Params.szPhoneNumber;
            }
            set
            {
                _Params.szPhoneNumber = value;
            }
        }

        /// <summary>
        /// 콜백 번호.
        /// </summary>
        [CategoryAttribute("Dial Params")]public string CallbackNumber
        {
            get
            {
                return _Params.szCallbackNumber;
            }
            set
            {
                _Params.szCallbackNumber = value;
            }
        }

        /// <summary>
        /// 도메인.
        /// </summary>
        [CategoryAttribute("Dial Params")]public string Domain
        {
            get
            {
                return _Params.szDomain;
            }
            set
            {
                _Params.szDomain = value;
            }
        }

        /// <summary>
        /// 전화장부.
        /// </summary>
        [CategoryAttribute("Dial Params")]public string Phonebook
        {
            get
            {
                return _Phonebook;
            }
            set
            {
                _Phonebook = value;
            }
        }

        /// <summary>
        /// 전화장부 엔트리 이름.
        /// </summary>
        [CategoryAttribute("Dial Params")]public string EntryName
        {
            get
            {
                return _Params.szEntryName;
            }
            set
            {
                _Params.szEntryName = value;
            }
        }

        /// <summary>
        /// IP 주소.
        /// </summary>
        [Browsable(false)]public IPAddress IpAddress
        {
            get
            {
                RASPPPIP rasip = new RASPPPIP();
                // The buffer size passed in is the structure's own dwSize; it is passed by ref, so
                // the API may write back a different size.
                uint siz = (uint)rasip.dwSize;
                try
                {
                    // Needs a live connection handle; with a zero or dropped handle RasCheck
                    // throws a RASException.
                    RasAPI.RasCheck(RasAPI.RasGetProjectionInfo(_Handle, RASPROJECTION.RASP_PppIp, rasip, ref siz));
                }
                catch(Exception ex)
                {
                    // Rethrowing with "throw ex" replaces the original stack trace with this line.
                    throw ex;
                }
                // IPAddress.Parse throws a FormatException if the projection returned an empty or
                // malformed address string.
                return System.Net.IPAddress.Parse(rasip.szIpAddress);
            }
        }

        /// <summary>
        /// 서버 IP 주소.
        /// </summary>
        [Browsable(false)]public IPAddress ServerIpAddress
        {
            get
            {
                RASPPPIP rasip = new RASPPPIP();
                uint siz = (uint)rasip.dwSize;
                try
                {
                    RasAPI.RasCheck(RasAPI.RasGetProjectionInfo(_Handle, RASPROJECTION.RASP_PppIp, rasip, ref siz));
                }
                catch(Exception ex)
                {
                    throw ex;
                }
                return System.Net.IPAddress.Parse(rasip.szServerIpAddress);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// RAS 연결 종료.
        /// </summary>
        public void HandUp()
        {
            // Calling this with no connection does nothing, so repeated calls are harmless.
            if (_Handle == IntPtr.Zero) return;

            uint errorcode;
            RASCONNSTATUS status = new RASCONNSTATUS();

            errorcode = RasAPI.RasGetConnectStatus(_Handle, status);

            // A failed status query or an already disconnected state skips the hang-up, but the
            // handle is still cleared below.
            if (errorcode == 0 && status.rasconnstate != RASCONNSTATE.RASCS_Disconnected)
            {
                try
                {
                    RasAPI.RasCheck(RasAPI.RasHangUp(_Handle));
                    // Polls the status at most 30 times, 100 ms apart, until the link is down.
                    for (int i=0;i<30;i++)
                    {
                        errorcode = RasAPI.RasGetConnectStatus(_Handle, status);
                        // Error code 6 from the status call is treated as the connection being
                        // gone, the same as a Disconnected state.
                        if (errorcode == 6 || status.rasconnstate == RASCONNSTATE.RASCS_Disconnected) 
                        {
                            break;
                        }
                        Thread.Sleep(100);
                    }
                }
                catch(RASException rasException)
                {
                    // Hang-up failures are reported through the Error event instead of thrown;
                    // other exception types still propagate.
                    OnError(rasException.ErrorCode, rasException.Message);
                }
            }
            // Cleared in every path, so later IpAddress or GetStats calls fail in RasCheck instead
            // of using a stale handle.
            _Handle = IntPtr.Zero;
        }

        /// <summary>
        /// RAS Connection 에 대한 통계를 가져옴.
        /// </summary>
        /// <returns>연결 통계.</returns>
        public RasStats GetStats()
        {
            RasStats stats = new RasStats();
            try
            {
                // RasCheck turns a nonzero return into a RASException, which reaches the caller.
                RasAPI.RasCheck(RasAPI.RasGetConnectionStatistics(_Handle, stats));
            }
            catch(RASException rasException)
            {
                throw rasException;
            }
            return stats;
        }
        #endregion

        #region private methods
        private void StartWatch()
        {
            // At most one watch thread runs at a time; the old one is stopped and joined before a
            // new one starts.
            StopWatch();
            _WatchThread = new Thread(new ThreadStart(RunWatch));
            _WatchThread.Start();
        }

        private void StopWatch()
        {
            if (_WatchThread == null) return;

            if (_WatchThread.IsAlive)
            {
                _StopEvent.Set();
                // Join blocks the caller until RunWatch sees the stop event and returns.
                _WatchThread.Join();
            }
            _WatchThread = null;
        }

        private void RunWatch()
        {
            WaitHandle[] handles = new WaitHandle[2]{_StopEvent,_DisconnEvent};

            // Both events are reset on the watch thread itself, so a signal set before the thread
            // reaches this point is lost.
            _StopEvent.Reset();
            _DisconnEvent.Reset();

            while (true)
            {
                // WaitAny returns the lowest signalled index, so stop takes priority over
                // disconnect when both are set.
                int event_index = WaitHandle.WaitAny(handles);

                if (event_index == 0)
                {
                    return;
                } 
                else if (event_index == 1)
                {
                    OnDisconnected();
                    return;
                }
            }
        }

        /// <summary>
        /// RAS API 에서 호출됨.
        /// </summary>
        private void OnDialNotify1(IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError)
        {
            // With no DialNotify1 subscriber only Connected is raised, when the state is Connected.
            if (DialNotify1 == null) { if (rascs == RASCONNSTATE.RASCS_Connected) OnConnected(); return; }

            string strMessage = "";

            if (dwError != 0)
            {
                strMessage = RASException.Code2RasErrorMessage(dwError);
            }
            else
            {
                strMessage = GetRasConnStateMessage(rascs);
            }

            RasDialNotify1EventArgs e = new RasDialNotify1EventArgs(hrasconn, unMsg, rascs, dwError, dwExtendedError, strMessage);

            // Invoke is synchronous, so the native dial callback blocks until the UI thread has
            // run the handlers.
            if (SynchronizingObject != null && SynchronizingObject.InvokeRequired)
            {
                SynchronizingObject.Invoke(DialNotify1, new object[]{this,e});
            }
            else
            {
                DialNotify1(this,e);
            }

            // Connected is raised only after the DialNotify1 handlers return, and only when the
            // state is Connected.
            if (e.ConnectionState == RASCONNSTATE.RASCS_Connected)
                OnConnected();
        }

        private void OnError(uint errorCode, string errorMessage)
        {
            if (Error == null) return;

            RasErrorEventArgs e = new RasErrorEventArgs(errorCode, errorMessage);

            if (SynchronizingObject != null && SynchronizingObject.InvokeRequired)
            {
                SynchronizingObject.Invoke(Error, new object[]{this,e});
            }
            else
            {
                Error(this,e);
            }
        }

        private void OnConnected()
        {
            if (Connected == null) return;

            EventArgs e = new EventArgs();

            if (SynchronizingObject != null && SynchronizingObject.InvokeRequired)
            {
                SynchronizingObject.Invoke(Connected, new object[]{this,e});
            }
            else
            {
                Connected(this,e);
            }
        }

        private void OnDisconnected()
        {
            if (Disconnected == null) return;

            EventArgs e = new EventArgs();

            if (SynchronizingObject != null && SynchronizingObject.InvokeRequired)
            {
                SynchronizingObject.Invoke(Disconnected, new object[]{this,e});
            }
            else
            {
                Disconnected(this,e);
            }
        }

        private static string GetRasConnStateMessage(RASCONNSTATE state)
        {
            string strMessage = "";
            // Returns null when the resource holds no entry for the state name; it is empty only
            // when the resource manager is missing.
            if (_Res != null) strMessage = (string) _Res.GetObject(state.ToString().Trim());
            return strMessage;
        }
        #endregion

        #region overrides
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                // Stopping the watch thread here keeps it from running after disposal.
                StopWatch();
                if (components != null) components.Dispose();
                _ConnEvent.Close();
                _DisconnEvent.Close();
                _StopEvent.Close();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region explicit implementations
        /// <summary>
        /// 초기화가 시작됨을 알림.
        /// </summary>
        public void BeginInit() { }
        
        /// <summary>
        /// 초기화가 종료됨을 알림.
        /// </summary>
        public void EndInit() { }
        #endregion
    }
}
