/*
 * Watches Windows RAS connections and raises Notify when the number of active connections goes up
 * or down. The constructors register _NotifyEvent with RasConnectionNotification, so the system
 * can signal it on RAS events. Setting Enabled to true starts a background thread that waits on
 * that event and on _StopEvent. On each wake the thread fetches a new connection list from
 * RASConnectionEnumerator, compares its length with the previous list and raises Notify, passing
 * it through SynchronizingObject when one is set and requires it. Disabling or disposing signals
 * the stop event and joins the thread before the wait handles are closed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Threading;

namespace Core.Ras
{
    public class RASConnectionNotify : System.ComponentModel.Component
    {
        private ISynchronizeInvoke _SynchronizingObject;
        /// <summary>
        /// Auto-reset, so each signal wakes the watcher thread for exactly one comparison pass.
        /// </summary>
        private AutoResetEvent _NotifyEvent = new AutoResetEvent( false );
        private ManualResetEvent _StopEvent = new ManualResetEvent( false );
        /// <summary>
        /// The last connection list seen, used only for its length; it is read and replaced under
        /// lock(this).
        /// </summary>
        private RASConnection[] _OldConns;
        private Thread _NotifyThread;
        private bool _Enabled = false;
        private System.ComponentModel.Container components = null;

        [Browsable( false ), Description( "get or set SynchronizingObject" )] 
        public ISynchronizeInvoke SynchronizingObject
        {
            get
            {
                // Only at design time is the designer's root component used as a fallback; at run
                // time a null value stays null and OnNotify calls handlers directly.
                if ( _SynchronizingObject == null && DesignMode )
                {
                    IDesignerHost host = GetService( typeof( IDesignerHost ) ) as IDesignerHost;
                    if ( host != null ) _SynchronizingObject = host.RootComponent as ISynchronizeInvoke;
                }
                return _SynchronizingObject;
            }
            set
            {
                _SynchronizingObject = value;
            }
        }

        [Browsable( true )]
        public bool Enabled
        {
            get { return _Enabled; }
            set 
            {
                // Assigning the current value again does nothing, so a second true does not start
                // a second thread.
                if ( value == _Enabled ) return;
                _Enabled = value;
                if ( !DesignMode )
                {
                    if (_Enabled)
                    {
                        StartNotify();
                    }
                    else
                    {
                        StopNotify();
                    }
                }
            }
        }

        private void StartNotify()
        {
            // The stop event is manual-reset and stays set after a stop, so it is cleared here,
            // before the thread starts; otherwise a restarted thread would exit at once.
            _StopEvent.Reset();
            // A background thread, so a component left enabled does not keep the process alive.
            _NotifyThread = new Thread( new ThreadStart( RunNotify ) ) { IsBackground = true };
            _NotifyThread.Start();
        }

        public void StopNotify()
        {
            _Enabled = false;
            _StopEvent.Set();
            // Join returns only after RunNotify has seen the stop event and left its loop, so the
            // watcher thread has exited when this method returns.
            _NotifyThread?.Join();
            _NotifyThread = null;
        }

        private void RunNotify()
        {
            // The stop event comes first because WaitAny returns the lowest index when both
            // handles are signalled, so a pending stop wins over a pending RAS event.
            WaitHandle[] w = new WaitHandle[] { _StopEvent, _NotifyEvent };
            lock (this)
            {
                _OldConns = RASConnectionEnumerator.GetConnections();
            }

            // Index 0 ends the loop; index 1 means a RAS event, which leads to one comparison
            // pass.
            while (WaitHandle.WaitAny(w) != 0)
            {
                lock (this)
                {
                    RASConnection[] conns = RASConnectionEnumerator.GetConnections();
                    // Only counts are compared: 2 connections becoming 3 gives Connection, and 3
                    // becoming 1 gives Disconnection. One hang-up plus one new dial between passes
                    // leaves 2 and 2, so no event is raised.
                    if (conns.Length > _OldConns.Length)
                    {
                        OnNotify(new RasNotifyEventArgs(RasNotification.Connection));
                    }
                    else if (conns.Length < _OldConns.Length)
                    {
                        OnNotify(new RasNotifyEventArgs(RasNotification.Disconnection));
                    }
                    _OldConns = conns;
                }
            }
        }

        /// <param name="container"></param>
        public RASConnectionNotify(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();

            if (!DesignMode)
            {
                _OldConns = RASConnectionEnumerator.GetConnections();
                // The return code is handed to RasCheck.
                RasAPI.RasCheck( RasAPI.RasConnectionNotification( new System.IntPtr(-1), _NotifyEvent.Handle, RASNOTIFICATION.RASCN_AnyEvent ) );
            }
        }
        
        public RASConnectionNotify()
        {
            InitializeComponent();

            if ( !DesignMode )
            {   
                RasAPI.RasCheck(RasAPI.RasConnectionNotification(new System.IntPtr(-1), _NotifyEvent.Handle, RASNOTIFICATION.RASCN_AnyEvent));
            }
        }

        #region Component Designer generated code
        
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public event RasNotifyEventHandler Notify;

        /// <param name="e"></param>
        private void OnNotify( RasNotifyEventArgs e )
        {
            if (Notify != null)
            {
                // Handlers run on the synchronizing object's thread only when it reports
                // InvokeRequired; otherwise they run on the calling thread, here the watcher
                // thread.
                if (_SynchronizingObject != null && _SynchronizingObject.InvokeRequired)
                {
                    // BeginInvoke does not wait for the synchronizing object's thread, which may be
                    // the one stopping this watcher and joining it.
                    _SynchronizingObject.BeginInvoke( Notify, new object[] { this, e } );
                }
                else
                {
                    Notify(this, e);
                }
            }
        }

        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Stops the watcher thread first, so it is no longer waiting on the handles closed
            // below.
            Enabled = false;
            if ( disposing )
            {
                _NotifyEvent.Close();
                _StopEvent.Close();
            }
            base.Dispose( disposing );
        }
    }

    public class RasNotifyEventArgs : EventArgs
    {
        public RasNotification Notification;
        public RasNotifyEventArgs() {}
        public RasNotifyEventArgs( RasNotification notification )
        {
            Notification = notification;
        }
    }
}
