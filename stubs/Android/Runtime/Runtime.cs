// Stand-in for Mono.Android's Android.Runtime: the binding attributes and interfaces the two parts
// use. The JNI runtime proper (JNIEnv, JValue, JNINativeWrapper, JavaList) lives beside it.
using System;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	/// <summary>Resource ids here are the Designer's constants, so there is nothing to update.</summary>
	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}

	public static class Extensions
	{
		/// <summary>A checked cast to the peer type, as Mono.Android's JavaCast.</summary>
		public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
		{
			if (instance == null) return null;
			if (instance is TResult result) return result;
			throw new InvalidCastException($"Unable to convert instance of type '{instance.GetType().FullName}' to type '{typeof(TResult).FullName}'.");
		}
	}
}
