/*
 * Binds a Java listener with three parameterless callbacks for a rewarded ad's completion and for
 * its server result, success or failure.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/RewardedAdListener", "", "Com.Facebook.Ads.IRewardedAdListenerInvoker")]
	public partial interface IRewardedAdListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The ()V signature means the callback gets no arguments and returns nothing, so an
		/// implementation receives no ad object.
		/// </summary>
		[Register ("onRewardedAdCompleted", "()V", "GetOnRewardedAdCompletedHandler:Com.Facebook.Ads.IRewardedAdListenerInvoker, FBAds_SDK")]
		void OnRewardedAdCompleted ();

		[Register ("onRewardedAdServerFailed", "()V", "GetOnRewardedAdServerFailedHandler:Com.Facebook.Ads.IRewardedAdListenerInvoker, FBAds_SDK")]
		void OnRewardedAdServerFailed ();

		[Register ("onRewardedAdServerSucceeded", "()V", "GetOnRewardedAdServerSucceededHandler:Com.Facebook.Ads.IRewardedAdListenerInvoker, FBAds_SDK")]
		void OnRewardedAdServerSucceeded ();

	}
}
