// Stand-in for Android.Graphics: Color (ARGB value with the named colours the game uses),
// Typeface, PorterDuff and Bitmap (names only); and Android.Graphics.Drawables: Drawable,
// ColorDrawable and AnimationDrawable (an <animation-list> drawable), made from resources.
using System;
using System.Globalization;
using System.Xml.Linq;
using Android.Runtime;
using StandIn;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color(int argb) { this.argb = argb; }

		public Color(int r, int g, int b) : this(unchecked((int)0xff000000) | r << 16 | g << 8 | b) { }

		public byte A => (byte)(argb >> 24);
		public byte R => (byte)(argb >> 16);
		public byte G => (byte)(argb >> 8);
		public byte B => (byte)argb;

		public int ToArgb() => argb;

		public static explicit operator int(Color color) => color.argb;

		/// <summary>#RRGGBB or #AARRGGBB.</summary>
		public static Color ParseColor(string colorString)
		{
			uint v = uint.Parse(colorString.TrimStart('#'), NumberStyles.HexNumber);
			return new Color(unchecked((int)(colorString.Length == 7 ? v | 0xff000000 : v)));
		}

		public override string ToString() => $"#{(uint)argb:x8}";

		public static Color Transparent => new Color(0);
		public static Color Black => new Color(0, 0, 0);
		public static Color White => new Color(255, 255, 255);
		public static Color Red => new Color(255, 0, 0);
		public static Color Green => new Color(0, 128, 0);
		public static Color Blue => new Color(0, 0, 255);
		public static Color Yellow => new Color(255, 255, 0);
		public static Color Orange => new Color(255, 165, 0);
		public static Color OrangeRed => new Color(255, 69, 0);
		public static Color Gold => new Color(255, 215, 0);
		public static Color LawnGreen => new Color(124, 252, 0);
		public static Color PaleGreen => new Color(152, 251, 152);
		public static Color LightGray => new Color(211, 211, 211);
		public static Color LightGreen => new Color(144, 238, 144);
		public static Color DarkOrange => new Color(255, 140, 0);
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	public class Typeface : Java.Lang.Object
	{
		public Typeface() { }

		protected Typeface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public class PorterDuff : Java.Lang.Object
	{
		public enum Mode { SrcAtop = 9, Multiply = 13 }
	}

	public class Bitmap : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		/// <summary>The resource the drawable came from (0 when made in code).</summary>
		internal int ResourceId;

		/// <summary>A drawable from a resource id: a framework or app colour, or a file in drawable/ (an
		/// &lt;animation-list&gt; gives an AnimationDrawable). A missing one throws as Android does.</summary>
		internal static Drawable FromResource(int id)
		{
			if (Res.IsFramework(id)) return new ColorDrawable(Color.Transparent) { ResourceId = id };
			if (Res.TypeOf(id) == "color")
				return new ColorDrawable(Color.ParseColor(Res.Value("color", Res.Resolve(id, "Color", n => Res.Value("color", n) != null)).Value.Trim())) { ResourceId = id };
			var file = Res.File(id, "drawable");
			var drawable = file.EndsWith(".xml") && XDocument.Load(file).Root.Name.LocalName == "animation-list" ? new AnimationDrawable() : new Drawable();
			drawable.ResourceId = id;
			return drawable;
		}

		/// <summary>A drawable from a layout attribute value: "#rrggbb" or a resource reference.</summary>
		internal static Drawable FromValue(string value)
		{
			if (value.StartsWith("#")) return new ColorDrawable(Color.ParseColor(value));
			int id = Res.Reference(value);
			return id == 0 ? null : FromResource(id);
		}
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color) { Color = color; }

		public Color Color { get; }
	}

	public class AnimationDrawable : Drawable
	{
		public bool IsRunning { get; private set; }

		public void Start() { IsRunning = true; }

		public void Stop() { IsRunning = false; }
	}
}
