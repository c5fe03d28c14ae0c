/*
 * Binds the Java rewarded interstitial listener. It inherits the general ad callbacks from
 * IAdListener and adds two parameterless callbacks for closing and completion.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/RewardedInterstitialAdListener", "", "Com.Facebook.Ads.IRewardedInterstitialAdListenerInvoker")]
	public partial interface IRewardedInterstitialAdListener : global::Com.Facebook.Ads.IAdListener {

		/// <summary>
		/// Both callbacks declared here use the ()V signature, so they take no arguments and return
		/// no value.
		/// </summary>
		[Register ("onRewardedInterstitialClosed", "()V", "GetOnRewardedInterstitialClosedHandler:Com.Facebook.Ads.IRewardedInterstitialAdListenerInvoker, FBAds_SDK")]
		void OnRewardedInterstitialClosed ();

		[Register ("onRewardedInterstitialCompleted", "()V", "GetOnRewardedInterstitialCompletedHandler:Com.Facebook.Ads.IRewardedInterstitialAdListenerInvoker, FBAds_SDK")]
		void OnRewardedInterstitialCompleted ();

	}
}
