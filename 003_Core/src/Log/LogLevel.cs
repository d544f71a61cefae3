/*
 * Log message levels as single-bit flags, OFF and ALL included; Info, Warn, Error and ERR are
 * aliases of existing values.
 */
namespace Core.Log
{
    using System;

    [Flags]
    public enum LogLevel
    {
        OFF = 1,
        ALL = 2,
        FATAL = 4,
        ERROR = 8,
        WARN = 0x10,
        INFO = 0x20,
        DEBUG = 0x40,
        FAILURE = 0x80,
        REPORT = 0x100,
        IMPORTANT = 0x200,
        VERBOSE = 0x400,
        BUG = 0x800,
        Info = INFO,
        Warn = WARN,
        Error = ERROR,
        ERR = ERROR
    }
}
