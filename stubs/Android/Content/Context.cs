// Stand-in for Android.Content: Context, ContextWrapper and Intent. A context reaches the
// device's resources, preferences, activities and services through the stand-in device (StandIn.Device).
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0 }

	[Flags]
	public enum ActivityFlags
	{
		NoAnimation = 0x10000,
		ClearTop = 0x4000000,
		NewTask = 0x10000000,
	}

	/// <summary>
	/// Android's Context is abstract; this one can be made and used directly.
	/// </summary>
	public class Context : Java.Lang.Object
	{
		Resources resources;

		public Context() { }

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		internal Context(Configuration configuration) { resources = new Resources(configuration); }

		public virtual Resources Resources => resources ??= new Resources(new Configuration());

		public virtual Context ApplicationContext => StandIn.Device.Application;

		public virtual string PackageName => StandIn.Device.PackageName;

		public string GetString(int resId) => Resources.GetString(resId);

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

		/// <summary>A new context whose resources use the given configuration.</summary>
		public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => new Context(new Configuration(overrideConfiguration));

		public virtual void StartActivity(Intent intent) => StandIn.Device.StartActivity(intent);

		public virtual void StartService(Intent service) => StandIn.Device.StartService(service);

		public virtual bool StopService(Intent service) => StandIn.Device.StopService(service);
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper() { }

		public ContextWrapper(Context @base) { BaseContext = @base; }

		protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Context BaseContext { get; private set; }

		/// <summary>
		/// Replaces any earlier base here, where Android's ContextWrapper throws
		/// IllegalStateException once a base is set.
		/// </summary>
		protected virtual void AttachBaseContext(Context @base) { BaseContext = @base; }

		internal void Attach(Context @base) => AttachBaseContext(@base);

		/// <summary>
		/// With no base context this falls back to the context's own default resources, where
		/// Android's ContextWrapper fails with a NullPointerException.
		/// </summary>
		public override Resources Resources => BaseContext?.Resources ?? base.Resources;
	}

	public class Intent : Java.Lang.Object
	{
		public Intent() { }

		public Intent(Context packageContext, Type type) { Component = type; }

		protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>The activity or service class the intent names.</summary>
		internal Type Component { get; }

		public ActivityFlags Flags { get; set; }

		public Bundle Extras { get; private set; }

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		Intent Put(string name, object value)
		{
			(Extras ??= new Bundle()).Put(name, value);
			return this;
		}

		public Intent PutExtra(string name, int value) => Put(name, value);
		public Intent PutExtra(string name, string value) => Put(name, value);
		public Intent PutExtra(string name, bool value) => Put(name, value);

		public int GetIntExtra(string name, int defaultValue) => Extras?.Get(name, defaultValue) ?? defaultValue;
		public bool GetBooleanExtra(string name, bool defaultValue) => Extras?.Get(name, defaultValue) ?? defaultValue;
		public string GetStringExtra(string name) => Extras?.Get<string>(name, null);
	}
}
