// Stand-in for Android.OS: Bundle (a typed key-value map), Build.VERSION and IBinder.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> map = new Dictionary<string, object>();

		public Bundle() { }

		protected Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		internal void Put(string key, object value) => map[key] = value;

		internal T Get<T>(string key, T defaultValue) => map.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

		public void PutInt(string key, int value) => Put(key, value);
		public void PutString(string key, string value) => Put(key, value);
		public void PutBoolean(string key, bool value) => Put(key, value);

		public int GetInt(string key) => Get(key, 0);
		public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
		public bool GetBoolean(string key) => Get(key, false);
		public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
		public string GetString(string key) => Get<string>(key, null);
		public string GetString(string key, string defaultValue) => Get(key, defaultValue);
	}

	/// <summary>
	/// Only three codes exist here; Android's enum lists every API level.
	/// </summary>
	public enum BuildVersionCodes { O = 26, R = 30, Tiramisu = 33 }

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>The stand-in device runs Android 13.</summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
		}
	}

	/// <summary>
	/// Declares no members here; Android's IBinder has Transact, PingBinder and others.
	/// </summary>
	public interface IBinder : Android.Runtime.IJavaObject { }
}
