// Stand-in for the second ad service's Android SDK as bound for C# (Com.Unity3d.Ads): a plain ad
// service (it shows nothing). After Initialize, any placement is ready; Show plays the ad to its
// end. Listeners hear of it later on the main loop (StandIn.MainLoop), never inside the call.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Com.Unity3d.Ads
{
	public interface IUnityAdsListener : IJavaObject
	{
		void OnUnityAdsReady(string placementId);
		void OnUnityAdsStart(string placementId);
		void OnUnityAdsFinish(string placementId, UnityAds.FinishState result);
		void OnUnityAdsError(UnityAds.UnityAdsError error, string message);
	}

	public static class UnityAds
	{
		public enum FinishState { Error, Skipped, Completed }

		public enum UnityAdsError { NotInitialized, InvalidArgument, ShowError }

		static readonly List<IUnityAdsListener> listeners = new List<IUnityAdsListener>();
		static bool initialized;
		static string showing;

		public static void AddListener(IUnityAdsListener listener)
		{
			if (listener != null && !listeners.Contains(listener)) listeners.Add(listener);
		}

		/// <summary>Initialises later; an empty game id is refused.</summary>
		public static void Initialize(Context context, string gameId)
		{
			if (context == null || string.IsNullOrEmpty(gameId))
				Tell(l => l.OnUnityAdsError(UnityAdsError.InvalidArgument, "A context and a game id are required"));
			else
				StandIn.MainLoop.Post(() => initialized = true);
		}

		public static bool IsReady(string placementId) => initialized && showing == null && !string.IsNullOrEmpty(placementId);

		/// <summary>Plays the placement's ad: start, then finish as completed, then the next ad of that placement is ready.</summary>
		public static void Show(Activity activity, string placementId)
		{
			if (!initialized)
				Tell(l => l.OnUnityAdsError(UnityAdsError.NotInitialized, "Show called before initialisation"));
			else if (activity == null || !IsReady(placementId))
				Tell(l => l.OnUnityAdsError(UnityAdsError.ShowError, "Placement " + placementId + " is not ready"));
			else
			{
				showing = placementId;
				Tell(l => l.OnUnityAdsStart(placementId));
				StandIn.MainLoop.Post(() => showing = null);
				Tell(l => l.OnUnityAdsFinish(placementId, FinishState.Completed));
				Tell(l => l.OnUnityAdsReady(placementId));
			}
		}

		static void Tell(System.Action<IUnityAdsListener> call) => StandIn.MainLoop.Post(() =>
		{
			foreach (var listener in listeners.ToArray()) call(listener);
		});
	}
}
