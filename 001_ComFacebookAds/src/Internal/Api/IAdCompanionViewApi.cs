/*
 * Binds a Java API object that receives an AdCompanionView through Initialize. Through
 * IAdComponentViewApiProvider, it also exposes an AdComponentViewApi property.
 */
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	[Register ("com/facebook/ads/internal/api/AdCompanionViewApi", "", "Com.Facebook.Ads.Internal.Api.IAdCompanionViewApiInvoker")]
	public partial interface IAdCompanionViewApi : global::Com.Facebook.Ads.Internal.Api.IAdComponentViewApiProvider {

		/// <summary>
		/// The JNI signature fixes the argument type to the Java class
		/// com/facebook/ads/internal/api/AdCompanionView.
		/// </summary>
		[Register ("initialize", "(Lcom/facebook/ads/internal/api/AdCompanionView;)V", "GetInitialize_Lcom_facebook_ads_internal_api_AdCompanionView_Handler:Com.Facebook.Ads.Internal.Api.IAdCompanionViewApiInvoker, FBAds_SDK")]
		void Initialize (global::Com.Facebook.Ads.Internal.Api.AdCompanionView p0);

	}
}
