/*
 * Declares a Java annotation type as a C# interface. Its two no-argument int methods, failAtMillis
 * and warnAtMillis, read the annotation's element values.
 */
using System;
using Android.Runtime;
namespace Com.Facebook.Ads.Internal.Bench {
	[Register ("com/facebook/ads/internal/bench/Benchmark", "", "Com.Facebook.Ads.Internal.Bench.IBenchmarkInvoker")]
	public interface IBenchmark : global::Java.Lang.Annotation.IAnnotation, IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable {
		/// <summary>
		/// The descriptor "()I" means no arguments and one Java int returned; WarnAtMillis has the
		/// same shape.
		/// </summary>
		[Register ("failAtMillis", "()I", "GetFailAtMillisHandler:Com.Facebook.Ads.Internal.Bench.IBenchmarkInvoker, FBAds_SDK")]
		int FailAtMillis();

		[Register ("warnAtMillis", "()I", "GetWarnAtMillisHandler:Com.Facebook.Ads.Internal.Bench.IBenchmarkInvoker, FBAds_SDK")]
		int WarnAtMillis();
	}
}
