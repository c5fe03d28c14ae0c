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

		/// <summary>The id of a named resource of a type ("array", "drawable" ...), 0 when there is none.</summary>
		public int GetIdentifier(string name, string defType, string defPackage) => StandIn.Res.Id(defType, name);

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
