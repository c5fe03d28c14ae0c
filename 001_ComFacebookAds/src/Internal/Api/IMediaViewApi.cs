/*
 * Binds the Java interface MediaViewApi, which extends IAdComponentViewApiProvider. It offers
 * getters for a content view and the media size, plus calls to set up, configure and destroy the
 * view. Each member's Register attribute pairs a Java name and JNI signature with the connector
 * handler in IMediaViewApiInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='MediaViewApi']"
	[Register ("com/facebook/ads/internal/api/MediaViewApi", "", "Com.Facebook.Ads.Internal.Api.IMediaViewApiInvoker")]
	public partial interface IMediaViewApi : global::Com.Facebook.Ads.Internal.Api.IAdComponentViewApiProvider {
		global::Android.Views.View AdContentsView {
			// getAdContentsView returns an android.view.View, which arrives wrapped as a managed
			// View.
			[Register ("getAdContentsView", "()Landroid/view/View;", "GetGetAdContentsViewHandler:Com.Facebook.Ads.Internal.Api.IMediaViewApiInvoker, FBAds_SDK")] get;
		}

		int MediaHeight {
			[Register ("getMediaHeight", "()I", "GetGetMediaHeightHandler:Com.Facebook.Ads.Internal.Api.IMediaViewApiInvoker, FBAds_SDK")] get;
		}

		int MediaWidth {
			[Register ("getMediaWidth", "()I", "GetGetMediaWidthHandler:Com.Facebook.Ads.Internal.Api.IMediaViewApiInvoker, FBAds_SDK")] get;
		}

		[Register ("destroy", "()V", "GetDestroyHandler:Com.Facebook.Ads.Internal.Api.IMediaViewApiInvoker, FBAds_SDK")]
		void Destroy ();

		/// <summary>
		/// Takes the AdViewConstructorParams and MediaView peers declared elsewhere in this
		/// binding.
		/// </summary>
		[Register ("initialize", "(Lcom/facebook/ads/internal/api/AdViewConstructorParams;Lcom/facebook/ads/MediaView;)V", "GetInitialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.Internal.Api.IMediaViewApiInvoker, FBAds_SDK")]
		void Initialize (global::Com.Facebook.Ads.Internal.Api.AdViewConstructorParams p0, global::Com.Facebook.Ads.MediaView p1);

		/// <summary>
		/// The listener argument is the managed IMediaViewListener interface bound to
		/// com.facebook.ads.MediaViewListener.
		/// </summary>
		[Register ("setListener", "(Lcom/facebook/ads/MediaViewListener;)V", "GetSetListener_Lcom_facebook_ads_MediaViewListener_Handler:Com.Facebook.Ads.Internal.Api.IMediaViewApiInvoker, FBAds_SDK")]
		void SetListener (global::Com.Facebook.Ads.IMediaViewListener p0);

		[Register ("setVideoRenderer", "(Lcom/facebook/ads/MediaViewVideoRenderer;)V", "GetSetVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_Handler:Com.Facebook.Ads.Internal.Api.IMediaViewApiInvoker, FBAds_SDK")]
		void SetVideoRenderer (global::Com.Facebook.Ads.MediaViewVideoRenderer p0);
	}
}
