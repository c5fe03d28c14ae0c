/*
 * Declares the managed side of a Java ad callback interface. Each method takes the ad that raised
 * the event as its first argument, bound as IAd, so one listener can serve several ads and still
 * tell them apart.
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
	[Register ("com/facebook/ads/AdListener", "", "Com.Facebook.Ads.IAdListenerInvoker")]
	public interface IAdListener : IJavaObject
	{
		[Register ("onAdClicked", "(Lcom/facebook/ads/Ad;)V", "GetOnAdClicked_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.IAdListenerInvoker, FBAds_SDK")]
		void OnAdClicked (IAd p0);

		[Register ("onAdLoaded", "(Lcom/facebook/ads/Ad;)V", "GetOnAdLoaded_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.IAdListenerInvoker, FBAds_SDK")]
		void OnAdLoaded (IAd p0);

		/// <summary>
		/// This is the only callback here with two parameters, as its JNI signature shows. It
		/// passes the AdError alongside the ad, in that order.
		/// </summary>
		[Register ("onError", "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V", "GetOnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_Handler:Com.Facebook.Ads.IAdListenerInvoker, FBAds_SDK")]
		void OnError (IAd p0, AdError p1);

		[Register ("onLoggingImpression", "(Lcom/facebook/ads/Ad;)V", "GetOnLoggingImpression_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.IAdListenerInvoker, FBAds_SDK")]
		void OnLoggingImpression (IAd p0);
	}
}
