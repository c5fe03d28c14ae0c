// Stand-in for Android.App: Activity (its lifecycle is run by the stand-in device, StandIn.Device),
// Service, Dialog, and the [Activity]/[Service] attributes the device reads.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	/// <summary>
	/// Only four properties exist here; Xamarin.Android's ActivityAttribute has many more, such as
	/// Icon and ConfigurationChanges.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	/// <summary>
	/// Takes no properties here, unlike Xamarin.Android's ServiceAttribute, which has Name,
	/// Exported and others.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute { }

	public class Activity : ContextWrapper
	{
		Window window;

		/// <summary>Where the activity stands: 0 new, 1 created, 2 stopped, 3 started, 4 resumed, -1 destroyed.</summary>
		internal int state;

		public Activity() { }

		protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Intent Intent { get; set; }

		public Window Window => window ??= new Window(this);

		public LayoutInflater LayoutInflater => LayoutInflater.From(this);

		public bool IsFinishing { get; internal set; }

		public bool IsDestroyed => state < 0;

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnRestart() { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }

		public virtual void OnWindowFocusChanged(bool hasFocus) { }

		/// <summary>
		/// Always finishes here; on Android 12 and later, Back on a root launcher activity moves
		/// its task to the back instead.
		/// </summary>
		public virtual void OnBackPressed() => Finish();

		public virtual void SetContentView(int layoutResID) => Window.SetContentView(LayoutInflater.Inflate(layoutResID, null, false));

		public virtual void SetContentView(View view) => Window.SetContentView(view);

		public View FindViewById(int id) => Window.DecorView.FindViewById(id);

		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

		public virtual void Finish() => StandIn.Device.Finish(this);

		public virtual void Recreate() => StandIn.Device.Recreate(this);

		/// <summary>Runs at once on the main thread, else posts to it.</summary>
		public void RunOnUiThread(Action action) => StandIn.MainLoop.Run(action);

		/// <summary>Moves the activity a step at a time to a state (0 destroys it), calling its callbacks.</summary>
		internal void MoveTo(int target, Bundle saved = null)
		{
			while (state >= 0 && state != target)
			{
				if (state < target)
				{
					if (state == 0) { OnCreate(saved); state = 1; }
					else if (state < 3) { if (state == 2) OnRestart(); OnStart(); state = 3; }
					else { OnResume(); state = 4; Window.Attached = true; }
					Dispatch(state);
				}
				else if (state == 4) { Dispatch(3); OnPause(); state = 3; }
				else if (state == 3) { Dispatch(2); OnStop(); state = 2; }
				else { OnDestroy(); Dispatch(0); state = -1; Window.Attached = false; }
			}
		}

		/// <summary>Brings the activity's fragments along (FragmentActivity).</summary>
		internal virtual void Dispatch(int activityState) { }
	}

	public class Dialog : Java.Lang.Object
	{
		public Dialog(Context context)
		{
			Context = context;
			Window = new Window(context);
		}

		protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Context Context { get; }

		public Window Window { get; }

		public bool IsShowing { get; private set; }

		internal bool Cancelable { get; private set; } = true;

		/// <summary>The dialog fragment that owns the dialog, if any (back press dismisses through it).</summary>
		internal AndroidX.Fragment.App.DialogFragment Owner;

		public void SetCancelable(bool flag) { Cancelable = flag; }

		public void SetContentView(View view) => Window.SetContentView(view);

		public virtual void Show()
		{
			if (IsShowing) return;
			IsShowing = Window.Attached = true;
			StandIn.Device.Dialogs.Add(this);
		}

		public virtual void Dismiss()
		{
			IsShowing = Window.Attached = false;
			StandIn.Device.Dialogs.Remove(this);
		}
	}

	public enum StartCommandResult { NotSticky = 2, Sticky = 1 }

	[Flags]
	public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

	public abstract class Service : ContextWrapper
	{
		public Service() { }

		protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract IBinder OnBind(Intent intent);

		public virtual void OnCreate() { }

		public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

		public virtual void OnDestroy() { }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}
