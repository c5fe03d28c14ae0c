using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkAdsApi']"
	[Register ("com/facebook/ads/internal/api/AudienceNetworkAdsApi", "", "Com.Facebook.Ads.Internal.Api.IAudienceNetworkAdsApiInvoker")]
	public interface IAudienceNetworkAdsApi : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The property is read-only because only isInitialized is bound, with signature ()Z: no
		/// arguments, and the Java boolean is returned as a C# bool. The interface stores nothing,
		/// so each read is answered by the Java side.
		/// </summary>
		bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkAdsApi']/method[@name='isInitialized' and count(parameter)=0]"
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkAdsApiInvoker, FBAds_SDK")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkAdsApi']/method[@name='getAdFormatForPlacement' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getAdFormatForPlacement", "(Ljava/lang/String;)I", "GetGetAdFormatForPlacement_Ljava_lang_String_Handler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkAdsApiInvoker, FBAds_SDK")]
		int GetAdFormatForPlacement (string p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkAdsApi']/method[@name='initialize' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.facebook.ads.internal.settings.MultithreadedBundleWrapper'] and parameter[3][@type='com.facebook.ads.AudienceNetworkAds.InitListener']]"
		[Register ("initialize", "(Landroid/content/Context;Lcom/facebook/ads/internal/settings/MultithreadedBundleWrapper;Lcom/facebook/ads/AudienceNetworkAds$InitListener;)V", "GetInitialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_Handler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkAdsApiInvoker, FBAds_SDK")]
		void Initialize (global::Android.Content.Context p0, global::Com.Facebook.Ads.Internal.Settings.MultithreadedBundleWrapper p1, global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkAdsApi']/method[@name='onContentProviderCreated' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("onContentProviderCreated", "(Landroid/content/Context;)V", "GetOnContentProviderCreated_Landroid_content_Context_Handler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkAdsApiInvoker, FBAds_SDK")]
		void OnContentProviderCreated (global::Android.Content.Context p0);
	}
}
