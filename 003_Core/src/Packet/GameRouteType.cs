namespace Core.Packet
{
    /// <summary>
    /// Auto is zero, so it is also the default value of this enum.
    /// </summary>
    public enum GameRouteType
    {
        Auto = 0,
        GameRoute = 1,
        OverseasRoute = 2
    }
}
