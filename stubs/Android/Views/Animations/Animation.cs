// Stand-in for Android.Views.Animations: view animations run on the main loop in real time
// (start offset, duration, repeats) and raise AnimationStart / AnimationRepeat / AnimationEnd.
// Like Android's, they move no view property; the view keeps the animation while FillAfter holds.
using System;
using Android.Animation;
using Android.Views;

namespace Android.Views.Animations
{
	public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }

	public interface IInterpolator : ITimeInterpolator { }

	public class AccelerateInterpolator : Java.Lang.Object, IInterpolator { }

	public class DecelerateInterpolator : Java.Lang.Object, IInterpolator { }

	public class LinearInterpolator : Java.Lang.Object, IInterpolator { }

	public abstract class Animation : Java.Lang.Object
	{
		public const int Infinite = -1;

		int run;
		View target;

		public long Duration { get; set; }

		public long StartOffset { get; set; }

		public bool FillAfter { get; set; }

		public int RepeatCount { get; set; }

		public IInterpolator Interpolator { get; set; }

		public bool HasStarted { get; private set; }

		public bool HasEnded { get; private set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;

		public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		/// <summary>Started by View.StartAnimation: begins on the next frame, after StartOffset.</summary>
		internal void Run(View view)
		{
			target = view;
			HasStarted = HasEnded = false;
			int mine = ++run;
			StandIn.MainLoop.Post(() =>
			{
				if (run != mine) return;
				HasStarted = true;
				AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
				Cycle(mine, 0);
			}, StartOffset);
		}

		void Cycle(int mine, int done) => StandIn.MainLoop.Post(() =>
		{
			if (run != mine) return;
			if (RepeatCount < 0 || done < RepeatCount)
			{
				AnimationRepeat?.Invoke(this, new AnimationRepeatEventArgs(this));
				Cycle(mine, done + 1);
				return;
			}
			End();
		}, Duration);

		void End()
		{
			run++;
			HasEnded = true;
			if (!FillAfter && target?.Animation == this) target.Animation = null;
			AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
		}

		/// <summary>Stops a started animation and raises AnimationEnd, as Android does.</summary>
		public void Cancel()
		{
			if (HasStarted && !HasEnded) End();
			else run++;
		}

		/// <summary>Stops without events (the view started another animation or cleared it).</summary>
		internal void Stop() => run++;

		public class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs(Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}

		public class AnimationRepeatEventArgs : EventArgs
		{
			public AnimationRepeatEventArgs(Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}

		public class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs(Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}
	}

	public class ScaleAnimation : Animation
	{
		/// <summary>
		/// Every argument is ignored, both here and in the constructors of the other animation
		/// classes below, unlike Android, where they set the values the view is drawn between.
		/// </summary>
		public ScaleAnimation(float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}

	public class AlphaAnimation : Animation
	{
		public AlphaAnimation(float fromAlpha, float toAlpha) { }
	}

	public class TranslateAnimation : Animation
	{
		public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
	}

	public class RotateAnimation : Animation
	{
		public RotateAnimation(float fromDegrees, float toDegrees) { }

		public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}

	public class AnimationSet : Animation
	{
		public AnimationSet(bool shareInterpolator) { }
	}

	public static class AnimationUtils
	{
		/// <summary>The animation of anim/&lt;name&gt;.xml, as a set lasting as long as its longest part (startOffset + duration).</summary>
		public static Animation LoadAnimation(Android.Content.Context context, int id)
		{
			var root = StandIn.Res.Xml(id, "anim");
			long Attr(System.Xml.Linq.XElement e, string name) => long.TryParse((string)e.Attribute(StandIn.Res.Android(name)), out long v) ? v : 0;
			long length = 0;
			// In this stub, a startOffset or duration given as a resource reference counts as 0
			// instead of a number, while Android resolves the reference.
			foreach (var e in root.DescendantsAndSelf()) length = Math.Max(length, Attr(e, "startOffset") + Attr(e, "duration"));
			return new AnimationSet(true)
			{
				Duration = length,
				RepeatCount = (int)Attr(root, "repeatCount"),
				FillAfter = (string)root.Attribute(StandIn.Res.Android("fillAfter")) == "true",
			};
		}
	}
}
