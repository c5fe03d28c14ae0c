/*
 * Binds a Java manager interface that loads native ads, reports whether loading has finished and
 * how many unique ads it holds, and hands out NativeAd objects one per call. The listener, the
 * extra hints and auto-refresh are set through separate void calls. The signatures here fix the
 * argument and return types only, and set no required order between these calls.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/NativeAdsManagerApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker")]
	public interface INativeAdsManagerApi : IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		/// <summary>
		/// Takes no arguments and returns nothing, matching "()V".
		/// </summary>
		[Register ("disableAutoRefresh", "()V", "GetDisableAutoRefreshHandler:Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker, FBAds_SDK")]
		void DisableAutoRefresh ();


		int UniqueNativeAdCount {
			[Register ("getUniqueNativeAdCount", "()I", "GetGetUniqueNativeAdCountHandler:Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker, FBAds_SDK")]
			get;
		}


		/// <summary>
		/// The Java name isLoaded with descriptor "()Z" surfaces as a read-only bool property.
		/// </summary>
		bool IsLoaded {
			[Register ("isLoaded", "()Z", "GetIsLoadedHandler:Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker, FBAds_SDK")]
			get;
		}


		/// <summary>
		/// Two loadAds overloads share the Java name: this one uses "()V", and the next passes a
		/// NativeAdBase$MediaCacheFlag.
		/// </summary>
		[Register ("loadAds", "()V", "GetLoadAdsHandler:Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker, FBAds_SDK")]
		void LoadAds ();


		[Register ("loadAds", "(Lcom/facebook/ads/NativeAdBase$MediaCacheFlag;)V", "GetLoadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_Handler:Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker, FBAds_SDK")]
		void LoadAds (global::Com.Facebook.Ads.NativeAdBase.MediaCacheFlag p0);


		/// <summary>
		/// Each call returns one NativeAd through the "()Lcom/facebook/ads/NativeAd;" descriptor;
		/// the interface itself states nothing about the result once no ads remain.
		/// </summary>
		[Register ("nextNativeAd", "()Lcom/facebook/ads/NativeAd;", "GetNextNativeAdHandler:Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker, FBAds_SDK")]
		global::Com.Facebook.Ads.NativeAd NextNativeAd ();


		/// <summary>
		/// Unlike the rewarded ad APIs, the hints here travel as a java.lang.String, not an
		/// ExtraHints object.
		/// </summary>
		[Register ("setExtraHints", "(Ljava/lang/String;)V", "GetSetExtraHints_Ljava_lang_String_Handler:Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker, FBAds_SDK")]
		void SetExtraHints (string p0);


		/// <summary>
		/// The listener parameter is the C# interface mapped to the nested Java type
		/// NativeAdsManager$Listener, so a managed implementation goes to Java as that type.
		/// </summary>
		[Register ("setListener", "(Lcom/facebook/ads/NativeAdsManager$Listener;)V", "GetSetListener_Lcom_facebook_ads_NativeAdsManager_Listener_Handler:Com.Facebook.Ads.Internal.Api.INativeAdsManagerApiInvoker, FBAds_SDK")]
		void SetListener (global::Com.Facebook.Ads.NativeAdsManager.IListener p0);

	}
}
