/*
 * Maps four Java overloads of registerViewForInteraction. Each binds an Android View together with
 * either an ImageView or a MediaView, and may also take a list of further views. All four return
 * nothing. Since the managed name is the same for each, the JNI descriptor is what pins every
 * method to its exact Java overload.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/NativeBannerAdApi", "", "Com.Facebook.Ads.Internal.Api.INativeBannerAdApiInvoker")]
	public interface INativeBannerAdApi : IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		/// <summary>
		/// The simplest form takes a View and an ImageView, with the descriptor
		/// "(Landroid/view/View;Landroid/widget/ImageView;)V".
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Landroid/widget/ImageView;)V", "GetRegisterViewForInteraction_Landroid_view_View_Landroid_widget_ImageView_Handler:Com.Facebook.Ads.Internal.Api.INativeBannerAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Android.Widget.ImageView p1);


		/// <summary>
		/// IList&lt;View&gt; shows up in the descriptor as a raw java.util.List, so the element
		/// type is not part of the Java signature.
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Landroid/widget/ImageView;Ljava/util/List;)V", "GetRegisterViewForInteraction_Landroid_view_View_Landroid_widget_ImageView_Ljava_util_List_Handler:Com.Facebook.Ads.Internal.Api.INativeBannerAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Android.Widget.ImageView p1, IList<Android.Views.View> p2);


		/// <summary>
		/// The MediaView replaces the ImageView here; C# overload resolution chooses this form from
		/// the static type of the second argument.
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;)V", "GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.Internal.Api.INativeBannerAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1);


		/// <summary>
		/// This is the MediaView form with the extra list of views, again typed only as
		/// java.util.List on the Java side.
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Ljava/util/List;)V", "GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_Handler:Com.Facebook.Ads.Internal.Api.INativeBannerAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, IList<Android.Views.View> p2);

	}
}
