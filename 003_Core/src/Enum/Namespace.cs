// Core.Enum: imported by Packet/GameInfo.cs, which takes no type from it yet; this type makes the namespace exist.
namespace Core.Enum { public static class Namespace { } }
