// Core.Net.WebSocket: imported by 002 MyGameManage.cs, which takes no type from it yet; this type makes the namespace exist.
namespace Core.Net.WebSocket { public static class Namespace { } }
