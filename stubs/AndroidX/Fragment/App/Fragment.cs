// Stand-in for AndroidX.Fragment.App: Fragment, DialogFragment, FragmentActivity, FragmentManager
// and FragmentTransaction, with AndroidX.Lifecycle.ILifecycleOwner. A fragment follows its host
// (activity or parent fragment) through OnAttach, OnCreate, OnCreateView (its view goes into the
// container), OnViewCreated, OnStart, OnResume, and back through OnPause, OnStop, OnDestroyView,
// OnDestroy, OnDetach. Commit runs on the main loop, CommitNow at once. Fragment results reach the
// listener registered for the key once its owner is started.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Lifecycle;

namespace AndroidX.Lifecycle
{
	public interface ILifecycleOwner : IJavaObject { }
}

namespace AndroidX.Fragment.App
{
	public interface IFragmentResultListener : IJavaObject
	{
		void OnFragmentResult(string requestKey, Bundle result);
	}

	public class Fragment : Java.Lang.Object, ILifecycleOwner
	{
		/// <summary>0 none, 1 created, 2 view created, 3 started, 4 resumed.</summary>
		internal int state;
		internal FragmentManager manager;
		/// <summary>The manager a committed but not yet run Add goes to (Dismiss may come first).</summary>
		internal FragmentManager pending;
		internal int containerId;
		/// <summary>The frame of a &lt;fragment&gt; element, which holds the view.</summary>
		internal ViewGroup frame;
		FragmentManager child;
		ViewOwner viewOwner;

		public Fragment() { }

		public Bundle Arguments { get; set; }

		public FragmentActivity Activity { get; private set; }

		public Context Context => Activity;

		public Resources Resources => (Activity ?? throw new InvalidOperationException($"Fragment {this} not attached to a context.")).Resources;

		public View View { get; private set; }

		public int Id => containerId;

		public string Tag { get; internal set; }

		public bool IsAdded => manager != null;

		public FragmentManager ParentFragmentManager => manager ?? throw new InvalidOperationException($"Fragment {this} not associated with a fragment manager.");

		public FragmentManager ChildFragmentManager => child ??= new FragmentManager(this);

		public ILifecycleOwner ViewLifecycleOwner => viewOwner ?? throw new InvalidOperationException("Can't access the Fragment View's LifecycleOwner when getView() is null");

		public void StartActivity(Intent intent) => (Activity ?? throw new InvalidOperationException($"Fragment {this} not attached to Activity")).StartActivity(intent);

		public virtual void OnAttach(Context context) { }
		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
		public virtual void OnStart() { }
		public virtual void OnResume() { }
		public virtual void OnPause() { }
		public virtual void OnStop() { }
		public virtual void OnDestroyView() { }
		public virtual void OnDestroy() { }
		public virtual void OnDetach() { }

		/// <summary>Whether a lifecycle owner is at least started (fragment results wait for it).</summary>
		internal static bool Started(ILifecycleOwner owner) => owner switch
		{
			ViewOwner v => !v.destroyed && v.fragment.state >= 3,
			Fragment f => f.state >= 3,
			Android.App.Activity a => a.state >= 3,
			_ => true,
		};

		/// <summary>
		/// A fragment used as the owner never counts as destroyed here, so its listener stays
		/// registered after OnDestroy, unlike AndroidX, which drops a listener once its owner's
		/// lifecycle reaches DESTROYED.
		/// </summary>
		internal static bool Destroyed(ILifecycleOwner owner) => owner is ViewOwner v ? v.destroyed : owner is Android.App.Activity a && a.IsDestroyed;

