// Stand-in for Android.Content.Res: Resources (strings, arrays and identifiers read from the
// app's resource files through StandIn.Res), Configuration (the locale) and ColorStateList.
using System;
using Android.Graphics;
using Android.Runtime;

namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object
	{
		public Configuration() { Locale = new Java.Util.Locale("en"); }

		public Configuration(Configuration o) { Locale = o.Locale; }

		protected Configuration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Java.Util.Locale Locale { get; set; }

		public void SetLocale(Java.Util.Locale loc) { Locale = loc; }
	}

	public class Resources : Java.Lang.Object
	{
		public Resources(Configuration configuration) { Configuration = configuration; }

		public Configuration Configuration { get; }

		public string GetString(int id) => StandIn.Res.String(id);

		public string[] GetStringArray(int id) => StandIn.Res.Array(id);

		/// <summary>The id of a named resource of a type ("array", "drawable" ...), 0 when there is none. A resource
		/// the files hold but the Resource class lacks gets an id of its own, as aapt gives every resource one.</summary>
		public int GetIdentifier(string name, string defType, string defPackage)
		{
			int id = StandIn.Res.Id(defType, name);
			bool exists = StandIn.Res.Value(defType, name) != null || StandIn.Res.File(defType, name) != null;
			return id == 0 && exists ? StandIn.Res.Id(defType, name, true) : id;
		}

		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message) { }
		}
	}

	public class ColorStateList : Java.Lang.Object
	{
		ColorStateList(Color color) { DefaultColor = color.ToArgb(); }

		public int DefaultColor { get; }

		public static ColorStateList ValueOf(Color color) => new ColorStateList(color);
	}
}
