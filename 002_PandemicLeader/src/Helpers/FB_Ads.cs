using Com.Facebook.Ads;

namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// Listeners of the ad SDK's full-screen ads in a game: each ad is loaded again once it has closed.
    /// </summary>
    internal class FB_Ads
    {
        /// <summary>
        /// The interstitial shown for a joined meeting; the meeting counts once the ad is dismissed.
        /// </summary>
        internal class Interstitial_Listener : Java.Lang.Object, IInterstitialAdListener
        {
            private readonly GameActivity activity;

            public Interstitial_Listener(GameActivity activity) { this.activity = activity; }

            public void OnInterstitialDismissed(IAd p0)
            {
                activity.Reward_Meeting();
                p0.LoadAd();
            }

            public void OnInterstitialDisplayed(IAd p0) { }
            public void OnAdClicked(IAd p0) { }
            public void OnAdLoaded(IAd p0) { }
            public void OnError(IAd p0, AdError p1) { }
            public void OnLoggingImpression(IAd p0) { }
        }

        /// <summary>
        /// The rewarded video: watched to the end, it grants the bonus.
        /// </summary>
        internal class Rewarded_Listener : Java.Lang.Object, IRewardedVideoAdListener
        {
            private readonly GameActivity activity;
            private IAd ad;

            public Rewarded_Listener(GameActivity activity) { this.activity = activity; }

            public void OnAdLoaded(IAd p0) { ad = p0; }

            public void OnRewardedVideoCompleted() { activity.Reward_Bonus(); }

            public void OnRewardedVideoClosed() { ad.LoadAd(); }

            public void OnAdClicked(IAd p0) { }
            public void OnError(IAd p0, AdError p1) { }
            public void OnLoggingImpression(IAd p0) { }
        }
    }
}