		/// <summary>Moves the fragment a step at a time to a state, calling its callbacks; child fragments follow.</summary>
		internal void MoveTo(int target)
		{
			while (state < target)
			{
				if (state == 0)
				{
					Activity = manager.Activity;
					OnAttach(Activity);
					// In this stub, OnCreate, OnCreateView and OnViewCreated always get a null
					// saved state, while AndroidX passes the saved Bundle when a fragment is
					// recreated.
					OnCreate(null);
				}
				else if (state == 1)
				{
					viewOwner = new ViewOwner { fragment = this };
					View = CreateView(new LayoutInflater(Activity, this));
				}
				else if (state == 2) OnStart();
				else OnResume();
				state++;
				child?.Dispatch(state);
				if (state == 3) manager?.Deliver();
			}
			while (state > target)
			{
				child?.Dispatch(state - 1);
				if (state == 4) OnPause();
				else if (state == 3) OnStop();
				else if (state == 2)
				{
					OnDestroyView();
					DestroyView();
					viewOwner.destroyed = true;
					View = null;
				}
				else
				{
					OnDestroy();
					OnDetach();
					Activity = null;
				}
				state--;
			}
		}

		/// <summary>Makes the view and puts it into the container.</summary>
		private protected virtual View CreateView(LayoutInflater inflater)
		{
			var container = frame ?? (containerId != 0 ? manager.Container(containerId, this) : null);
			var view = OnCreateView(inflater, container, null);
			if (view == null) return null;
			container?.AddView(view);
			OnViewCreated(view, null);
			return view;
		}

		private protected virtual void DestroyView() => View?.Parent?.RemoveView(View);

		sealed class ViewOwner : Java.Lang.Object, ILifecycleOwner
		{
			public Fragment fragment;
			public bool destroyed;
		}
	}

	public class DialogFragment : Fragment
	{
		bool cancelable = true;

		public Dialog Dialog { get; private set; }

		public bool Cancelable
		{
			get => cancelable;
			set
			{
				cancelable = value;
				Dialog?.SetCancelable(value);
			}
		}

		public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

		/// <summary>Shows the dialog; a game override calls it through base.OnStart().</summary>
		public override void OnStart() => Dialog?.Show();

		/// <summary>
		/// In this stub, stopping dismisses the dialog, whereas AndroidX's DialogFragment only
		/// hides it in onStop and shows the same dialog again in onStart.
		/// </summary>
		public override void OnStop() => Dialog?.Dismiss();

		private protected override View CreateView(LayoutInflater inflater)
		{
			Dialog = OnCreateDialog(null);
			Dialog.Owner = this;
			Dialog.SetCancelable(cancelable);
			var view = OnCreateView(inflater, null, null);
			if (view == null) return null;
			Dialog.SetContentView(view);
			OnViewCreated(view, null);
			return view;
		}

		private protected override void DestroyView()
		{
			Dialog?.Dismiss();
			Dialog = null;
		}

		public int Show(FragmentTransaction transaction, string tag) => transaction.Add(this, tag).Commit();

		public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();

		/// <summary>The dialog goes at once; the fragment is removed on the main loop.</summary>
		public void Dismiss()
		{
			Dialog?.Dismiss();
			(manager ?? pending)?.BeginTransaction().Remove(this).Commit();
		}
	}

	public class FragmentActivity : Activity, ILifecycleOwner
	{
		FragmentManager fragments;

		public FragmentActivity() { }

		protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager(this);

		internal override void Dispatch(int activityState) => fragments?.Dispatch(FragmentManager.FromActivity(activityState));
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly FragmentActivity activity;
		readonly Fragment parent;
		readonly List<Fragment> added = new List<Fragment>();
		readonly Dictionary<string, (ILifecycleOwner owner, IFragmentResultListener listener)> listeners = new Dictionary<string, (ILifecycleOwner, IFragmentResultListener)>();
		readonly Dictionary<string, Bundle> results = new Dictionary<string, Bundle>();

		internal FragmentManager(FragmentActivity activity) { this.activity = activity; }

		internal FragmentManager(Fragment parent) { this.parent = parent; }

		internal FragmentActivity Activity => activity ?? parent.Activity;

		/// <summary>The fragments added, in order.</summary>
		public IList<Fragment> Fragments => added.ToList();

		/// <summary>Fragment state for an activity state: created activities have fragment views.</summary>
		internal static int FromActivity(int activityState) => activityState switch { 1 or 2 => 2, 3 or 4 => activityState, _ => 0 };

