/*
 * Runs the launcher screen of the game. It keeps two Realm databases: base.realm holds settings,
 * unlocks, achievements, traits, tutorials and mirrored high scores, and game.realm holds the
 * single saved game. Menu buttons open dialog fragments that call back through the ICommunicator
 * interfaces. Starting a new game rebuilds game.realm from the static Data tables, the chosen
 * pandemic, country and difficulty, and any selected traits, then launches GameActivity. Online,
 * it signs in anonymously to Firebase, uploads a finished game's score when launched with State 1,
 * copies the Scores node into base.realm and keeps a Players record with a login count and reward
 * time. Both realms are opened in OnCreate, closed and compacted in OnPause and reopened in
 * OnResume.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Fragment.App;
using Com.Facebook.Ads;
using Firebase;
using Firebase.Auth;
using Firebase.Database;
using Java.Interop;
using Java.Util;
using Pandemic_Leader.Fragments;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Realms;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;
using Object = Java.Lang.Object;

namespace Pandemic_Leader
{
    /// <summary>
    /// Launcher activity locked to portrait. It implements the communicator interface of every
    /// dialog it shows. Its public realm, selection, transition and player methods are what those
    /// interfaces expose to code that holds this activity.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait, MainLauncher = true)]
    public class MainActivity : BaseActivity, DialogFragment_NewGame.ICommunicator, DialogFragment_Confirmation.ICommunicator, DialogFragment_HighScores.ICommunicator, DialogFragment_Achievement.ICommunicator, DialogFragment_Credits.ICommunicator, DialogFragment_Player.ICommunicator, DialogFragment_CustomGame.ICommunicator, DialogFragment_Leaderboard.ICommunicator, DialogFragment_Trait.ICommunicator, DialogFragment_Upgrade.ICommunicator, DialogFragment_Language.ICommunicator
    {
        /// <summary>
        /// Schema version for base.realm. Opening an older file runs the callback built in
        /// Base_Migration_Callback, whose steps compare the stored version against 3, 4, 5, 8 and
        /// 10. A new migration step needs this value raised so that older files reach it.
        /// </summary>
        private ulong schema = 10;

        private View v_lighting;
        /// <summary>
        /// Overlays that expand_load and expand_start scale up until they cover the screen. Their
        /// animation-end handlers are what start GameActivity.
        /// </summary>
        private View v_transition, v_transition_1;
        private TextView t_title_1, t_title_2, t_player, t_loading, t_language;
        private DialogFragment dialogFragment;
        private Button b_new, b_load, b_custom, b_traits, b_highscores, b_leaderboard, b_achievements, b_credits;
        private ImageButton b_sound, b_music;
        private VideoView v_view;

        /// <summary>
        /// Shared generator for the random per-state support and infectivity in Prepare_Database
        /// and for the delay jitter in Check_Delay.
        /// </summary>
        private System.Random random = new System.Random();
        private SoundPool soundPool;
        private Intent service_intent;

        /// <summary>
        /// Pandemic, country and difficulty indices, in that order, as Prepare_Database reads them.
        /// Start_Transition replaces the whole array. A first entry of -1 makes expand_start skip
        /// the rebuild.
        /// </summary>
        private int[] selection = new int[3];

        /// <summary>
        /// Both scale a transition overlay from nothing to 125 times its size. They differ only in
        /// the vertical pivot and in what their end handler does.
        /// </summary>
        ScaleAnimation expand_load, expand_start;

        /// <summary>
        /// realm is game.realm, the saved game, and realm_base is base.realm, the persistent data.
        /// Dispose_Realm closes both in OnPause and Initialize_Realm reopens them in OnResume, so
        /// handlers may only touch them while the activity is resumed.
        /// </summary>
        private Realm realm, realm_base;
        private RealmConfigurationBase r_config;
        /// <summary>
        /// The "Player" preferences file stores the Leader name, the Language index and the Change
        /// flag that Initialize_Realm checks after a language switch.
        /// </summary>
        private ISharedPreferences pref;
        private ISharedPreferencesEditor edit;

        private FirebaseAuth auth;
        private FirebaseUser user;
        /// <summary>
        /// Kept as fields so that OnPause can detach the score listener and OnDestroy can detach
        /// the Players listener.
        /// </summary>
        private IValueEventListener time_listener, score_listener;
        /// <summary>
        /// reload_state comes from the "State" extra, and its default of -1 means a plain launch. A
        /// value of 1 makes authentication upload a score and then show high scores once, after
        /// which Get_Scores resets it to 0.
        /// </summary>
        private int soundID, reload_state;
        private DatabaseReference mref;

        /// <summary>
        /// Two-digit-year format used to write the "D" and "R" player fields. Check_Player parses
        /// "R" back with the same pattern, so writer and reader must stay in step.
        /// </summary>
        private string time_format = "yy-MM-dd HH:mm:ss";

        /// <summary>
        /// pandemic, country, difficulty and score arrive as launch extras and feed Add_Score and
        /// the high score dialog. login_count comes from the stored Players record.
        /// </summary>
        private int pandemic, country, difficulty, score, login_count;
        /// <summary>
        /// now_reward is the device time of the latest Players change. next_reward is the following
        /// midnight. prev_reward is the last claimed reward, loaded from the player's "R" field.
        /// </summary>
        private DateTime next_reward, prev_reward, now_reward;

        /// <summary>
        /// player_key is the Players child key of the current leader. It stays null until
        /// Check_Player finishes, and Update_Player refetches while it is null.
        /// </summary>
        private string rank, player_key, feedback, response;

        /// <summary>
        /// Menu choices built by Create_Selections and handed out by Get_Selections, in the order
        /// pandemics, countries, then difficulty entries.
        /// </summary>
        private List<Selection> selections = new List<Selection>();

        /// <summary>
        /// Reads the launch extras before base.OnCreate, then finds the views and wires their
        /// handlers. It opens base.realm and then game.realm. Base_Migration_Callback sets the
        /// sound and music icons, so it must run after those buttons are looked up. Several click
        /// handlers read realm and realm_base, which are only assigned further down, but clicks
        /// cannot arrive before this method returns.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            r_config = new RealmConfiguration("game.realm");

            pref = GetSharedPreferences("Player", FileCreationMode.Private);
            edit = pref.Edit();

            // A missing "State" extra gives -1. Authenticate_User checks for 1, and OnResume
            // enables b_load only at -1.
            reload_state = Intent.GetIntExtra("State", -1);
            pandemic = Intent.GetIntExtra("Pandemic", 0);
            country = Intent.GetIntExtra("Country", 0);
            difficulty = Intent.GetIntExtra("Difficulty", 0);
            score = Intent.GetIntExtra("Score", 0);
            rank = Intent.GetStringExtra("Rank");

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);
            Show_Log("Initializing Firebase");
            Firebase_Manager.GetInstance().InitializeFirebase();
            // Reward times come from the device clock, read again whenever a player record
            // changes. The next reward opens at the start of the next day.
            var time = new Value_Listener();
            time_listener = time;
            // The listener is added to Players here and removed in OnDestroy. Its Change handler
            // sets the reward times the leaderboard dialog reads.
            mref = Firebase_Manager.GetInstance().GetDatabase().GetReference("Players");
            mref.AddValueEventListener(time_listener);
            time.Change += delegate
            {
                now_reward = DateTime.Now;
                next_reward = now_reward.Date.AddDays(1);
            };
            Show_Log("Initializing UI");
            v_lighting = FindViewById(Resource.Id.v_lighting);
            v_transition = FindViewById(Resource.Id.v_transition);
            v_transition_1 = FindViewById(Resource.Id.v_transition_1);

            // Grows around the view's centre over one second while speeding up. FillAfter keeps
            // the overlay covering the screen after it ends. The end handler shows the loading
            // text and starts GameActivity on the existing game.realm.
            expand_load = new ScaleAnimation(0, 125, 0, 125, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            expand_load.Duration = 1000;
            expand_load.Interpolator = (new AccelerateInterpolator());
            expand_load.FillAfter = true;
            expand_load.AnimationEnd += delegate
            {
                t_loading.Visibility = ViewStates.Visible;
                Start_Game();
            };

            // Same as expand_load but pivoted at 80% of the view's height. Its end handler
            // rebuilds game.realm from selection before the game starts.
            expand_start = new ScaleAnimation(0, 125, 0, 125, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.8f);
            expand_start.Duration = 1000;
            expand_start.Interpolator = (new AccelerateInterpolator());
            expand_start.FillAfter = true;
            expand_start.AnimationEnd += delegate
            {
                t_loading.Visibility = ViewStates.Visible;
                // A first selection entry of -1 skips Prepare_Database, so the game opens on
                // whatever game.realm already holds.
                if (selection[0] != -1)
                {
                    Prepare_Database();
                }
                Start_Game();
            };

            v_view = (VideoView)FindViewById(Resource.Id.v_view);

            // Background video comes from a raw resource. The Completion handler restarts it, so
            // it loops until OnPause stops playback.
            var VideoPath = "android.resource://" + PackageName + "/" + Resource.Raw.Background;
            var uri = Android.Net.Uri.Parse(VideoPath);
            v_view.SetVideoURI(uri);

            v_view.Completion += delegate { v_view.Start(); };
            v_view.Start();

            t_title_1 = (TextView)FindViewById(Resource.Id.t_title_1);
            t_title_2 = (TextView)FindViewById(Resource.Id.t_title_2);

            t_player = (TextView)FindViewById(Resource.Id.t_player);
            t_loading = (TextView)FindViewById(Resource.Id.t_loading);
            t_language = (TextView)FindViewById(Resource.Id.t_language);

            b_new = (Button)FindViewById(Resource.Id.b_new);
            b_load = (Button)FindViewById(Resource.Id.b_load);
            b_traits = (Button)FindViewById(Resource.Id.b_traits);
            b_highscores = (Button)FindViewById(Resource.Id.b_highscores);
            b_leaderboard = (Button)FindViewById(Resource.Id.b_leaderboard);
            b_achievements = (Button)FindViewById(Resource.Id.b_achievements);
            b_credits = (Button)FindViewById(Resource.Id.b_credits);
            b_custom = (Button)FindViewById(Resource.Id.b_custom);
            b_sound = (ImageButton)FindViewById(Resource.Id.b_sound);
            b_music = (ImageButton)FindViewById(Resource.Id.b_music);

            t_language.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                Show_Dialog_Language();
            };

            // Continue: plays expand_load, whose end handler starts GameActivity without touching
            // game.realm.
            b_load.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                v_transition.Visibility = ViewStates.Visible;
                v_transition.StartAnimation(expand_load);
            };

            // Custom games stay locked until every Tutorial row is marked Shown. With no Tutorial
            // rows at all, All returns true and the button is open. A saved game, marked by any
            // Stage row, first brings up the confirmation dialog with isCustom true.
            b_custom.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                if (realm_base.All<Tutorial>().ToList().All(c => c.Shown))
                {
                    if (realm.All<Stage>().FirstOrDefault() != null)
                    {
                        Show_Dialog_Warning(true);
                    }
                    else
                    {
                        Show_Dialog_CustomGame();
                    }
                }
                else
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.text_locked_customgame), ToastLength.Short).Show();
                }
            };

            // Traits use the same tutorial lock and show the same locked-custom-game message.
            b_traits.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                if (realm_base.All<Tutorial>().ToList().All(c => c.Shown))
                {
                    Show_Dialog_Traits();
                }
                else
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.text_locked_customgame), ToastLength.Short).Show();
                }
            };

            b_highscores.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                Show_Dialog_HighScores();
            };

            b_leaderboard.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                Show_Dialog_Leaderboard();
            };

            b_achievements.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                Show_Dialog_Achievement();
            };

            b_credits.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                Show_Dialog_Credits();
            };

            b_sound.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                // The flag is flipped inside a write transaction. The icon is chosen from the
                // value read back afterwards, so it shows the committed state.
                realm_base.Write(() =>
                {
                    realm_base.All<Setting>().First().SoundFX = !realm_base.All<Setting>().First().SoundFX;
                });
                b_sound.SetImageResource(realm_base.All<Setting>().First().SoundFX ? Resource.Drawable.soundfx_on : Resource.Drawable.soundfx_off);
            };

            b_music.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                // Music is toggled the same way. The saved flag also starts or stops
                // Service_Sound, using service_intent from OnCreate.
                realm_base.Write(() =>
                {
                    realm_base.All<Setting>().First().Music = !realm_base.All<Setting>().First().Music;
                });
                if (realm_base.All<Setting>().First().Music)
                {
                    b_music.SetImageResource(Resource.Drawable.music_on);
                    StartService(service_intent);
                }
                else
                {
                    b_music.SetImageResource(Resource.Drawable.music_off);
                    StopService(service_intent);
                }
            };

            // New game order: a saved game first asks for confirmation. With no saved game, a
            // player still named "Guest" is asked for a leader name before the new game dialog
            // opens.
            b_new.Click += delegate
            {
                Click(sound: (int)Constants.Sound.Click_Normal);
                if (realm.All<Stage>().FirstOrDefault() != null)
                {
                    Show_Dialog_Warning(false);
                }
                else
                {
                    if (Get_Leader() == "Guest")
                    {
                        Show_Dialog_Leader();
                    }
                    else
                    {
                        Show_Dialog_NewGame();
                    }
                }
            };

            Show_Log("Initializing Base Database");
            // A missing base.realm means a first run, so it is created at the current schema and
            // seeded. An existing file is opened through the migration callback, which upgrades
            // older files. On the first-run path the sound and music buttons keep the images set
            // in the layout.
            if (!Check_Saved_Database("base.realm"))
            {
                Initialize_Database();
            }
            else
            {
                Show_Log("Database_Exists");
                Base_Migration_Callback();
            }
            Show_Log("Base Database Initialized");

            // game.realm has no schema version or migration callback. If its stored model no
            // longer matches, the file is deleted and reopened empty, which discards any saved
            // game.
            try
            {
                realm = Realm.GetInstance(r_config);
            }
            catch (RealmMigrationNeededException)
            {
                Show_Log("Realm Migration Required");
                Realm.DeleteRealm(r_config);
                realm = Realm.GetInstance(r_config);
            }

            service_intent = new Intent(this, typeof(Service_Sound));
            // isGame false is passed to Service_Sound for music started from this menu.
            service_intent.PutExtra("isGame", false);

            t_player.Visibility = ViewStates.Visible;
            t_language.Visibility = ViewStates.Visible;

            // The stored Language index, 0 by default, selects the label from Data.language_code.
            t_language.Text = Data.language_code[pref.GetInt("Language", 0)];

            AudienceNetworkAds.Initialize(this);

            // Selections are built from the string resources before the title animation starts.
            Create_Selections();
            Start_Animation();
        }

        /// <summary>
        /// Releases everything OnResume acquires: the open dialog, the score listener, the music
        /// service, the sound pool, video playback and both realms. Realms are disposed last, after
        /// the listeners that might write to them are detached.
        /// </summary>
        protected override void OnPause()
        {
            Show_Log("Main Activity Paused");
            Close_Dialog();
            // OnResume listens to the scores again (Authenticate_User -> Get_Scores).
            if (score_listener != null) Firebase_Manager.GetInstance().GetDatabase().GetReference("Scores").RemoveEventListener(score_listener);
            StopService(service_intent);
            soundPool?.Release();
            v_view.StopPlayback();
            Dispose_Realm();

            base.OnPause();
        }

        /// <summary>
        /// Reopens the realms first, because the music setting, the b_load state and the later
        /// handlers all read them. Authentication then either uploads a pending score or subscribes
        /// to scores.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            v_view.Start();
            Initialize_Realm();
            if (realm_base.All<Setting>().First().Music)
            {
                StartService(service_intent);
            }

            // Continue needs a saved game, shown by a Stage row, and a plain launch. Returning
            // with any State extra keeps it disabled.
            b_load.Enabled = realm.All<Stage>().FirstOrDefault() != null && reload_state == -1;

            Authenticate_User();

            // A stored name other than "Guest" is trimmed, its newlines become spaces, it is
            // written back and it is checked online. Each resume with a named leader therefore
            // counts as one more login in Check_Player.
            if (Get_Leader() == "Guest")
            {
                Show_Dialog_Leader();
            }
            else
            {
                string leader = Get_Leader().Trim().Replace("\n", " ");
                edit.PutString("Leader", leader);
                t_player.Text = Resources.GetString(Resource.String.text_comm_welcome) + " " + leader;
                Check_Leader(leader, false);
                edit.Apply();
            }

            // The pool is rebuilt on each resume because OnPause released it.
            Load_Soundpool();
        }

        /// <summary>
        /// Ends the Firebase session and deletes and disposes the anonymous user. An
        /// ObjectDisposedException from Delete is ignored, so disposal and the removal of the
        /// Players listener still run.
        /// </summary>
        protected override void OnDestroy()
        {
            Show_Log("Main Activity Destroyed");
            Firebase_Manager.GetInstance().EndSession();
            if (user != null)
            {
                try
                {
                    user.Delete();
                }
                catch (ObjectDisposedException)
                {
                }
                user.Dispose();
            }

            if (mref != null)
            {
                mref.RemoveEventListener(time_listener);
                time_listener.Dispose();
                mref.Dispose();
            }
            base.OnDestroy();
        }

        /// <summary>
        /// The configuration is built only to resolve the file path. The result is true when that
        /// database file already exists on disk.
        /// </summary>
        private bool Check_Saved_Database(string realm_name)
        {
            var config = new RealmConfiguration(realm_name);
            if (File.Exists(config.DatabasePath))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// First-run path: opens base.realm at the current schema and seeds every base table in one
        /// write transaction.
        /// </summary>
        private void Initialize_Database()
        {
            Show_Log("Initializing Base Realm");
            realm_base = Realm.GetInstance(new RealmConfiguration("base.realm") { SchemaVersion = schema });
            realm_base.Write(() =>
            {
                Migrate_Database(realm_base);
            });
        }

        /// <summary>
        /// Opens base.realm with the current schema and a migration callback. The callback runs
        /// only when the stored version is lower, then the sound and music icons are set from the
        /// single Setting row.
        /// </summary>
        private void Base_Migration_Callback()
        {
            var config = new RealmConfiguration("base.realm")
            {
                SchemaVersion = schema,
                MigrationCallback = (migration, oldSchemaVersion) =>
                {
                    // Any base migration also deletes an existing game.realm, so a saved game
                    // never outlives a schema change.
                    if (Check_Saved_Database("game.realm"))
                    {
                        Realm.DeleteRealm(r_config);
                    }

                    Show_Log("Migrating Database");
                    {
                        // Files older than version 3 are reseeded entirely. Migrate_Database
                        // clears all objects first, so their progress and settings are reset.
                        // Newer files get only the additive steps below.
                        if (oldSchemaVersion < 3)
                        {
                            Migrate_Database(migration.NewRealm);
                        }
                        else
                        {
                            if (oldSchemaVersion < 4)
                            {
                                foreach (Unlocker item in migration.NewRealm.All<Unlocker>())
                                {
                                    // Version 4 step: an unlocker is enabled exactly when its
                                    // Requirement is below 10000. For example, 9999 is enabled and
                                    // 10000 is disabled.
                                    item.IsEnabled = item.Requirement < 10000;
                                }
                                var selections = migration.NewRealm.All<Selection>().Where(c => c.Type == (int)Selection_Type.Difficulty).ToList();
                                for (int i = 0; i < selections.Count; i++)
                                {
                                    // i % 3 cycles the three difficulty terms. This matches the
                                    // pandemic, country, difficulty layout of the Difficulty type
                                    // selections, with difficulty innermost.
                                    selections[i].Detail = Resources.GetStringArray(Resource.Array.text_decision_terms)[i % 3];
                                }
                            }

                            if (oldSchemaVersion < 5)
                            {
                                foreach (Achievement item in migration.NewRealm.All<Achievement>())
                                {
                                    // Version 5 step: achievements with Pandemic 5 are disabled
                                    // and all others enabled. Fifteen traits are then added at
                                    // Level 1 with Upgrade 500 but without Type, which the version
                                    // 10 step sets.
                                    item.IsEnabled = item.Pandemic != 5;
                                }

                                for (int i = 0; i < 15; i++)
                                {
                                    migration.NewRealm.Add(new Trait()
                                    {
                                        Index = i,
                                        Title = Resources.GetStringArray(Resource.Array.text_traits)[i],
                                        Detail = Resources.GetStringArray(Resource.Array.text_traits_description)[i],
                                        Impact = Data.trait_impact[i],

                                        Level = 1,
                                        Selected = false,
                                        Upgrade = 500,
                                    }, false);
                                }
                            }

                            // Version 8 step: repeats the version 4 unlock and difficulty-text fix
                            // only when more than one unlocker is disabled. It adds the traits,
                            // this time with Type, only when none exist, so files already handled
                            // by earlier steps are left alone.
                            if (oldSchemaVersion < 8)
                            {
                                if (migration.NewRealm.All<Unlocker>().Count(c => c.IsEnabled == false) > 1)
                                {
                                    foreach (Unlocker item in migration.NewRealm.All<Unlocker>())
                                    {
                                        item.IsEnabled = item.Requirement < 10000;
                                    }
                                    var selections = migration.NewRealm.All<Selection>().Where(c => c.Type == (int)Selection_Type.Difficulty).ToList();
                                    for (int i = 0; i < selections.Count; i++)
                                    {
                                        selections[i].Detail = Resources.GetStringArray(Resource.Array.text_decision_terms)[i % 3];
                                    }
                                }

                                if (migration.NewRealm.All<Trait>().FirstOrDefault() == null)
                                {
                                    foreach (Achievement item in migration.NewRealm.All<Achievement>())
                                    {
                                        item.IsEnabled = item.Pandemic != 5;
                                    }
                                    for (int i = 0; i < 15; i++)
                                    {
                                        migration.NewRealm.Add(new Trait()
                                        {
                                            Index = i,
                                            Title = Resources.GetStringArray(Resource.Array.text_traits)[i],
                                            Detail = Resources.GetStringArray(Resource.Array.text_traits_description)[i],
                                            Impact = Data.trait_impact[i],

                                            Level = 1,
                                            Selected = false,
                                            Upgrade = 500,

                                            Type = Data.trait_type[i]
                                        }, false);
                                    }
                                }
                            }

                            if (oldSchemaVersion < 10)
                            {
                                // Version 10 step: assigns Type to the first 15 traits in stored
                                // order. It requires at least 15 Trait rows, because indexing the
                                // list past its end throws.
                                for (int i = 0; i < 15; i++)
                                {
                                    migration.NewRealm.All<Trait>().ToList()[i].Type = Data.trait_type[i];
                                }
                            }
                        }
                    }
                }
            };

            // GetInstance runs the migration callback if the stored version is older. The icon
            // lookups call First, which throws if base.realm has no Setting row.
            realm_base = Realm.GetInstance(config);
            b_sound.SetImageResource(realm_base.All<Setting>().First().SoundFX ? Resource.Drawable.soundfx_on : Resource.Drawable.soundfx_off);
            b_music.SetImageResource(realm_base.All<Setting>().First().Music ? Resource.Drawable.music_on : Resource.Drawable.music_off);
        }

        /// <summary>
        /// Empties realm_target and seeds every base table from Data, Data_Achievement and the
        /// string resources. It must run inside a write: Initialize_Database wraps it in Write, and
        /// the migration callback passes migration.NewRealm. Update_Base_Language later relabels
        /// these rows by their position, so the insertion order here is the order it relies on.
        /// </summary>
        private void Migrate_Database(Realm realm_target)
        {
            var tut_detail = Resources.GetStringArray(Resource.Array.text_tutorials);

            var a_title = Resources.GetStringArray(Resource.Array.achievements_names);
            var a_detail = Resources.GetStringArray(Resource.Array.achievements_descriptions);

            var o_title = Resources.GetStringArray(Resource.Array.text_objectives);
            var o_detail = Resources.GetStringArray(Resource.Array.text_objective_details);

            var t_title = Resources.GetStringArray(Resource.Array.text_traits);
            var t_detail = Resources.GetStringArray(Resource.Array.text_traits_description);

            realm_target.RemoveAll();

            // Four characteristic rows per pandemic. Each title comes from the array named
            // "pandemic_characteristics_" plus the pandemic index, looked up by name at runtime,
            // so each such array needs at least four entries.
            for (int i = 0; i < Data.pandemic_image.Length; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    realm_target.Add(new Pandemic_Chars()
                    {
                        Pandemic = i,
                        Title = Resources.GetStringArray(Resources.GetIdentifier("pandemic_characteristics_" + i, "array", PackageName))[j],
                        State = Data.pandemic_severity[i][j],
                    }, false);
                }
            }

            // One objective row per entry of country_difficulty_objectives[country][difficulty],
            // for every pandemic. Each entry is an index into the objective title, detail and
            // mandatory tables. For example, a list {4, 7} adds two rows titled o_title[4] and
            // o_title[7].
            for (int i = 0; i < Data.pandemic_image.Length; i++)
            {
                for (int j = 0; j < Data.country_image.Length; j++)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        for (int l = 0; l < Data.country_difficulty_objectives[j][k].Count; l++)
                        {
                            realm_target.Add(new Country_Objectives()
                            {
                                Pandemic = i,
                                Country = j,
                                Difficulty = k,
                                Title = o_title[Data.country_difficulty_objectives[j][k][l]],
                                Detail = o_detail[Data.country_difficulty_objectives[j][k][l]],
                                Mandatory = Data.objective_mandatory[Data.country_difficulty_objectives[j][k][l]],
                            }, false);
                        }
                    }
                    // One characteristic per country stat. The title comes from the array
                    // "country_stat_range_" plus the stat index, at position Get_State, which is
                    // 0, 1 or 2, so each such array needs three entries.
                    for (int k = 0; k < Data.country_stat_type.Length; k++)
                    {
                        realm_target.Add(new Country_Chars()
                        {
                            Pandemic = i,
                            Country = j,
                            Title = Resources.GetStringArray(Resources.
                            GetIdentifier(
                            "country_stat_range_" + k, "array", PackageName))[Get_State(j, k)],
                            State = Get_State(j, k),
                        }, false);
                    }
                }
            }

            // Achievement Index values start at 1. Every per-achievement table in Data_Achievement
            // must be at least as long as achievement_reward.
            for (int i = 0; i < Data_Achievement.achievement_reward.Length; i++)
            {
                realm_target.Add(new Achievement()
                {
                    Index = i + 1,
                    Type = Data_Achievement.achievement_type[i],
                    Pandemic = Data_Achievement.achievement_pandemic[i],
                    Country = Data_Achievement.achievement_country[i],
                    Difficulty = Data_Achievement.achievement_difficulty[i],

                    Title = a_title[i],
                    Detail = a_detail[i],

                    Requirement = Data_Achievement.achievement_requirement[i],
                    Reward = Data_Achievement.achievement_reward[i],
                    Show = Data_Achievement.achievement_show[i],
                    State = Data_Achievement.achievement_state[i],

                    IsComplete = false,
                    IsEnabled = Data_Achievement.achievement_enabled[i],

                    Counter = 0,
                }, false);
            }

            for (int i = 0; i < Data.unlock_requirement.Length; i++)
            {
                realm_target.Add(new Unlocker()
                {
                    Index = i + 1,
                    Type = Data.unlock_type[i],
                    Pandemic = Data.unlock_pandemic[i],
                    Country = Data.unlock_country[i],
                    Difficulty = Data.unlock_difficulty[i],

                    Requirement = Data.unlock_requirement[i],
                    IsLocked = Data.unlock_lock[i],
                    IsShown = Data.unlock_show[i],
                    IsEnabled = Data.unlock_enabled[i],
                }, false);
            }

            // A single Tracker row that starts with 1000 Points and all counters at zero.
            realm_target.Add(new Tracker()
            {
                Points = 1000,
                Bonuses = 0,
                Days = 0,
                International_Deals = 0,
                Meetings = 0,
                Objectives = 0,
                A_Ranks = 0,
                S_Ranks = 0,
                State_Assists = 0,
                Trait_Unlock = 0,
            }, false);

            // Exactly 46 tutorials, so text_tutorials and Data.tutorial_code each need at least 46
            // entries.
            for (int i = 0; i < 46; i++)
            {
                realm_target.Add(new Tutorial()
                {
                    Index = i + 1,
                    Detail = tut_detail[i],
                    Code = Data.tutorial_code[i],
                    Shown = false,
                }, false);
            }

            // Fifteen traits with Index 0 to 14, Level 1 and Upgrade 500. Prepare_Database reads
            // them by list position, so their order gives each trait its effect.
            for (int i = 0; i < 15; i++)
            {
                realm_target.Add(new Trait()
                {
                    Index = i,
                    Title = t_title[i],
                    Detail = t_detail[i],
                    Impact = Data.trait_impact[i],

                    Level = 1,
                    Selected = false,
                    Upgrade = 500,

                    Type = Data.trait_type[i]
                }, false);
            }

            // The only Setting row. Every All<Setting>().First() in this activity depends on it
            // existing.
            realm_target.Add(new Setting()
            {
                SoundFX = true,
                Music = true,
                Voice = true,
                Volume = 100,
                Speed = true,
            }, false);
        }

        /// <summary>
        /// Returns the current base.realm instance. After OnPause it is closed until
        /// Initialize_Realm reopens it.
        /// </summary>
        public Realm Get_Base_Realm()
        {
            return realm_base;
        }

        /// <summary>
        /// Returns the current game.realm instance. It is subject to the same pause and resume
        /// cycle as the base realm.
        /// </summary>
        public Realm Get_Realm()
        {
            return realm;
        }

        /// <summary>
        /// Rebuilds game.realm for the current selection in one write transaction. A selected trait
        /// adds Level times Impact to the value it targets. Objects are added in this order:
        /// country, factors, pandemic, objectives, parameter, alerts, decisions, events,
        /// ministries, and finally the Stage row, whose presence elsewhere marks a saved game.
        /// </summary>
        private void Prepare_Database()
        {
            Show_Log("Preparing Database");
            // The traits are read by position. Index 12 affects cash, 11 workforce, 8 popularity,
            // 10 production, 13 and 14 the first two factors, 4 research, 3 trade, 1 decision
            // duration, 0 decision criteria and 2 decision requirements. Stats 0 to 2 also use
            // traits 0 to 2 directly.
            var traits = realm_base.All<Trait>().ToList();
            realm.Write(() =>
            {
                var m_title = Resources.GetStringArray(Resource.Array.text_messages);
                var m_detail = Resources.GetStringArray(Resource.Array.text_message_details);

                var c_desc = Resources.GetStringArray(Resource.Array.text_country_desc);

                var p_desc = Resources.GetStringArray(Resource.Array.text_pandemic_desc);

                var o_title = Resources.GetStringArray(Resource.Array.text_objectives);
                var o_detail = Resources.GetStringArray(Resource.Array.text_objective_details);

                var d_title = Resources.GetStringArray(Resource.Array.text_decisions);
                var d_detail = Resources.GetStringArray(Resource.Array.text_decision_details);

                var e_title = Resources.GetStringArray(Resource.Array.text_events);
                var e_detail = Resources.GetStringArray(Resource.Array.text_event_details);

                var ministry_names = Resources.GetStringArray(Resource.Array.text_ministries);
                var ministry_sign = Resources.GetStringArray(Resource.Array.text_ministry_sign);
                var ministry_desc = Resources.GetStringArray(Resource.Array.text_ministry_desc);

                var s_names = Resources.GetStringArray(Resource.Array.text_country_stats);
                var s_terms = Resources.GetStringArray(Resource.Array.text_country_stat_terms);
                var s_low = Resources.GetStringArray(Resource.Array.text_country_stat_low);
                var s_high = Resources.GetStringArray(Resource.Array.text_country_stat_high);

                var f_title = Resources.GetStringArray(Resource.Array.text_factors);
                var f_detail = Resources.GetStringArray(Resource.Array.text_factor_desc);

                var ac_desc = Resources.GetStringArray(Resource.Array.text_state_action_desc);

                // Clears the whole game database, so the previous save is discarded before the new
                // one is written.
                realm.RemoveAll();

                // Cash and Initial_Cash receive the same trait 12 bonus, and so do WorkForce and
                // Initial_WorkForce with trait 11. For example, trait 12 selected at Level 2 with
                // Impact 500 adds 1000 to both cash values.
                Country _country = new Country()
                {
                    Name = Resources.GetStringArray(Resource.Array.country_entries)[selection[1]],
                    Leader = Resources.GetStringArray(Resource.Array.country_leader_entries)[selection[1]],
                    Flag_Image = Data.country_image[selection[1]],
                    Cash = Data.country_cash[selection[1]] + (traits[12].Selected ? traits[12].Level * traits[12].Impact : 0),
                    Income = Data.country_income[selection[1]],
                    Initial_Cash = Data.country_cash[selection[1]] + (traits[12].Selected ? traits[12].Level * traits[12].Impact : 0),
                    Initial_Income = Data.country_income[selection[1]],
                    Popularity = Data.country_popularity[selection[1]] + (traits[8].Selected ? traits[8].Level * traits[8].Impact : 0),
                    Initial_WorkForce = Data.country_total_workforce[selection[1]] + (traits[11].Selected ? traits[11].Level * traits[11].Impact : 0),
                    WorkForce = Data.country_total_workforce[selection[1]] + (traits[11].Selected ? traits[11].Level * traits[11].Impact : 0),
                    Min_Support = Data.country_min_support[selection[1]],
                    Population = Data.country_population[selection[1]],
                };

                // Each state gets support from 50 to 99 and infectivity from 20 to 99, because the
                // upper bound of Next is exclusive.
                List<int> support = new List<int>();
                List<int> infectivity = new List<int>();

                for (int i = 0; i < Data.state_names[selection[1]].Count; i++)
                {
                    support.Add(random.Next(50, 100));
                    infectivity.Add(random.Next(20, 100));
                }

                // Per-point income factor: twice the country income over three times the summed
                // support.
                double procure = Data.country_income[selection[1]] * 2 / (support.Sum() * 3);

                int counter = 0;
                foreach (string item in Data.state_names[selection[1]])
                {
                    // Population is split evenly across the states. Income is procure times the
                    // state's support, rounded to the nearest 50. For example, procure 10 and
                    // support 73 give 730, and 730 / 50 = 14.6 rounds to 15, giving 750.
                    State _state = new State()
                    {
                        Name = item,
                        Population = Data.country_population[selection[1]] / Data.state_names[selection[1]].Count,
                        Infected = 0,
                        Stage_Infection = 0,
                        Income = (int)(Math.Round(procure * support[counter] / 50d) * 50),
                        Infectivity = infectivity[counter],
                    };

                    // One action per entry of Data.state_action_income. Only type 0 starts active
                    // and approved.
                    for (int i = 0; i < Data.state_action_income.Length; i++)
                    {
                        _state.Actions.Add(new State_Action()
                        {
                            Type = i,
                            Name = ac_desc[i],
                            Active = i == 0,
                            Approval = i == 0,
                        });
                    }

                    _country.States.Add(_state);
                    counter++;
                }

                for (int i = 0; i < Data.country_stat_type.Length; i++)
                {
                    // Maps stat i to trait i below 3 and to trait i - 1 from 3 on, so stat 4 uses
                    // trait 3. Rule_of_Law never gets a bonus. Corruption, Unemployment and
                    // Poverty have the bonus subtracted. For example, trait 3 at Level 2 with
                    // Impact 5 adds 10 to stat 4, but it would subtract 10 if stat 4 were Poverty.
                    int trait_bonus = i == (int)Stat_Type.Rule_of_Law || !traits[i < 3 ? i : i - 1].Selected ? 0 : traits[i < 3 ? i : i - 1].Level * traits[i < 3 ? i : i - 1].Impact * ((i == (int)Stat_Type.Corruption || i == (int)Stat_Type.Unemployment || i == (int)Stat_Type.Poverty) ? -1 : 1);
                    _country.Stats.Add(new Country_Stat()
                    {
                        Type = Data.country_stat_type[i],
                        Title = s_names[i],
                        Detail = s_terms[i],

                        Stage = Get_Stage(Data.country_stat_value[selection[1]][i] + trait_bonus),
                        Value = Data.country_stat_value[selection[1]][i] + trait_bonus,
                        Default_Value = Data.country_stat_value[selection[1]][i] + trait_bonus,
                        Low = s_low[i],
                        High = s_high[i],
                        Improved = false,
                    });
                }

                // Production of every resource gets the same trait 10 bonus.
                for (int i = 0; i < Data.country_resource_image.Length; i++)
                {
                    _country.Resources.Add(new Country_Resources()
                    {
                        Type = i,
                        Name = c_desc[i],
                        Image = Data.country_resource_image[i],

                        State = Data.country_resource_state[i],
                        Production = Data.country_production[selection[1]][i] + (traits[10].Selected ? traits[10].Level * traits[10].Impact : 0),
                        Usage = Data.country_usage[i],
                    });
                }

                realm.Add(_country, false);
                Show_Log("Country Added");

                for (int i = 0; i < Data.factor_images.Length; i++)
                {
                    // Only the first two factors take a trait bonus, from traits 13 and 14. The
                    // resulting value feeds the three rates below.
                    var value = Data.factor_value[selection[1]][i] + (i < 2 ? traits[13 + i].Selected ? traits[13 + i].Level * traits[13 + i].Impact : 0 : 0);
                    // Each rate is (value minus median) times the pandemic's multiplier for that
                    // factor and rate, divided by 1000. For example, value 60, median 50 and
                    // multiplier 30 give 0.3.
                    realm.Add(new Factor()
                    {
                        Image = Data.factor_images[i],
                        Title = f_title[i],
                        Detail = f_detail[i],
                        Value = value,
                        Detection = ((value - Data.factor_median[i]) * Data.factor_multiplier[selection[0]][i][0]) / 1000.0d,
                        Transmission = ((value - Data.factor_median[i]) * Data.factor_multiplier[selection[0]][i][1]) / 1000.0d,
                        Mortality = ((value - Data.factor_median[i]) * Data.factor_multiplier[selection[0]][i][2]) / 1000.0d,
                        Maxed = false
                    }, false);
                }
                Show_Log("Factors Added");

                // Rates combine the pandemic's base figures with Get_Rate, which sums the factor
                // contributions without trait bonuses. Transmission_Rate is the hidden rate
                // divided by the population. Recovery gains a tenth of the detection total.
                Pandemic _pandemic = new Pandemic()
                {
                    Name = Resources.GetStringArray(Resource.Array.pandemic_entries)[selection[0]],
                    Image = Data.pandemic_image[selection[0]],
                    Detail = p_desc[selection[0]],

                    Total_Infected = 0,
                    Healthy = Data.country_population[selection[1]],

                    Susceptible_Population = Data.country_population[selection[1]],
                    Vaccinated = 0,
                    Vaccination = 0,
                    Removed = 0,

                    Hidden_Transmission_Rate = Data.pandemic_transmission_rate[selection[0]] - Get_Rate(selection, 1),
                    Transmission_Rate = (Data.pandemic_transmission_rate[selection[0]] - Get_Rate(selection, 1)) / Data.country_population[selection[1]],
                    Mortality_Rate = Data.pandemic_mortality_rate[selection[0]] - Get_Rate(selection, 2),
                    Recovery_Rate = Data.pandemic_recovery_rate[selection[0]] + Get_Rate(selection, 0) / 10.0d,

                    Detection_Rate = Get_Rate(selection, 0),
                    Mutation_Rate = Data.pandemic_mutation_rate[selection[0]],
                };

                // The infected, recovered and dead histories each start with a single zero entry.
                _pandemic.Active_Infected.Add(0);
                _pandemic.Recovered.Add(0);
                _pandemic.Dead.Add(0);

                realm.Add(_pandemic, false);
                Show_Log("Pandemic Added");

                // Objectives come from the list for the chosen country and difficulty, one
                // Objective per listed index, starting in State 0.
                for (int i = 0; i < Data.country_difficulty_objectives[selection[1]][selection[2]].Count; i++)
                {
                    int index = Data.country_difficulty_objectives[selection[1]][selection[2]][i];
                    realm.Add(new Objective()
                    {
                        Index = Data.objective_index[index],
                        Title = o_title[index],
                        Detail = o_detail[index],
                        Mandatory = Data.objective_mandatory[index],
                        Type = Data.objective_type[index],
                        State = 0,
                        Value = Data.objective_value[index],
                    }, false);
                }
                Show_Log("Objectives Added");

                // The game clock starts at a fixed time. Research and trade variables are the
                // stage of stat 3 with trait 4, and of stat 4 with trait 3, minus 3, which gives a
                // range of -3 to 3. Funding_Counter starts at 30 and the other counters at zero.
                Parameter parameter = new Parameter()
                {
                    DateTime = new DateTimeOffset(2021, 1, 1, 9, 0, 0, new TimeSpan(0, 0, 0)),

                    Variable_Chance = 100,
                    Variable_Research = Get_Stage(Data.country_stat_value[selection[1]][3] + (traits[4].Selected ? traits[4].Level * traits[4].Impact : 0)) - 3,
                    Variable_Trade = Get_Stage(Data.country_stat_value[selection[1]][4] + (traits[3].Selected ? traits[3].Level * traits[3].Impact : 0)) - 3,

                    Selection_Pandemic = selection[0],
                    Selection_Country = selection[1],
                    Selection_Difficulty = selection[2],

                    Hour_Counter = 0,
                    Day_Counter = 0,
                    Interval_Counter = 0,
                    Event_Counter = 0,

                    Bonus_Indicator = false,
                    Decision_Counter = 0,

                    Funding_Counter = 30,
                    Meeting_Counter = 0,
                    Bonus_Counter = 0,
                    Deal_Counter = 0,
                    No_Decision_Counter = 0,
                    Assist_Counter = 0,

                    Vote_Opposition = 0,
                    Vote_Party = 0,

                    Update = "",
                };

                // The achievement tracker list starts as a copy of
                // Data_Achievement.achievement_special, in the same order.
                for (int i = 0; i < Data_Achievement.achievement_special.Length; i++)
                {
                    parameter.Achievement_Tracker.Add(Data_Achievement.achievement_special[i]);
                }
                realm.Add(parameter, false);
                Show_Log("Parameters Added");

                // Eighteen alerts, all enabled, so the message title and detail arrays need at
                // least 18 entries each.
                for (int i = 0; i < 18; i++)
                {
                    Alert _alert = new Alert()
                    {
                        Type = i,
                        Title = m_title[i],
                        Action = m_detail[i],
                        State = true
                    };
                    realm.Add(_alert, false);
                }
                Show_Log("Alerts Added");

                for (int i = 0; i < Data_Decision.ministry.Length; i++)
                {
                    // Duration is adjusted by the stage of stat 1 with trait 1, and Criteria by
                    // the stage of stat 0 with trait 0. For Assist decisions, Critical is the
                    // title length plus one instead of the table value.
                    Decision decision = new Decision()
                    {
                        Index = i + 1,
                        Ministry = Data_Decision.ministry[i],
                        Title = d_title[i],
                        Title_Type = Data_Decision.title_type[i],
                        Detail = d_detail[i],
                        Duration = Get_Duration(Data_Decision.decision_type[i], Data_Decision.duration[i], Get_Stage(Data.country_stat_value[selection[1]][1] + (traits[1].Selected ? traits[1].Level * traits[1].Impact : 0))),
                        Type = Data_Decision.decision_type[i],
                        Progress = 0,
                        Chance = Data_Decision.decision_chance[i],
                        Criteria = Get_Criteria(Data_Decision.criteria[i], Get_Stage(Data.country_stat_value[selection[1]][0] + (traits[0].Selected ? traits[0].Level * traits[0].Impact : 0))),

                        Stage_Infection = Data_Decision.stage_infection[i],
                        Stage_Action = Data_Decision.stage_action[i],
                        Stage_Cure = Data_Decision.stage_cure[i],

                        State = Data_Decision.decision_state[i],

                        Fail_Timer = Data_Decision.fail_timer[i],
                        Fail_Current = Data_Decision.fail_timer[i],
                        Critical = Data_Decision.decision_type[i] == (int)Decision_Type.Assist ? d_title[i].Length + 1 : Data_Decision.critical[i],

                        Impact = Data_Decision.impact[i],
                    };

                    // One requirement per DecisionRequirementsFactor below MAX. Get_Requirement
                    // changes only cash costs, using the stage of stat 2 with trait 2's bonus
                    // subtracted rather than added.
                    for (int j = 0; j < (int)DecisionRequirementsFactor.MAX; j++)
                    {
                        decision.Requirements.Add(Get_Requirement(Data_Decision.requirement[i][j]
                            , j, Get_Stage(Data.country_stat_value[selection[1]][2] - (traits[2].Selected ? traits[2].Level * traits[2].Impact : 0))));
                    }

                    foreach (int item in Data_Decision.lockers[i])
                    {
                        decision.Lockers.Add(item);
                    }

                    foreach (int item in Data_Decision.unlockers[i])
                    {
                        decision.UnLockers.Add(item);
                    }

                    realm.Add(decision, false);
                }
                Show_Log("Decisions Added");

                for (int i = 0; i < Data_Event.event_ministry.Length; i++)
                {
                    // Delay is the table delay jittered by Check_Delay and shortened for ministry
                    // 10 by the difficulty. Initial_Delay keeps the raw table value.
                    Event _event = new Event()
                    {
                        Index = i + 1,
                        Title = e_title[i],
                        Detail = e_detail[i],
                        Ministry = Data_Event.event_ministry[i],
                        Ministry_Name = ministry_names[Data_Event.event_ministry[i]],

                        Stage_Infection = Data_Event.event_stage_infection[i],
                        Stage_Action = Data_Event.event_stage_action[i],
                        Stage_Cure = Data_Event.event_stage_cure[i],
                        State = Data_Event.event_state[i],

                        Delay = Check_Delay(Data_Event.event_delay[i], Data_Event.event_ministry[i], selection[2]),
                        Initial_Delay = Data_Event.event_delay[i],

                        Activator_Value = Data_Event.event_activator_value[i],
                        Activator_Type = Data_Event.event_activator_type[i],
                        Type = Data_Event.event_type[i],
                    };

                    // Four activator flags, one each for infection stage, action stage, cure stage
                    // and activator type. A flag starts true when its requirement is 0.
                    _event.Activator.Add(_event.Stage_Infection == 0);
                    _event.Activator.Add(_event.Stage_Action == 0);
                    _event.Activator.Add(_event.Stage_Cure == 0);
                    _event.Activator.Add(_event.Activator_Type == 0);

                    foreach (int item in Data_Event.stage_triggers[i])
                    {
                        _event.Stage_Trigger.Add(item);
                    }

                    foreach (int item in Data_Event.event_impact_type[i])
                    {
                        _event.Impact_Type.Add(item);
                    }

                    foreach (int item in Data_Event.event_impact_value[i])
                    {
                        _event.Impact_Value.Add(item);
                    }

                    foreach (int item in Data_Event.event_locker[i])
                    {
                        _event.Event_Locker.Add(item);
                    }

                    foreach (int item in Data_Event.event_unlocker[i])
                    {
                        _event.Event_Unlocker.Add(item);
                    }

                    foreach (int item in Data_Event.event_impact_stat_type[i])
                    {
                        _event.Impact_Stat_Type.Add(item);
                    }

                    foreach (int item in Data_Event.event_impact_stat_value[i])
                    {
                        _event.Impact_Stat_Value.Add(item);
                    }

                    realm.Add(_event, false);
                }
                Show_Log("Events Added");

                for (int i = 0; i < Data.ministry_images.Length; i++)
                {
                    // Ministry support starts at 99 minus ten per difficulty level: 99, 89 or 79
                    // for difficulties 0, 1 and 2.
                    realm.Add(new Ministry()
                    {
                        Index = i,
                        Full_Name = ministry_names[i],
                        Name = ministry_sign[i],
                        Detail = ministry_desc[i],
                        Image = Data.ministry_images[i],
                        Activity = 0,
                        Meeting = 0,
                        Support = 99 - selection[2] * 10,
                        Assist = false,
                        Trade = false,
                    });
                }
                Show_Log("Ministries Added");

                // Added last, so a Stage row exists only when the whole build succeeded. The menu
                // buttons and b_load treat it as the sign of a saved game.
                realm.Add(new Stage()
                {
                    Infection = 0,
                    Action = 0,
                    Cure = 0
                });
            });
            Show_Log("Load Complete");
        }

        /// <summary>
        /// Clears game.realm, which discards any saved game, and stores the new language with the
        /// Change flag set. It then recreates the activity. The following Initialize_Realm sees the
        /// flag and calls Update_Base_Language.
        /// </summary>
        public void Update_Language(int language)
        {
            realm.Write(() =>
            {
                realm.RemoveAll();
            });
            edit.PutInt("Language", language).PutBoolean("Change", true).Apply();
            t_language.Text = Data.language_code[language];
            Recreate();
        }

        /// <summary>
        /// Rewrites the resource-derived titles and details in base.realm without touching
        /// progress. It matches each row to its resource entry by its position within the query
        /// result. This relies on Realm returning rows in the order Migrate_Database inserted them.
        /// </summary>
        private void Update_Base_Language()
        {
            var o_title = Resources.GetStringArray(Resource.Array.text_objectives);
            var o_detail = Resources.GetStringArray(Resource.Array.text_objective_details);

            var a_title = Resources.GetStringArray(Resource.Array.achievements_names);
            var a_detail = Resources.GetStringArray(Resource.Array.achievements_descriptions);

            var tut_detail = Resources.GetStringArray(Resource.Array.text_tutorials);

            var t_title = Resources.GetStringArray(Resource.Array.text_traits);
            var t_detail = Resources.GetStringArray(Resource.Array.text_traits_description);

            realm_base.Write(() =>
            {
                for (int i = 0; i < Data.pandemic_image.Length; i++)
                {
                    int j = 0;
                    // The j-th characteristic of pandemic i takes entry j of its named array,
                    // matching the four rows per pandemic that Migrate_Database adds.
                    foreach (Pandemic_Chars item in realm_base.All<Pandemic_Chars>().Where(c => c.Pandemic == i))
                    {
                        item.Title = Resources.GetStringArray(Resources.GetIdentifier(
                            "pandemic_characteristics_" + i, "array", PackageName))[j];
                        j++;
                    }
                }

                for (int i = 0; i < Data.pandemic_image.Length; i++)
                {
                    for (int j = 0; j < Data.country_image.Length; j++)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            int l = 0;
                            // The l-th stored objective for a pandemic, country and difficulty
                            // takes the l-th index from the same objective list that seeded it.
                            foreach (Country_Objectives item in realm_base.All<Country_Objectives>().Where(x => x.Pandemic == i && x.Country == j && x.Difficulty == k))
                            {
                                item.Title = o_title[Data.country_difficulty_objectives[j][k][l]];
                                item.Detail = o_detail[Data.country_difficulty_objectives[j][k][l]];
                                l++;
                            }
                        }
                        // The position among a country's characteristics is used as the stat
                        // index, both for the array name and for Get_State.
                        int counter = 0;
                        foreach (Country_Chars x in realm_base.All<Country_Chars>().Where(x => x.Pandemic == i && x.Country == j))
                        {
                            x.Title = Resources.GetStringArray(Resources.GetIdentifier(
                            "country_stat_range_" + counter, "array", PackageName))[Get_State(j, counter)];
                            counter++;
                        }
                    }
                }

                // Achievements, tutorials and traits are relabelled in insertion order. A shorter
                // resource array than the table throws an index error inside the write.
                int c = 0;
                foreach (Achievement item in realm_base.All<Achievement>())
                {
                    item.Title = a_title[c];
                    item.Detail = a_detail[c];
                    c++;
                }

                c = 0;
                foreach (Tutorial item in realm_base.All<Tutorial>())
                {
                    item.Detail = tut_detail[c];
                    c++;
                }

                c = 0;
                foreach (Trait item in realm_base.All<Trait>())
                {
                    item.Title = t_title[c];
                    item.Detail = t_detail[c];
                    c++;
                }
            });
        }

        /// <summary>
        /// Reopens whichever realm OnPause closed. It is called from OnResume, and on the first
        /// resume after OnCreate both realms are already open. A pending language change is applied
        /// here after both realms are available.
        /// </summary>
        public void Initialize_Realm()
        {
            Show_Log("Initializing Realms");
            if (realm_base.IsClosed)
            {
                realm_base = Realm.GetInstance(new RealmConfiguration("base.realm") { SchemaVersion = schema });
                Show_Log("Init Base Realm. Count: ");
            }

            if (realm.IsClosed)
            {
                realm = Realm.GetInstance(r_config);
                Show_Log("Init Realm");
            }

            if (pref.GetBoolean("Change", false))
            {
                // The flag is cleared before the rewrite, so a failing rewrite is not retried on
                // the next resume.
                edit.PutBoolean("Change", false).Apply();
                Update_Base_Language();
            }
        }

        /// <summary>
        /// Disposes each open realm and compacts its file to reclaim unused space. Each loop waits
        /// until IsClosed reports the instance closed before moving on.
        /// </summary>
        public void Dispose_Realm()
        {
            if (!realm.IsClosed)
            {
                realm.Dispose();
                Realm.Compact(r_config);
                while (!realm.IsClosed)
                {
                    continue;
                }
            }

            if (!realm_base.IsClosed)
            {
                // The configuration is read before Dispose, so that Compact still has it once the
                // instance is closed.
                var config = realm_base.Config;
                realm_base.Dispose();
                Realm.Compact(config);
                while (!realm_base.IsClosed)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Starts GameActivity with no extras. The game reads everything it needs from game.realm.
        /// </summary>
        public void Start_Game()
        {
            StartActivity(new Intent(this, typeof(GameActivity)));
        }

        /// <summary>
        /// Only one dialog is tracked at a time. Every Show_Dialog method calls this first, so
        /// opening a dialog dismisses the previous one.
        /// </summary>
        public void Close_Dialog()
        {
            if (dialogFragment != null)
            {
                dialogFragment.Dismiss();
                dialogFragment = null;
            }
        }

        public void Show_Dialog_Language()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_Language();
            var manager = SupportFragmentManager;
            Bundle args = new Bundle();
            // The dialog receives the current language index, defaulting to 0.
            args.PutInt("Language", pref.GetInt("Language", 0));
            dialogFragment.Arguments = args;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "Language");
        }

        public void Show_Dialog_NewGame()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_NewGame();
            var manager = SupportFragmentManager;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "NewGame");
        }

        public void Show_Dialog_CustomGame()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_CustomGame();
            var manager = SupportFragmentManager;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "CustomGame");
        }

        public void Show_Dialog_Traits()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_Trait();
            var manager = SupportFragmentManager;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "Traits");
        }

        public void Show_Dialog_Leader()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_Player();
            // Not cancelable, so the player cannot leave without a name. Check_Player finds this
            // dialog by its "Leader" tag to show errors or dismiss it.
            dialogFragment.Cancelable = false;
            var manager = SupportFragmentManager;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "Leader");
        }

        /// <summary>
        /// Passes the pandemic, country and difficulty from the launch extras, or zeros once
        /// Get_Scores has reset them, so the dialog opens on that combination.
        /// </summary>
        public void Show_Dialog_HighScores()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_HighScores();
            var manager = SupportFragmentManager;
            Bundle args = new Bundle();
            args.PutInt("Pandemic", pandemic);
            args.PutInt("Country", country);
            args.PutInt("Difficulty", difficulty);
            dialogFragment.Arguments = args;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "HighScores");
        }
        /// <summary>
        /// A reward is available when next_reward, the coming midnight, is after the day following
        /// the last claim. For example, a claim yesterday gives today's midnight, which is earlier
        /// than tonight's, so a reward is available. A claim earlier today gives tonight's
        /// midnight, which is equal, so none is available. The countdown is formatted as hours and
        /// minutes.
        /// </summary>
        public void Show_Dialog_Leaderboard()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_Leaderboard();
            var manager = SupportFragmentManager;
            Bundle args = new Bundle();
            args.PutBoolean("Reward_Available", next_reward > prev_reward.Date.AddDays(1));
            args.PutString("Next_Reward", (next_reward - now_reward).ToString("hh\\:mm"));
            dialogFragment.Arguments = args;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "Leaderboard");
        }

        public void Show_Dialog_Achievement()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_Achievement();
            var manager = SupportFragmentManager;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "Achievement");
        }

        public void Show_Dialog_Credits()
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_Credits();
            var manager = SupportFragmentManager;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "Credits");
        }

        /// <summary>
        /// isCustom tells the confirmation dialog whether a custom game or a normal new game is
        /// about to replace the saved game.
        /// </summary>
        private void Show_Dialog_Warning(bool isCustom)
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_Confirmation();
            var manager = SupportFragmentManager;
            Bundle args = new Bundle();
            args.PutBoolean("isCustom", isCustom);
            dialogFragment.Arguments = args;
            var transaction = manager.BeginTransaction();
            dialogFragment.Show(transaction, "Confirmation");
        }

        /// <summary>
        /// Hides the status and navigation bars. On Android 11 and later it only stops the window
        /// fitting the system bars. Older versions use the legacy immersive-sticky flags.
        /// </summary>
        public void Hide_System_UI()
        {
            var flag = SystemUiFlags.Fullscreen |
                        SystemUiFlags.LayoutFullscreen |
                        SystemUiFlags.LayoutHideNavigation |
                        SystemUiFlags.LayoutStable |
                        SystemUiFlags.HideNavigation |
                        SystemUiFlags.ImmersiveSticky;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
            {
                Window.SetDecorFitsSystemWindows(false);
            }
            else
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)flag;
            }
        }

        /// <summary>
        /// The lighting view fades out first. Then both titles slide in from opposite sides and
        /// fade in together. Every animator runs for 1000 ms.
        /// </summary>
        private void Start_Animation()
        {
            var aniO = ObjectAnimator.OfFloat(v_lighting, "alpha", 1f, 0f);
            var aniO1 = ObjectAnimator.OfFloat(t_title_1, "translationX", -100, 0);
            var aniO2 = ObjectAnimator.OfFloat(t_title_1, "alpha", 0, 1);
            var aniO3 = ObjectAnimator.OfFloat(t_title_2, "translationX", 100, 0);
            var aniO4 = ObjectAnimator.OfFloat(t_title_2, "alpha", 0, 1);

            AnimatorSet animSetXY = new AnimatorSet();
            animSetXY.Play(aniO1).After(aniO).With(aniO2).With(aniO3).With(aniO4);
            animSetXY.SetDuration(1000);
            animSetXY.Start();
        }

        /// <summary>
        /// Reapplies the hidden system bars on every focus change, for example after a dialog
        /// closes.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            Hide_System_UI();
        }

        /// <summary>
        /// Stores the chosen selection and plays expand_start on the second overlay. Its end
        /// handler rebuilds game.realm unless the first entry is -1, then starts the game.
        /// </summary>
        public void Start_Transition(int[] select)
        {
            selection = select;
            v_transition_1.Visibility = ViewStates.Visible;
            v_transition_1.StartAnimation(expand_start);
        }

        /// <summary>
        /// Reuses the current Firebase user or signs in anonymously. Once a user exists, a launch
        /// with State 1 uploads its score and then subscribes to scores. Any other launch
        /// subscribes directly.
        /// </summary>
        private void Authenticate_User()
        {
            Show_Log("Authenticating User");
            auth = Firebase_Manager.GetInstance().GetAuthInstance();
            user = auth.CurrentUser;

            if (user == null)
            {
                Show_Log("Signing In User");
                var listener = new CompleteListener();
                auth.SignInAnonymously().AddOnCompleteListener(this, listener);
                listener.Success += (object o, CompleteListener.TaskSuccessEventArgs e) =>
                {
                    user = auth.CurrentUser;
                    if (reload_state == 1)
                    {
                        Add_Score();
                    }
                    else
                    {
                        Get_Scores();
                    }
                };
            }
            else
            {
                Show_Log("User Already Signed In");
                if (reload_state == 1)
                {
                    Add_Score();
                }
                else
                {
                    Get_Scores();
                }
            }
        }

        /// <summary>
        /// Subscribes to the whole Scores node and stores the listener in score_listener for
        /// OnPause to remove. Each snapshot replaces every HighScore row in base.realm. An empty or
        /// missing node leaves the stored scores unchanged.
        /// </summary>
        private void Get_Scores()
        {
            var listener = new Value_Listener();
            Show_Log("Getting Scores");
            Firebase_Manager.GetInstance().GetDatabase().GetReference("Scores").AddValueEventListener(score_listener = listener);
            listener.Change += delegate (object o, Value_Listener.TaskChangeEventArgs e)
            {
                Show_Log("Scores Received");
                var snapshot = e.Snapshot.JavaCast<DataSnapshot>();

                if (snapshot.Exists())
                {
                    // Opens and disposes its own base.realm instance instead of using realm_base.
                    Realm realm_temp = Realm.GetInstance(new RealmConfiguration("base.realm") { SchemaVersion = schema });
                    realm_temp.Write(() =>
                    {
                        realm_temp.RemoveAll<HighScore>();
                        foreach (var item in snapshot.Children.ToEnumerable<DataSnapshot>())
                        {
                            // Child keys N, P, C, D, S and R match the fields Add_Score writes.
                            // The numeric ones are cast straight to int.
                            realm_temp.Add(new HighScore
                            {
                                Player = item.Child("N").Value.ToString(),
                                Pandemic = (int)item.Child("P").Value,
                                Country = (int)item.Child("C").Value,
                                Difficulty = (int)item.Child("D").Value,
                                Score = (int)item.Child("S").Value,
                                Rank = item.Child("R").Value.ToString(),
                            }, false);
                        }
                    });
                    realm_temp.Dispose();
                    // After a score upload, the high score dialog opens once on the submitted
                    // combination. reload_state drops to 0 so later snapshots do not reopen it,
                    // and the combination is reset to zero.
                    if (reload_state == 1)
                    {
                        reload_state = 0;
                        RunOnUiThread(() => Show_Dialog_HighScores());
                        pandemic = 0;
                        country = 0;
                        difficulty = 0;
                    }
                    Show_Log("Count: " + snapshot.ChildrenCount);
                }
            };
            listener.Failure += delegate (object o, Value_Listener.TaskFailureEventArgs e)
            {
                Show_Log("Score Retrieval Failed");
            };
        }

        /// <summary>
        /// Pushes the finished game under a new unique Scores key. It stores the leader name, the
        /// pandemic, country and difficulty indices, the score and the rank. After a successful
        /// write it subscribes to scores, so the list shown includes the new entry.
        /// </summary>
        private void Add_Score()
        {
            var listener = new CompleteListener();
            Show_Log("Adding Score");
            var reference = Firebase_Manager.GetInstance().GetDatabase().GetReference("Scores").Push();
            var score = new HashMap();
            score.Put("N", Get_Leader());
            score.Put("P", pandemic);
            score.Put("C", country);
            score.Put("D", difficulty);
            score.Put("S", this.score);
            score.Put("R", rank);

            reference.SetValue(score).AddOnCompleteListener(this, listener);
            listener.Success += delegate (object o, CompleteListener.TaskSuccessEventArgs e)
            {
                Show_Log("Score Added Successfully");
                Get_Scores();
            };
            listener.Failure += delegate (object o, CompleteListener.TaskFailureEventArgs e)
            {
                Show_Log("Score Add Failed");
            };
        }

        /// <summary>
        /// Passes the name straight to Check_Player. checking is true when a name is being chosen
        /// and false when an existing leader logs in.
        /// </summary>
        public void Check_Leader(string player, bool checking)
        {
            Check_Player(player, checking);
        }

        /// <summary>
        /// Looks up the first Players record whose N equals the name. When choosing a name, an
        /// existing record means the name is taken. When logging in, it loads the key, login count,
        /// last reward, feedback and response, counts one more login and writes the record back. A
        /// missing record gets a new pushed key and defaults. When choosing a name, the dialog is
        /// then accepted.
        /// </summary>
        private void Check_Player(string player, bool checking)
        {
            Show_Log("Checking Player");
            var listener = new CompleteListener();
            Firebase_Manager.GetInstance().GetDatabase().GetReference("Players").OrderByChild("N").EqualTo(player).LimitToFirst(1).Get().AddOnCompleteListener(this, listener);
            listener.Success += (object o, CompleteListener.TaskSuccessEventArgs e) =>
            {
                var snapshot = e.Result.JavaCast<DataSnapshot>();
                if (snapshot.Exists())
                {
                    Show_Log("Player Exists");
                    if (checking)
                    {
                        var fragment = (DialogFragment_Player)SupportFragmentManager.FindFragmentByTag("Leader");
                        fragment?.Toggle_UI(true, Resources.GetString(Resource.String.text_error_username));
                    }
                    else
                    {
                        var child = snapshot.Children.ToEnumerable<DataSnapshot>().ToList()[0];
                        player_key = child.Key;
                        login_count = (int)child.Child("C").Value;
                        // A missing "R" value falls back to a fixed early date, so a reward counts
                        // as available. The stored string must match time_format or ParseExact
                        // throws.
                        prev_reward = child.Child("R").Value != null ? DateTime.ParseExact((string)child.Child("R").Value, time_format, null) : new DateTime(2021, 1, 1, 0, 0, 0);
                        feedback = child.Child("F").Value != null ? child.Child("F").Value.ToString() : "";
                        response = child.Child("DE").Value != null ? child.Child("DE").Value.ToString() : "";

                        login_count++;
                        Update_Player(feedback, false);
                    }
                }
                else
                {
                    // Push only reserves a unique key locally. Nothing is stored until
                    // Update_Player writes the record.
                    var reference = Firebase_Manager.GetInstance().GetDatabase().GetReference("Players").Push();
                    player_key = reference.Key;
                    login_count = 1;
                    feedback = "";
                    response = "";
                    prev_reward = new DateTime(2021, 1, 1, 0, 0, 0);

                    if (checking)
                    {
                        edit.PutString("Leader", player);
                        edit.Apply();
                        t_player.Text = Resources.GetString(Resource.String.text_comm_welcome) + " " + player;
                        var fragment = (DialogFragment_Player)SupportFragmentManager.FindFragmentByTag("Leader");
                        fragment?.Dismiss();
                    }
                    Update_Player(feedback, false);
                    Show_Log("Player Added");
                }
            };
            listener.Failure += delegate (object o, CompleteListener.TaskFailureEventArgs e)
            {
                Show_Log("Player Retrieval Failed");
                if (checking)
                {
                    var fragment = (DialogFragment_Player)SupportFragmentManager.FindFragmentByTag("Leader");
                    fragment?.Toggle_UI(true, Resources.GetString(Resource.String.text_error_database));
                }
            };
        }

        /// <summary>
        /// Writes the full player record under player_key, replacing all its children. Feedback
        /// changes only when a non-empty value is passed. A reward claim moves prev_reward to
        /// now_reward. Without a key yet, it runs the login lookup instead, which writes the record
        /// itself once found.
        /// </summary>
        public void Update_Player(string _feedback, bool rewarded)
        {
            if (!string.IsNullOrEmpty(_feedback))
            {
                feedback = _feedback;
            }

            if (rewarded)
            {
                prev_reward = now_reward;
            }
            if (player_key != null)
            {
                var player = new HashMap();
                player.Put("N", Get_Leader());
                try
                {
                    // If formatting with the current culture throws ArgumentOutOfRangeException,
                    // for example when the date lies outside that culture's calendar, the
                    // invariant-culture default format is stored instead.
                    player.Put("D", now_reward.ToString(time_format));
                }
                catch (ArgumentOutOfRangeException)
                {
                    player.Put("D", now_reward.ToString(CultureInfo.InvariantCulture));
                }
                try
                {
                    player.Put("R", prev_reward.ToString(time_format));
                }
                catch (ArgumentOutOfRangeException)
                {
                    player.Put("R", prev_reward.ToString(CultureInfo.InvariantCulture));
                }

                player.Put("C", login_count);
                player.Put("F", feedback);
                player.Put("DE", response);

                Firebase_Manager.GetInstance().GetDatabase().GetReference("Players").Child(player_key).SetValue(player);
            }
            else
            {
                Check_Leader(Get_Leader(), false);
            }
        }

        /// <summary>
        /// Rebuilds the list in this order: one entry per pandemic, one per country, then three
        /// difficulty entries for every pandemic and country pair. For example, 6 pandemics and 8
        /// countries give 6 + 8 + 144 entries.
        /// </summary>
        private void Create_Selections()
        {
            selections.Clear();
            for (int i = 0; i < Data.pandemic_image.Length; i++)
            {
                selections.Add(new Selection
                {
                    Type = (int)Selection_Type.Pandemic,
                    Title = Resources.GetStringArray(Resource.Array.pandemic_entries)[i],
                    Detail = Resources.GetStringArray(Resource.Array.text_pandemic_desc)[i],
                    Image = Data.pandemic_image[i],
                    IsSelected = false,
                });
            }

            for (int i = 0; i < Data.country_image.Length; i++)
            {
                selections.Add(new Selection
                {
                    Type = (int)Selection_Type.Country,
                    Title = Resources.GetStringArray(Resource.Array.country_entries)[i],
                    Image = Data.country_image[i],
                    IsSelected = false
                });
            }

            for (int i = 0; i < Data.pandemic_image.Length; i++)
            {
                for (int j = 0; j < Data.country_image.Length; j++)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        // One Difficulty entry per pandemic, country and difficulty, with difficulty
                        // innermost.
                        selections.Add(new Selection
                        {
                            Type = (int)Selection_Type.Difficulty,
                            Pandemic = i,
                            Country = j,
                            Title = Resources.GetStringArray(Resource.Array.difficulty_entries)[k],
                            Detail = Resources.GetStringArray(Resource.Array.text_decision_terms)[k],
                            Image = Data.difficulty_image[k],
                            IsSelected = false
                        });
                    }
                }
            }
        }

        public List<Selection> Get_Selections()
        {
            return selections;
        }

        /// <summary>
        /// Called from OnResume after OnPause has released the previous pool.
        /// </summary>
        private void Load_Soundpool()
        {
            // One stream, so a new click replaces the one playing. soundID holds the loaded
            // sample id passed to Play.
            soundPool = new SoundPool.Builder()
              .SetAudioAttributes(
                  new AudioAttributes.Builder()
                        .SetUsage(AudioUsageKind.Media)
                        .SetContentType(AudioContentType.Music)
                        .Build())
              .SetMaxStreams(1)
              .Build();
            soundID = soundPool.Load(this, Resource.Raw.click, 1);
        }

        /// <summary>
        /// Plays the loaded click when the SoundFX setting is on. Any exception, such as one from a
        /// closed realm or a missing Setting row, is swallowed, so a tap never throws.
        /// </summary>
        public void Click(int sound)
        {
            try
            {
                if (realm_base.All<Setting>().First().SoundFX)
                {
                    soundPool?.Play(soundID, 0.5f, 0.5f, 0, 0, 1);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Delays below 3 are kept unchanged. Below 100, the delay is jittered by up to two either
        /// way: 50 becomes 48 to 52. From 100 up it gets the same jitter, and ministry type 10 also
        /// loses ten per difficulty level: 120 at difficulty 2 becomes 98 to 102.
        /// </summary>
        public int Check_Delay(int i, int type, int difficulty)
        {
            if (i < 3)
            {
                return i;
            }
            else if (i < 100)
            {
                return random.Next(i - 2, i + 3);
            }
            else
            {
                return random.Next(i - 2, i + 3) - (type == 10 ? difficulty * 10 : 0);
            }
        }

        /// <summary>
        /// Buckets a 0 to 100 stat into stages 0 to 6 at 10, 25, 40, 60, 75 and 90, so stage 3
        /// covers 40 to 59. For example, 55 gives 3 and 90 gives 6. Callers subtract 3 to get a
        /// modifier from -3 to 3.
        /// </summary>
        public int Get_Stage(int value)
        {
            if (value < 10)
            {
                return 0;
            }
            else if (value < 25)
            {
                return 1;
            }
            else if (value < 40)
            {
                return 2;
            }
            else if (value < 60)
            {
                return 3;
            }
            else if (value < 75)
            {
                return 4;
            }
            else if (value < 90)
            {
                return 5;
            }
            else
            {
                return 6;
            }
        }

        /// <summary>
        /// Research, Instant and Trade decisions keep their duration. Others lose one per stage
        /// above 3 and gain one per stage below, with a minimum of 1. For example, duration 5
        /// becomes 3 at stage 5, 8 at stage 0, and 1 rather than 0 for duration 2 at stage 6.
        /// </summary>
        public int Get_Duration(int type, int duration, int stage)
        {
            int adjusted = duration;
            if (type is not ((int)Decision_Type.Research or (int)Decision_Type.Instant or (int)Decision_Type.Trade))
            {
                adjusted = duration - (stage - 3);
                if (adjusted < 1)
                {
                    adjusted = 1;
                }
            }
            return adjusted;
        }

        /// <summary>
        /// Only negative cash requirements are adjusted: each stage above 3 makes the cost 5
        /// larger, and each stage below makes it 5 smaller, capped at -5. For example, -20 becomes
        /// -30 at stage 5 and -5 at stage 0. At stage 1, -8 would become 2, which is clamped to -5.
        /// </summary>
        public int Get_Requirement(int requirement, int type, int stage)
        {
            int adjusted = requirement;
            if (type == (int)DecisionRequirementsFactor.Cash && adjusted < 0)
            {
                adjusted -= (stage - 3) * 5;
                if (adjusted > -5)
                {
                    adjusted = -5;
                }
            }
            return adjusted;
        }

        /// <summary>
        /// Each stage above 3 lowers the criterion by 5 and each stage below raises it by 5, capped
        /// at 95 with no lower bound. For example, 80 becomes 90 at stage 1, and 90 at stage 0 is
        /// capped at 95.
        /// </summary>
        public int Get_Criteria(int criteria, int stage)
        {
            int adjusted = criteria - (stage - 3) * 5;
            if (adjusted > 95)
            {
                adjusted = 95;
            }
            return adjusted;
        }

        /// <summary>
        /// Sums one rate over all factors using the raw country factor values, with no trait bonus.
        /// type 0 is detection, 1 transmission and 2 mortality. Each term is (value minus median)
        /// times the multiplier, divided by 1000.
        /// </summary>
        private double Get_Rate(int[] selection, int type)
        {
            double rate = 0;
            for (int i = 0; i < Data.factor_images.Length; i++)
            {
                rate += ((Data.factor_value[selection[1]][i] - Data.factor_median[i]) * Data.factor_multiplier[selection[0]][i][type]) / 1000.0d;
            }
            return rate;
        }

        /// <summary>
        /// Returns an index from 0 to 2 into the stat's range labels. Corruption, Unemployment and
        /// Poverty read in reverse: below 50 gives 2, below 60 gives 1, otherwise 0. Rule_of_Law
        /// gives 0 below 45, 1 above 60 and 2 from 45 to 60. Other stats give 0 below 50, 1 below
        /// 60 and 2 otherwise, so 55 gives 1.
        /// </summary>
        public int Get_State(int country, int stat)
        {
            if (stat == (int)Stat_Type.Corruption || stat == (int)Stat_Type.Unemployment || stat == (int)Stat_Type.Poverty)
            {
                if (Data.country_stat_value[country][stat] < 50)
                {
                    return 2;
                }
                else if (Data.country_stat_value[country][stat] < 60)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else if (stat == (int)Stat_Type.Rule_of_Law)
            {
                if (Data.country_stat_value[country][stat] < 45)
                {
                    return 0;
                }
                else if (Data.country_stat_value[country][stat] > 60)
                {
                    return 1;
                }
                else
                {

                    return 2;
                }
            }
            else
            {
                if (Data.country_stat_value[country][stat] < 50)
                {
                    return 0;
                }
                else if (Data.country_stat_value[country][stat] < 60)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// Reads the preferences file afresh on each call, so a name saved through edit is seen at
        /// once. "Guest" means no leader has been chosen.
        /// </summary>
        public string Get_Leader()
        {
            return GetSharedPreferences("Player", FileCreationMode.Private).GetString("Leader", "Guest");
        }

        private void Show_Log(string message)
        {
        }
    }
}
