// Stand-in for AndroidX.DrawerLayout.Widget.DrawerLayout: children with layout_gravity start/end
// are drawers, shown only while open (the host leaves closed drawers off the screen).
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
	[Register("androidx/drawerlayout/widget/DrawerLayout")]
	public class DrawerLayout : ViewGroup
	{
		readonly HashSet<string> open = new HashSet<string>();

		public DrawerLayout(Context context) : base(context) { }

		static string Side(int gravity) => gravity == Core.View.GravityCompat.End || (gravity & 7) == 5 ? "end" : "start";

		public void OpenDrawer(int gravity) => open.Add(Side(gravity));

		public void CloseDrawer(int gravity) => open.Remove(Side(gravity));

		public bool IsDrawerOpen(int drawerGravity) => open.Contains(Side(drawerGravity));

		/// <summary>Whether a child is on screen: content always, a drawer while open.</summary>
		internal bool Shows(View child) => child.gravity == null || open.Contains(child.gravity);
	}
}
