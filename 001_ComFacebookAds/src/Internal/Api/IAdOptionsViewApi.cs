/*
 * Binds a Java API for an options icon view. It takes the icon's color and size as raw ints and a
 * single-icon mode as a bool, and inherits the AdComponentViewApi property from
 * IAdComponentViewApiProvider.
 */
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	[Register ("com/facebook/ads/internal/api/AdOptionsViewApi", "", "Com.Facebook.Ads.Internal.Api.IAdOptionsViewApiInvoker")]
	public partial interface IAdOptionsViewApi : global::Com.Facebook.Ads.Internal.Api.IAdComponentViewApiProvider {

		[Register ("setIconColor", "(I)V", "GetSetIconColor_IHandler:Com.Facebook.Ads.Internal.Api.IAdOptionsViewApiInvoker, FBAds_SDK")]
		void SetIconColor (int p0);

		[Register ("setIconSizeDp", "(I)V", "GetSetIconSizeDp_IHandler:Com.Facebook.Ads.Internal.Api.IAdOptionsViewApiInvoker, FBAds_SDK")]
		void SetIconSizeDp (int p0);

		[Register ("setSingleIcon", "(Z)V", "GetSetSingleIcon_ZHandler:Com.Facebook.Ads.Internal.Api.IAdOptionsViewApiInvoker, FBAds_SDK")]
		void SetSingleIcon (bool p0);

	}
}
