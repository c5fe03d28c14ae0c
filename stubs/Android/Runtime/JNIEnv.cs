// Stand-in for Mono.Android's JNI layer (JNIEnv, JValue, JNINativeWrapper, XAPeerMembers,
// JavaList<T>): the calls generated bindings make, served by the stand-in Java VM (StandIn.Jvm).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using StandIn;

namespace Android.Runtime
{
	public static unsafe class JNIEnv
	{
		public static IntPtr GetObjectClass(IntPtr jobject) => Jvm.NewRef(Jvm.ClassOf(Jvm.Deref(jobject)));

		public static IntPtr NewGlobalRef(IntPtr jobject) => Jvm.NewRef(Jvm.Deref(jobject));

		public static void DeleteGlobalRef(IntPtr jobject) => Jvm.DeleteRef(jobject);

		public static void DeleteLocalRef(IntPtr jobject) => Jvm.DeleteRef(jobject);

		public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass) => Jvm.ClassOf(Jvm.Deref(jobject)).IsA((JavaClass) Jvm.Deref(jclass));

		public static string GetClassNameFromInstance(IntPtr jobject) => Jvm.ClassOf(Jvm.Deref(jobject)).Name.Replace('/', '.');

		public static IntPtr NewString(string text) => Jvm.NewRef(text);

		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string) Jvm.Deref(value);
			if (transfer == JniHandleOwnership.TransferLocalRef || transfer == JniHandleOwnership.TransferGlobalRef) Jvm.DeleteRef(value);
			return text;
		}

		/// <summary>A new local reference to the object's Java side, or zero for null.</summary>
		public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : Jvm.NewRef(Jvm.Deref(value.Handle));

		public static IntPtr GetMethodID(IntPtr jclass, string name, string signature) => Jvm.MethodId((JavaClass) Jvm.Deref(jclass), name, signature);

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Jvm.InvokeById(jobject, jmethod, IntPtr.Zero);

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Jvm.InvokeById(jobject, jmethod, (IntPtr) parms);

		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => Jvm.NewRef(Jvm.InvokeById(jobject, jmethod, IntPtr.Zero));

		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Jvm.NewRef(Jvm.InvokeById(jobject, jmethod, (IntPtr) parms));

		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool) Jvm.InvokeById(jobject, jmethod, IntPtr.Zero);

		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int) Jvm.InvokeById(jobject, jmethod, IntPtr.Zero);
	}

	/// <summary>One JNI argument slot: 8 bytes holding a primitive or a reference.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	public struct JValue
	{
		[FieldOffset(0)] int i;
		[FieldOffset(0)] IntPtr l;

		public JValue(int value) : this() { i = value; }
		public JValue(IntPtr value) : this() { l = value; }
		public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>On a device this wraps the delegate to route exceptions; here the call needs no wrapping.</summary>
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
	}

	/// <summary>A java.util.List read into a managed list (strings as they are, objects through GetObject).</summary>
	public class JavaList<T> : List<T>
	{
		public static JavaList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero) return null;
			var list = new JavaList<T>();
			foreach (var item in (List<object>) Jvm.Deref(handle))
				list.Add(item is T value ? value : (T) (object) Java.Lang.Object.GetObject(Jvm.NewRef(item), JniHandleOwnership.TransferLocalRef, typeof(T)));
			if (transfer != JniHandleOwnership.DoNotTransfer) Jvm.DeleteRef(handle);
			return list;
		}

		public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : Jvm.NewRef(items.Select(x => Jvm.Unwrap(x)).ToList());
	}
}
