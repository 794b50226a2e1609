// Stand-in for namespaces of outside libraries that src files import but use nothing from:
// DOTween (DG.Tweening), TextMesh Pro (TMPro), Mad Level Manager (Mad, MadLevelManager),
// Pool Manager (PathologicalGames), Google Mobile Ads (GoogleMobileAds.Api), a native-plugins
// foundation (SA.Foundation.Utility) and Unity IAP (UnityEngine.Purchasing). A namespace exists in a
// referenced assembly only through a type in it, so each holds one internal placeholder.
namespace DG.Tweening { internal static class Placeholder { } }
namespace TMPro { internal static class Placeholder { } }
namespace Mad { internal static class Placeholder { } }
namespace MadLevelManager { internal static class Placeholder { } }
namespace PathologicalGames { internal static class Placeholder { } }
namespace GoogleMobileAds.Api { internal static class Placeholder { } }
namespace SA.Foundation.Utility { internal static class Placeholder { } }
namespace UnityEngine.Purchasing { internal static class Placeholder { } }
