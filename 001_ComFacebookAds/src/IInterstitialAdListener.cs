/*
 * Adds display and dismissal events on top of IAdListener's click, load, error and impression
 * callbacks, and each of them receives the ad that raised it.
 */
using Android.Runtime;
using Android.OS;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Com.Facebook.Ads
{
	[Register ("com/facebook/ads/InterstitialAdListener", "", "Com.Facebook.Ads.IInterstitialAdListenerInvoker")]
	public interface IInterstitialAdListener : IAdListener, IJavaObject
	{
		/// <summary>
		/// Unlike OnInterstitialActivityDestroyed in the extended listener, both callbacks here
		/// pass the ad, matching the (Ad)V JNI signature.
		/// </summary>
		[Register ("onInterstitialDismissed", "(Lcom/facebook/ads/Ad;)V", "GetOnInterstitialDismissed_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.IInterstitialAdListenerInvoker, FBAds_SDK")]
		void OnInterstitialDismissed (IAd p0);

		[Register ("onInterstitialDisplayed", "(Lcom/facebook/ads/Ad;)V", "GetOnInterstitialDisplayed_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.IInterstitialAdListenerInvoker, FBAds_SDK")]
		void OnInterstitialDisplayed (IAd p0);
	}
}
