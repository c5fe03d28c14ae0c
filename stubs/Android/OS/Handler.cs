// Stand-in for Android.OS.Looper and Handler: both post to the stand-in main loop (StandIn.MainLoop).
using System;

namespace Android.OS
{
	public class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; } = new Looper();

		public static Looper MyLooper() => StandIn.MainLoop.IsMainThread ? MainLooper : null;
	}

	public class Handler : Java.Lang.Object
	{
		// Bumped by RemoveCallbacksAndMessages, so callbacks posted before it do nothing.
		int posts;

		public Handler() { }

		public Handler(Looper looper) { }

		public bool Post(Action action) => PostDelayed(action, 0);

		public bool PostDelayed(Action action, long delayMillis)
		{
			int mine = posts;
			StandIn.MainLoop.Post(() => { if (posts == mine) action(); }, delayMillis);
			return true;
		}

		/// <summary>Drops every callback this handler still has waiting (the token is always null here).</summary>
		public void RemoveCallbacksAndMessages(Java.Lang.Object token) => posts++;
	}
}
