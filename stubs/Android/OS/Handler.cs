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
		public Handler() { }

		public Handler(Looper looper) { }

		public bool Post(Action action)
		{
			StandIn.MainLoop.Post(action);
			return true;
		}

		public bool PostDelayed(Action action, long delayMillis)
		{
			StandIn.MainLoop.Post(action, delayMillis);
			return true;
		}
	}
}
