/*
 * Adds two parameterless server-result callbacks to the rewarded interstitial listener. Their
 * names match those in IS2SRewardedVideoAdListener, so a single C# class that implements both
 * interfaces can satisfy each pair with one public method.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/S2SRewardedInterstitialAdListener", "", "Com.Facebook.Ads.IS2SRewardedInterstitialAdListenerInvoker")]
	public partial interface IS2SRewardedInterstitialAdListener : global::Com.Facebook.Ads.IRewardedInterstitialAdListener {

		[Register ("onRewardServerFailed", "()V", "GetOnRewardServerFailedHandler:Com.Facebook.Ads.IS2SRewardedInterstitialAdListenerInvoker, FBAds_SDK")]
		void OnRewardServerFailed ();

		[Register ("onRewardServerSuccess", "()V", "GetOnRewardServerSuccessHandler:Com.Facebook.Ads.IS2SRewardedInterstitialAdListenerInvoker, FBAds_SDK")]
		void OnRewardServerSuccess ();

	}
}
