using System;
using System.Collections.Generic;
using System.Text;

namespace Core.Log
{
    /// <summary>
    /// One log entry.
    /// </summary>
    [Serializable]
    public class LogItem
    {
        public DateTime Time { get; set; }
        public string ModuleName { get; set; }
        public LogLevel Level { get; set; }
        public string Log { get; set; }
        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Keeps the entries of a run in memory and raises LogChanged for each new one.
    /// </summary>
    public class Logs
    {
        public delegate void LogChangedHandler(string msg, LogItem item);
        public event LogChangedHandler LogChanged;

        private readonly List<LogItem> items = new List<LogItem>();

        public void Put(string msg, string moduleName, Exception ex, LogLevel level)
        {
            Put(new LogItem() { Time = DateTime.Now, ModuleName = moduleName, Exception = ex, Level = level, Log = msg });
        }

        public void Put(LogItem item)
        {
            lock (items) items.Add(item);
            // Raised after the lock is released, on the thread that called Put, so handlers do not
            // hold up other writers.
            LogChanged?.Invoke(item.Log, item);
        }

        public string PrintLog(LogItem item)
        {
            string text = string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2} {3}", item.Time, item.Level, item.ModuleName, item.Log);
            // Exception.ToString adds the exception type, message and stack trace.
            return item.Exception == null ? text : text + " " + item.Exception;
        }

        public string PrintLogs(LogLevel level)
        {
            var sb = new StringBuilder();
            lock (items)
                foreach (var item in items)
                    if ((item.Level & level) != 0) sb.AppendLine(PrintLog(item));
            return sb.ToString();
        }

        public void Clear()
        {
            lock (items) items.Clear();
        }
    }
}
