/*
 * Binds the Java rewarded video listener: the IAdListener callbacks plus two parameterless ones,
 * onRewardedVideoClosed and onRewardedVideoCompleted, each mapped by its Java name and the ()V
 * signature.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/RewardedVideoAdListener", "", "Com.Facebook.Ads.IRewardedVideoAdListenerInvoker")]
	public partial interface IRewardedVideoAdListener : global::Com.Facebook.Ads.IAdListener {

		[Register ("onRewardedVideoClosed", "()V", "GetOnRewardedVideoClosedHandler:Com.Facebook.Ads.IRewardedVideoAdListenerInvoker, FBAds_SDK")]
		void OnRewardedVideoClosed ();

		[Register ("onRewardedVideoCompleted", "()V", "GetOnRewardedVideoCompletedHandler:Com.Facebook.Ads.IRewardedVideoAdListenerInvoker, FBAds_SDK")]
		void OnRewardedVideoCompleted ();

	}
}
