// Stand-in for Mono.Android's Java.Lang.Object: the base of every Java peer (views, activities,
// listeners, bound classes). Its Handle is a global reference in the stand-in Java VM
// (StandIn.Jvm): to the object itself when it acts as its own Java object (made with the
// parameterless constructor, registered on first use), or to the Java-side object it wraps.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;
using StandIn;

namespace Java.Lang
{
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		IntPtr handle;
		bool self_peer;

		/// <summary>A value carried by a boxed Java value (java.lang.String, Integer, Long, Double, Boolean).</summary>
		internal object boxed;

		public Object()
		{
			self_peer = true;
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle(handle, transfer);
		}

		internal Object(object value) : this() { boxed = value; }

		public IntPtr Handle
		{
			get
			{
				if (handle == IntPtr.Zero && self_peer) handle = Jvm.NewRef(this);
				return handle;
			}
		}

		public virtual JniPeerMembers JniPeerMembers => null;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType();

		/// <summary>Takes a reference as this peer's handle (a global one of its own), and records this peer for its Java object.</summary>
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero) return;
			var target = Jvm.Deref(value);
			handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : Jvm.NewRef(target);
			if (transfer == JniHandleOwnership.TransferLocalRef) Jvm.DeleteRef(value);
			Jvm.SetPeer(target, this);
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => (T) GetObject(handle, transfer, typeof(T));

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => (T) GetObject(handle, transfer, typeof(T));

		/// <summary>The managed peer of a reference: the object itself or its wrapper when it fits the type, else a new wrapper
		/// (the invoker named in an interface's [Register], or the managed class bound to the object's Java class).</summary>
		public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero) return null;
			var target = Jvm.Deref(handle);
			var peer = Jvm.PeerOf(target);
			if (peer != null && type.IsInstanceOfType(peer))
			{
				if (transfer == JniHandleOwnership.TransferLocalRef) Jvm.DeleteRef(handle);
				return peer;
			}
			var make = type.IsInterface ? Jvm.InvokerOf(type) : Jvm.BoundClass(Jvm.ClassOf(target), type);
			try
			{
				return (IJavaObject) Activator.CreateInstance(make, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			if (handle != IntPtr.Zero)
			{
				Jvm.RemovePeer(Jvm.Deref(handle), this);
				Jvm.DeleteRef(handle);
			}
			handle = IntPtr.Zero;
			self_peer = false;
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) { }

		public override string ToString() => boxed != null ? Convert.ToString(boxed, System.Globalization.CultureInfo.InvariantCulture) : base.ToString();

		public override bool Equals(object obj) => boxed != null && obj is Object other && other.boxed != null ? boxed.Equals(other.boxed) : base.Equals(obj);

		public override int GetHashCode() => boxed != null ? boxed.GetHashCode() : base.GetHashCode();

		public static implicit operator Object(string value) => value == null ? null : new Object(value);
		public static implicit operator Object(int value) => new Object(value);
		public static implicit operator Object(long value) => new Object(value);
		public static implicit operator Object(double value) => new Object(value);
		public static implicit operator Object(float value) => new Object(value);
		public static implicit operator Object(bool value) => new Object(value);

		public static explicit operator string(Object value) => value?.ToString();
		public static explicit operator int(Object value) => Convert.ToInt32(value.boxed, System.Globalization.CultureInfo.InvariantCulture);
		public static explicit operator long(Object value) => Convert.ToInt64(value.boxed, System.Globalization.CultureInfo.InvariantCulture);
		public static explicit operator double(Object value) => Convert.ToDouble(value.boxed, System.Globalization.CultureInfo.InvariantCulture);
		public static explicit operator bool(Object value) => Convert.ToBoolean(value.boxed, System.Globalization.CultureInfo.InvariantCulture);
	}
}
