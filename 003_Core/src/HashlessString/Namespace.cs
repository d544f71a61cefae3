// Core.HashlessString: imported by 002 SubProcOptimized.cs, which takes no type from it yet; this type makes the namespace exist.
namespace Core.HashlessString { public static class Namespace { } }
