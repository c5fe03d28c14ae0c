/*
 * Extends the rewarded video listener with the parameterless callback
 * onRewardedVideoActivityDestroyed, which is mapped through this interface's own invoker type.
 */
using Android.Runtime;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/RewardedVideoAdExtendedListener", "", "Com.Facebook.Ads.IRewardedVideoAdExtendedListenerInvoker")]
	public partial interface IRewardedVideoAdExtendedListener : global::Com.Facebook.Ads.IRewardedVideoAdListener {

		[Register ("onRewardedVideoActivityDestroyed", "()V", "GetOnRewardedVideoActivityDestroyedHandler:Com.Facebook.Ads.IRewardedVideoAdExtendedListenerInvoker, FBAds_SDK")]
		void OnRewardedVideoActivityDestroyed ();

	}
}
