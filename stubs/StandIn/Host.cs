// Stand-in for the device's screen and touch input, for a host (the example, or a test): starts an
// app on a fresh device, shows the top activity's and open dialogs' views as text, and taps, types,
// seeks, scrolls and presses back as a user would. Each action then runs the main loop until idle.
// Views are named by their id names (Resource.Id); open dialogs come before the activity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.RecyclerView.Widget;
using OxyPlot.Series;
using OxyPlot.Xamarin.Android;

namespace StandIn
{
	public static class Host
	{
		/// <summary>Starts the app's launcher activity on a fresh device (MainLoop.Reset) and runs the
		/// loop until idle; null when the assembly has no [Activity(MainLauncher = true)].</summary>
		public static Activity Start(Assembly app)
		{
			Device.Reset(app);
			var launcher = Device.Launcher(app);
			if (launcher == null) return null;
			var activity = Device.Launch(launcher);
			MainLoop.RunUntilIdle();
			return activity;
		}

		public static Activity Top => Device.Top;

		/// <summary>The open dialog on top, if any.</summary>
		public static Dialog Dialog => Dialogs().LastOrDefault();

		public static string Toast => Device.LastToast;

		static IEnumerable<Dialog> Dialogs() => Device.Dialogs.Where(d => d.IsShowing && d.Context == Device.Top).ToList();

		/// <summary>The windows' root views, the one on top first.</summary>
		static IEnumerable<View> Roots()
		{
			foreach (var d in Dialogs().Reverse()) yield return d.Window.DecorView;
			if (Device.Top != null) yield return Device.Top.Window.DecorView;
		}

		/// <summary>Shown up to its window, and not in a closed drawer.</summary>
		public static bool OnScreen(View view)
		{
			if (!view.IsShown) return false;
			for (var v = view; v.Parent != null; v = v.Parent)
				if (v.Parent is DrawerLayout drawer && !drawer.Shows(v)) return false;
			return true;
		}

		/// <summary>The view with an id name: the first on screen (dialogs first), else the first anywhere; null when none.
		/// A name that is no id finds the view on screen tagged with it (a map marker).</summary>
		public static View Find(string id)
		{
			int n = Res.Id("id", id);
			if (n == 0) return Roots().Select(r => r.Find(v => v.Tag?.ToString() == id && OnScreen(v))).FirstOrDefault(v => v != null);
			return Roots().Select(r => r.Find(v => v.Id == n && OnScreen(v))).FirstOrDefault(v => v != null)
				?? Roots().Select(r => r.FindViewById(n)).FirstOrDefault(v => v != null);
		}

		public static T Find<T>(string id) where T : View => Find(id) as T;

		/// <summary>On screen and in the window on top: an open dialog is modal, so the windows under it take no touch.</summary>
		static bool Touchable(View view)
		{
			if (view == null || !OnScreen(view)) return false;
			var root = view;
			while (root.Parent != null) root = root.Parent;
			return root == Roots().FirstOrDefault();
		}

		/// <summary>Taps a view: the view itself if it handles taps, else the nearest parent that does (a list
		/// keeps the taps its rows leave). Raises Click only on a view on screen, in the window on top, and enabled; tells whether it did.</summary>
		public static bool Tap(View view)
		{
			if (!Touchable(view)) return false;
			for (var v = view; v != null; v = v.Parent)
			{
				if (!v.HasClick && !v.Clickable && !(v is CompoundButton))
				{
					if (v is RecyclerView) return false;
					continue;
				}
				if (!v.Enabled) return false;
				v.PerformClick();
				MainLoop.RunUntilIdle();
				return true;
			}
			return false;
		}

		public static bool Tap(string id) => Tap(Find(id));

		/// <summary>The row view at a position of a list, or a view with an id name inside it.</summary>
		public static View Row(string listId, int row, string childId = null)
		{
			var item = Find<RecyclerView>(listId)?.Holder(row)?.ItemView;
			if (item == null || childId == null) return item;
			int n = Res.Id("id", childId);
			return n == 0 ? null : item.FindViewById(n);
		}

		public static bool TapRow(string listId, int row, string childId = null) => Tap(Row(listId, row, childId));

		/// <summary>Types text into an EditText on screen that takes focus (it raises its text events).</summary>
		public static bool Type(View view, string text)
		{
			if (!(view is EditText edit) || !Touchable(edit) || !edit.Enabled || !edit.FocusableInTouchMode) return false;
			edit.Text = text;
			MainLoop.RunUntilIdle();
			return true;
		}

		public static bool Type(string id, string text) => Type(Find(id), text);

