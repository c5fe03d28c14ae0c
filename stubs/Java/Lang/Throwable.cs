// Stand-in for Mono.Android's Java.Lang.Throwable and Java.Lang.Annotation.IAnnotation, which the
// ad SDK's binding names as a parameter type and a base interface.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : Object
	{
		protected Throwable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}

namespace Java.Lang.Annotation
{
	[Register("java/lang/annotation/Annotation")]
	public interface IAnnotation : IJavaObject
	{
	}
}
