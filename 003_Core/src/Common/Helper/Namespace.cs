// Core.Common.Helper: imported by Net/Http/HttpHelper.cs, which takes no type from it yet; this type makes the namespace exist.
namespace Core.Common.Helper { public static class Namespace { } }
