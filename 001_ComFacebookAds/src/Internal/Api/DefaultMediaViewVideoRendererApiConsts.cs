/*
 * Obsolete alias for DefaultMediaViewVideoRendererApi, bound to the same Java class; because the
 * Obsolete error flag is true, any reference fails to compile.
 */
#pragma warning disable 1591

namespace Com.Facebook.Ads.Internal.Api
{
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/DefaultMediaViewVideoRendererApi", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'DefaultMediaViewVideoRendererApi' type. This type will be removed in a future release.", true)]
	public abstract class DefaultMediaViewVideoRendererApiConsts : Com.Facebook.Ads.Internal.Api.DefaultMediaViewVideoRendererApi {
		/// <summary>
		/// Private constructor stops instantiation and outside subclassing.
		/// </summary>
		private DefaultMediaViewVideoRendererApiConsts ()
		{
		}
	}
}
#pragma warning restore 1591
