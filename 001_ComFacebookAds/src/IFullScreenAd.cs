/*
 * Extends IAd with a show call and two configuration builders for full-screen ads. Load settings
 * start from BuildLoadAdConfig and show settings from BuildShowAdConfig, and each builder ends in
 * its own Build call.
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
	[Register ("com/facebook/ads/FullScreenAd", "", "Com.Facebook.Ads.IFullScreenAdInvoker")]
	public interface IFullScreenAd : IAd, IJavaObject
	{
		[Register ("buildLoadAdConfig", "()Lcom/facebook/ads/Ad$LoadConfigBuilder;", "GetBuildLoadAdConfigHandler:Com.Facebook.Ads.IFullScreenAdInvoker, FBAds_SDK")]
		IAdLoadConfigBuilder BuildLoadAdConfig ();

		[Register ("buildShowAdConfig", "()Lcom/facebook/ads/FullScreenAd$ShowConfigBuilder;", "GetBuildShowAdConfigHandler:Com.Facebook.Ads.IFullScreenAdInvoker, FBAds_SDK")]
		IFullScreenAdShowConfigBuilder BuildShowAdConfig ();

		/// <summary>
		/// Show binds a Java method returning boolean (JNI ()Z), which is passed back to the caller
		/// as is.
		/// </summary>
		[Register ("show", "()Z", "GetShowHandler:Com.Facebook.Ads.IFullScreenAdInvoker, FBAds_SDK")]
		bool Show ();
	}
}
