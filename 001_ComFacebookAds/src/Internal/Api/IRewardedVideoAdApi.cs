/*
 * Binds the Java API behind rewarded video ads. Its members match the rewarded interstitial
 * interface, but every config and builder type is nested in RewardedVideoAd. It loads and shows
 * ads with or without a config, exposes load state, placement id and video duration as read-only
 * properties, and handles companion views and destruction. Like that interface, it also extends
 * IFullScreenAd and IAd.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/RewardedVideoAdApi", "", "Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker")]
	public interface IRewardedVideoAdApi : global::Com.Facebook.Ads.IFullScreenAd, global::Com.Facebook.Ads.IAd, IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		/// <summary>
		/// The returned RewardedVideoAdLoadConfigBuilder is named in the descriptor as the nested
		/// Java type RewardedVideoAd$RewardedVideoAdLoadConfigBuilder.
		/// </summary>
		[Register ("buildLoadAdConfig", "()Lcom/facebook/ads/RewardedVideoAd$RewardedVideoAdLoadConfigBuilder;", "GetBuildLoadAdConfigHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoAdLoadConfigBuilder BuildLoadAdConfig ();


		/// <summary>
		/// This is the show-side builder, typed RewardedVideoAdShowConfigBuilder.
		/// </summary>
		[Register ("buildShowAdConfig", "()Lcom/facebook/ads/RewardedVideoAd$RewardedVideoAdShowConfigBuilder;", "GetBuildShowAdConfigHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoAdShowConfigBuilder BuildShowAdConfig ();


		/// <summary>
		/// Parameterless and void, as "()V" states.
		/// </summary>
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		void Destroy ();


		/// <summary>
		/// The descriptor "()Z" of isAdLoaded turns into a read-only bool property.
		/// </summary>
		bool IsAdLoaded {
			[Register ("isAdLoaded", "()Z", "GetIsAdLoadedHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
			get;
		}


		string PlacementId {
			[Register ("getPlacementId", "()Ljava/lang/String;", "GetGetPlacementIdHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
			get;
		}


		/// <summary>
		/// The int getter gives no unit through its signature.
		/// </summary>
		int VideoDuration {
			[Register ("getVideoDuration", "()I", "GetGetVideoDurationHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
			get;
		}


		[Register ("loadAd", "()V", "GetLoadAdHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		void LoadAd ();


		/// <summary>
		/// Loads with a RewardedVideoLoadAdConfig passed in, as an alternative to the parameterless
		/// LoadAd.
		/// </summary>
		[Register ("loadAd", "(Lcom/facebook/ads/RewardedVideoAd$RewardedVideoLoadAdConfig;)V", "GetLoadAd_Lcom_facebook_ads_RewardedVideoAd_RewardedVideoLoadAdConfig_Handler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		void LoadAd (global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoLoadAdConfig p0);


		/// <summary>
		/// Takes an AdCompanionView from this namespace and returns nothing.
		/// </summary>
		[Register ("registerAdCompanionView", "(Lcom/facebook/ads/internal/api/AdCompanionView;)V", "GetRegisterAdCompanionView_Lcom_facebook_ads_internal_api_AdCompanionView_Handler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		void RegisterAdCompanionView (AdCompanionView p0);


		/// <summary>
		/// Obsolete; it takes an ExtraHints object, unlike the string-based hints on the ads
		/// manager.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setExtraHints", "(Lcom/facebook/ads/ExtraHints;)V", "GetSetExtraHints_Lcom_facebook_ads_ExtraHints_Handler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		void SetExtraHints (ExtraHints p0);


		/// <summary>
		/// Returns the Java boolean from show as a C# bool.
		/// </summary>
		[Register ("show", "()Z", "GetShowHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		bool Show ();


		/// <summary>
		/// Takes a RewardedVideoShowAdConfig and also returns a boolean.
		/// </summary>
		[Register ("show", "(Lcom/facebook/ads/RewardedVideoAd$RewardedVideoShowAdConfig;)Z", "GetShow_Lcom_facebook_ads_RewardedVideoAd_RewardedVideoShowAdConfig_Handler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		bool Show (global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoShowAdConfig p0);


		/// <summary>
		/// Takes no argument and returns nothing.
		/// </summary>
		[Register ("unregisterAdCompanionView", "()V", "GetUnregisterAdCompanionViewHandler:Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApiInvoker, FBAds_SDK")]
		void UnregisterAdCompanionView ();

	}
}
