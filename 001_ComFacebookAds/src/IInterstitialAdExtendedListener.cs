/*
 * Widens the interstitial listener with one extra event. An implementation must supply every
 * member of IInterstitialAdListener, IAdListener and IRewardedAdListener, plus
 * OnInterstitialActivityDestroyed, which takes no arguments.
 */
using Android.Runtime;
using Android.OS;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Com.Facebook.Ads
{
	[Register ("com/facebook/ads/InterstitialAdExtendedListener", "", "Com.Facebook.Ads.IInterstitialAdExtendedListenerInvoker")]
	public interface IInterstitialAdExtendedListener : IInterstitialAdListener, IAdListener, IJavaObject, IRewardedAdListener
	{
		[Register ("onInterstitialActivityDestroyed", "()V", "GetOnInterstitialActivityDestroyedHandler:Com.Facebook.Ads.IInterstitialAdExtendedListenerInvoker, FBAds_SDK")]
		void OnInterstitialActivityDestroyed ();
	}
}
