// Stand-in for the device's activity manager and service host (what Android's system server does
// for one app): starts the launcher activity, moves activities through their lifecycles on
// StartActivity / Finish / Recreate, runs started services, and keeps the open dialogs and the last toast.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace StandIn
{
	public static class Device
	{
		static readonly List<Intent> starts = new List<Intent>();
		static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
		static bool settling;
		static int startId;

		/// <summary>The app's assembly (its activities, services and Resource class).</summary>
		public static Assembly App { get; private set; }

		public static string PackageName { get; private set; } = "local.pandemic_leader";

		/// <summary>The app's activity stack, bottom first.</summary>
		public static List<Activity> Activities { get; } = new List<Activity>();

		/// <summary>Shown dialogs, in the order they opened.</summary>
		public static List<Dialog> Dialogs { get; } = new List<Dialog>();

		public static string LastToast { get; internal set; }

		internal static Context Application { get; private set; } = new Context();

		public static Activity Top => Activities.LastOrDefault(a => a.state >= 0);

		/// <summary>A fresh device for an app: the calling thread becomes the main thread, nothing runs yet.</summary>
		public static void Reset(Assembly app)
		{
			MainLoop.Reset();
			Activities.Clear();
			Dialogs.Clear();
			services.Clear();
			starts.Clear();
			settling = false;
			LastToast = null;
			App = app;
			Res.Load(app);
			PackageName = Res.Package() ?? "local.pandemic_leader";
			SharedPreferences.Reset();
			Application = new Context();
		}

		/// <summary>The app's [Activity(MainLauncher = true)] class, or null.</summary>
		public static Type Launcher(Assembly app) => app.GetTypes().FirstOrDefault(t =>
			typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

		/// <summary>Starts an activity as the launcher does and runs it to resumed.</summary>
		public static Activity Launch(Type activity)
		{
			var a = Create(activity, new Intent(Application, activity));
			Activities.Add(a);
			a.MoveTo(4);
			Focus(a);
			return a;
		}

		static Activity Create(Type type, Intent intent)
		{
			var a = (Activity)Activator.CreateInstance(type, true);
			a.Intent = intent;
			a.Attach(new Context());
			return a;
		}

		static void Focus(Activity a) => MainLoop.Post(() => { if (a == Top && a.state == 4) a.OnWindowFocusChanged(true); });

		internal static void StartActivity(Intent intent)
		{
			starts.Add(intent);
			Settle();
		}

		internal static void Finish(Activity a)
		{
			a.IsFinishing = true;
			Settle();
		}

		/// <summary>Activity changes take effect after the calling message, as on Android.</summary>
		static void Settle()
		{
			if (settling) return;
			settling = true;
			MainLoop.Post(() =>
			{
				settling = false;
				var pending = starts.ToList();
				starts.Clear();
				foreach (var intent in pending)
				{
					var previous = Top;
					if (intent.Flags.HasFlag(ActivityFlags.ClearTop))
					{
						int i = Activities.FindLastIndex(x => x.GetType() == intent.Component && x.state >= 0);
						if (i >= 0)
							foreach (var x in Activities.Skip(i).ToList())
							{
								x.IsFinishing = true;
								if (x.state <= 2) Destroy(x);
							}
					}
					if (previous != null && previous.state == 4) previous.MoveTo(3);
					var next = Create(intent.Component, intent);
					Activities.Add(next);
					next.MoveTo(4);
					Focus(next);
				}
				foreach (var a in Activities.Where(x => x.IsFinishing && x.state >= 0).Reverse().ToList()) Destroy(a);
				var top = Top;
				if (top != null && top.state != 4)
				{
					top.MoveTo(4);
					Focus(top);
				}
				foreach (var a in Activities)
					if (a != top && a.state > 2) a.MoveTo(2);
			});
		}

		static void Destroy(Activity a)
		{
			a.MoveTo(0);
			Activities.Remove(a);
			Dialogs.RemoveAll(d => d.Context == a);
		}

		internal static void Recreate(Activity a)
		{
			MainLoop.Post(() =>
			{
				int i = Activities.IndexOf(a);
				if (i < 0 || a.state < 0) return;
				bool top = a == Top;
				a.MoveTo(0);
				Dialogs.RemoveAll(d => d.Context == a);
				var b = Create(a.GetType(), a.Intent);
				Activities[i] = b;
				b.MoveTo(top ? 4 : 1, new Android.OS.Bundle());
				if (top) Focus(b);
			});
		}

		/// <summary>Back press: the top dialog is cancelled if it may be, else the top activity handles it.</summary>
		public static void Back()
		{
			var dialog = Dialogs.LastOrDefault(d => d.Context == Top || d.Owner?.Activity == Top);
			if (dialog != null)
			{
				if (!dialog.Cancelable) return;
				if (dialog.Owner != null) dialog.Owner.Dismiss();
				else dialog.Dismiss();
				return;
			}
			Top?.OnBackPressed();
		}

		internal static void StartService(Intent intent)
		{
			MainLoop.Post(() =>
			{
				if (!services.TryGetValue(intent.Component, out var service))
				{
					services[intent.Component] = service = (Service)Activator.CreateInstance(intent.Component, true);
					service.Attach(Application);
					service.OnCreate();
				}
				service.OnStartCommand(intent, 0, ++startId);
			});
		}

		internal static bool StopService(Intent intent)
		{
			bool running = services.ContainsKey(intent.Component);
			MainLoop.Post(() =>
			{
				if (services.Remove(intent.Component, out var service)) service.OnDestroy();
			});
			return running;
		}

		/// <summary>The running services, for a host that checks them.</summary>
		public static IEnumerable<Service> Services => services.Values;
	}
}
