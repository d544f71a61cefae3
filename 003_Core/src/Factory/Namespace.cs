// Core.Factory: imported by 002 ConnSettings2.cs, which takes no type from it yet; this type makes the namespace exist.
namespace Core.Factory { public static class Namespace { } }
