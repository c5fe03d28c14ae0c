// Stand-in for AndroidX.Core: ContextCompat (drawables from resources) and GravityCompat.
using Android.Content;
using Android.Graphics.Drawables;

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		public static Drawable GetDrawable(Context context, int id) => Drawable.FromResource(id);
	}
}

namespace AndroidX.Core.View
{
	public static class GravityCompat
	{
		public const int Start = 8388611;
		public const int End = 8388613;
	}
}
