/*
 * Declares the managed face of a Java interface that turns an Android Context and a NativeAd into
 * an Android View. Some overloads also take a view type, an attributes object or both. All four
 * Render overloads map to the one Java method name "render", so the JNI descriptor in each
 * Register attribute picks the Java overload that runs. A Java object handed back as this
 * interface is wrapped by the invoker type named on the interface.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api
{
	/// <summary>
	/// The Register attribute links the C# interface to its Java interface path and names the
	/// invoker type used to wrap a Java object as this interface.
	/// </summary>
	[Register ("com/facebook/ads/internal/api/NativeAdViewApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdViewApiInvoker")]
	public interface INativeAdViewApi : IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		[Register ("render", "(Landroid/content/Context;Lcom/facebook/ads/NativeAd;)Landroid/view/View;", "GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Handler:Com.Facebook.Ads.Internal.Api.INativeAdViewApiInvoker, FBAds_SDK")]
		global::Android.Views.View Render (global::Android.Content.Context p0, NativeAd p1);


		/// <summary>
		/// Marked obsolete, so calling it gives a compiler warning; its descriptor adds a
		/// NativeAdView$Type argument after the NativeAd.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("render", "(Landroid/content/Context;Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/NativeAdView$Type;)Landroid/view/View;", "GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Handler:Com.Facebook.Ads.Internal.Api.INativeAdViewApiInvoker, FBAds_SDK")]
		global::Android.Views.View Render (global::Android.Content.Context p0, NativeAd p1, global::Com.Facebook.Ads.NativeAdView.Type p2);


		/// <summary>
		/// Also obsolete; it takes both the type and a NativeAdViewAttributes, in that order, as
		/// the descriptor lists them.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("render", "(Landroid/content/Context;Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/NativeAdView$Type;Lcom/facebook/ads/NativeAdViewAttributes;)Landroid/view/View;", "GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_Handler:Com.Facebook.Ads.Internal.Api.INativeAdViewApiInvoker, FBAds_SDK")]
		global::Android.Views.View Render (global::Android.Content.Context p0, NativeAd p1, global::Com.Facebook.Ads.NativeAdView.Type p2, global::Com.Facebook.Ads.NativeAdViewAttributes p3);


		/// <summary>
		/// Shares the Java name with the others; only the descriptor, which has attributes as the
		/// third argument and no type, sets it apart.
		/// </summary>
		[Register ("render", "(Landroid/content/Context;Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/NativeAdViewAttributes;)Landroid/view/View;", "GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_Handler:Com.Facebook.Ads.Internal.Api.INativeAdViewApiInvoker, FBAds_SDK")]
		global::Android.Views.View Render (global::Android.Content.Context p0, NativeAd p1, global::Com.Facebook.Ads.NativeAdViewAttributes p2);

	}
}
