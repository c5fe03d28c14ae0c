/*
 * Declares managed peers for types of com.facebook.ads.internal.api that other bound members name.
 * The classes carry only a constructor and the interfaces have no members. Each interface names
 * its invoker type in the third Register argument, which the runtime uses to wrap Java objects
 * that implement it.
 */
using System;
using Android.Runtime;

// Types of the binding's internal API that 001's members name, bound with only their handle
// constructor.
namespace Com.Facebook.Ads.Internal.Api {

	// Holds only the constants of the Java class; DefaultMediaViewVideoRendererApiConsts derives from it.
	[Register ("com/facebook/ads/internal/api/DefaultMediaViewVideoRendererApi", DoNotGenerateAcw=true)]
	public abstract class DefaultMediaViewVideoRendererApi : global::Java.Lang.Object {
		/// <summary>
		/// The constructor is internal and parameterless, in an abstract class, so only code in
		/// this assembly can derive from it. Unlike the other classes here, it has no handle
		/// constructor.
		/// </summary>
		internal DefaultMediaViewVideoRendererApi () {}
	}

	[Register ("com/facebook/ads/internal/api/AdCompanionView", DoNotGenerateAcw=true)]
	public partial class AdCompanionView : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java AdCompanionView, and the base constructor handles the reference
		/// as transfer says.
		/// </summary>
		protected AdCompanionView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/internal/api/AdViewConstructorParams", DoNotGenerateAcw=true)]
	public partial class AdViewConstructorParams : global::Java.Lang.Object {
		/// <summary>
		/// AdViewConstructorParams is the first argument of IMediaViewApi.Initialize, which reaches
		/// Java through wrappers like this one.
		/// </summary>
		protected AdViewConstructorParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/internal/api/InterstitialAdApi", "", "Com.Facebook.Ads.Internal.Api.IInterstitialAdApiInvoker")]
	public partial interface IInterstitialAdApi : IJavaObject {
	}

	[Register ("com/facebook/ads/internal/api/MediaViewVideoRendererApi", "", "Com.Facebook.Ads.Internal.Api.IMediaViewVideoRendererApiInvoker")]
	public partial interface IMediaViewVideoRendererApi : IJavaObject {
	}

	[Register ("com/facebook/ads/internal/api/NativeAdBaseApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdBaseApiInvoker")]
	public partial interface INativeAdBaseApi : IJavaObject {
	}

	[Register ("com/facebook/ads/internal/api/NativeAdImageApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdImageApiInvoker")]
	public partial interface INativeAdImageApi : IJavaObject {
	}

	[Register ("com/facebook/ads/internal/api/NativeAdLayoutApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdLayoutApiInvoker")]
	public partial interface INativeAdLayoutApi : IJavaObject {
	}

	[Register ("com/facebook/ads/internal/api/NativeAdRatingApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdRatingApiInvoker")]
	public partial interface INativeAdRatingApi : IJavaObject {
	}

	[Register ("com/facebook/ads/internal/api/NativeAdScrollViewApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdScrollViewApiInvoker")]
	public partial interface INativeAdScrollViewApi : IJavaObject {
	}
}
