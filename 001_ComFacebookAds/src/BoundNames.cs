/*
 * Declares managed peers for Java types of com.facebook.ads that other bound members take, return
 * or extend. Each class is registered with DoNotGenerateAcw=true, so no Java callable wrapper is
 * generated and the type only wraps instances that already exist on the Java side. Its sole member
 * is the handle constructor the runtime calls to build that wrapper. Interfaces instead name an
 * invoker type in their third Register argument, and a $ in a JNI name marks a Java nested type.
 */
using System;
using Android.Runtime;

// Types of the binding that 001's members name as parameters, results or bases, bound with only
// their handle constructor.
namespace Com.Facebook.Ads {

	[Register ("com/facebook/ads/AdError", DoNotGenerateAcw=true)]
	public partial class AdError : global::Java.Lang.Object {
		/// <summary>
		/// The constructor is protected, so managed code cannot create an AdError directly.
		/// Instances appear only when the runtime wraps a Java reference, and the base constructor
		/// takes over or keeps that reference as transfer says.
		/// </summary>
		protected AdError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/ExtraHints", DoNotGenerateAcw=true)]
	public partial class ExtraHints : global::Java.Lang.Object {
		/// <summary>
		/// ExtraHints follows the same handle-only pattern as AdError: with no other constructor,
		/// it reaches managed code only as a wrapper around a Java object.
		/// </summary>
		protected ExtraHints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/AdSize", DoNotGenerateAcw=true)]
	public partial class AdSize : global::Java.Lang.Object {
		protected AdSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/AdView", DoNotGenerateAcw=true)]
	public partial class AdView : global::Java.Lang.Object {
		[Register ("com/facebook/ads/AdView$AdViewLoadConfig", "", "Com.Facebook.Ads.AdView/IAdViewLoadConfigInvoker")]
		public partial interface IAdViewLoadConfig : IJavaObject {
		}

		[Register ("com/facebook/ads/AdView$AdViewLoadConfigBuilder", "", "Com.Facebook.Ads.AdView/IAdViewLoadConfigBuilderInvoker")]
		public partial interface IAdViewLoadConfigBuilder : IJavaObject {
		}

		/// <summary>
		/// The two nested interfaces above have no members here and add nothing to this
		/// constructor. AdView itself derives from Java.Lang.Object, not from an Android view type.
		/// </summary>
		protected AdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/AdOptionsView", DoNotGenerateAcw=true)]
	public partial class AdOptionsView : global::Java.Lang.Object {
		[Register ("com/facebook/ads/AdOptionsView$Orientation", DoNotGenerateAcw=true)]
		public partial class Orientation : global::Java.Lang.Object {
			/// <summary>
			/// Orientation is bound as a nested class because its JNI name,
			/// AdOptionsView$Orientation, marks it as nested in Java.
			/// </summary>
			protected Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		protected AdOptionsView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/AudienceNetworkActivity", DoNotGenerateAcw=true)]
	public partial class AudienceNetworkActivity : global::Java.Lang.Object {
		/// <summary>
		/// AudienceNetworkActivity is declared here as a Java.Lang.Object, so this binding gives it
		/// no activity members.
		/// </summary>
		protected AudienceNetworkActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/MediaView", DoNotGenerateAcw=true)]
	public partial class MediaView : global::Java.Lang.Object {
		/// <summary>
		/// MediaView is a parameter type of INativeAdApi and IMediaViewApi, and its wrappers are
		/// built through this constructor.
		/// </summary>
		protected MediaView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/MediaViewVideoRenderer", DoNotGenerateAcw=true)]
	public partial class MediaViewVideoRenderer : global::Java.Lang.Object {
		/// <summary>
		/// MediaViewVideoRenderer is the parameter type of IMediaViewApi.SetVideoRenderer.
		/// </summary>
		protected MediaViewVideoRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeAdBase", DoNotGenerateAcw=true)]
	public partial class NativeAdBase : global::Java.Lang.Object {
		[Register ("com/facebook/ads/NativeAdBase$MediaCacheFlag", DoNotGenerateAcw=true)]
		public partial class MediaCacheFlag : global::Java.Lang.Object {
			/// <summary>
			/// MediaCacheFlag and NativeComponentTag are nested in NativeAdBase, matching the $ in
			/// their JNI names.
			/// </summary>
			protected MediaCacheFlag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/facebook/ads/NativeAdBase$NativeComponentTag", DoNotGenerateAcw=true)]
		public partial class NativeComponentTag : global::Java.Lang.Object {
			protected NativeComponentTag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// NativeAd and NativeBannerAd chain to this constructor, so a wrapper for either type
		/// passes its handle up through NativeAdBase to Java.Lang.Object.
		/// </summary>
		protected NativeAdBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeAd", DoNotGenerateAcw=true)]
	public partial class NativeAd : global::Com.Facebook.Ads.NativeAdBase {
		[Register ("com/facebook/ads/NativeAd$AdCreativeType", DoNotGenerateAcw=true)]
		public partial class AdCreativeType : global::Java.Lang.Object {
			/// <summary>
			/// AdCreativeType is the result type of INativeAdApi.AdCreativeType.
			/// </summary>
			protected AdCreativeType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		protected NativeAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeBannerAd", DoNotGenerateAcw=true)]
	public partial class NativeBannerAd : global::Com.Facebook.Ads.NativeAdBase {
		/// <summary>
		/// INativeBannerAdViewApiInvoker wraps the native_p1 handle of its render callbacks as this
		/// type.
		/// </summary>
		protected NativeBannerAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeBannerAdView", DoNotGenerateAcw=true)]
	public partial class NativeBannerAdView : global::Java.Lang.Object {
		[Register ("com/facebook/ads/NativeBannerAdView$Type", DoNotGenerateAcw=true)]
		public partial class Type : global::Java.Lang.Object {
			/// <summary>
			/// NativeBannerAdView.Type and NativeAdView.Type share a simple name, and only the
			/// outer class tells them apart. The banner invoker's render methods use this one.
			/// </summary>
			protected Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		protected NativeBannerAdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeAdView", DoNotGenerateAcw=true)]
	public partial class NativeAdView : global::Java.Lang.Object {
		[Register ("com/facebook/ads/NativeAdView$Type", DoNotGenerateAcw=true)]
		public partial class Type : global::Java.Lang.Object {
			protected Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		protected NativeAdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeAdViewAttributes", DoNotGenerateAcw=true)]
	public partial class NativeAdViewAttributes : global::Java.Lang.Object {
		/// <summary>
		/// NativeAdViewAttributes is the extra argument of the four-parameter render overload in
		/// INativeBannerAdViewApiInvoker.
		/// </summary>
		protected NativeAdViewAttributes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeAdLayout", DoNotGenerateAcw=true)]
	public partial class NativeAdLayout : global::Java.Lang.Object {
		protected NativeAdLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeAdScrollView", DoNotGenerateAcw=true)]
	public partial class NativeAdScrollView : global::Java.Lang.Object {
		[Register ("com/facebook/ads/NativeAdScrollView$AdViewProvider", "", "Com.Facebook.Ads.NativeAdScrollView/IAdViewProviderInvoker")]
		public partial interface IAdViewProvider : IJavaObject {
		}

