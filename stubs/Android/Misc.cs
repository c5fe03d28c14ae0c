// Stand-in for small parts of Mono.Android: Android.Util.Log (writes nothing),
// Android.Net.Uri, Android.Transitions.TransitionManager (nothing is drawn, so no transition runs),
// Android.Text's SpannableString, ForegroundColorSpan, SpanTypes and the text-change event arguments.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;

namespace Android.Util
{
	/// <summary>
	/// Each method writes nothing and returns 0, where Android's Log returns the number of bytes
	/// written.
	/// </summary>
	public static class Log
	{
		public static int Debug(string tag, string msg) => 0;
		public static int Info(string tag, string msg) => 0;
		public static int Warn(string tag, string msg) => 0;
		public static int Error(string tag, string msg) => 0;
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri(string text) { this.text = text; }

		public static Uri Parse(string uriString) => new Uri(uriString);

		public override string ToString() => text;
	}
}

namespace Android.Transitions
{
	public class TransitionManager : Java.Lang.Object
	{
		public static void BeginDelayedTransition(ViewGroup sceneRoot) { }
	}
}

namespace Android.Text
{
	public enum SpanTypes { ExclusiveExclusive = 33 }

	/// <summary>Text with spans; the text shows as its characters.</summary>
	public class SpannableString : Java.Lang.Object
	{
		readonly string text;

		public SpannableString(string source) { text = source; }

		/// <summary>The spans set: (span, start, end, flags).</summary>
		internal List<(Java.Lang.Object, int, int, SpanTypes)> Spans { get; } = new List<(Java.Lang.Object, int, int, SpanTypes)>();

		/// <summary>
		/// Keeps any start and end without checking, where Android throws IndexOutOfBoundsException
		/// for a span outside the text.
		/// </summary>
		public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add((what, start, end, flags));

		public override string ToString() => text;
	}

	public interface IEditable
	{
		int Length();
	}

	sealed class Editable : IEditable
	{
		readonly string text;

		public Editable(string text) { this.text = text; }

		public int Length() => text.Length;

		public override string ToString() => text;
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
		{
			Text = text;
			Start = start;
			BeforeCount = before;
			AfterCount = after;
		}

		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }

		public IEditable Editable { get; }
	}
}

namespace Android.Text.Style
{
	public class ForegroundColorSpan : Java.Lang.Object
	{
		public ForegroundColorSpan(Color color) { ForegroundColor = color.ToArgb(); }

		public int ForegroundColor { get; }
	}
}
