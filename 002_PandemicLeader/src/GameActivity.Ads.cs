using System.Threading.Tasks;

using Android.Animation;
using Com.Facebook.Ads;
using Com.Unity3d.Ads;
using Android.Media;
using Android.Views;

using Pandemic_Leader.Fragments;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;

using View = Android.Views.View;

namespace Pandemic_Leader
{
	public partial class GameActivity : BaseActivity, DialogFragment_Settings.ICommunicator, Fragment_Disease.ICommunicator, Fragment_Ministry.ICommunicator, Fragment_Decision.ICommunicator, Fragment_Country.ICommunicator, Fragment_DayChange.ICommunicator, DialogFragment_Result.ICommunicator, DialogFragment_Objective.ICommunicator, Fragment_Graph.ICommunicator, DialogFragment_Resign.ICommunicator, Fragment_LeftPanel.ICommunicator, Fragment_RightPanel.ICommunicator, DialogFragment_Counter.ICommunicator, DialogFragment_Meeting.ICommunicator, DialogFragment_Guide.ICommunicator, Fragment_BottomPanel.ICommunicator, Fragment_State.ICommunicator, DialogFragment_Action.ICommunicator, DialogFragment_Election.ICommunicator
	{
		private void OnLoadComplete()
		{
			ObjectAnimator.OfFloat(v_transition, "alpha", 1f, 0f).SetDuration(1000).Start();

			isLoaded = true;

			Show_Log("Load Complete");

			// Sound Load
			{
				// One stream means only one effect plays at a time, so a new sound competes with
				// the one already playing.
				soundPool = new SoundPool.Builder().SetAudioAttributes(new AudioAttributes.Builder().SetUsage(AudioUsageKind.Game).SetContentType(AudioContentType.Music).SetFlags(AudioFlags.AudibilityEnforced).Build()).SetMaxStreams(1).Build();

				// Load returns a sample ID for later playback, and loading finishes
				// asynchronously, so a sound may not be ready yet.
				soundID_news_alarm = soundPool.Load(this, Resource.Raw.newsAlarm, 1);
				soundID_game_event = soundPool.Load(this, Resource.Raw.gameEvent, 1);
				soundID_keyboard = soundPool.Load(this, Resource.Raw.keyboard, 1);
				soundID_click = soundPool.Load(this, Resource.Raw.click, 1);
				soundID_ringing = soundPool.Load(this, Resource.Raw.ringing, 1);
			}

			// Ads Initiated
			{
				// The listener is added before Initialize so that it can receive callbacks raised
				// during initialization.
				UnityAds.AddListener(new Unity_Ads.Listener(this));
				UnityAds.Initialize(ApplicationContext, _unityGameID);

				interstitialAd = new InterstitialAd(this, "YOUR_FB_INTERSTITIAL_PLACEMENT_ID");
				rewardedAd = new RewardedVideoAd(this, "YOUR_FB_REWARDED_PLACEMENT_ID");

				interstitialAd.LoadAd(interstitialAd.BuildLoadAdConfig().WithAdListener(new FB_Ads.Interstitial_Listener(this)).Build());
				rewardedAd.LoadAd(rewardedAd.BuildLoadAdConfig().WithAdListener(new FB_Ads.Rewarded_Listener(this)).Build());
			}

			// The game loop starts where play may resume (see Resume_Game), and this method does
			// not wait for it. A game saved during the day's summary opens on that summary, whose
			// button starts the next day.
			if (parameters.Interval_Counter >= 60) Show_Night(change);
			else Resume_Game();
		}

		/// <summary>
		/// Shows the rewarded ad of the ad SDK, or the second service's when the first has none loaded.
		/// </summary>
		public void Show_Reward_Ad()
		{
			if (rewardedAd.IsAdLoaded) rewardedAd.Show();
			else UnityAds.Show(this, rewarded_id);
		}

		/// <summary>
		/// A joined meeting (index: its ministry) is held over an interstitial ad and counted once it closes.
		/// </summary>
		public void Show_Interstitial_Ad(int index)
		{
			if (interstitialAd.IsAdLoaded) interstitialAd.Show();
			else UnityAds.Show(this, interstitial_id);
		}

		/// <summary>
		/// A rewarded ad watched to the end clears the bonus marker and counts the bonus.
		/// </summary>
		public void Reward_Bonus()
		{
			if (!realm.IsClosed) realm.Write(() => { parameters.Bonus_Indicator = false; parameters.Bonus_Counter++; });
		}

		public void Reward_Meeting()
		{
			if (!realm.IsClosed) realm.Write(() => { parameters.Meeting_Counter++; });
		}

		/// <summary>
		/// A second-service ad closed: its placement tells which reward it carries.
		/// </summary>
		public void Unity_Ad_Finished(string placement, bool completed)
		{
			if (placement == rewarded_id && completed) Reward_Bonus();
			else if (placement == interstitial_id) Reward_Meeting();
		}

		/// <summary>
		/// If no tutorial has the code "Country_01", FindIndex returns -1 and the indexer throws.
		/// </summary>
		private void MarkCountryTutorialShown() => tutorials[tutorials.FindIndex(x => x.Code.Equals("Country_01"))].Shown = true;
	}
}
