// Stand-in for Android.Views.View and ViewGroup: a tree of views that keep their state (visibility,
// enabled, alpha, background, layout params ...) and raise Click when tapped through the host.
// Nothing is measured or drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public class View : Java.Lang.Object
	{
		public View(Context context) { Context = context; }

		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Context Context { get; }

		public int Id { get; set; }

		public ViewGroup Parent { get; internal set; }

		public ViewStates Visibility { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public bool Clickable { get; set; }

		bool focusable, focusableInTouchMode;

		/// <summary>Clearing it clears FocusableInTouchMode too, as on Android.</summary>
		public bool Focusable
		{
			get => focusable;
			set
			{
				focusable = value;
				if (!value) focusableInTouchMode = false;
			}
		}

		/// <summary>Setting it makes the view focusable too, as on Android.</summary>
		public bool FocusableInTouchMode
		{
			get => focusableInTouchMode;
			set
			{
				focusableInTouchMode = value;
				if (value) focusable = true;
			}
		}

		public float Alpha { get; set; } = 1;

		public float Elevation { get; set; }

		public float Rotation { get; set; }

		public float TranslationX { get; set; }

		public float TranslationY { get; set; }

		public Java.Lang.Object Tag { get; set; }

		public string TooltipText { get; set; }

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public Drawable Background { get; set; }

		public ColorStateList BackgroundTintList { get; set; }

		public StatusBarVisibility SystemUiVisibility { get; set; }

		/// <summary>The running view animation, if any.</summary>
		public Animations.Animation Animation { get; internal set; }

		/// <summary>Set on a window's root view while the window is on screen.</summary>
		internal bool attached;

		/// <summary>The layout_gravity a drawer child was given ("start", "end"), for DrawerLayout.</summary>
		internal string gravity;

		public event EventHandler Click;

		internal bool HasClick => Click != null;

		/// <summary>Visible itself and up to a window that is on screen.</summary>
		public bool IsShown
		{
			get
			{
				for (var v = this; v != null; v = v.Parent)
				{
					if (v.Visibility != ViewStates.Visible) return false;
					if (v.Parent == null) return v.attached;
				}
				return false;
			}
		}

		public void SetBackgroundResource(int resid) { Background = resid == 0 ? null : Drawable.FromResource(resid); }

		public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }

		public virtual bool PerformClick()
		{
			if (Click == null) return false;
			Click(this, EventArgs.Empty);
			return true;
		}

		public void StartAnimation(Animations.Animation animation)
		{
			Animation?.Stop();
			Animation = animation;
			animation.Run(this);
		}

		public void ClearAnimation()
		{
			var a = Animation;
			Animation = null;
			a?.Stop();
		}

		public View FindViewById(int id) => Find(v => v.Id == id);

		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

		/// <summary>This view or the first descendant (depth first) that matches.</summary>
		internal virtual View Find(Predicate<View> match) => match(this) ? this : null;

		/// <summary>Sets a property by its Java name, as ObjectAnimator does.</summary>
		internal virtual void SetProperty(string name, object value)
		{
			float f = Convert.ToSingle(value);
			switch (name)
			{
				case "alpha": Alpha = f; break;
				case "translationX": TranslationX = f; break;
				case "translationY": TranslationY = f; break;
				case "rotation": Rotation = f; break;
			}
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context) { }

		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public int ChildCount => children.Count;

		public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

		public void AddView(View child) => AddView(child, -1);

		public virtual void AddView(View child, int index)
		{
			if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Insert(index < 0 ? children.Count : index, child);
			child.Parent = this;
		}

		public void RemoveView(View view)
		{
			if (children.Remove(view)) view.Parent = null;
		}

		public void RemoveAllViews()
		{
			foreach (var c in children) c.Parent = null;
			children.Clear();
		}

		internal override View Find(Predicate<View> match)
		{
			if (match(this)) return this;
			foreach (var c in children.ToArray())
			{
				var found = c.Find(match);
				if (found != null) return found;
			}
			return null;
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

			public int Width { get; set; }

			public int Height { get; set; }
		}
	}
}
