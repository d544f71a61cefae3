/*
 * Event data with three settable properties, all null by default: a result object of any type, an
 * exception and a status string, filled by whoever raises the event.
 */
using System;

namespace ZennoTor.ALRADOR
{
   public class SubFormEventArgs : EventArgs
    {
        private object _Result;
        private Exception _Error;
        private string _Statu;

        public object Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        public Exception Error
        {
            get { return _Error; }
            set { _Error = value; }
        }

        public string Statu
        {
            get { return _Statu; }
            set { _Statu = value; }
        }
    }
}
