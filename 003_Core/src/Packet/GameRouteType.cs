/*
 * Route modes numbered 0 to 9; AUTO aliases Auto, so both parse to 0.
 */
namespace Core.Packet
{
    public enum GameRouteType
    {
        Auto = 0,
        GameRoute = 1,
        OverseasRoute = 2,
        custom = 3,
        route = 4,
        globalroutes = 5,
        NoRule = 6,
        VPN = 7,
        DOVPN = 8,
        S = 9,
        AUTO = Auto
    }
}
