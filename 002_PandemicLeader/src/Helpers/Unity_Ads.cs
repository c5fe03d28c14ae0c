/*
 * Relays the end of each Unity Ads video to the game activity, with its placement id and whether
 * it was watched to the end; the ready, start and error callbacks do nothing.
 */
using Com.Unity3d.Ads;

namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// The second ad service, shown when the ad SDK has no ad loaded.
    /// </summary>
    internal class Unity_Ads
    {
        internal class Listener : Java.Lang.Object, IUnityAdsListener
        {
            private readonly GameActivity activity;

            public Listener(GameActivity activity) { this.activity = activity; }

            public void OnUnityAdsFinish(string placementId, UnityAds.FinishState result)
            {
                // Any finish state other than Completed, such as a skip or an error, is passed on
                // as false.
                activity.Unity_Ad_Finished(placementId, result == UnityAds.FinishState.Completed);
            }

            public void OnUnityAdsReady(string placementId) { }
            public void OnUnityAdsStart(string placementId) { }
            public void OnUnityAdsError(UnityAds.UnityAdsError error, string message) { }
        }
    }
}
