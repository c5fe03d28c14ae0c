/*
 * Binds the Java API behind rewarded interstitial ads. It builds load and show configurations,
 * loads and shows the ad, reports load state, placement id and video duration, attaches or
 * detaches a companion view, and destroys the ad. Loading and showing each come both without
 * arguments and with a config object of the kind the builder methods return. Because the interface
 * also extends IFullScreenAd and IAd, an implementer must meet those interfaces too.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/RewardedInterstitialAdApi", "", "Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker")]
	public interface IRewardedInterstitialAdApi : global::Com.Facebook.Ads.IFullScreenAd, global::Com.Facebook.Ads.IAd, IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		/// <summary>
		/// The returned builder is a nested interface of RewardedInterstitialAd, written in the
		/// descriptor with "$" as Java writes nested types.
		/// </summary>
		[Register ("buildLoadAdConfig", "()Lcom/facebook/ads/RewardedInterstitialAd$RewardedInterstitialAdLoadConfigBuilder;", "GetBuildLoadAdConfigHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		global::Com.Facebook.Ads.RewardedInterstitialAd.IRewardedInterstitialAdLoadConfigBuilder BuildLoadAdConfig ();


		/// <summary>
		/// This is the show-side counterpart of BuildLoadAdConfig and returns a
		/// RewardedInterstitialAdShowConfigBuilder.
		/// </summary>
		[Register ("buildShowAdConfig", "()Lcom/facebook/ads/RewardedInterstitialAd$RewardedInterstitialAdShowConfigBuilder;", "GetBuildShowAdConfigHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		global::Com.Facebook.Ads.RewardedInterstitialAd.IRewardedInterstitialAdShowConfigBuilder BuildShowAdConfig ();


		/// <summary>
		/// Takes no arguments and returns nothing ("()V").
		/// </summary>
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		void Destroy ();


		/// <summary>
		/// The read-only bool comes from isAdLoaded, whose descriptor "()Z" returns a Java boolean.
		/// </summary>
		bool IsAdLoaded {
			[Register ("isAdLoaded", "()Z", "GetIsAdLoadedHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
			get;
		}


		/// <summary>
		/// The getter returns a java.lang.String that surfaces as a C# string.
		/// </summary>
		string PlacementId {
			[Register ("getPlacementId", "()Ljava/lang/String;", "GetGetPlacementIdHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
			get;
		}


		/// <summary>
		/// The int comes from getVideoDuration; this signature fixes no unit for it.
		/// </summary>
		int VideoDuration {
			[Register ("getVideoDuration", "()I", "GetGetVideoDurationHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
			get;
		}


		[Register ("loadAd", "()V", "GetLoadAdHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		void LoadAd ();


		/// <summary>
		/// Takes a prepared RewardedInterstitialLoadAdConfig instead of building one; the
		/// descriptor names that nested type.
		/// </summary>
		[Register ("loadAd", "(Lcom/facebook/ads/RewardedInterstitialAd$RewardedInterstitialLoadAdConfig;)V", "GetLoadAd_Lcom_facebook_ads_RewardedInterstitialAd_RewardedInterstitialLoadAdConfig_Handler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		void LoadAd (global::Com.Facebook.Ads.RewardedInterstitialAd.IRewardedInterstitialLoadAdConfig p0);


		/// <summary>
		/// AdCompanionView resolves in this same namespace, which matches the internal/api path in
		/// the descriptor.
		/// </summary>
		[Register ("registerAdCompanionView", "(Lcom/facebook/ads/internal/api/AdCompanionView;)V", "GetRegisterAdCompanionView_Lcom_facebook_ads_internal_api_AdCompanionView_Handler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		void RegisterAdCompanionView (AdCompanionView p0);


		/// <summary>
		/// Obsolete, so calls warn at compile time; it takes an ExtraHints object and returns
		/// nothing.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setExtraHints", "(Lcom/facebook/ads/ExtraHints;)V", "GetSetExtraHints_Lcom_facebook_ads_ExtraHints_Handler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		void SetExtraHints (ExtraHints p0);


		/// <summary>
		/// Both show overloads return a Java boolean ("Z"), which surfaces here as bool.
		/// </summary>
		[Register ("show", "()Z", "GetShowHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		bool Show ();


		/// <summary>
		/// Takes a RewardedInterstitialShowAdConfig, presumably one made through BuildShowAdConfig,
		/// though the signature does not require that.
		/// </summary>
		[Register ("show", "(Lcom/facebook/ads/RewardedInterstitialAd$RewardedInterstitialShowAdConfig;)Z", "GetShow_Lcom_facebook_ads_RewardedInterstitialAd_RewardedInterstitialShowAdConfig_Handler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		bool Show (global::Com.Facebook.Ads.RewardedInterstitialAd.IRewardedInterstitialShowAdConfig p0);


		/// <summary>
		/// Takes no argument, so which companion view gets detached is left to the implementation.
		/// </summary>
		[Register ("unregisterAdCompanionView", "()V", "GetUnregisterAdCompanionViewHandler:Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApiInvoker, FBAds_SDK")]
		void UnregisterAdCompanionView ();

	}
}
