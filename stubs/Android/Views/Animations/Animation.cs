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
		public ScaleAnimation(float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}
}
