/*
 * The game screen. It opens two Realm databases: game.realm holds the country, parameters,
 * ministries, events, stage and alerts, and base.realm holds the settings and tutorial steps. It
 * binds their objects to the top bar, the two drawers and three recycler lists, and it handles
 * their change notifications by refreshing text and colours, playing sounds and moving the
 * tutorial on. Buttons open side panels, drawers and dialogs through fragment transactions, and
 * one dialog at a time is kept in dialogFragment. OnCreate reads two settings and closes the
 * realms, each OnResume reopens them through Initialize_Realm and resumes play, and OnPause stops
 * play and releases everything through Dispose_Realm. Tutorial progress is read throughout as the
 * index of the first Tutorial not yet shown; it decides which buttons act and when time runs.
 */
using Android;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Media.Audiofx;
using Android.Transitions;
using AndroidX.Fragment.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Pandemic_Leader.Fragments;
using OxyPlot;
using OxyPlot.Xamarin.Android;
using OxyPlot.Series;
using OxyPlot.Axes;
using Realms;
using Realms.Sync;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Com.Unity3d.Ads;
using Firebase.Auth;
using Firebase.Database;

namespace Pandemic_Leader
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait, MainLauncher = false)]
    public partial class GameActivity : BaseActivity, DialogFragment_Settings.ICommunicator, Fragment_Disease.ICommunicator, Fragment_Ministry.ICommunicator, Fragment_Decision.ICommunicator, Fragment_Country.ICommunicator, Fragment_DayChange.ICommunicator,
        DialogFragment_Result.ICommunicator, DialogFragment_Objective.ICommunicator, Fragment_Graph.ICommunicator, DialogFragment_Resign.ICommunicator, Fragment_LeftPanel.ICommunicator, Fragment_RightPanel.ICommunicator, 
        DialogFragment_Counter.ICommunicator, DialogFragment_Meeting.ICommunicator, DialogFragment_Guide.ICommunicator, Fragment_BottomPanel.ICommunicator, Fragment_State.ICommunicator, DialogFragment_Action.ICommunicator, DialogFragment_Election.ICommunicator
    {
        /// <summary>
        /// Schema version given to base.realm's configuration in OnCreate; game.realm is opened
        /// without one.
        /// </summary>
        private ulong schema = 10;

        //Advertisement identifiers
        private readonly string _unityGameID = "UNITY_GAME_ID";
        private readonly string interstitial_id = "Interstitial_Ad";
        private readonly string rewarded_id = "Rewarded_Ad";

        //Game Fragments
        private AndroidX.Fragment.App.Fragment fragment_decision = new Fragment_Decision();
        /// <summary>
        /// Replaced by a new instance in each Show_Night. Resume_Game checks this field's IsAdded
        /// to hold play during the summary, and Close_Fragments leaves it in place.
        /// </summary>
        private AndroidX.Fragment.App.Fragment day_fragment = new Fragment_DayChange();
        /// <summary>
        /// One instance reused for the disease panel. Disease_Action sets its Arguments (the flag
        /// image) before each replace.
        /// </summary>
        private AndroidX.Fragment.App.Fragment fragment_left = new Fragment_LeftPanel();
        private AndroidX.Fragment.App.Fragment fragment_right = new Fragment_RightPanel();
        private AndroidX.Fragment.App.Fragment fragment_bottom = new Fragment_BottomPanel();

        //Animation Datasets
        private AnimatorSet anim_set = new AnimatorSet();
        private List<View> views = new List<View>();
        /// <summary>
        /// Built from the current layout each time fast forward starts, then changed to move its
        /// button to the middle.
        /// </summary>
        private ConstraintSet c_Set = new ConstraintSet();
        /// <summary>
        /// Source of the jitter in Check_Delay.
        /// </summary>
        private System.Random random = new System.Random();
        /// <summary>
        /// The incomplete events, newest first. This is the list the event adapter holds, and it is
        /// refilled on each reopen of game.realm.
        /// </summary>
        private List<Event> events_shown = new List<Event>();
        // The layout before fast forward moves its button, put back by Toggle_FFW.
        private ConstraintSet c_Set_main = new ConstraintSet();
        /// <summary>
        /// Fully opaque to clear. It waits 2000 ms, then fades over 1000 ms, and its end handler in
        /// OnCreate hides the title and its backdrop.
        /// </summary>
        private Android.Views.Animations.Animation event_animation = new Android.Views.Animations.AlphaAnimation(1, 0) { StartOffset = 2000, Duration = 1000 };
        /// <summary>
        /// The single open dialog, or null. Show_Dialog and Close_Dialog keep it in step.
        /// </summary>
        private AndroidX.Fragment.App.DialogFragment dialogFragment;

        //Realm
        private Realm realm, realm_base;
        private RealmConfigurationBase r_config, r_b_config;
        /// <summary>
        /// Subscription handles from Initialize_Listeners; disposing them in Dispose_Realm ends the
        /// notifications.
        /// </summary>
        private IDisposable token_resource, token_ministry, token_event, token_alert;
        /// <summary>
        /// Each property returns a delegate to its handler, for SubscribeForNotifications.
        /// </summary>
        private NotificationCallbackDelegate<Country_Resources> resource_callback => OnResourceChanged;
        private NotificationCallbackDelegate<Ministry> ministry_callback => OnMinistryChanged;
        private NotificationCallbackDelegate<Event> event_callback => OnEventChanged;
        private NotificationCallbackDelegate<Alert> alert_callback => OnAlertChanged;

        //Game Models on the UI thread
        private Country country;
        private Parameter parameters;
        private Stage stage;
        private Setting settings;
        private List<Ministry> ministries;
        private List<Event> events;
        private List<Alert> alerts;
        private List<Tutorial> tutorials;

        //Game Models of the tick (Update_Game)
        private Parameter game_parameters;
        private Country game_country;
        private Pandemic game_pandemic;
        private Stage game_stage;
        private List<Ministry> game_ministries;
        private List<Event> game_events;
        private List<Objective> game_objectives;
        private List<Decision> game_decisions;
        private List<Alert> game_alerts;
        private List<Factor> game_factors;
        private Event popped_event;

        //Adapters
        private Adapter_Ministry adapter_ministry;
        private Adapter_Event adapter_event;
        private Adapter_Resources adapter_resource;

        //Views
        private DrawerLayout drawer;
        private ConstraintLayout c_layout_main;
        private RecyclerView recycler_event, recycler_ministry, recycler_resources;
        private ImageButton b_updates, b_factory, b_stage, b_pandemic, b_alert, b_fast_fwd;
        private TextView t_datetime, t_finance, t_income, t_popularity, t_decision_count, t_count_events, t_alert_count, t_dialog, t_event, t_tutorial;
        private ImageView i_marker_events, i_marker_alert, i_marker_bonus;
        private ProgressBar pb_decisions;
        private View v_event, v_lighting, v_transition;

        //Game State
        private int change, timer_tick, showing_update;
        private bool fast, isCustom, game_active, sound_active, stage_visible, pandemic_visible, isLoaded, block_event, updating;

        //Sound and Ads
        private SoundPool soundPool;
        private int soundID_news_alarm, soundID_game_event, soundID_keyboard, soundID_click, soundID_ringing;
        private Intent service_intent;
        private Com.Facebook.Ads.InterstitialAd interstitialAd;
        private Com.Facebook.Ads.RewardedVideoAd rewardedAd;

        /// <summary>
        /// Dispose_Realm releases the realms only while this is -1.
        /// </summary>
        private int result = -1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The same databases as MainActivity opens, which prepared them for this game.
            r_config = new RealmConfiguration("game.realm");
            r_b_config = new RealmConfiguration("base.realm") { SchemaVersion = schema };

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_game);

            drawer = (DrawerLayout)FindViewById(Resource.Id.drawer);
            c_layout_main = (ConstraintLayout)FindViewById(Resource.Id.c_layout_main);
            recycler_event = (RecyclerView)FindViewById(Resource.Id.recycler_event);
            recycler_ministry = (RecyclerView)FindViewById(Resource.Id.recycler_ministry);
            recycler_resources = (RecyclerView)FindViewById(Resource.Id.recycler_resources);
            // Each list gets a vertical linear layout manager.
            recycler_event.SetLayoutManager(new LinearLayoutManager(this));
            recycler_ministry.SetLayoutManager(new LinearLayoutManager(this));
            recycler_resources.SetLayoutManager(new LinearLayoutManager(this));

            b_updates = (ImageButton)FindViewById(Resource.Id.b_updates);
            b_factory = (ImageButton)FindViewById(Resource.Id.b_factory);
            b_stage = (ImageButton)FindViewById(Resource.Id.b_stage);
            b_pandemic = (ImageButton)FindViewById(Resource.Id.b_pandemic);
            b_alert = (ImageButton)FindViewById(Resource.Id.b_alert);
            b_fast_fwd = (ImageButton)FindViewById(Resource.Id.b_fast_fwd);

            t_datetime = (TextView)FindViewById(Resource.Id.t_datetime);
            t_finance = (TextView)FindViewById(Resource.Id.t_finance);
            t_income = (TextView)FindViewById(Resource.Id.t_income);
            t_popularity = (TextView)FindViewById(Resource.Id.t_popularity);
            t_decision_count = (TextView)FindViewById(Resource.Id.t_decision_count);
            t_count_events = (TextView)FindViewById(Resource.Id.t_count_events);
            t_alert_count = (TextView)FindViewById(Resource.Id.t_alert_count);
            t_dialog = (TextView)FindViewById(Resource.Id.t_dialog);
            t_event = (TextView)FindViewById(Resource.Id.t_event);
            t_tutorial = (TextView)FindViewById(Resource.Id.t_tutorial);

            i_marker_events = (ImageView)FindViewById(Resource.Id.i_marker_events);
            i_marker_alert = (ImageView)FindViewById(Resource.Id.i_marker_alert);
            i_marker_bonus = (ImageView)FindViewById(Resource.Id.i_marker_bonus);
            pb_decisions = (ProgressBar)FindViewById(Resource.Id.pb_decisions);
            v_event = FindViewById(Resource.Id.v_event);
            v_lighting = FindViewById(Resource.Id.v_lighting);
            v_transition = FindViewById(Resource.Id.v_transition);

            // The button handlers are attached once here; they read fields that OnResume fills.
            b_updates.Click += Updates_Action;
            b_factory.Click += Factory_Action;
            b_stage.Click += Stage_Action;
            b_pandemic.Click += Disease_Action;
            b_alert.Click += Bottom_Action;
            b_fast_fwd.Click += FastForward_Action;
            FindViewById(Resource.Id.b_election).Click += Election_Action;
            FindViewById(Resource.Id.b_dashboard).Click += Dashboard_Action;
            FindViewById(Resource.Id.b_objectives).Click += Objectives_Action;
            FindViewById(Resource.Id.b_guide).Click += Guide_Action;
            FindViewById(Resource.Id.b_ad).Click += Ad_Action;
            FindViewById(Resource.Id.b_settings).Click += Setting_Action;

            // The update banner fades in; Animation_End holds it and fades it out again.
            anim_set.Play(ObjectAnimator.OfFloat(t_dialog, "alpha", 0f, 1f).SetDuration(500));
            anim_set.AnimationEnd += Animation_End;
            event_animation.AnimationEnd += delegate
            {
                t_event.Visibility = ViewStates.Gone;
                v_event.Visibility = ViewStates.Gone;
            };
            // Captured after SetContentView and before any fast forward, so Toggle_FFW can restore
            // the layout as first inflated.
            c_Set_main.Clone(c_layout_main);

            // The background music service, started and stopped according to settings.Music.
            service_intent = new Intent(this, typeof(Service_Sound));

            realm = Realm.GetInstance(r_config);
            realm_base = Realm.GetInstance(r_b_config);
            // Speed on gives a 1250 ms tick, off gives 2000 ms. First throws if the table has no
            // row.
            timer_tick = realm_base.All<Setting>().First().Speed ? 1250 : 2000;
            // A Selection_Country of -1 marks a custom country; Country_PropertyChanged then skips
            // the achievement writes.
            isCustom = realm.All<Parameter>().First().Selection_Country == -1;
            // Closed here, so the first Initialize_Realm (OnResume) reads the models and binds the lists.
            realm.Dispose();
            realm_base.Dispose();

            // The load ends once the screen has resumed.
            new Handler(Looper.MainLooper).Post(OnLoadComplete);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Initialize_Realm reopens only a closed realm. Since OnCreate and OnPause close both,
            // each resume reads fresh objects and binds new adapters.
            Initialize_Realm();
            // The views show the saved figures before the first tick changes them.
            Parameters_PropertyChanged(parameters, new PropertyChangedEventArgs(null));
            Country_PropertyChanged(country, new PropertyChangedEventArgs(null));
            Show_Tutorial();
            // Music follows the setting on every resume, because OnPause stops the service.
            if (settings.Music) StartService(service_intent);
            // Until isLoaded is set, a resume does not restart play.
            if (isLoaded) Resume_Game();
        }

        protected override void OnPause()
        {
            // Play stops first, then the dialog closes and the music stops. Only after that are
            // the realm objects released, and any handler that still fires sees a closed realm and
            // returns.
            game_active = false;
            Close_Dialog();
            StopService(service_intent);
            Dispose_Realm();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            // The null checks cover a pool or ads that were never created.
            soundPool?.Release();
            interstitialAd?.Destroy();
            rewardedAd?.Destroy();
            base.OnDestroy();
        }

        /// <summary>
        /// The returned instance is replaced on each resume, so a caller that keeps it past OnPause
        /// holds a closed realm.
        /// </summary>
        public Realm Get_Realm()
        {
            return realm;
        }

        public Realm Get_Base_Realm()
        {
            return realm_base;
        }

        /// <summary>
        /// Runs when the banner fade-in ends. Two seconds later it takes one off showing_update,
        /// and if that was the last request it reverses to fade the banner out. Example: two
        /// updates in quick succession. The first starts the fade (count 0 to 1), and the second
        /// raises it to 2 and calls this at once. After 2 s the count drops to 1, and when the
        /// fade-in ends, a further 2 s brings it to 0 and the banner fades out. When the reversed
        /// animation ends, this runs again at 0 and does nothing.
        /// </summary>
        void Animation_End(object o, EventArgs e)
        {
            Show_Log("Animation End: " + showing_update.ToString());
            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                Show_Log("Delay Trigger: " + showing_update.ToString());
                if (showing_update == 1)
                {
                    showing_update--;
                    Show_Log("Animation Reversing");
                    anim_set.Reverse();
                }
                else if (showing_update > 1) showing_update--;
            }, 2000);
        }
        /// <summary>
        /// Opens the alert panel from below only when it is not already shown; Close_Alert_Panel
        /// removes it.
        /// </summary>
        void Bottom_Action(object o, EventArgs e)
        {
            if (!fragment_bottom.IsAdded)
            {
                AndroidX.Fragment.App.FragmentTransaction ft_bottom = SupportFragmentManager.BeginTransaction();
                ft_bottom.SetCustomAnimations(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_bottom);
                ft_bottom.Replace(Resource.Id.fragment_bottom, fragment_bottom).CommitNow();
            }
        }

        void Election_Action(object o, EventArgs e)
        {
            Show_Dialog_Election();          
        }

        void Dashboard_Action(object o, EventArgs e)
        {
            // FindIndex of the first tutorial not yet shown gives the current tutorial step, or -1
            // when all are shown. Reaching this button at step 17 moves the tutorial on.
            if (tutorials.FindIndex(x => x.Shown == false) == 17) Toggle_Tutorial();            
            // At step 17 the tutorial moves on before the counter dialog opens.
            Click((int)Constants.Sound.Click_Normal);
            Show_Dialog_Counter();          
        }

        void Objectives_Action(object o, EventArgs e)
        {
            // Step 42 moves on when the objectives are opened.
            if (tutorials.FindIndex(x => x.Shown == false) == 42) Toggle_Tutorial();
            Click((int)Constants.Sound.Click_Normal);
            Show_Dialog_Objective();         
        }

        void Disease_Action(object o, EventArgs e)
        {
            // The ternary binds looser than &&. At steps 0–36 other than 32, the panel opens only
            // when every tutorial is shown, which is always the case at -1. At step 32 or past 36 it
            // always opens.
            if (tutorials.FindIndex(x => x.Shown == false) <= 36 && tutorials.FindIndex(x => x.Shown == false) != 32 ? tutorials.All(x => x.Shown == true) : true)
            {
                Click((int)Constants.Sound.Click_Normal);
                // The flag flips only when the gate above passes, so it stays in step with whether
                // the panel is added.
                pandemic_visible = !pandemic_visible;
                AndroidX.Fragment.App.FragmentTransaction fT_disease = SupportFragmentManager.BeginTransaction();
                fT_disease.SetCustomAnimations(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
                if (pandemic_visible)
                {
                    // Opening turns the button clockwise and closing turns it back; the flag image
                    // goes to the panel through its Arguments.
                    Rotate_Button(b_pandemic, true);
                    Bundle country_bundle = new Bundle();
                    country_bundle.PutInt("Flag", country.Flag_Image);
                    fragment_left.Arguments = country_bundle;
                    fT_disease.Replace(Resource.Id.fragment_left, fragment_left, "Disease").CommitNow();
                }
                else
                {
                    Rotate_Button(b_pandemic, false);
                    if (fragment_left.IsAdded) fT_disease.Remove(fragment_left).CommitNow();
                }
            }
            // Tested after the toggle, so at step 32 one press both opens the panel and advances
            // the tutorial.
            if (tutorials.FindIndex(x => x.Shown == false) == 32) Toggle_Tutorial();            
        }

        void Guide_Action(object o, EventArgs e)
        {
            Click((int)Constants.Sound.Click_Normal);
            Toggle_Tutorial();
        }

        void FastForward_Action(object o, EventArgs e)
        {
            // Only after the tutorial is done, and not while fast forward is already on.
            if (tutorials.All(x => x.Shown == true) && fast == false)
            {
                // Panels, drawers and overlays close first, so nothing sits over the game during
                // fast forward.
                Close_Fragments();
                fast = true;
                t_event.Animation?.Cancel();
                t_event.Visibility = ViewStates.Gone;
                v_event.Visibility = ViewStates.Gone;
                // The half-dimmed, clickable overlay takes the touches meant for the screen below
                // until Toggle_FFW clears it.
                v_transition.Alpha = 0.5f;
                v_transition.Clickable = true;
                b_fast_fwd.Elevation = 5;
                // The button is pinned square between the center and v guides and across the full
                // width; BeginDelayedTransition animates the move.
                c_Set.Clone(c_layout_main);
                c_Set.SetDimensionRatio(b_fast_fwd.Id, "1:1");
                c_Set.Connect(b_fast_fwd.Id, ConstraintSet.Top, Resource.Id.center, ConstraintSet.Top, 0);
                c_Set.Connect(b_fast_fwd.Id, ConstraintSet.Bottom, Resource.Id.v, ConstraintSet.Bottom, 0);
                c_Set.Connect(b_fast_fwd.Id, ConstraintSet.Left, c_layout_main.Id, ConstraintSet.Left, 0);
                c_Set.Connect(b_fast_fwd.Id, ConstraintSet.Right, c_layout_main.Id, ConstraintSet.Right, 0);
                TransitionManager.BeginDelayedTransition(c_layout_main);
                c_Set.ApplyTo(c_layout_main);
            }           
        }

        void Updates_Action(object o, EventArgs e)
        {
            // Step 23 moves on when the updates drawer is pressed.
            if (tutorials.FindIndex(x => x.Shown == false) == 23) Toggle_Tutorial();
            Click((int)Constants.Sound.Click_Normal);
            // The drawer toggles only when some event is incomplete. If none are, the
            // events-complete banner shows instead.
            if (events.Where(x => x.Completed == false).Count() > 0)
            {
                if (drawer.IsDrawerOpen(GravityCompat.Start) == false)
                {
                    // Clearing Event_Counter fires Parameters_PropertyChanged, and Toggle_Marker
                    // then hides the unread marker because the count is 0.
                    realm.Write(() => { parameters.Event_Counter = 0; });
                    drawer.OpenDrawer(GravityCompat.Start);
                    Rotate_Button(b_updates, false);                        
                    // Scrolls to the newest event, which sits at the top since events_shown is
                    // sorted newest first.
                    recycler_event.SmoothScrollToPosition(0);
                }
                else
                {
                    drawer.CloseDrawer(GravityCompat.Start);
                    Rotate_Button(b_updates, true);
                }
            }
            else if (events.Where(x => x.Completed == false).Count() == 0)
            {                  
                t_dialog.Text = Resources.GetString(Resource.String.events_complete);
                Show_Update();
            }                               
        }

        void Factory_Action(object o, EventArgs e)
        {
            Click((int)Constants.Sound.Click_Normal);
            // Toggles the right-hand drawer, turning its button the opposite way from the updates
            // button.
            if (drawer.IsDrawerOpen(GravityCompat.End) == false)
            {
                drawer.OpenDrawer(GravityCompat.End);
                Rotate_Button(b_factory, true);
            }
            else
            {
                drawer.CloseDrawer(GravityCompat.End);
                Rotate_Button(b_factory, false);
            }
        }

        void Ad_Action(object o, EventArgs e)
        {
            // The bonus ad is available only once the tutorial is done.
            if (tutorials.All(x => x.Shown == true))
            {

                if (parameters.Bonus_Indicator == true)
                {
                    Click((int)Constants.Sound.Click_Normal);
                    Show_Reward_Ad();
                }
                else
                {
                    // Writing Update fires Parameters_PropertyChanged, whose Update branch shows
                    // this message as a banner.
                    realm.Write(() => { parameters.Update = Resources.GetString(Resource.String.ad_unavailable); });
                }
            }
        }

        void Setting_Action(object o, EventArgs e)
        {
            Click((int)Constants.Sound.Click_Normal);
            Show_Dialog_Settings();
        }

        void Stage_Action(object o, EventArgs e)
        {

            // Step 30 moves on before the stage panel toggles.
            if (tutorials.FindIndex(x => x.Shown == false) == 30) Toggle_Tutorial();
            Click((int)Constants.Sound.Click_Normal);
            AndroidX.Fragment.App.FragmentTransaction fT_stage = SupportFragmentManager.BeginTransaction();
            fT_stage.SetCustomAnimations(Resource.Animation.abc_popup_enter, Resource.Animation.abc_popup_exit);
            stage_visible = !stage_visible;
            if (stage_visible)
            {
                // Here opening turns the button anticlockwise, the reverse of the disease panel.
                Rotate_Button(b_stage, false);
                fT_stage.Replace(Resource.Id.fragment_right, fragment_right, "Stage").CommitNow();
            }
            else
            {
                Rotate_Button(b_stage, true);
                if (fragment_right.IsAdded) fT_stage.Remove(fragment_right).CommitNow();
            }
        }

        public void Initialize_Realm()
        {
            // Each realm is reopened only when it is closed, and its objects, lists and adapters
            // are rebuilt with it.
            if (realm.IsClosed == true)
            {                
                //Local Realm Database Retrevial
                realm = Realm.GetInstance(r_config);
                country = realm.All<Country>().FirstOrDefault();
                parameters = realm.All<Parameter>().FirstOrDefault();
                // ToList holds the rows present now; the later change callbacks update the UI.
                ministries = realm.All<Ministry>().ToList();
                events = realm.All<Event>().ToList();
                stage = realm.All<Stage>().FirstOrDefault();
                alerts = realm.All<Alert>().ToList();
                adapter_ministry = new Adapter_Ministry(ministries);
                recycler_ministry.SetAdapter(adapter_ministry);
                // A new adapter gets a new handler each time; Dispose_Realm removes it while
                // closing game.realm.
                adapter_ministry.ItemClick += Adapter_Ministry_ItemClick;
                events_shown.Clear();
                foreach (Event e in events.Where(x => x.Completed == false).OrderByDescending(x => x.DateTime).ToList()) events_shown.Add(e);
                adapter_event = new Adapter_Event(events_shown, this);
                recycler_event.SetAdapter(adapter_event);
                // The resource list shows only the country's first four resources.
                adapter_resource = new Adapter_Resources(country.Resources.Take(4).ToList());
                recycler_resources.SetAdapter(adapter_resource);
            }
            if (realm_base.IsClosed == true)
            {
                //Local Realm Database Retrevial
                realm_base = Realm.GetInstance(r_b_config);
                settings = realm_base.All<Setting>().FirstOrDefault();
                tutorials = realm_base.All<Tutorial>().ToList();
            }

            // Listeners are attached after both realms hold their objects, because they subscribe
            // on country, parameters, settings and stage.
            Initialize_Listeners();
        }

        private void Adapter_Ministry_ItemClick(object sender, Adapter_MinistryClickEventArgs e)
        {         
            // Before tutorial step 7, only the ministry at position 3 opens, and it also advances
            // the tutorial; other positions only set the notice text. A finished tutorial gives
            // FindIndex -1, which is below 7, so the All check is what sends that case to the else
            // branch.
            if (tutorials.FindIndex(x => x.Shown == false) < 7 && !tutorials.All(x => x.Shown == true))
            {
                if (e.Position == 3)
                {
                    Click((int)Constants.Sound.Click_Normal);
                    Navigate(e.Position);
                    Toggle_Tutorial();
                }
                else
                    t_dialog.Text = Resources.GetString(Resource.String.action_disabled);

            }
            else if (e.Position != -1)
            {
                Click((int)Constants.Sound.Click_Normal);
                Navigate(e.Position);
            }
        }

        public void Initialize_Listeners()
        {
            // Object-level changes refresh the top bar, the speed and music, and the stage sounds.
            country.PropertyChanged += Country_PropertyChanged;
            parameters.PropertyChanged += Parameters_PropertyChanged;
            settings.PropertyChanged += Settings_PropertyChanged;
            stage.PropertyChanged += Stage_PropertyChanged;
            // Collection subscriptions on all rows of four types; their tokens are kept for
            // Dispose_Realm.
            token_resource = realm.All<Country_Resources>().SubscribeForNotifications(resource_callback);
            token_ministry = realm.All<Ministry>().SubscribeForNotifications(ministry_callback);
            token_event = realm.All<Event>().SubscribeForNotifications(event_callback);
            token_alert = realm.All<Alert>().SubscribeForNotifications(alert_callback);
        }

        public void Dispose_Realm()
        {
            // Does nothing while result is other than -1.
            if (result == -1)
            {
                // Spins until neither realm has an open write transaction before the objects are
                // detached.
                while (realm.IsInTransaction || realm_base.IsInTransaction) { }
                token_event?.Dispose();
                token_ministry?.Dispose();
                token_resource?.Dispose();
                token_alert?.Dispose();
                country.PropertyChanged -= Country_PropertyChanged;
                parameters.PropertyChanged -= Parameters_PropertyChanged;
                settings.PropertyChanged -= Settings_PropertyChanged;
                stage.PropertyChanged -= Stage_PropertyChanged;
                // Each realm is compacted after Dispose, from its configuration, with this
                // instance closed.
                if (!realm.IsClosed)
                {
                    realm.Dispose();
                    Realm.Compact(r_config);
                    adapter_ministry.ItemClick -= Adapter_Ministry_ItemClick;
                }
                if (!realm_base.IsClosed)
                {
                    // The base configuration is taken from the instance before it is disposed.
                    RealmConfigurationBase base_config = realm_base.Config;
                    realm_base.Dispose();
                    Realm.Compact(base_config);
                }
                // Spins until both realms report closed.
                while (!realm.IsClosed || !realm_base.IsClosed) { }
            }
        }

        private void Stage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Show_Log("Stage Changed");
            if (!realm.IsClosed)
            {
                               
                // Infection plays the keyboard sound (2), Action the click (3) and Cure the
                // ringing (4). All three set sound_active in Click, so sounds are held for 2 s.
                if (e.PropertyName == "Infection") Click(2);
                else if (e.PropertyName == "Action") Click(3);
                else if (e.PropertyName == "Cure") Click(4);
            }
        }

        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Show_Log("Settings Changed");
            
            if (!realm.IsClosed)
            {
               
                if (e.PropertyName == "Speed")
                {
                    // The new tick length applies from the next tick.
                    timer_tick = settings.Speed ? 1250 : 2000;
                }
                if (e.PropertyName == "Music")
                {
                    if (settings.Music)
                        StartService(service_intent);
                    else
                        StopService(service_intent);
                }
               
            }
        }

        private void Parameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Show_Log("Parameters Changed");
            if (!realm.IsClosed)
            {
                // Every change refreshes all these fields. OnResume calls this with a null
                // property name, so only the unconditional lines run then.
                t_datetime.Text = parameters.DateTime.ToString("MMM dd, yyy HH:mm");
                t_decision_count.Text = parameters.Decision_Counter.ToString();
                pb_decisions.Progress = parameters.Decision_Counter;
                Toggle_Marker(i_marker_events, t_count_events, parameters.Event_Counter);
                if (tutorials.All(x=> x.Shown == true)) i_marker_bonus.Visibility = parameters.Bonus_Indicator ? ViewStates.Visible : ViewStates.Gone;
                // Each change after 15:59 darkens the screen by 0.0085 alpha; Show_Day sets it
                // back to 0.
                if (parameters.DateTime.Hour > 15) v_lighting.Alpha += .0085f;
                if (e.PropertyName == "Update")
                {
                    t_dialog.Text = parameters.Update;
                    // The banner shows only once the tutorial is done and not during fast forward,
                    // but the text is always set.
                    if (tutorials.All(x=> x.Shown == true) & !fast) Show_Update();
                }
                if (e.PropertyName == "Day_Counter")
                {                 
                    // The day counter moving on opens the summary of the day that ended.
                    Show_Night(change);
                }
                // The checks run at 18:50 while the tutorial is before step 27.
                if (tutorials.FindIndex(x=> x.Shown == false) < 27 && !tutorials.All(x=> x.Shown == true) && parameters.DateTime.Hour == 18 && parameters.DateTime.Minute == 50)
                {
                    // At step 25 with exactly three decisions, step 25 is marked shown, so
                    // FindIndex returns 26 on the next line and the tutorial advances from there.
                    // With any other count, step 25 itself is toggled. && binds tighter than ||,
                    // so the next line is two separate cases.
                    if (tutorials.FindIndex(x=> x.Shown == false) == 25 && parameters.Decision_Counter == 3)
                    {
                        Show_Log("3 Decisions Completed");                       
                        realm_base.Write(()=> { tutorials[tutorials.FindIndex(x => x.Shown == false)].Shown = true; });
                    }
                    if (tutorials.FindIndex(x => x.Shown == false) == 25 && parameters.Decision_Counter != 3 || tutorials.FindIndex(x => x.Shown == false) == 26 && parameters.Decision_Counter == 3) Toggle_Tutorial();
                }
            }
        }

        private void Country_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Show_Log("Country Changed");
            if (!realm.IsClosed)
            {
                // The casts truncate: a Cash of -1500.7 shows as -1,500 B in OrangeRed. N0 uses
                // the current culture's group separator.
                t_finance.Text = ((int)country.Cash).ToString("N0") + " B";
                t_income.Text = ((int)country.Income).ToString("N0") + " M";
                t_popularity.Text = ((int)country.Popularity).ToString() + "%";
                if (country.Cash < -5000)
                    t_finance.SetTextColor(Color.Red);
                else if (country.Cash < -1000)
                    t_finance.SetTextColor(Color.OrangeRed);
                else if (country.Cash < 0)
                    t_finance.SetTextColor(Color.Orange);
                else
                    t_finance.SetTextColor(Color.White);
                if (country.Income < 0)
                    t_income.SetTextColor(Color.Orange);
                else
                    t_income.SetTextColor(Color.White);
                if (country.Popularity < 25)
                    t_popularity.SetTextColor(Color.OrangeRed);
                else if (country.Popularity < 50)
                    t_popularity.SetTextColor(Color.Orange);
                else
                    t_popularity.SetTextColor(Color.White);
                // Achievements 4 (cash and income both negative) and 5 (popularity under 40) are
                // set once each, and only for a preset country.
                if (!isCustom)
                {
                    if (country.Cash < 0 && country.Income < 0 && !parameters.Achievement_Tracker[4])
                    {
                        realm.Write(() =>
                        {
                            parameters.Achievement_Tracker[4] = true;
                        });
                    }
                    if (country.Popularity < 40 && !parameters.Achievement_Tracker[5])
                    {
                        realm.Write(() =>
                        {
                            parameters.Achievement_Tracker[5] = true;
                        });
                    }
                }
            }
        }

        public void Resume_Game()
        {
            // Play resumes only with no tutorial showing, or at steps 22, 25 and 28, where the
            // tutorial expects time to run. The loop starts again unless it is still running.
            // During the day's summary the day goes on only from its button (Show_Day).
            if (day_fragment.IsAdded) return;
            if (tutorials.All(x => x.Shown == true) || tutorials.FindIndex(x => x.Shown == false) == 22 || tutorials.FindIndex(x => x.Shown == false) == 25 || tutorials.FindIndex(x => x.Shown == false) == 28)
            {
                game_active = true;
                Toggle_Update();
            }
        }

        public void Resign()
        {
            // Play stops before the activity finishes. ClearTop with NewTask brings up
            // MainActivity as the top of a task without this screen.
            game_active = false;
            Finish();
            StartActivity(new Intent(this, typeof(MainActivity)).AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.NoAnimation));
        }

        /// <summary>
        /// Gives 0 for zero or positive cash, otherwise the cash truncated toward zero: -1500.7
        /// gives -1500.
        /// </summary>
        private int Get_Debt()
        {
            if (country.Cash > 0)
                return 0;
            else
                return (int)country.Cash;   
        }

        /// <summary>
        /// Each value is followed by a space, including the last; an empty array gives an empty
        /// string.
        /// </summary>
        private string To_String(int[] array)
        {
            string result = string.Empty;
            foreach (int i in array)
            {
                result += $"{i.ToString()} ";
            }
            return result;
        }

        public void Click(int sound)
        {
            try
            {
                // Codes 0 and 1 play without blocking. Codes 2 to 4 set sound_active, which mutes
                // every code, including 0 and 1, until it is cleared. A code outside 0 to 4 plays
                // nothing.
                if (settings.SoundFX && !sound_active)
                {
                    switch (sound)
                    {
                        case 0:
                            soundPool?.Play(soundID_news_alarm, 0.5f, 0.5f, 0, 0, 1f);
                            break;
                        case 1:
                            soundPool?.Play(soundID_game_event, 0.5f, 0.5f, 0, 0, 1f);
                            break;
                        case 2:
                            soundPool?.Play(soundID_keyboard, 0.5f, 0.5f, 0, 0, 1f);
                            sound_active = true;
                            break;
                        case 3:
                            soundPool?.Play(soundID_click, 0.5f, 0.5f, 0, 0, 1f);
                            sound_active = true;
                            break;
                        case 4:
                            soundPool?.Play(soundID_ringing, 0.5f, 0.5f, 0, 0, 1f);
                            sound_active = true;
                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
            // Runs whenever the flag is set, including on calls that were muted, and each such
            // call posts its own reset 2 s later.
            if (sound_active)
            {
                new Handler(Looper.MainLooper).PostDelayed(() => sound_active = false, 2000);
            }           
        }

        private int Check_Delay(int initial_delay)
        {
            // Delays below 3 are kept. Otherwise the result is in [d-2, d+2], because Next's upper
            // bound is exclusive: 5 gives 3 to 7.
            if (initial_delay < 3)            
                return initial_delay;           
            else
                return random.Next(initial_delay - 2, initial_delay + 3);
        }

        private int Get_Stage(int value)
        {
            // Bands: below 10 gives 0, 10–24 gives 1, 25–39 gives 2, 40–59 gives 3, 60–74 gives 4,
            // 75–89 gives 5 and 90 or more gives 6. Negative values give 0.
            if (value < 10)
                return 0;
            else if (value < 25)
                return 1;
            else if (value < 40)
                return 2;
            else if (value <60)
                return 3;
            else if (value <75)
                return 4;
            else if (value <90)
                return 5;
            else
                return 6;
        }

        /// <summary>
        /// Stages 6 and 7 (Flattening and Recovering) are kept as they are. The other thresholds scale with population using
        /// integer division but have fixed floors. For a population of 10,000,000, stage 2 ends at
        /// 2000 infected, stage 3 at 20000, and stage 4 at 100000. For 1,000,000 the floors apply,
        /// so stage 2 ends at 300 and stage 3 at 2500, while stage 4 ends at 10000.
        /// </summary>
        private int Get_Infection_Stage(double infected, int pop, int national_stage)
        {
            if (national_stage == (int)Stage_Infection_Type.Flattening || national_stage == (int)Stage_Infection_Type.Recovering) return national_stage;
            else if (infected < 5)
                return 0;
            else if (infected < 25)
                return 1;
            else if (infected < Math.Max(pop / 5000, 300))
                return 2;
            else if (infected < Math.Max(pop / 500, 2500))
                return 3;
            else if (infected < 0.01 * pop)
                return 4;
            else
                return 5;
            
        }

        public string Get_Player()
        {
            // Reads "Leader" from the private "Player" preferences, with "Guest" when unset.
            return GetSharedPreferences("Player", FileCreationMode.Private).GetString("Leader", "Guest");
        }

        public void Close_Dialog()
        {
            // Does nothing when no dialog is open.
            if (dialogFragment != null)
            {
                dialogFragment.Dismiss();
                dialogFragment = null;
            }
        }

        /// <summary>
        /// Shows one dialog at a time: an open one is closed first.
        /// </summary>
        private void Show_Dialog(AndroidX.Fragment.App.DialogFragment dialog, string tag, Bundle args = null)
        {
            Close_Dialog();
            dialogFragment = dialog;
            dialogFragment.Arguments = args;
            // The dialog is shown in a new transaction under its tag; args may be null.
            dialogFragment.Show(SupportFragmentManager.BeginTransaction(), tag);
        }

        /// <summary>
        /// The game pauses while the settings are open; their Resume button resumes it.
        /// </summary>
        public void Show_Dialog_Settings()
        {
            game_active = false;
            Show_Dialog(new DialogFragment_Settings(), "Settings");
        }

        public void Show_Dialog_Resign()
        {
            Show_Dialog(new DialogFragment_Resign(), "Resign");
        }

        public void Show_Dialog_Guide()
        {
            Show_Dialog(new DialogFragment_Guide(), "Guide");
        }

        public void Show_Dialog_Objective()
        {
            Show_Dialog(new DialogFragment_Objective(), "Objective");
        }

        public void Show_Dialog_Counter()
        {
            Bundle args = new Bundle();
            // The counter dialog gets the day's decision count and Variable_Chance.
            args.PutInt("Decision_Counter", parameters.Decision_Counter);
            args.PutInt("Chance", parameters.Variable_Chance);
            Show_Dialog(new DialogFragment_Counter(), "Counter", args);
        }

        /// <summary>
        /// The forecast carries the votes reported so far over all 450 seats; with none reported it
        /// is an even 225.
        /// </summary>
        public void Show_Dialog_Election()
        {
            int reported = parameters.Vote_Party + parameters.Vote_Opposition;
            Bundle args = new Bundle();
            args.PutInt("Party", parameters.Vote_Party);
            args.PutInt("Opposition", parameters.Vote_Opposition);
            // Integer division: 120 party and 80 opposition votes give 120 × 450 / 200 = 270
            // seats.
            args.PutInt("Forecast", reported == 0 ? 225 : parameters.Vote_Party * 450 / reported);
            Show_Dialog(new DialogFragment_Election(), "Election", args);
        }

        public void Show_Dialog_Result(int type)
        {
            Bundle args = new Bundle();
            args.PutInt("Type", type);
            // Not cancelable, so back or an outside tap cannot dismiss the result.
            Show_Dialog(new DialogFragment_Result() { Cancelable = false }, "Result", args);
        }

        /// <summary>
        /// A new event shows its title over the screen, which fades out after two seconds.
        /// </summary>
        public void Show_Dialog_Event(string title)
        {
            // The news alarm plays unless a blocking sound is still active.
            Click(0);
            t_event.Text = title;
            t_event.Visibility = ViewStates.Visible;
            v_event.Visibility = ViewStates.Visible;
            t_event.StartAnimation(event_animation);
        }

        /// <summary>
        /// Shows t_dialog's text as a banner. A banner already up takes the new text, and its count
        /// is taken off like that of a finished animation (see Animation_End).
        /// </summary>
        public void Show_Update()
        {
            // The post-increment tests the count before it rises: only a request at 0 starts the
            // fade-in.
            if (showing_update++ == 0)
                anim_set.Start();
            else
                Animation_End(anim_set, EventArgs.Empty);
        }

        /// <summary>
        /// The day's summary. Day_Counter has already moved on, so the summary gets the day that ended.
        /// </summary>
        public void Show_Night(int change)
        {
            Bundle args = new Bundle();
            args.PutInt("Day_Counter", parameters.Day_Counter - 1);
            args.PutInt("Debt", Get_Debt());
            args.PutInt("Decision_Counter", parameters.Decision_Counter);
            args.PutInt("Popularity", (int)country.Popularity);
            args.PutInt("Support", change);
            // The average of the ministries' Support, truncated. Average throws if ministries is
            // empty.
            args.PutInt("Average", (int)ministries.Average(m => m.Support));
            args.PutInt("Chance", parameters.Variable_Chance);
            args.PutInt("Party", parameters.Vote_Party);
            args.PutInt("Opposition", parameters.Vote_Opposition);
            // A fresh instance each night. Resume_Game checks this field, so it must hold the one
            // on screen.
            day_fragment = new Fragment_DayChange() { Arguments = args };
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_day, day_fragment).CommitNow();
        }

        /// <summary>
        /// The next day starts at 09:00 (the day ends at 19:00) with no decisions taken, in daylight
        /// and at normal pace, and the game loop starts again.
        /// </summary>
        public void Show_Day()
        {
            // The summary is removed before Resume_Game, whose IsAdded check would otherwise keep
            // play held.
            SupportFragmentManager.BeginTransaction().Remove(day_fragment).CommitNow();
            realm.Write(() =>
            {
                parameters.Interval_Counter = 0;
                parameters.Decision_Counter = 0;
                // Fourteen hours after 19:00 is 09:00 the next day.
                parameters.DateTime = parameters.DateTime.AddHours(14);
            });
            v_lighting.Alpha = 0;
            Toggle_FFW();
            Resume_Game();
        }

        /// <summary>
        /// Ends fast forward: its button goes back into place and the screen takes input again. It
        /// writes nothing, as Fragment_Decision calls it inside a write.
        /// </summary>
        public void Toggle_FFW()
        {
            fast = false;
            v_transition.Alpha = 0;
            v_transition.Clickable = false;
            b_fast_fwd.Elevation = 0;
            TransitionManager.BeginDelayedTransition(c_layout_main);
            // Restores the layout captured in OnCreate.
            c_Set_main.ApplyTo(c_layout_main);
        }

        /// <summary>
        /// Closes the side panels, drawers and the screens over the game before fast forward.
        /// </summary>
        private void Close_Fragments()
        {
            // The toggle actions are reused so their flags and button rotations go back too.
            if (pandemic_visible) Disease_Action(this, EventArgs.Empty);
            if (stage_visible) Stage_Action(this, EventArgs.Empty);
            if (drawer.IsDrawerOpen(GravityCompat.End)) Factory_Action(this, EventArgs.Empty);
            if (drawer.IsDrawerOpen(GravityCompat.Start))
            {
                // Closed directly, so this skips Updates_Action's tutorial check and its counter
                // write.
                drawer.CloseDrawer(GravityCompat.Start);
                Rotate_Button(b_updates, true);
            }
            AndroidX.Fragment.App.FragmentTransaction ft = SupportFragmentManager.BeginTransaction();
            // Every remaining fragment except the day's summary is removed in one transaction.
            foreach (var fragment in SupportFragmentManager.Fragments) if (fragment != day_fragment) ft.Remove(fragment);
            ft.CommitNow();
        }

        public void Close_Alert_Panel()
        {
            if (fragment_bottom.IsAdded) SupportFragmentManager.BeginTransaction().Remove(fragment_bottom).CommitNow();
        }

        /// <summary>
        /// Positions 0 to 8 open that ministry; 9 the disease, 10 the country, 11 the graph and 12 the states.
        /// </summary>
        public void Navigate(int fragment)
        {
            // Any position above 11 opens the states screen.
            AndroidX.Fragment.App.Fragment screen = fragment < 9 ? new Fragment_Ministry() : fragment == 9 ? new Fragment_Disease() : fragment == 10 ? new Fragment_Country() : fragment == 11 ? new Fragment_Graph() : new Fragment_State();
            Bundle args = new Bundle();
            args.PutInt("Index", fragment);
            // Each screen gets its position and the selected country, and replaces whatever is in
            // the navigation container.
            args.PutInt("Country", parameters.Selection_Country);
            screen.Arguments = args;
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_navigate, screen).CommitNow();
        }

        public void Show_Decision(int decision_index, int frag_index)
        {
            Bundle args = new Bundle();
            args.PutInt("Index", decision_index);
            args.PutInt("Frag_Index", frag_index);
            // A new decision fragment each time, kept in fragment_decision.
            fragment_decision = new Fragment_Decision() { Arguments = args };
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_decision, fragment_decision).CommitNow();
        }

        /// <summary>
        /// After a decision is applied, the open ministry moves it from its pending list to its status
        /// list on the coming change, and tutorial step 12 (approve a decision) moves on.
        /// </summary>
        public void Execute_Decision(int decision_index, int frag_index)
        {
            // The cast gives nothing when another screen is open, and then only the tutorial check
            // runs.
            if (SupportFragmentManager.FindFragmentById(Resource.Id.fragment_navigate) is Fragment_Ministry ministry) ministry.change_state = 1;
            if (tutorials.FindIndex(x => x.Shown == false) == 12) Toggle_Tutorial();
        }

        /// <summary>
        /// Turns a panel's button half a turn, one way or back.
        /// </summary>
        private void Rotate_Button(View button, bool clockwise)
        {
            // Turns accumulate, so an opening and a closing call leave the button as it was.
            button.Rotation += clockwise ? 180 : -180;
        }

        private void Toggle_Marker(View marker, TextView count, int n)
        {
            // A count of 0 or less hides both marker and count, though the text is still set.
            marker.Visibility = n > 0 ? ViewStates.Visible : ViewStates.Gone;
            count.Visibility = marker.Visibility;
            count.Text = n.ToString();
        }

        private void Show_Log(string message)
        {
        }       
    }
}
