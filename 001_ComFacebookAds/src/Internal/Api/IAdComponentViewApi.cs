/*
 * Binds a Java interface that extends the parent-view API with one callback, onAttachedToView,
 * which receives both the component view and its parent API object. Because
 * IAdComponentViewParentApi itself extends IAdComponentView, an implementer must supply the view
 * methods, the parent methods and this callback.
 */
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	[Register ("com/facebook/ads/internal/api/AdComponentViewApi", "", "Com.Facebook.Ads.Internal.Api.IAdComponentViewApiInvoker")]
	public partial interface IAdComponentViewApi : global::Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApi {

		[Register ("onAttachedToView", "(Lcom/facebook/ads/internal/api/AdComponentView;Lcom/facebook/ads/internal/api/AdComponentViewParentApi;)V", "GetOnAttachedToView_Lcom_facebook_ads_internal_api_AdComponentView_Lcom_facebook_ads_internal_api_AdComponentViewParentApi_Handler:Com.Facebook.Ads.Internal.Api.IAdComponentViewApiInvoker, FBAds_SDK")]
		void OnAttachedToView (global::Com.Facebook.Ads.Internal.Api.IAdComponentView p0, global::Com.Facebook.Ads.Internal.Api.IAdComponentViewParentApi p1);

	}
}
