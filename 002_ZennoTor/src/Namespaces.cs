// Namespaces that files import and take nothing from yet; each needs one type to exist.
namespace ZennoTor.IM { internal static class Namespace { } }
namespace ZennoTor.IM.Object { internal static class Namespace { } }
namespace ZennoTor.Method { internal static class Namespace { } }
namespace ZennoTor.Class { internal static class Namespace { } }
namespace ZennoTor.Interfaces { internal static class Namespace { } }
namespace ZennoTor.Enums { internal static class Namespace { } }
namespace ZennoTor.Forms.Main { internal static class Namespace { } }
