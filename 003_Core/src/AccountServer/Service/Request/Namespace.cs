// Core.AccountServer.Service.Request: imported by 002 ConnSettings2.cs, which takes no type from it yet; this type makes the namespace exist.
namespace Core.AccountServer.Service.Request { public static class Namespace { } }
