// Core.AccountServer.Service.Response: imported by 002 ConnSettings2.cs, which takes no type from it yet; this type makes the namespace exist.
namespace Core.AccountServer.Service.Response { public static class Namespace { } }