		int HostState => activity != null ? FromActivity(activity.state) : parent.state;

		public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

		public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag);

		public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.containerId == id);

		internal void Dispatch(int state)
		{
			foreach (var f in added.ToList()) f.MoveTo(state);
		}

		internal ViewGroup Container(int id, Fragment f) =>
			(activity != null ? activity.FindViewById(id) : parent.View?.FindViewById(id)) as ViewGroup
			?? throw new ArgumentException($"No view found for id 0x{id:x} ({StandIn.Res.Name(id)}) for fragment {f.GetType().Name}");

		internal void Add(Fragment f, int containerId, string tag)
		{
			if (f.manager != null) throw new InvalidOperationException($"Fragment already added: {f.GetType().Name}");
			f.manager = this;
			f.containerId = containerId;
			f.Tag = tag ?? f.Tag;
			added.Add(f);
			f.MoveTo(HostState);
		}

		/// <summary>A fragment of a &lt;fragment&gt; element: it gets its view at once, inside the frame.</summary>
		internal void AddInLayout(Fragment f, ViewGroup frame, string tag)
		{
			f.frame = frame;
			Add(f, frame.Id, tag);
			f.MoveTo(Math.Max(2, HostState));
		}

		internal void Remove(Fragment f)
		{
			if (!added.Remove(f)) return;
			f.MoveTo(0);
			f.manager = null;
		}

		internal void Replace(int containerId, Fragment f, string tag)
		{
			foreach (var old in added.Where(x => x.containerId == containerId && x != f).ToList()) Remove(old);
			if (!added.Contains(f)) Add(f, containerId, tag);
		}

		public void SetFragmentResult(string requestKey, Bundle result)
		{
			results[requestKey] = result;
			Deliver();
		}

		public void SetFragmentResultListener(string requestKey, ILifecycleOwner lifecycleOwner, IFragmentResultListener listener)
		{
			if (Fragment.Destroyed(lifecycleOwner)) return;
			listeners[requestKey] = (lifecycleOwner, listener);
			Deliver();
		}

		/// <summary>Hands stored results to started listeners; drops listeners whose owner is destroyed.</summary>
		internal void Deliver()
		{
			foreach (var key in listeners.Keys.ToList())
			{
				var (owner, listener) = listeners[key];
				if (Fragment.Destroyed(owner)) listeners.Remove(key);
				else if (results.TryGetValue(key, out var bundle) && Fragment.Started(owner))
				{
					results.Remove(key);
					listener.OnFragmentResult(key, bundle);
				}
			}
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> ops = new List<Action>();
		bool committed;

		internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

		FragmentTransaction Op(Action op, Fragment adding = null)
		{
			if (adding != null) adding.pending = manager;
			ops.Add(op);
			return this;
		}

		public FragmentTransaction Add(Fragment fragment, string tag) => Op(() => manager.Add(fragment, 0, tag), fragment);
		public FragmentTransaction Add(int containerViewId, Fragment fragment) => Op(() => manager.Add(fragment, containerViewId, null), fragment);
		public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Op(() => manager.Add(fragment, containerViewId, tag), fragment);
		public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Op(() => manager.Replace(containerViewId, fragment, null), fragment);
		public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Op(() => manager.Replace(containerViewId, fragment, tag), fragment);
		public FragmentTransaction Remove(Fragment fragment) => Op(() => manager.Remove(fragment));

		/// <summary>Kept for its look only; nothing is drawn.</summary>
		public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;

		/// <summary>Runs the operations on the main loop; answers -1 (no back stack entry).</summary>
		public int Commit()
		{
			Committing();
			StandIn.MainLoop.Post(Run);
			return -1;
		}

		public void CommitNow()
		{
			Committing();
			Run();
		}

		void Committing()
		{
			if (committed) throw new InvalidOperationException("commit already called");
			committed = true;
		}

		void Run()
		{
			foreach (var op in ops) op();
		}
	}
}
