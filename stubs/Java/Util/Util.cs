// Stand-in for Java.Util: Locale (a language tag) and HashMap (a map of Java objects; the
// Firebase stand-in reads its entries).
using System.Collections.Generic;

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		public Locale(string language) { Language = language; }

		public string Language { get; }

		public override string ToString() => Language;
	}

	public class HashMap : Java.Lang.Object
	{
		/// <summary>The entries, in the order first put.</summary>
		internal readonly Dictionary<Java.Lang.Object, Java.Lang.Object> Entries = new Dictionary<Java.Lang.Object, Java.Lang.Object>();

		public HashMap() { }

		public virtual Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
		{
			Entries.TryGetValue(key, out var old);
			Entries[key] = value;
			return old;
		}

		public virtual Java.Lang.Object Get(Java.Lang.Object key) => Entries.TryGetValue(key, out var v) ? v : null;

		public virtual int Size() => Entries.Count;
	}
}
