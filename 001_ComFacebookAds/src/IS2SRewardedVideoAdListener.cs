/*
 * Adds the same two server-result callbacks to the rewarded video listener. Here they are
 * registered against this interface's own invoker, so each handler getter resolves per interface
 * even though the names match.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/S2SRewardedVideoAdListener", "", "Com.Facebook.Ads.IS2SRewardedVideoAdListenerInvoker")]
	public partial interface IS2SRewardedVideoAdListener : global::Com.Facebook.Ads.IRewardedVideoAdListener {

		[Register ("onRewardServerFailed", "()V", "GetOnRewardServerFailedHandler:Com.Facebook.Ads.IS2SRewardedVideoAdListenerInvoker, FBAds_SDK")]
		void OnRewardServerFailed ();

		[Register ("onRewardServerSuccess", "()V", "GetOnRewardServerSuccessHandler:Com.Facebook.Ads.IS2SRewardedVideoAdListenerInvoker, FBAds_SDK")]
		void OnRewardServerSuccess ();

	}
}
