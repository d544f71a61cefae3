namespace Core.Packet
{
    /// <summary>
    /// Numeric values may be stored or sent, so keep the existing numbers when adding members.
    /// </summary>
    public enum ConnProtocol
    {
        Auto = 0,
        OpenVPN = 1,
        L2TP = 2,
        PPTP = 3,
        IKEV2 = 4,
        IPSec = 5,
        GRE = 6,
        Socks = 7
    }
}
