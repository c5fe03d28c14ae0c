/*
 * Binds the Java interface NativeAdApi: two getters for the ad's creative type and video autoplay
 * behavior, and six overloads of registerViewForInteraction. The overloads share one Java name and
 * differ only in their JNI signatures, so each Register attribute names its own connector handler
 * in INativeAdApiInvoker. Where a java.util.List appears in a signature, the managed side takes
 * IList<View>.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']"
	[Register ("com/facebook/ads/internal/api/NativeAdApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker")]
	public partial interface INativeAdApi : IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Returns the nested NativeAd.AdCreativeType peer, matching NativeAd$AdCreativeType in the
		/// signature.
		/// </summary>
		global::Com.Facebook.Ads.NativeAd.AdCreativeType AdCreativeType {
			[Register ("getAdCreativeType", "()Lcom/facebook/ads/NativeAd$AdCreativeType;", "GetGetAdCreativeTypeHandler:Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker, FBAds_SDK")] get;
		}

		global::Com.Facebook.Ads.VideoAutoplayBehavior VideoAutoplayBehavior {
			[Register ("getVideoAutoplayBehavior", "()Lcom/facebook/ads/VideoAutoplayBehavior;", "GetGetVideoAutoplayBehaviorHandler:Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker, FBAds_SDK")] get;
		}

		/// <summary>
		/// Every overload starts with a View and a MediaView. The ones below add an ImageView, a
		/// second MediaView, a list of views, or a pair of these.
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;)V", "GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1);

		/// <summary>
		/// The third argument is an android.widget.ImageView, which separates this overload from
		/// the one that takes a second MediaView.
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Landroid/widget/ImageView;)V", "GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Handler:Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::Android.Widget.ImageView p2);

		/// <summary>
		/// IList&lt;View&gt; is passed where the Java method expects a java.util.List of views.
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Landroid/widget/ImageView;Ljava/util/List;)V", "GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_Handler:Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::Android.Widget.ImageView p2, IList<global::Android.Views.View> p3);

		/// <summary>
		/// This overload has the same arity as the ImageView overload above. C# overload resolution
		/// chooses between them by the static type of the third argument, so a null literal in that
		/// position is ambiguous.
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Lcom/facebook/ads/MediaView;)V", "GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Handler:Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::Com.Facebook.Ads.MediaView p2);

		[Register ("registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Lcom/facebook/ads/MediaView;Ljava/util/List;)V", "GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_Handler:Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::Com.Facebook.Ads.MediaView p2, IList<global::Android.Views.View> p3);

		/// <summary>
		/// This three-argument list overload has no third view parameter.
		/// </summary>
		[Register ("registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Ljava/util/List;)V", "GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_Handler:Com.Facebook.Ads.Internal.Api.INativeAdApiInvoker, FBAds_SDK")]
		void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, IList<global::Android.Views.View> p2);
	}
}
