// Stand-in for Android.Views.Window (an activity's or dialog's window: a root view holding the
// content, plus attributes and flags kept as state), the system UI flag enums, GravityFlags and MotionEvent.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
	[Flags]
	public enum SystemUiFlags
	{
		Visible = 0,
		LowProfile = 1,
		HideNavigation = 2,
		Fullscreen = 4,
		LayoutStable = 0x100,
		LayoutHideNavigation = 0x200,
		LayoutFullscreen = 0x400,
		Immersive = 0x800,
		ImmersiveSticky = 0x1000,
	}

	[Flags]
	public enum StatusBarVisibility { Visible = 0, Hidden = 1 }

	[Flags]
	public enum WindowManagerFlags { DimBehind = 2 }

	[Flags]
	public enum GravityFlags { Start = 8388611, End = 8388613 }

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }

		public int WindowAnimations { get; set; }

		/// <summary>
		/// Flags start as DimBehind in this stub, while a new WindowManager.LayoutParams on Android
		/// starts with no flags.
		/// </summary>
		public WindowManagerFlags Flags { get; set; } = WindowManagerFlags.DimBehind;
	}

	public class Window : Java.Lang.Object
	{
		readonly FrameLayout decor;

		internal Window(Context context)
		{
			Context = context;
			decor = new FrameLayout(context);
		}

		public Context Context { get; }

		public View DecorView => decor;

		public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

		public Drawable Background { get; private set; }

		internal bool DecorFitsSystemWindows { get; private set; } = true;

		/// <summary>Whether the window is on screen (its views are shown).</summary>
		internal bool Attached
		{
			get => decor.attached;
			set => decor.attached = value;
		}

		/// <summary>
		/// The view replaces whatever the decor view held and becomes its direct child in this
		/// stub; on Android it goes into a content frame nested inside the decor.
		/// </summary>
		public void SetContentView(View view)
		{
			decor.RemoveAllViews();
			decor.AddView(view);
		}

		public void SetBackgroundDrawableResource(int resId) { Background = Drawable.FromResource(resId); }

		public void SetLayout(int width, int height)
		{
			Attributes.Width = width;
			Attributes.Height = height;
		}

		public void AddFlags(WindowManagerFlags flags) { Attributes.Flags |= flags; }

		public void ClearFlags(WindowManagerFlags flags) { Attributes.Flags &= ~flags; }

		public void SetDecorFitsSystemWindows(bool decorFitsSystemWindows) { DecorFitsSystemWindows = decorFitsSystemWindows; }
	}

	public class MotionEvent : Java.Lang.Object
	{
		protected MotionEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
