// Stand-in for Android.Views.LayoutInflater: builds views from Resources/layout/<name>.xml.
// Plain element names are Android.Widget / Android.Views classes; dotted names and
// <fragment android:name> are the types whose class-level [Register("java/name")] matches.
// Attributes applied: id, text, visibility, enabled, clickable, alpha, src, background, max,
// progress, checked, layout_width/height, layout_gravity; <include layout> is followed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;
using AndroidX.Fragment.App;
using StandIn;

namespace Android.Views
{
	public class InflateException : Exception
	{
		public InflateException(string message) : base(message) { }
	}

	public class LayoutInflater : Java.Lang.Object
	{
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>The fragment whose view is being inflated: its layout's fragments join its child manager.</summary>
		readonly Fragment fragment;

		internal LayoutInflater(Context context, Fragment fragment = null)
		{
			Context = context;
			this.fragment = fragment;
		}

		public Context Context { get; }

		public static LayoutInflater From(Context context) => new LayoutInflater(context);

		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Build(Res.Xml(resource, "layout"));
			// With a parent the root view always gets layout params (the layouts here may omit the size).
			if (root != null) view.LayoutParameters ??= new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			if (root == null || !attachToRoot) return view;
			root.AddView(view);
			return root;
		}

		View Build(XElement e)
		{
			string name = e.Name.LocalName;
			if (name == "include")
			{
				var included = Build(Res.Xml(Res.Reference((string)e.Attribute("layout")), "layout"));
				Apply(included, e);
				return included;
			}
			View view = name == "fragment" ? InflateFragment(e) : (View)Activator.CreateInstance(ViewType(name), Context);
			Apply(view, e);
			if (view is ViewGroup group)
				foreach (var child in e.Elements())
					group.AddView(Build(child));
			return view;
		}

		static Type ViewType(string name)
		{
			lock (types)
			{
				if (types.TryGetValue(name, out var type)) return type;
				var stubs = typeof(View).Assembly;
				type = name.Contains('.') ? Registered(name)
					: stubs.GetType("Android.Widget." + name) ?? stubs.GetType("Android.Views." + name);
				if (type == null) throw new InflateException($"Binary XML file: Error inflating class {name}");
				return types[name] = type;
			}
		}

		/// <summary>The type whose [Register] names the Java class (dots or slashes), as Xamarin maps them.</summary>
		internal static Type Registered(string javaName)
		{
			javaName = javaName.Replace('.', '/');
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] all;
				try { all = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException ex) { all = ex.Types.Where(t => t != null).ToArray(); }
				foreach (var t in all)
					if (t.GetCustomAttribute<RegisterAttribute>(false)?.Name == javaName) return t;
			}
			return null;
		}

		/// <summary>A &lt;fragment&gt; element: the fragment is added to the manager at once, its view inside a frame with the element's id.</summary>
		View InflateFragment(XElement e)
		{
			string name = (string)e.Attribute(Res.Android("name")) ?? (string)e.Attribute("class");
			var type = Registered(name) ?? throw new InflateException($"Binary XML file: Error inflating class fragment {name}");
			var manager = fragment?.ChildFragmentManager ?? (Context as FragmentActivity)?.SupportFragmentManager
				?? throw new InflateException("A <fragment> needs a FragmentActivity or a parent fragment");
			var frame = new FrameLayout(Context) { Id = Res.Reference((string)e.Attribute(Res.Android("id"))) };
			manager.AddInLayout((Fragment)Activator.CreateInstance(type), frame, (string)e.Attribute(Res.Android("tag")));
			return frame;
		}

		static void Apply(View view, XElement e)
		{
			foreach (var a in e.Attributes().Where(a => a.Name.Namespace == Res.Android("id").Namespace))
			{
				string v = a.Value;
				switch (a.Name.LocalName)
				{
					case "id": view.Id = Res.Reference(v); break;
					case "visibility": view.Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible; break;
					case "enabled": view.Enabled = v == "true"; break;
					case "clickable": view.Clickable = v == "true"; break;
					case "alpha": view.Alpha = float.Parse(v, CultureInfo.InvariantCulture); break;
					case "layout_gravity": view.gravity = v.Contains("start") || v.Contains("left") ? "start" : v.Contains("end") || v.Contains("right") ? "end" : null; break;
					case "background": view.Background = Drawable.FromValue(v); break;
					case "text" when view is TextView t: t.Text = Res.Text(v); break;
					case "src" when view is ImageView i: if (Res.Reference(v) != 0) i.SetImageResource(Res.Reference(v)); break;
					case "max" when view is ProgressBar p: p.Max = int.Parse(v); break;
					case "progress" when view is ProgressBar p: p.Progress = int.Parse(v); break;
					case "checked" when view is CompoundButton c: c.Checked = v == "true"; break;
				}
			}
			string width = (string)e.Attribute(Res.Android("layout_width")), height = (string)e.Attribute(Res.Android("layout_height"));
			if (width != null || height != null) view.LayoutParameters = new ViewGroup.LayoutParams(Size(width), Size(height));
		}

		static int Size(string value) => value switch
		{
			null or "wrap_content" => ViewGroup.LayoutParams.WrapContent,
			"match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
			_ => int.TryParse(new string(value.TakeWhile(c => char.IsDigit(c) || c == '-').ToArray()), out int n) ? n : ViewGroup.LayoutParams.WrapContent,
		};
	}
}
