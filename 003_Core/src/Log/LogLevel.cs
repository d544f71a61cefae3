namespace Core.Log
{
    using System;

    /// <summary>
    /// Values are distinct bits, so several levels can be combined in one mask.
    /// </summary>
    [Flags]
    public enum LogLevel
    {
        OFF = 1,
        ALL = 2,
        FATAL = 4,
        ERROR = 8,
        WARN = 0x10,
        INFO = 0x20,
        DEBUG = 0x40
    }
}
