/*
 * Wraps a Logs store. Entries go in through the Put overloads. When the store raises LogChanged,
 * the item is written to a log4net logger at its matching level. It is then announced
 * asynchronously to LogChange subscribers and to registered AsyncCallback listeners, all of which
 * run on thread-pool threads.
 */
using Core.Common;
using Core.Log;

using System;
using System.Collections.Generic;

namespace ZennoTor.ALRADOR
{
    internal class LogSupport
    {
        Logs log = null;
        private log4net.ILog log4net = null;
        public LogLevel PrintLevel { get { return printLevel; } }
        /// <summary>
        /// The mask covers INFO, WARN, ERROR and FAILURE, and Log_LogChanged filters through it via
        /// the read-only PrintLevel.
        /// </summary>
        LogLevel printLevel = LogLevel.INFO | LogLevel.WARN | LogLevel.ERROR | LogLevel.FAILURE;
        public delegate void LogChangeHandler(string msg, LogItem item);
        public event LogChangeHandler LogChange;
        public delegate void VoidAction<T0>(T0 a);

        //异步调用指定方法
        private IAsyncResult AsyncInvoke<T0>(VoidAction<T0> method, T0 p1, AsyncCallback callback = null)
        {
            // The wrapped delegate lets BeginInvoke run the target on a pool thread, and p1
            // doubles as the state object, so the callback can read it from
            // IAsyncResult.AsyncState.
            VoidAction<T0> invokeMethod = new VoidAction<T0>(method.Invoke);
            return invokeMethod.BeginInvoke(p1, callback, p1);
        }

        private List<AsyncCallback> logChangeCallbacks = new List<AsyncCallback>();
        public void AddLogChangeCallback(AsyncCallback callback)
        {
            // Duplicates are ignored, so each callback fires at most once per log change.
            if (logChangeCallbacks.Contains(callback))
                return;
            logChangeCallbacks.Add(callback);
        }
        public void RemoveChangeCallback(AsyncCallback callback)
        {
            logChangeCallbacks.Remove(callback);
        }
        public void ClearChangeCallback()
        {
            logChangeCallbacks.Clear();
        }

        private void EmptyAsyncInvokeMethod<T>(T item)
        {
            return;
        }

        public log4net.ILog Log4net { get { return this.log4net; } }

        public LogSupport()
        {
            if (log == null)
                log = new Logs();
            // Every change announced by the Logs instance reaches Log_LogChanged for this object's
            // lifetime.
            log.LogChanged += Log_LogChanged;
            this.log4net = global::log4net.LogManager.GetLogger(Core.Resource.Strings.logger);
        }

        private void Log_LogChanged(string msg, LogItem item)
        {
            // Empty messages and null items are dropped before any logging or notification.
            if (string.IsNullOrEmpty(msg))
                return;
            if (item == null)
                return;
            //保存日志
            if (log4net != null)
            {
                // The item's level is masked by PrintLevel and must equal exactly one level: a
                // WARN item masks to WARN and goes to Warn, while a level outside the mask becomes
                // zero and matches no branch.
                if ((item.Level & PrintLevel) == LogLevel.WARN)
                {
                    log4net.Warn(log.PrintLog(item));
                }
                else if ((item.Level & PrintLevel) == LogLevel.INFO)
                {
                    log4net.Info(log.PrintLog(item));
                }
                else if ((item.Level & PrintLevel) == LogLevel.FAILURE)
                {
                    log4net.Fatal(log.PrintLog(item));
                }
                else if ((item.Level & PrintLevel) == LogLevel.ERROR)
                {
                    log4net.Error(log.PrintLog(item));
                }
                else if ((item.Level & PrintLevel) == LogLevel.DEBUG)
                {
                    log4net.Debug(log.PrintLog(item));
                }
            }

            // BeginInvoke runs each handler on a pool thread, so listeners must not touch form
            // controls directly. A multicast delegate cannot be invoked asynchronously as a whole,
            // so each subscribed handler is started on its own.
            if (LogChange != null)
                foreach (LogChangeHandler handler in LogChange.GetInvocationList())
                    handler.BeginInvoke(msg, item, null, null);



            //异步通知回调
            if (logChangeCallbacks != null && logChangeCallbacks.Count > 0)
            {
                // A copy is enumerated, so a window adding or removing its callback on another
                // thread while this loop runs does not break the enumeration.
                foreach (var ar in logChangeCallbacks.ToArray())
                {
                    if (ar == null)
                        continue;
                    // The no-op completes at once on the pool, so its only effect is invoking the
                    // callback with the LogItem as AsyncState.
                    AsyncInvoke<LogItem>(EmptyAsyncInvokeMethod, item, ar);
                }
            }
        }

        public string PrintLog(LogItem item)
        {
            return log.PrintLog(item);
        }
        public string PrintLogs(LogLevel level = LogLevel.INFO)
        {
            return log.PrintLogs(level);
        }
        /// <summary>
        /// Each Put hands the entry to the Logs instance; log4net output and notifications follow
        /// only when that instance raises LogChanged.
        /// </summary>
        public void Put(string msg, string moduleName = "", Exception exception = null, LogLevel ModuleLogLevel = LogLevel.INFO)
        {
            log.Put(msg, moduleName, exception, ModuleLogLevel);
        }

        public void Put(string msg, object sender, LogLevel level)
        {
            // The null exception selects the overload below, so the module name comes from the
            // sender's type.
            Put(msg, sender, null, level);
        }

        /// <summary>
        /// The sender's type name is the module name.
        /// </summary>
        public void Put(string msg, object sender, Exception exception = null, LogLevel level = LogLevel.INFO)
        {
            log.Put(msg, sender == null ? "" : sender.GetType().Name, exception, level);
        }

        public void Put(LogItem msg)
        {
            log.Put(msg);

        }
        public void Clear()
        {
            log.Clear();
        }

    }
}
