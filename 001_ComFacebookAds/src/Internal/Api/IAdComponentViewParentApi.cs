/*
 * Extends IAdComponentView with the attach, detach, measure and visibility hooks of an Android
 * view, plus calls to bring a child forward and to set the measured size. IAdComponentViewApi
 * builds on this interface, so any object passed as the parent to OnAttachedToView offers these
 * calls too.
 */
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	[Register ("com/facebook/ads/internal/api/AdComponentViewParentApi", "", "Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApiInvoker")]
	public partial interface IAdComponentViewParentApi : global::Com.Facebook.Ads.Internal.Api.IAdComponentView {

		[Register ("bringChildToFront", "(Landroid/view/View;)V", "GetBringChildToFront_Landroid_view_View_Handler:Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApiInvoker, FBAds_SDK")]
		void BringChildToFront (global::Android.Views.View p0);

		[Register ("onAttachedToWindow", "()V", "GetOnAttachedToWindowHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApiInvoker, FBAds_SDK")]
		void OnAttachedToWindow ();

		[Register ("onDetachedFromWindow", "()V", "GetOnDetachedFromWindowHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApiInvoker, FBAds_SDK")]
		void OnDetachedFromWindow ();

		/// <summary>
		/// onMeasure and setMeasuredDimension share the (II)V shape, two 32-bit ints and no return
		/// value. Only their Java names in the Register attributes tell them apart.
		/// </summary>
		[Register ("onMeasure", "(II)V", "GetOnMeasure_IIHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApiInvoker, FBAds_SDK")]
		void OnMeasure (int p0, int p1);

		/// <summary>
		/// The second argument is a plain int, as the (Landroid/view/View;I)V signature fixes.
		/// </summary>
		[Register ("onVisibilityChanged", "(Landroid/view/View;I)V", "GetOnVisibilityChanged_Landroid_view_View_IHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApiInvoker, FBAds_SDK")]
		void OnVisibilityChanged (global::Android.Views.View p0, int p1);

		[Register ("setMeasuredDimension", "(II)V", "GetSetMeasuredDimension_IIHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApiInvoker, FBAds_SDK")]
		void SetMeasuredDimension (int p0, int p1);

	}
}
