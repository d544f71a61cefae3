/*
 * Types for a ping tool: a flag set describing how the machine reaches the internet, the result
 * kinds of one ping, and delegates for started, response, completed and error events.
 */
namespace Core.Net.PingTool
{
    using System;

    /// <summary>
    /// States combine bitwise; for example, LANConnection | ConnectionConfigured is 0x42.
    /// </summary>
    [Flags]
    public enum InternetConnectionStatesType
    {
        ModemConnection = 1,
        LANConnection = 2,
        ProxyConnection = 4,
        RASInstalled = 0x10,
        Offline = 0x20,
        ConnectionConfigured = 0x40
    }
}

namespace Core.Net.PingTool
{
    using System;

    public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);
}

namespace Core.Net.PingTool
{
    using System;

    public delegate void PingErrorEventHandler(object sender, PingErrorEventArgs e);
}

namespace Core.Net.PingTool
{
    using System;

    public delegate void PingResponseEventHandler(object sender, PingResponseEventArgs e);
}

namespace Core.Net.PingTool
{
    using System;

    /// <summary>
    /// Ok is 0, the default of an unset result; the other members name failure or cancellation
    /// causes.
    /// </summary>
    public enum PingResponseType
    {
        Ok,
        CouldNotResolveHost,
        RequestTimedOut,
        ConnectionError,
        InternalError,
        Canceled
    }
}

namespace Core.Net.PingTool
{
    using System;

    public delegate void PingStartedEventHandler(object sender, PingStartedEventArgs e);
}
