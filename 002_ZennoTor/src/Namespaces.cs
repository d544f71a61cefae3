// Namespaces that files import and take nothing from yet; each needs one type to exist.
namespace ZennoTor.IM { public static class Namespace { } }
namespace ZennoTor.IM.Object { public static class Namespace { } }
namespace ZennoTor.Method { public static class Namespace { } }
namespace ZennoTor.Class { public static class Namespace { } }
namespace ZennoTor.Interfaces { public static class Namespace { } }
namespace ZennoTor.Enums { public static class Namespace { } }
namespace ZennoTor.Forms.Main { public static class Namespace { } }