		/// <summary>Drags a SeekBar on screen to a value (ProgressChanged with FromUser).</summary>
		public static bool Seek(View view, int value)
		{
			if (!(view is SeekBar bar) || !Touchable(bar) || !bar.Enabled) return false;
			bar.SetProgress(value, true);
			MainLoop.RunUntilIdle();
			return true;
		}

		public static bool Seek(string id, int value) => Seek(Find(id), value);

		/// <summary>Swipes a list on screen to rest on a row (the scroll listeners hear of it on the loop).</summary>
		public static bool Scroll(string listId, int row)
		{
			if (!(Find(listId) is RecyclerView list) || !Touchable(list)) return false;
			list.ScrollTo(row, RecyclerView.ScrollStateDragging);
			MainLoop.RunUntilIdle();
			return true;
		}

		/// <summary>The back key: closes a cancelable open dialog, else the top activity handles it.</summary>
		public static void Back()
		{
			Device.Back();
			MainLoop.RunUntilIdle();
		}

		/// <summary>Lets the app run for a while in real time.</summary>
		public static void Wait(double seconds) => MainLoop.RunFor((int)(seconds * 1000));

		/// <summary>Runs the app until the condition holds or the time is up; tells which.</summary>
		public static bool WaitUntil(Func<bool> condition, double seconds) => MainLoop.RunUntil(condition, (int)(seconds * 1000));

		/// <summary>The screen as text: the top activity's views on screen, then each open dialog's, then the last toast.</summary>
		public static string Screen()
		{
			var sb = new StringBuilder();
			var top = Device.Top;
			if (top == null) sb.AppendLine("(no activity)");
			else
			{
				sb.AppendLine(top.GetType().Name);
				Walk(top.Window.DecorView, "  ", sb);
				foreach (var d in Dialogs())
				{
					sb.AppendLine("dialog " + (d.Owner?.GetType().Name ?? "Dialog"));
					Walk(d.Window.DecorView, "  ", sb);
				}
			}
			if (Toast != null) sb.AppendLine("toast " + Quote(Toast));
			return sb.ToString();
		}

		static void Walk(View view, string indent, StringBuilder sb)
		{
			if (view.Visibility != ViewStates.Visible || (view.Parent is DrawerLayout drawer && !drawer.Shows(view))) return;
			var line = Describe(view);
			if (line != null)
			{
				sb.Append(indent).AppendLine(line);
				indent += "  ";
			}
			if (view is RecyclerView list)
			{
				for (int i = 0; list.Holder(i) != null; i++)
				{
					// A row given no height is not seen.
					if (list.Holder(i).ItemView.LayoutParameters?.Height == 0) continue;
					sb.Append(indent).AppendLine($"[{i}]");
					Walk(list.Holder(i).ItemView, indent + "  ", sb);
				}
			}
			else if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++) Walk(group.GetChildAt(i), indent, sb);
		}

		/// <summary>One line for a view: id name, kind, text and state; null for a view with neither id nor text.</summary>
		public static string Describe(View view)
		{
			string name = view.Id != 0 ? Res.Name(view.Id) : null;
			var text = (view as TextView)?.Text;
			if (name == null && string.IsNullOrEmpty(text) && !(view is RecyclerView) && view.Tag == null) return null;
			var parts = new List<string> { name ?? "-", view.GetType().Name };
			if (!string.IsNullOrEmpty(text)) parts.Add(Quote(text));
			if (view is CompoundButton c) parts.Add(c.Checked ? "checked" : "unchecked");
			if (view is ProgressBar p) parts.Add($"progress={p.Progress}/{p.Max}");
			if (view is ImageView image && image.Drawable?.ResourceId > 0) parts.Add("image=" + Res.Name(image.Drawable.ResourceId));
			if (view is VideoView video) parts.Add(video.IsPlaying ? "playing" : "stopped");
			if (view is RecyclerView rows) parts.Add($"rows={rows.ChildCount}");
			if (view is TextView { TypefaceStyle: Android.Graphics.TypefaceStyle.Bold }) parts.Add("bold");
			if (view.Tag != null) parts.Add("tag=" + Quote(view.Tag.ToString()));
			if (view is PlotView plot && plot.Model != null)
				foreach (var series in plot.Model.Series.OfType<DataPointSeries>())
					parts.Add($"{Quote(series.Title)}: {series.Points.Count} points" + (series.Points.Count > 0 ? FormattableString.Invariant($", last ({series.Points[^1].X}, {series.Points[^1].Y})") : ""));
			if (!view.Enabled) parts.Add("disabled");
			if (view.Alpha < 1) parts.Add("alpha=" + view.Alpha.ToString("0.##", CultureInfo.InvariantCulture));
			return string.Join(" ", parts);
		}

		static string Quote(string text) => "\"" + text.Replace("\n", "\\n") + "\"";
	}
}
