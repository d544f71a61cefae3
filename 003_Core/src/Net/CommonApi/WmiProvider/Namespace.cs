// Core.Net.CommonApi.WmiProvider: imported by 002 SubProcOptimized.cs, which takes no type from it yet; this type makes the namespace exist.
namespace Core.Net.CommonApi.WmiProvider { public static class Namespace { } }
