namespace Core.Common
{
    /// <summary>
    /// Names and paths shared by the programs.
    /// </summary>
    public static class Constant
    {
        /// <summary>Module name of the main program's task log entries.</summary>
        public static string TaskLogName = "Task";
        /// <summary>Folder of the daily log files (*.txt).</summary>
        public static string DefaultLogPath = "logs";
        /// <summary>Plain-text route files, turned into the binary files below at start.</summary>
        public static string RouteFileName = "data/route.txt";
        public static string DumpRouteFileName = "data/dumproute.txt";
        public static string DefaultIsrRouteBinFileName = "data/route.dat";
        public static string DefaultDumpRouteBinFileName = "data/dumproute.dat";
    }
}
