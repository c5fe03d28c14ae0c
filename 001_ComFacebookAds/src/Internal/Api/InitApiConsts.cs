/*
 * Obsolete alias for InitApi, bound to the same Java class; any use is a compile error.
 */
#pragma warning disable 1591

namespace Com.Facebook.Ads.Internal.Api
{
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/InitApi", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'InitApi' type. This type will be removed in a future release.", true)]
	public abstract class InitApiConsts : Com.Facebook.Ads.Internal.Api.InitApi {
		/// <summary>
		/// Private constructor blocks instantiation.
		/// </summary>
		private InitApiConsts ()
		{
		}
	}
}
#pragma warning restore 1591
