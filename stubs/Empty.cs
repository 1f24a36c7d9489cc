// Stand-ins for outside libraries that the scripts only name in `using` lines (ArabicSupport,
// UnityEngine.UI.Extensions, ProBuilder2.Common): no type of theirs is used, so each namespace
// holds one placeholder, which a namespace needs to exist.
namespace ArabicSupport { internal static class Placeholder { } }
namespace UnityEngine.UI.Extensions { internal static class Placeholder { } }
namespace ProBuilder2.Common { internal static class Placeholder { } }
