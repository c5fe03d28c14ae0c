// Stand-in for Mono.Android / AndroidX namespaces the game imports (`using`) but takes nothing
// from: each needs only to exist.
namespace Android.Speech { static class Imported { } }
namespace Android.Provider { static class Imported { } }
namespace Android.Preferences { static class Imported { } }
namespace Android.Media.Audiofx { static class Imported { } }
namespace AndroidX.Core.Graphics.Drawable { static class Imported { } }
