/*
 * Holds one mutable record: an unsigned ID, a name string, and two signed 64-bit byte counts, each
 * exposed through a plain get/set property with no validation. Every accessor and the constructor
 * carry NoInlining, so the JIT keeps each one as a real call.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace ZennoTor.Forms.Sub {
    public class ProcessItem {
        #region Private Fields

        /// <summary>
        /// Never hides these backing fields in debugger variable windows, so only the properties
        /// show there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint pid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long netSendBytes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long netRecvBytes;

        #endregion Private Fields

        #region Public Properties

        public uint PID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => pid;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => pid = value;
        }
        public string PName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => pName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => pName = value;
        }
        public long NetSendBytes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => netSendBytes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => netSendBytes = value;
        }
        public long NetRecvBytes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => netRecvBytes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => netRecvBytes = value;
        }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Leaves pid and both counts at 0 and pName null until callers assign them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessItem() {
        }

        #endregion Public Constructors
    }

}
