namespace Core.Enum
{
    /// <summary>
    /// Core.Enum is imported by Packet/PacketCommon.cs; no type of it is used yet.
    /// </summary>
    internal static class EnumNamespace
    {
    }
}
