/*
 * Binds the Java interface InitApi: a read-only initialization flag and three calls that pass an
 * Android Context to the Java side, one of them together with settings, a listener and an int.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='InitApi']"
	[Register ("com/facebook/ads/internal/api/InitApi", "", "Com.Facebook.Ads.Internal.Api.IInitApiInvoker")]
	public partial interface IInitApi : IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The getter maps to isInitialized()Z, where Z is the JNI code for a Java boolean.
		/// </summary>
		bool IsInitialized {
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler:Com.Facebook.Ads.Internal.Api.IInitApiInvoker, FBAds_SDK")] get;
		}

		/// <summary>
		/// The JNI signature ends in I)V, so the last argument is a Java int and the method returns
		/// nothing.
		/// </summary>
		[Register ("initialize", "(Landroid/content/Context;Lcom/facebook/ads/internal/settings/MultithreadedBundleWrapper;Lcom/facebook/ads/AudienceNetworkAds$InitListener;I)V", "GetInitialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_IHandler:Com.Facebook.Ads.Internal.Api.IInitApiInvoker, FBAds_SDK")]
		void Initialize (global::Android.Content.Context p0, global::Com.Facebook.Ads.Internal.Settings.MultithreadedBundleWrapper p1, global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener p2, int p3);

		/// <summary>
		/// This method and the one below each take only a Context and return void, as the V at the
		/// end of each signature shows.
		/// </summary>
		[Register ("onAdLoadInvoked", "(Landroid/content/Context;)V", "GetOnAdLoadInvoked_Landroid_content_Context_Handler:Com.Facebook.Ads.Internal.Api.IInitApiInvoker, FBAds_SDK")]
		void OnAdLoadInvoked (global::Android.Content.Context p0);

		[Register ("onContentProviderCreated", "(Landroid/content/Context;)V", "GetOnContentProviderCreated_Landroid_content_Context_Handler:Com.Facebook.Ads.Internal.Api.IInitApiInvoker, FBAds_SDK")]
		void OnContentProviderCreated (global::Android.Content.Context p0);
	}
}
