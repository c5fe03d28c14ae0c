/*
 * Binds a Java interface whose one method, TagView, pairs an Android View with a value of the
 * nested Java type NativeAdBase$NativeComponentTag. The interface is declared partial and also
 * lists IJavaPeerable and IDisposable.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/NativeComponentTagApi", "", "Com.Facebook.Ads.Internal.Api.INativeComponentTagApiInvoker")]
	public partial interface INativeComponentTagApi : IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		[Register ("tagView", "(Landroid/view/View;Lcom/facebook/ads/NativeAdBase$NativeComponentTag;)V", "GetTagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_Handler:Com.Facebook.Ads.Internal.Api.INativeComponentTagApiInvoker, FBAds_SDK")]
		void TagView (global::Android.Views.View p0, global::Com.Facebook.Ads.NativeAdBase.NativeComponentTag p1);

	}
}
