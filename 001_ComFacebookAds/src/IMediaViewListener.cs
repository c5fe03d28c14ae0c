/*
 * Declares the C# side of a Java listener that a MediaView calls for playback, fullscreen and
 * volume events. The Register attribute on the interface ties it to the Java interface name and to
 * an invoker type that the Android runtime uses to wrap Java listener objects. Each method carries
 * its own Java name and JNI signature, so renaming a C# method does not change which Java callback
 * it answers, but editing a signature string does.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/MediaViewListener", "", "Com.Facebook.Ads.IMediaViewListenerInvoker")]
	public partial interface IMediaViewListener : global::Android.Runtime.IJavaObject {

		[Register ("onComplete", "(Lcom/facebook/ads/MediaView;)V", "GetOnComplete_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.IMediaViewListenerInvoker, FBAds_SDK")]
		void OnComplete (global::Com.Facebook.Ads.MediaView p0);

		[Register ("onEnterFullscreen", "(Lcom/facebook/ads/MediaView;)V", "GetOnEnterFullscreen_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.IMediaViewListenerInvoker, FBAds_SDK")]
		void OnEnterFullscreen (global::Com.Facebook.Ads.MediaView p0);

		[Register ("onExitFullscreen", "(Lcom/facebook/ads/MediaView;)V", "GetOnExitFullscreen_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.IMediaViewListenerInvoker, FBAds_SDK")]
		void OnExitFullscreen (global::Com.Facebook.Ads.MediaView p0);

		[Register ("onFullscreenBackground", "(Lcom/facebook/ads/MediaView;)V", "GetOnFullscreenBackground_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.IMediaViewListenerInvoker, FBAds_SDK")]
		void OnFullscreenBackground (global::Com.Facebook.Ads.MediaView p0);

		[Register ("onFullscreenForeground", "(Lcom/facebook/ads/MediaView;)V", "GetOnFullscreenForeground_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.IMediaViewListenerInvoker, FBAds_SDK")]
		void OnFullscreenForeground (global::Com.Facebook.Ads.MediaView p0);

		[Register ("onPause", "(Lcom/facebook/ads/MediaView;)V", "GetOnPause_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.IMediaViewListenerInvoker, FBAds_SDK")]
		void OnPause (global::Com.Facebook.Ads.MediaView p0);

		[Register ("onPlay", "(Lcom/facebook/ads/MediaView;)V", "GetOnPlay_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.IMediaViewListenerInvoker, FBAds_SDK")]
		void OnPlay (global::Com.Facebook.Ads.MediaView p0);

		/// <summary>
		/// The signature ending in F)V means the Java callback takes a MediaView and a 32-bit float
		/// and returns nothing. That float arrives here as p1.
		/// </summary>
		[Register ("onVolumeChange", "(Lcom/facebook/ads/MediaView;F)V", "GetOnVolumeChange_Lcom_facebook_ads_MediaView_FHandler:Com.Facebook.Ads.IMediaViewListenerInvoker, FBAds_SDK")]
		void OnVolumeChange (global::Com.Facebook.Ads.MediaView p0, float p1);

	}
}
