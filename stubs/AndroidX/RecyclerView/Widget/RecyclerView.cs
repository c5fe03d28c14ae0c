// Stand-in for AndroidX.RecyclerView.Widget: RecyclerView with its Adapter, ViewHolder,
// LayoutManager / LinearLayoutManager, smooth scrollers, snap helpers and scroll listeners.
// On the layout pass (posted to the main loop after SetAdapter or a Notify call) the adapter
// creates and binds a holder for every item; the rows are the list's child views, so the host
// shows and taps them. A scroll moves the list's current position and tells the scroll
// listeners later on the main loop (settling, scrolled, then idle).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register("androidx/recyclerview/widget/RecyclerView")]
	public class RecyclerView : ViewGroup
	{
		public const int ScrollStateIdle = 0;
		public const int ScrollStateDragging = 1;
		public const int ScrollStateSettling = 2;

		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
		// Holders by position; null where an item waits for a holder, stale ones wait for a new bind.
		readonly List<ViewHolder> holders = new List<ViewHolder>();
		readonly HashSet<ViewHolder> stale = new HashSet<ViewHolder>();
		bool layoutPosted;
		Adapter adapter;
		LayoutManager layout;

		public RecyclerView(Context context) : base(context) { }

		public Adapter GetAdapter() => adapter;

		public void SetAdapter(Adapter newAdapter)
		{
			adapter?.lists.Remove(this);
			foreach (var h in holders.Where(h => h != null)) h.Unbind();
			holders.Clear();
			stale.Clear();
			RemoveAllViews();
			adapter = newAdapter;
			adapter?.lists.Add(this);
			Changed();
		}

		public LayoutManager GetLayoutManager() => layout;

		public void SetLayoutManager(LayoutManager layoutManager)
		{
			layout = layoutManager;
			if (layout != null) layout.list = this;
		}

		public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);

		public int GetChildAdapterPosition(View child) => holders.FirstOrDefault(h => h?.ItemView == child)?.position ?? -1;

		/// <summary>The row holder at a position after the last layout pass, for the host.</summary>
		internal ViewHolder Holder(int position) => position >= 0 && position < holders.Count ? holders[position] : null;

		public void SmoothScrollToPosition(int position) => ScrollTo(position, ScrollStateSettling);

		/// <summary>Moves to a position (clamped to the items), then tells the listeners: the state, a scroll, and idle.</summary>
		internal void ScrollTo(int position, int state)
		{
			int count = adapter?.ItemCount ?? 0;
			if (layout != null) layout.position = Math.Clamp(position, 0, Math.Max(0, count - 1));
			StandIn.MainLoop.Post(() =>
			{
				foreach (var l in scrollListeners.ToList()) l.OnScrollStateChanged(this, state);
				foreach (var l in scrollListeners.ToList()) l.OnScrolled(this, 0, 1);
			});
			StandIn.MainLoop.Post(() =>
			{
				foreach (var l in scrollListeners.ToList()) l.OnScrollStateChanged(this, ScrollStateIdle);
			}, 250);
		}

		/// <summary>Asks for a layout pass on the main loop.</summary>
		void Changed()
		{
			if (layoutPosted) return;
			layoutPosted = true;
			StandIn.MainLoop.Post(Layout);
		}

		/// <summary>Creates holders for new items and binds new and stale ones; rows are detached while bound.</summary>
		void Layout()
		{
			layoutPosted = false;
			int count = adapter?.ItemCount ?? 0;
			while (holders.Count > count)
			{
				holders[^1]?.Unbind();
				holders.RemoveAt(holders.Count - 1);
			}
			while (holders.Count < count) holders.Add(null);
			RemoveAllViews();
			for (int i = 0; i < count; i++)
			{
				int type = adapter.GetItemViewType(i);
				var h = holders[i];
				if (h != null && h.ItemViewType != type)
				{
					h.Unbind();
					h = null;
				}
				if (h == null)
				{
					h = adapter.OnCreateViewHolder(this, type);
					h.ItemViewType = type;
					stale.Add(h);
				}
				holders[i] = h;
				h.position = i;
				if (stale.Remove(h)) adapter.OnBindViewHolder(h, i);
			}
			stale.Clear();
			foreach (var h in holders) AddView(h.ItemView);
		}

		internal void DataSetChanged()
		{
			foreach (var h in holders.Where(h => h != null)) stale.Add(h);
			Changed();
		}

		internal void ItemChanged(int position)
		{
			if (Holder(position) != null) stale.Add(holders[position]);
			Changed();
		}

		internal void ItemInserted(int position)
		{
			if (position >= 0 && position <= holders.Count) holders.Insert(position, null);
			Renumber();
			Changed();
		}

		internal void ItemRemoved(int position)
		{
			if (position >= 0 && position < holders.Count)
			{
				holders[position]?.Unbind();
				holders.RemoveAt(position);
			}
			Renumber();
			Changed();
		}

		void Renumber()
		{
			for (int i = 0; i < holders.Count; i++)
				if (holders[i] != null) holders[i].position = i;
		}

		public abstract class Adapter : Java.Lang.Object
		{
			internal readonly List<RecyclerView> lists = new List<RecyclerView>();

			public abstract int ItemCount { get; }

			public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

			public abstract void OnBindViewHolder(ViewHolder holder, int position);

			public virtual int GetItemViewType(int position) => 0;

			public void NotifyDataSetChanged() => lists.ForEach(l => l.DataSetChanged());

			public void NotifyItemChanged(int position) => lists.ForEach(l => l.ItemChanged(position));

			public void NotifyItemInserted(int position) => lists.ForEach(l => l.ItemInserted(position));

			public void NotifyItemRemoved(int position) => lists.ForEach(l => l.ItemRemoved(position));
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			internal int position = -1;

			protected ViewHolder(View itemView) { ItemView = itemView; }

			public View ItemView { get; }

			public int ItemViewType { get; internal set; }

			/// <summary>The item's position in the adapter, -1 once the holder no longer shows one.</summary>
			public int BindingAdapterPosition => position;

			public int AdapterPosition => position;

			internal void Unbind() => position = -1;
		}

		public abstract class LayoutManager : Java.Lang.Object
		{
			internal RecyclerView list;

			/// <summary>The item the list rests on (the snapped one).</summary>
			internal int position;

			public void StartSmoothScroll(SmoothScroller smoothScroller) => list?.ScrollTo(smoothScroller.TargetPosition, ScrollStateSettling);
		}

		public abstract class SmoothScroller : Java.Lang.Object
		{
			public int TargetPosition { get; set; } = -1;
		}

		public abstract class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }

			public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
		}
	}

	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;

		public LinearLayoutManager(Context context) : this(context, Vertical, false) { }

		public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
		{
			Orientation = orientation;
			ReverseLayout = reverseLayout;
		}

		public int Orientation { get; set; }

		public bool ReverseLayout { get; set; }
	}

	public class LinearSmoothScroller : RecyclerView.SmoothScroller
	{
		public LinearSmoothScroller(Context context) { }

		/// <summary>How far to move a view to fit it in the box; a subclass may centre it instead.</summary>
		public virtual int CalculateDtToFit(int viewStart, int viewEnd, int boxStart, int boxEnd, int snapPreference) => boxStart - viewStart;
	}

	public abstract class SnapHelper : Java.Lang.Object
	{
		public void AttachToRecyclerView(RecyclerView recyclerView) { }

		/// <summary>The row the list rests on.</summary>
		public View FindSnapView(RecyclerView.LayoutManager layoutManager) => layoutManager.list?.Holder(layoutManager.position)?.ItemView;
	}

	public class PagerSnapHelper : SnapHelper { }
}
