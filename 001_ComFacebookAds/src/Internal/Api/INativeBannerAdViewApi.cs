/*
 * Binds a Java interface that renders a native banner ad into an Android View. It is declared
 * partial and also lists IJavaPeerable and IDisposable, so any implementing type must handle its
 * Java peer and its disposal.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/NativeBannerAdViewApi", "", "Com.Facebook.Ads.Internal.Api.INativeBannerAdViewApiInvoker")]
	public partial interface INativeBannerAdViewApi : IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		/// <summary>
		/// Both Render overloads share one Java name and are told apart only by their JNI
		/// signatures. This overload takes a context, the ad and a value of the nested Java type
		/// NativeBannerAdView$Type.
		/// </summary>
		[Register ("render", "(Landroid/content/Context;Lcom/facebook/ads/NativeBannerAd;Lcom/facebook/ads/NativeBannerAdView$Type;)Landroid/view/View;", "GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Handler:Com.Facebook.Ads.Internal.Api.INativeBannerAdViewApiInvoker, FBAds_SDK")]
		global::Android.Views.View Render (global::Android.Content.Context p0, NativeBannerAd p1, NativeBannerAdView.Type p2);


		/// <summary>
		/// The four-argument overload adds a NativeAdViewAttributes value after the type. Its
		/// connector name encodes all four parameter types, which keeps its handler separate from
		/// the three-argument one.
		/// </summary>
		[Register ("render", "(Landroid/content/Context;Lcom/facebook/ads/NativeBannerAd;Lcom/facebook/ads/NativeBannerAdView$Type;Lcom/facebook/ads/NativeAdViewAttributes;)Landroid/view/View;", "GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_Handler:Com.Facebook.Ads.Internal.Api.INativeBannerAdViewApiInvoker, FBAds_SDK")]
		global::Android.Views.View Render (global::Android.Content.Context p0, NativeBannerAd p1, NativeBannerAdView.Type p2, NativeAdViewAttributes p3);

	}
}
