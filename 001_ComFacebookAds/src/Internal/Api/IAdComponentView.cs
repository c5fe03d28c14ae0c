/*
 * Binds a Java interface that exposes a container's child-adding, layout-parameter and
 * window-focus calls, so callers can drive a component view through this interface instead of a
 * concrete ViewGroup. IAdComponentViewParentApi extends it, and
 * IAdComponentViewApi.OnAttachedToView receives an instance of it.
 */
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	[Register ("com/facebook/ads/internal/api/AdComponentView", "", "Com.Facebook.Ads.Internal.Api.IAdComponentViewInvoker")]
	public partial interface IAdComponentView : global::Android.Runtime.IJavaObject {

		[Register ("addView", "(Landroid/view/View;)V", "GetAddView_Landroid_view_View_Handler:Com.Facebook.Ads.Internal.Api.IAdComponentViewInvoker, FBAds_SDK")]
		void AddView (global::Android.Views.View p0);

		[Register ("addView", "(Landroid/view/View;Landroid/view/ViewGroup$LayoutParams;)V", "GetAddView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_Handler:Com.Facebook.Ads.Internal.Api.IAdComponentViewInvoker, FBAds_SDK")]
		void AddView (global::Android.Views.View p0, global::Android.Views.ViewGroup.LayoutParams p1);

		/// <summary>
		/// The addView overloads differ only in their trailing parameters, and each has its own JNI
		/// signature and handler getter. C# overload resolution therefore picks the Java method
		/// from the argument types. For example, a View plus one int maps to
		/// (Landroid/view/View;I)V, and a View plus two ints maps to (Landroid/view/View;II)V.
		/// </summary>
		[Register ("addView", "(Landroid/view/View;I)V", "GetAddView_Landroid_view_View_IHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewInvoker, FBAds_SDK")]
		void AddView (global::Android.Views.View p0, int p1);

		[Register ("addView", "(Landroid/view/View;ILandroid/view/ViewGroup$LayoutParams;)V", "GetAddView_Landroid_view_View_ILandroid_view_ViewGroup_LayoutParams_Handler:Com.Facebook.Ads.Internal.Api.IAdComponentViewInvoker, FBAds_SDK")]
		void AddView (global::Android.Views.View p0, int p1, global::Android.Views.ViewGroup.LayoutParams p2);

		[Register ("addView", "(Landroid/view/View;II)V", "GetAddView_Landroid_view_View_IIHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewInvoker, FBAds_SDK")]
		void AddView (global::Android.Views.View p0, int p1, int p2);

		/// <summary>
		/// The Z in (Z)V is the JNI code for a Java boolean, which maps to the C# bool p0.
		/// </summary>
		[Register ("onWindowFocusChanged", "(Z)V", "GetOnWindowFocusChanged_ZHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewInvoker, FBAds_SDK")]
		void OnWindowFocusChanged (bool p0);

		[Register ("setLayoutParams", "(Landroid/view/ViewGroup$LayoutParams;)V", "GetSetLayoutParams_Landroid_view_ViewGroup_LayoutParams_Handler:Com.Facebook.Ads.Internal.Api.IAdComponentViewInvoker, FBAds_SDK")]
		void SetLayoutParams (global::Android.Views.ViewGroup.LayoutParams p0);

	}
}
