/*
 * Carries a status change as event data: the current Status, a message, an optional exception and
 * an arbitrary payload, all settable after construction.
 */
namespace ZennoTor.ALRADOR
{
    using ZennoTor.IM;
    using ZennoTor.IM.Object;
    using System;

    internal class IntelligentStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Starts as Status.Unknow, so an unset status reads as unknown.
        /// </summary>
        private Status _status = Status.Unknow;
        private string statusMsg = "";
        private Exception _error = null;
        private object _data = null;
        public Status CurStatus { get => _status; set => _status = value; }

        public string StatusMsg { get => statusMsg; set => statusMsg = value; }
        public Exception Error { get => _error; set => _error = value; }
        public object Data { get => _data; set => _data = value; }

    }
}
