/*
 * Exposes a single read-only property whose getter is registered as the Java method
 * getAdComponentViewApi. The nullable annotation means callers must handle a null result.
 * IAdCompanionViewApi and IAdOptionsViewApi both extend this interface.
 */
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	[Register ("com/facebook/ads/internal/api/AdComponentViewApiProvider", "", "Com.Facebook.Ads.Internal.Api.IAdComponentViewApiProviderInvoker")]
	public partial interface IAdComponentViewApiProvider : global::Android.Runtime.IJavaObject {

		global::Com.Facebook.Ads.Internal.Api.IAdComponentViewApi? AdComponentViewApi {
			[Register ("getAdComponentViewApi", "()Lcom/facebook/ads/internal/api/AdComponentViewApi;", "GetGetAdComponentViewApiHandler:Com.Facebook.Ads.Internal.Api.IAdComponentViewApiProviderInvoker, FBAds_SDK")]
			get;
		}

	}
}
