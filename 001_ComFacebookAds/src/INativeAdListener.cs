/*
 * Extends the general ad listener with one more Java callback, onMediaDownloaded, which hands over
 * the ad as an IAd.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/NativeAdListener", "", "Com.Facebook.Ads.INativeAdListenerInvoker")]
	public partial interface INativeAdListener : global::Com.Facebook.Ads.IAdListener {

		[Register ("onMediaDownloaded", "(Lcom/facebook/ads/Ad;)V", "GetOnMediaDownloaded_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.INativeAdListenerInvoker, FBAds_SDK")]
		void OnMediaDownloaded (global::Com.Facebook.Ads.IAd p0);

	}
}
