using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='DefaultMediaViewVideoRendererApi']"
	[Register ("com/facebook/ads/internal/api/DefaultMediaViewVideoRendererApi", "", "Com.Facebook.Ads.Internal.Api.IDefaultMediaViewVideoRendererApiInvoker")]
	public interface IDefaultMediaViewVideoRendererApi : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='DefaultMediaViewVideoRendererApi']/method[@name='initialize' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.facebook.ads.MediaViewVideoRenderer'] and parameter[3][@type='com.facebook.ads.internal.api.MediaViewVideoRendererApi'] and parameter[4][@type='int']]"
		[Register ("initialize", "(Landroid/content/Context;Lcom/facebook/ads/MediaViewVideoRenderer;Lcom/facebook/ads/internal/api/MediaViewVideoRendererApi;I)V", "GetInitialize_Landroid_content_Context_Lcom_facebook_ads_MediaViewVideoRenderer_Lcom_facebook_ads_internal_api_MediaViewVideoRendererApi_IHandler:Com.Facebook.Ads.Internal.Api.IDefaultMediaViewVideoRendererApiInvoker, FBAds_SDK")]
		void Initialize (global::Android.Content.Context p0, global::Com.Facebook.Ads.MediaViewVideoRenderer p1, global::Com.Facebook.Ads.Internal.Api.IMediaViewVideoRendererApi p2, int p3);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='DefaultMediaViewVideoRendererApi']/method[@name='onPrepared' and count(parameter)=0]"
		[Register ("onPrepared", "()V", "GetOnPreparedHandler:Com.Facebook.Ads.Internal.Api.IDefaultMediaViewVideoRendererApiInvoker, FBAds_SDK")]
		void OnPrepared ();
	}
}
