/*
 * Connection protocol codes 0 to 14. ENCRYPTED and AUTO share 0 with Auto, and Openvpn shares 1
 * with OpenVPN, so Enum.ToString may print any of the aliases.
 */
namespace Core.Packet
{
    public enum ConnProtocol
    {
        Auto = 0,
        OpenVPN = 1,
        L2TP = 2,
        PPTP = 3,
        IKEV2 = 4,
        IPSec = 5,
        GRE = 6,
        Socks = 7,
        SSTP = 8,
        Winolvpn = 9,
        TUN = 10,
        TU = 11,
        TS = 12,
        UD = 13,
        TC = 14,
        ENCRYPTED = Auto,
        Openvpn = OpenVPN,
        AUTO = Auto
    }
}
