// Stand-in for Mono.Android's Java.Lang.Object: the base of every Java peer (views, activities,
// listeners, bound classes). A plain object here; its Handle names it in the stand-in JNI runtime.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static long next_handle;

		/// <summary>A value carried by a boxed Java value (java.lang.String, Integer, Long, Double, Boolean).</summary>
		internal object boxed;

		public Object()
		{
			Handle = new IntPtr(System.Threading.Interlocked.Increment(ref next_handle));
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = handle;
		}

		internal Object(object value) : this() { boxed = value; }

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => null;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType();

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { Handle = value; }

		public void Dispose()
		{
			Dispose(true);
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
