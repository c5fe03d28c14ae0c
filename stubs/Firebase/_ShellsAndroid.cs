// Temporary shells of Mono.Android types the Android stand-in provides (written in parallel),
// so the stand-in of the game's server (realtime database) and sign-in service builds alone.
// Deleted at merge; nothing else lives here.
using System.Collections.Generic;

namespace Android.App
{
	public class Activity : Java.Lang.Object
	{
	}
}

namespace Java.Util
{
	public class HashMap : Java.Lang.Object
	{
		readonly Dictionary<Java.Lang.Object, Java.Lang.Object> entries = new Dictionary<Java.Lang.Object, Java.Lang.Object>();

		public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
		{
			entries.TryGetValue(key, out var old);
			entries[key] = value;
			return old;
		}

		public Java.Lang.Object Get(Java.Lang.Object key) => entries.TryGetValue(key, out var value) ? value : null;

		public ICollection<Java.Lang.Object> KeySet() => entries.Keys;
	}
}