		/// <summary>
		/// The nested IAdViewProvider interface names its invoker in its Register attribute, while
		/// this constructor only serves wrappers of NativeAdScrollView itself.
		/// </summary>
		protected NativeAdScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/NativeAdsManager", DoNotGenerateAcw=true)]
	public partial class NativeAdsManager : global::Java.Lang.Object {
		[Register ("com/facebook/ads/NativeAdsManager$Listener", "", "Com.Facebook.Ads.NativeAdsManager/IListenerInvoker")]
		public partial interface IListener : IJavaObject {
		}

		/// <summary>
		/// The nested Listener interface of NativeAdsManager is bound by name only, and wrappers of
		/// the manager itself are built here.
		/// </summary>
		protected NativeAdsManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/VideoAutoplayBehavior", DoNotGenerateAcw=true)]
	public partial class VideoAutoplayBehavior : global::Java.Lang.Object {
		/// <summary>
		/// VideoAutoplayBehavior is the result type of INativeAdApi.VideoAutoplayBehavior.
		/// </summary>
		protected VideoAutoplayBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/RewardedInterstitialAd", DoNotGenerateAcw=true)]
	public partial class RewardedInterstitialAd : global::Java.Lang.Object {
		[Register ("com/facebook/ads/RewardedInterstitialAd$RewardedInterstitialAdLoadConfigBuilder", "", "Com.Facebook.Ads.RewardedInterstitialAd/IRewardedInterstitialAdLoadConfigBuilderInvoker")]
		public partial interface IRewardedInterstitialAdLoadConfigBuilder : IJavaObject {
		}

		[Register ("com/facebook/ads/RewardedInterstitialAd$RewardedInterstitialAdShowConfigBuilder", "", "Com.Facebook.Ads.RewardedInterstitialAd/IRewardedInterstitialAdShowConfigBuilderInvoker")]
		public partial interface IRewardedInterstitialAdShowConfigBuilder : IJavaObject {
		}

		[Register ("com/facebook/ads/RewardedInterstitialAd$RewardedInterstitialLoadAdConfig", "", "Com.Facebook.Ads.RewardedInterstitialAd/IRewardedInterstitialLoadAdConfigInvoker")]
		public partial interface IRewardedInterstitialLoadAdConfig : IJavaObject {
		}

		[Register ("com/facebook/ads/RewardedInterstitialAd$RewardedInterstitialShowAdConfig", "", "Com.Facebook.Ads.RewardedInterstitialAd/IRewardedInterstitialShowAdConfigInvoker")]
		public partial interface IRewardedInterstitialShowAdConfig : IJavaObject {
		}

		/// <summary>
		/// The four nested config interfaces declare no members here, so this type only wraps
		/// existing RewardedInterstitialAd objects.
		/// </summary>
		protected RewardedInterstitialAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/facebook/ads/Ad$LoadAdConfig", "", "Com.Facebook.Ads.IAdLoadAdConfigInvoker")]
	public partial interface IAdLoadAdConfig : IJavaObject {
	}

	[Register ("com/facebook/ads/FullScreenAd$ShowAdConfig", "", "Com.Facebook.Ads.IFullScreenAdShowAdConfigInvoker")]
	public partial interface IFullScreenAdShowAdConfig : IJavaObject {
	}

	[Register ("com/facebook/ads/S2SRewardedInterstitialAdExtendedListener", "", "Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListenerInvoker")]
	public partial interface IS2SRewardedInterstitialAdExtendedListener : global::Com.Facebook.Ads.IS2SRewardedInterstitialAdListener, global::Com.Facebook.Ads.IRewardedInterstitialAdExtendedListener {
	}
}
