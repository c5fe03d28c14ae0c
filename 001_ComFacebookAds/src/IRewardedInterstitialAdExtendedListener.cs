/*
 * Adds one parameterless callback, onRewardedInterstitialActivityDestroyed, to the rewarded
 * interstitial listener. An implementer must therefore also supply the closed and completed
 * callbacks and the base ad listener methods.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/RewardedInterstitialAdExtendedListener", "", "Com.Facebook.Ads.IRewardedInterstitialAdExtendedListenerInvoker")]
	public partial interface IRewardedInterstitialAdExtendedListener : global::Com.Facebook.Ads.IRewardedInterstitialAdListener {

		[Register ("onRewardedInterstitialActivityDestroyed", "()V", "GetOnRewardedInterstitialActivityDestroyedHandler:Com.Facebook.Ads.IRewardedInterstitialAdExtendedListenerInvoker, FBAds_SDK")]
		void OnRewardedInterstitialActivityDestroyed ();

	}
}
