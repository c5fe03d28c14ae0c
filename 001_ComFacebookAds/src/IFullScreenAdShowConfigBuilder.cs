/*
 * Binds the nested Java builder FullScreenAd$ShowConfigBuilder. Its one member here, Build,
 * produces a FullScreenAd$ShowAdConfig.
 */
using Android.Runtime;
using Android.OS;
using Android.App;
using Android.Graphics;

namespace Com.Facebook.Ads
{
	[Register ("com/facebook/ads/FullScreenAd$ShowConfigBuilder", "", "Com.Facebook.Ads.IFullScreenAdShowConfigBuilderInvoker")]
	public interface IFullScreenAdShowConfigBuilder: IJavaObject
	{
		[Register ("build", "()Lcom/facebook/ads/FullScreenAd$ShowAdConfig;", "GetBuildHandler:Com.Facebook.Ads.IFullScreenAdShowConfigBuilderInvoker, FBAds_SDK")]
		IFullScreenAdShowAdConfig Build ();
	}
}
