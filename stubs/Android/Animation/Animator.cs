// Stand-in for Android.Animation: ValueAnimator, ObjectAnimator and AnimatorSet run on the main loop
// in real time. An animator applies its first value when it starts and its last when it ends
// (no frames between), repeats as RepeatCount / RepeatMode say (Infinite until cancelled), and
// raises AnimationStart / AnimationRepeat / AnimationCancel / AnimationEnd. A set starts its
// children by Play/With/After/Before, PlayTogether, PlaySequentially; Reverse runs it back.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace Android.Animation
{
	public interface ITimeInterpolator { }

	public enum ValueAnimatorRepeatMode { Restart = 1, Reverse = 2 }

	public abstract class Animator : Java.Lang.Object
	{
		/// <summary>Bumped on every start and stop, so that stale posted steps do nothing.</summary>
		internal int run;

		/// <summary>Told when this run ends (a set waits on its children).</summary>
		internal Action ended;

		public virtual long Duration { get; set; } = 300;

		public long StartDelay { get; set; }

		public bool IsRunning { get; private protected set; }

		public event EventHandler AnimationStart;
		public event EventHandler AnimationRepeat;
		public event EventHandler AnimationCancel;
		public event EventHandler AnimationEnd;

		public virtual Animator SetDuration(long duration)
		{
			Duration = duration;
			return this;
		}

		public void Start() => Play(false, null);

		/// <summary>Time from start to end, with the start delay; very long when it repeats forever.</summary>
		internal abstract long Length { get; }

		/// <summary>Starts a run forwards or backwards; done is told at its end.</summary>
		internal abstract void Play(bool reverse, Action done);

		/// <summary>Sets the values this run starts from (a set does so for all its children at once).</summary>
		internal abstract void Initial(bool reverse);

		private protected void Started(bool raise = true)
		{
			IsRunning = true;
			if (raise) AnimationStart?.Invoke(this, EventArgs.Empty);
		}

		private protected void Repeated() => AnimationRepeat?.Invoke(this, EventArgs.Empty);

		private protected void Finished()
		{
			run++;
			IsRunning = false;
			var done = ended;
			ended = null;
			AnimationEnd?.Invoke(this, EventArgs.Empty);
			done?.Invoke();
		}

		public virtual void Cancel()
		{
			if (!IsRunning) return;
			ended = null;
			AnimationCancel?.Invoke(this, EventArgs.Empty);
			Finished();
		}
	}

	public class ValueAnimator : Animator
	{
		public const int Infinite = -1;

		private protected object[] values;

		public int RepeatCount { get; set; }

		public ValueAnimatorRepeatMode RepeatMode { get; set; } = ValueAnimatorRepeatMode.Restart;

		public ITimeInterpolator Interpolator { get; set; }

		public object AnimatedValue { get; private set; }

		public override ValueAnimator SetDuration(long duration)
		{
			Duration = duration;
			return this;
		}

		internal override long Length => RepeatCount < 0 ? long.MaxValue / 4 : StartDelay + Duration * (RepeatCount + 1);

		/// <summary>Runs backwards from the last value to the first.</summary>
		public void Reverse() => Play(true, null);

		private protected virtual void Set(object value) { AnimatedValue = value; }

		internal override void Initial(bool reverse) => Set(reverse ? values[^1] : values[0]);

		internal override void Play(bool reverse, Action done)
		{
			int mine = ++run;
			ended = done;
			Started();
			MainLoop.Post(() =>
			{
				if (run != mine) return;
				Initial(reverse);
				Cycle(mine, 0, reverse);
			}, StartDelay);
		}

		void Cycle(int mine, int count, bool reverse) => MainLoop.Post(() =>
		{
			if (run != mine) return;
			Set(reverse ? values[0] : values[^1]);
			if (RepeatCount >= 0 && count >= RepeatCount)
			{
				Finished();
				return;
			}
			if (RepeatMode == ValueAnimatorRepeatMode.Reverse) reverse = !reverse;
			else Initial(reverse);
			Repeated();
			Cycle(mine, count + 1, reverse);
		}, Duration);
	}

	public class ObjectAnimator : ValueAnimator
	{
		Java.Lang.Object target;
		string property;

		public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) =>
			new ObjectAnimator { target = target, property = propertyName, values = values.Cast<object>().ToArray() };

		public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) =>
			new ObjectAnimator { target = target, property = propertyName, values = values.Cast<object>().ToArray() };

		/// <summary>Colours; with no frames between its ends, the same as OfInt here.</summary>
		public static ObjectAnimator OfArgb(Java.Lang.Object target, string propertyName, params int[] values) => OfInt(target, propertyName, values);

		public override ObjectAnimator SetDuration(long duration)
		{
			Duration = duration;
			return this;
		}

		private protected override void Set(object value)
		{
			base.Set(value);
			(target as Views.View)?.SetProperty(property, value);
		}
	}

	public class AnimatorSet : Animator
	{
		readonly List<Animator> children = new List<Animator>();
		// A child's group (children that start together) and the children each must wait for.
		readonly Dictionary<Animator, Animator> group = new Dictionary<Animator, Animator>();
		readonly Dictionary<Animator, List<Animator>> after = new Dictionary<Animator, List<Animator>>();
		long? duration;

		public override long Duration
		{
			get => duration ?? children.Select(c => c.Duration).DefaultIfEmpty(0).Max();
			set => duration = value;
		}

		public override AnimatorSet SetDuration(long duration)
		{
			Duration = duration;
			return this;
		}

		Animator Add(Animator a)
		{
			if (!group.ContainsKey(a))
			{
				children.Add(a);
				group[a] = a;
				after[a] = new List<Animator>();
			}
			return a;
		}

		Animator Group(Animator a) => group[a] == a ? a : Group(group[a]);

		void Together(Animator a, Animator b) => group[Group(Add(b))] = Group(Add(a));

		void Sequence(Animator first, Animator then) => after[Add(then)].Add(Add(first));

		public Builder Play(Animator anim) => new Builder(this, Add(anim));

		public void PlayTogether(params Animator[] items)
		{
			foreach (var a in items) Together(items[0], a);
		}

		public void PlaySequentially(params Animator[] items)
		{
			for (int i = 1; i < items.Length; i++) Sequence(items[i - 1], items[i]);
		}

		/// <summary>When each child starts, after the set's start: its group waits for every child any member waits for.</summary>
		Dictionary<Animator, long> Starts()
		{
			if (duration != null)
				foreach (var c in children) c.Duration = duration.Value;
			var start = children.ToDictionary(c => c, c => 0L);
			for (int pass = 0; pass <= children.Count; pass++)
				foreach (var c in children)
				{
					long at = children.Where(m => Group(m) == Group(c)).SelectMany(m => after[m])
						.Select(p => start[p] + p.Length).DefaultIfEmpty(0).Max();
					start[c] = Math.Min(at, long.MaxValue / 4);
				}
			return start;
		}

		internal override long Length
		{
			get
			{
				var start = Starts();
				return StartDelay + children.Select(c => start[c] + c.Length).DefaultIfEmpty(0).Max();
			}
		}

		/// <summary>Runs the set back: children start in reverse order and go from their last values to their first.</summary>
		public void Reverse() => Play(true, null);

		internal override void Initial(bool reverse)
		{
			var start = Starts();
			long total = children.Select(c => start[c] + c.Length).DefaultIfEmpty(0).Max();
			foreach (var c in children.OrderByDescending(c => reverse ? total - start[c] - c.Length : start[c]))
				c.Initial(reverse);
		}

		internal override void Play(bool reverse, Action done)
		{
			foreach (var c in children) c.Cancel();
			int mine = ++run;
			ended = done;
			Started();
			var start = Starts();
			long total = children.Select(c => start[c] + c.Length).DefaultIfEmpty(0).Max();
			int left = children.Count;
			MainLoop.Post(() =>
			{
				if (run != mine) return;
				Initial(reverse);
				if (left == 0) Finished();
				foreach (var c in children)
				{
					var child = c;
					MainLoop.Post(() =>
					{
						if (run == mine) child.Play(reverse, () => { if (run == mine && --left == 0) Finished(); });
					}, reverse ? total - start[c] - c.Length : start[c]);
				}
			}, StartDelay);
		}

		public override void Cancel()
		{
			if (!IsRunning) return;
			run++;
			foreach (var c in children) c.Cancel();
			base.Cancel();
		}

		public class Builder : Java.Lang.Object
		{
			readonly AnimatorSet set;
			readonly Animator anim;

			internal Builder(AnimatorSet set, Animator anim)
			{
				this.set = set;
				this.anim = anim;
			}

			public Builder With(Animator other)
			{
				set.Together(anim, other);
				return this;
			}

			public Builder After(Animator other)
			{
				set.Sequence(other, anim);
				return this;
			}

			public Builder Before(Animator other)
			{
				set.Sequence(anim, other);
				return this;
			}
		}
	}
}
