/*
 * Shows the end-of-game result screen as a full-screen dialog. It reads the finished game's state
 * from the game realm, scores it, fills the summary labels and the objective list, and records the
 * outcome in the persistent base realm. The host activity supplies both realms, the player name
 * and click sounds through ICommunicator, so OnAttach must succeed before OnCreateView runs. For
 * built-in scenarios a HighScore is written first; on a win, world achievements, trackers and
 * challenges are then updated in that order, because the challenge checks read the tracker totals
 * and the new HighScore. One second after the view is built, the game realm is closed and deleted,
 * and then the leaderboard button is made visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Realms;

namespace Pandemic_Leader.Fragments
{
    /// <summary>
    /// The "Type" argument sets the outcome: 0 is a win, and any other value is a loss whose reason
    /// text is picked by that number.
    /// </summary>
    public class DialogFragment_Result : BaseDialogFragment
    {
        /// <summary>
        /// Value and score labels of the summary. On a loss, each score label shows "0".
        /// </summary>
        TextView t_h_result, t_d_result, t_time, t_infected, t_dead, t_objectives, t_time_score,
            t_infected_score, t_dead_score, t_country, t_country_score, t_objectives_score, t_total_score, t_rank, t_cash, t_cash_score;
        ImageButton b_leaderboard;

        RecyclerView recycler_results;
        
        /// <summary>
        /// Managed objects from the game realm. They are read only while OnCreateView builds the
        /// screen, before that realm is deleted.
        /// </summary>
        Parameter parameters;
        Pandemic pandemic;
        Country country;
        List<Achievement> achievements;
        List<Factor> factors;
        Tracker tracker;

        /// <summary>
        /// Standalone copies of the game's objectives, so the list adapter and the objective counts
        /// do not depend on the game realm that is deleted later.
        /// </summary>
        List<Objective> objectives = new List<Objective>();

        /// <summary>
        /// result is true only for Type 0. isCustom marks a scenario whose Selection_Country is -1,
        /// and it skips every write to the base realm. The selected_* fields keep the selection for
        /// the leaderboard intent after the game realm is gone.
        /// </summary>
        bool result, isCustom;
        int type, score, selected_pandemic, selected_country, selected_difficulty;

        ICommunicator mcallback;

        public DialogFragment_Result() { }

        /// <summary>
        /// The host context must implement ICommunicator; if the cast fails, the exception is
        /// replaced with one that names the context.
        /// </summary>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            try
            {
                mcallback = (ICommunicator)context;
            }
            catch (Exception)
            {
                throw new Exception(context + "must implement ICommunication");
            }
        }

        public override void OnStart()
        {
            // Clears the default dialog background and stretches the window to fill the screen.
            Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            base.OnStart();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Reads the outcome code. With no Type entry in the arguments it defaults to 0, a win.
            type = Arguments.GetInt("Type", 0);

            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.Game_Result, container, false);
            
            // First() needs at least one Parameter, Pandemic and Country record in the game realm;
            // an empty set throws.
            parameters = mcallback.Get_Realm().All<Parameter>().First();
            pandemic = mcallback.Get_Realm().All<Pandemic>().First();
            country = mcallback.Get_Realm().All<Country>().First();
            factors = mcallback.Get_Realm().All<Factor>().ToList();

            foreach (Objective c in mcallback.Get_Realm().All<Objective>())
            {
                objectives.Add(new Objective { Title = c.Title, Detail = c.Detail, Mandatory = c.Mandatory, State = c.State });
            }

            // Base-realm lists are loaded only for built-in scenarios. For custom ones,
            // achievements and tracker stay null, and every use of them below is guarded by the
            // same check.
            isCustom = parameters.Selection_Country == -1;
            if (!isCustom)
            {//Is Not Custom Scenario
                achievements = mcallback.Get_Base_Realm().All<Achievement>().ToList();
                tracker = mcallback.Get_Base_Realm().All<Tracker>().First();
            }
            result = type == 0;
            selected_pandemic = parameters.Selection_Pandemic;
            selected_country = parameters.Selection_Country;
            selected_difficulty = parameters.Selection_Difficulty;

            recycler_results = view.FindViewById<RecyclerView>(Resource.Id.r_results);
            recycler_results.SetLayoutManager(new LinearLayoutManager(Context));
            Adapter_Objective objective_adapter = new Adapter_Objective(objectives, Context);
            recycler_results.SetAdapter(objective_adapter);

            t_h_result = view.FindViewById<TextView>(Resource.Id.t_h_result);
            t_d_result = view.FindViewById<TextView>(Resource.Id.t_d_result);
            t_time = view.FindViewById<TextView>(Resource.Id.t_time);
            t_cash = view.FindViewById<TextView>(Resource.Id.t_cash);
            t_infected = view.FindViewById<TextView>(Resource.Id.t_infected);
            t_dead = view.FindViewById<TextView>(Resource.Id.t_dead);
            t_country = view.FindViewById<TextView>(Resource.Id.t_country);
            t_objectives = view.FindViewById<TextView>(Resource.Id.t_objectives);
            t_time_score = view.FindViewById<TextView>(Resource.Id.t_time_score);
            t_cash_score = view.FindViewById<TextView>(Resource.Id.t_cash_score);
            t_infected_score = view.FindViewById<TextView>(Resource.Id.t_infected_score);
            t_dead_score = view.FindViewById<TextView>(Resource.Id.t_dead_score);
            t_objectives_score = view.FindViewById<TextView>(Resource.Id.t_objective_score);
            t_country_score = view.FindViewById<TextView>(Resource.Id.t_contry_score);
            t_total_score = view.FindViewById<TextView>(Resource.Id.t_total_score);
            t_rank = view.FindViewById<TextView>(Resource.Id.t_rank);

            // The heading uses index 0 for a win and 1 for any loss. The reason text is indexed by
            // the Type value itself, so the reasons array needs an entry for every loss code.
            t_h_result.Text = Resources.GetStringArray(Resource.Array.results)[result ? 0 : 1];
            t_d_result.Text = Resources.GetStringArray(Resource.Array.reasons)[result ? 0 : type];

            // D3 pads the day count, so day 7 shows as 007. Cash is truncated and padded to four
            // digits, so 45.8 shows as 0045 B.
            t_time.Text = parameters.Day_Counter.ToString("D3");
            t_cash.Text = ((int)country.Cash).ToString("D4") + " B";
            // Per-million rate: 2,500 infected in a population of 5,000,000 gives 2,500 ×
            // 1,000,000 / 5,000,000 = 500.
            t_infected.Text = ((int)(pandemic.Total_Infected * 1000000.0 / country.Population)).ToString() + " / 1M Pop";
            t_dead.Text = ((int)(pandemic.Dead[parameters.Hour_Counter] * 1000000.0 / country.Population)).ToString() + " / 1M Pop";
            t_country.Text = GetTotal_Country().ToString();
            t_objectives.Text = objectives.Where(c => c.State == (int)Objective_State.Completed).Count().ToString() + "/" + objectives.Count().ToString();

            // Each part of the score is shown only on a win. The total below is computed either
            // way, but it also shows as 0 on a loss.
            t_time_score.Text = result ? GetScore_Time().ToString() : "0";
            t_cash_score.Text = result ? ((int)country.Cash * 5).ToString() : "0";
            t_infected_score.Text = result ? GetScore_Infected().ToString() : "0";
            t_dead_score.Text = result ? GetScore_Dead().ToString() : "0";
            t_country.Text = GetTotal_Country().ToString();
            t_objectives_score.Text = result ? GetScore_Objectives().ToString() : "0";
            t_country_score.Text = result ? (GetTotal_Country() * 30).ToString() : "0";
            // Example: day 100, 40 cash, a country total of 500 and two completed objectives give
            // 20000 for time, 200 for cash, 15000 for the country and 20000 for objectives, plus
            // the two pandemic parts. score must be set before Get_Rank reads it.
            score = GetScore_Time() + (int)country.Cash * 5 + GetScore_Infected() + GetScore_Dead() + GetTotal_Country() * 30 + GetScore_Objectives();
            t_total_score.Text = result ? score.ToString() : "0";
            // Get_Rank also colours the total and rank labels, so those views must already be
            // found. A loss gets F and no colour change.
            t_rank.Text = result ? Get_Rank() : "F";

            if (!isCustom)
            {//Is Not Custom Scenario
                // Every built-in game, won or lost, adds a HighScore; a loss stores a score of 0
                // and rank F. Update_Challenges later counts this record in its first-A and
                // first-S checks.
                mcallback.Get_Base_Realm().Write(() =>
                {
                    mcallback.Get_Base_Realm().Add(new HighScore
                    {
                        Player = mcallback.Get_Player(),
                        Pandemic = parameters.Selection_Pandemic,
                        Country = parameters.Selection_Country,
                        Difficulty = parameters.Selection_Difficulty,
                        Score = result ? score : 0,
                        Rank = t_rank.Text,
                    }, false);
                });
            }

            b_leaderboard = view.FindViewById<ImageButton>(Resource.Id.b_leaderboard);
            // Relaunches MainActivity with ClearTop and NewTask flags. Only built-in scenarios
            // pass the outcome extras, and they use the saved fields rather than the realm
            // objects, which are gone by the time of the click.
            b_leaderboard.Click += delegate
            {
                Intent intent = new Intent(Context, typeof(MainActivity)).AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                mcallback.Click((int)Constants.Sound.Click_Normal);
                if (!isCustom)
                {//Is Not Custom Scenario
                    intent.PutExtra("State", result ? 1 : 0);
                    intent.PutExtra("Pandemic", selected_pandemic);
                    intent.PutExtra("Country", selected_country);
                    intent.PutExtra("Difficulty", selected_difficulty);
                    intent.PutExtra("Rank", t_rank.Text);
                    intent.PutExtra("Score", score);
                }
                StartActivity(intent);
            };
            // A loss swaps the button icon. Only a win updates achievements, and trackers must be
            // updated before challenges, which compare against the new totals.
            if (!result)
            {
                b_leaderboard.SetImageResource(Resource.Drawable.Scenario_Mini);
            }
            else
            {
                if (!isCustom)
                {
                    Update_World_Achievements();
                    Update_Trackers();
                    Update_Challenges();
                }
            }

            // The config is taken before Dispose so the realm file can still be deleted after the
            // instance is closed. The leaderboard button is made visible only once that deletion
            // has run.
            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                RealmConfigurationBase config = mcallback.Get_Realm().Config;
                mcallback.Get_Realm().Dispose();

                Realm.DeleteRealm(config);

                b_leaderboard.Visibility = ViewStates.Visible;

            }, 1000);

            return view;
        }

        /// <summary>
        /// Rewards finishing early with 1000 points per day under 120, so day 100 gives 20000. Day
        /// 120 or later gives 0.
        /// </summary>
        int GetScore_Time()
        {
            if (parameters.Day_Counter < 120)
            {
                return (120 - parameters.Day_Counter) * 1000;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The pandemic's per-million limit minus the infected per million, times 4, floored at 0.
        /// With a table entry of 5000 and 3000 infected per million, this gives 8000.
        /// </summary>
        int GetScore_Infected()
        {
            int r = (int)((Data.pandemic_score_infected_multiplier[parameters.Selection_Pandemic] -
                (pandemic.Total_Infected * 1000000.0 / country.Population)) * 4.0);
            if(r > 0)
            {
                return r;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same as the infected score, but it uses deaths at the current hour and a factor of 20.
        /// An entry of 1000 with 250 deaths per million gives 15000.
        /// </summary>
        int GetScore_Dead()
        {
            int r = (int)((Data.pandemic_score_dead_multiplier[parameters.Selection_Pandemic] -
                (pandemic.Dead[parameters.Hour_Counter] * 1000000.0 / country.Population)) * 20.0);
            if (r > 0)
            {
                return r;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Sums the country stats by position, so each stat's index in Stats must match its
        /// Stat_Type value. A position that matches no case adds nothing.
        /// </summary>
        int GetTotal_Country()
        {
            int value = 0;
            for (int i = 0; i < country.Stats.Count; i++)
            {
                switch (i)
                {
                    case (int)Stat_Type.Unity:
                    case (int)Stat_Type.Competence:
                    case (int)Stat_Type.Foreign_Relations:
                    case (int)Stat_Type.Research:
                    case (int)Stat_Type.Private_Sector:
                        //Maximize
                        value += country.Stats[i].Value;
                        break;
                    // For stats in 0–100 this adds 100 minus the value, so an unemployment of 30
                    // adds 70.
                    case (int)Stat_Type.Corruption:
                    case (int)Stat_Type.Unemployment:
                    case (int)Stat_Type.Poverty:
                        //Minimize
                        value += Math.Abs(country.Stats[i].Value - 100);
                        break;
                    // Peaks at a value of 50: a value of 50 adds 100, 25 or 75 add 50, and 0 or
                    // 100 add 0.
                    case (int)Stat_Type.Rule_of_Law:
                        //Equalized
                        value += (Math.Abs(Math.Abs(country.Stats[i].Value - 50) - 50)) * 2;
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// 10000 points for each completed objective.
        /// </summary>
        int GetScore_Objectives()
        {
            return objectives.Where(c => c.State == (int)Objective_State.Completed).Count() * 10000;
        }

        /// <summary>
        /// Maps the total to a grade with strict thresholds every 10000 points from 160000, so
        /// 185000 is B and exactly 200000 is A. It also colours the total and rank labels to match.
        /// </summary>
        string Get_Rank()
        {
            if (score > 200000)
            {
                t_total_score.SetTextColor(Color.Gold);
                t_rank.SetTextColor(Color.Gold);
                return "S";
            }
            else if (score > 190000)
            {
                t_total_score.SetTextColor(Color.LawnGreen);
                t_rank.SetTextColor(Color.LawnGreen);
                return "A";
            }
            else if (score > 180000)
            {
                t_total_score.SetTextColor(Color.PaleGreen);
                t_rank.SetTextColor(Color.PaleGreen);
                return "B";
            }
            else if (score > 170000)
            {
                t_total_score.SetTextColor(Color.Yellow);
                t_rank.SetTextColor(Color.Yellow);
                return "C";
            }
            else if (score > 160000)
            {
                t_total_score.SetTextColor(Color.Orange);
                t_rank.SetTextColor(Color.Orange);
                return "D";
            }
            else
            {
                t_total_score.SetTextColor(Color.DarkOrange);
                t_rank.SetTextColor(Color.OrangeRed);
                return "E";
            }
        }

        void Update_World_Achievements()
        {
            // Marks the type-0 achievement for this pandemic, country and difficulty as complete
            // and shown; First() throws if none matches. An achievement that is already complete
            // is left untouched.
            mcallback.Get_Base_Realm().Write(() =>
            {
                Achievement achievement = achievements.Where(c =>
                    c.Pandemic == parameters.Selection_Pandemic && c.Country == parameters.Selection_Country &&
                    c.Difficulty == parameters.Selection_Difficulty && c.Type == 0).First();
                if (!achievement.IsComplete)
                {
                    achievement.State = (int)Achievement_State.Shown;
                    achievement.IsComplete = true;
                }
            });
        }

        void Update_Trackers()
        {
            // Adds this game's counters to the lifetime totals.
            mcallback.Get_Base_Realm().Write(() =>
            {
                tracker.Days += parameters.Day_Counter;
                tracker.State_Assists += parameters.Assist_Counter;
                tracker.Meetings += parameters.Meeting_Counter;
                tracker.Bonuses += parameters.Bonus_Counter;
                tracker.International_Deals += parameters.Deal_Counter;
                tracker.Objectives += objectives.Where(c => c.State == (int)Objective_State.Completed).Count();
            });
        }

        void Update_Challenges()
        {
            // Types 1–6 add this game's count to each open achievement's Counter. Completion,
            // however, compares Requirement with the lifetime tracker totals, which
            // Update_Trackers has already raised.
            mcallback.Get_Base_Realm().Write(() =>
            {
                foreach (Achievement a in achievements.Where(c => c.Type == 1 && !c.IsComplete))
                {
                    a.Counter += parameters.Day_Counter;
                    a.IsComplete = a.Requirement <= tracker.Days;
                }

                foreach (Achievement a in achievements.Where(c => c.Type == 2 && !c.IsComplete))
                {
                    a.Counter += parameters.Assist_Counter;
                    a.IsComplete = a.Requirement <= tracker.State_Assists;
                }

                foreach (Achievement a in achievements.Where(c => c.Type == 3 && !c.IsComplete))
                {
                    a.Counter += parameters.Meeting_Counter;
                    a.IsComplete = a.Requirement <= tracker.Meetings;
                }

                foreach (Achievement a in achievements.Where(c => c.Type == 4 && !c.IsComplete))
                {
                    a.Counter += parameters.Bonus_Counter;
                    a.IsComplete = a.Requirement <= tracker.Bonuses;
                }

                foreach (Achievement a in achievements.Where(c => c.Type == 5 && !c.IsComplete))
                {
                    a.Counter += parameters.Deal_Counter;
                    a.IsComplete = a.Requirement <= tracker.International_Deals;
                }

                foreach (Achievement a in achievements.Where(c => c.Type == 6 && !c.IsComplete))
                {
                    a.Counter += objectives.Where(c => c.State == (int)Objective_State.Completed).Count();
                    a.IsComplete = a.Requirement <= tracker.Objectives;
                }

                // The HighScore written earlier is included in the count, so a count of at most 1
                // means this is the player's first A for this scenario; only then is A_Ranks
                // raised. Calling Get_Rank again recolours the labels with the same result.
                if (Get_Rank() == "A" && mcallback.Get_Base_Realm().All<HighScore>().Where(c => c.Pandemic == parameters.Selection_Pandemic && c.Country == parameters.Selection_Country && c.Difficulty == parameters.Selection_Difficulty && c.Player == mcallback.Get_Player() && c.Rank == "A").Count() <= 1)
                {
                    tracker.A_Ranks++;
                    foreach (Achievement a in achievements.Where(c => c.Type == 7 && !c.IsComplete))
                    {
                        a.Counter++;
                        a.IsComplete = a.Requirement <= tracker.A_Ranks;
                    }
                }

                if (Get_Rank() == "S" && mcallback.Get_Base_Realm().All<HighScore>().Where(c => c.Pandemic == parameters.Selection_Pandemic && c.Country == parameters.Selection_Country && c.Difficulty == parameters.Selection_Difficulty && c.Player == mcallback.Get_Player() && c.Rank == "S").Count() <= 1)
                {
                    tracker.S_Ranks++;
                    foreach (Achievement a in achievements.Where(c => c.Type == 8 && !c.IsComplete))
                    {
                        a.Counter++;
                        a.IsComplete = a.Requirement <= tracker.S_Ranks;
                    }
                }

                // Open, shown type-9 entries of this difficulty complete when the game ended
                // within Requirement days.
                foreach (Achievement a in achievements.Where(c => c.Type == 9 && c.Difficulty == parameters.Selection_Difficulty && !c.IsComplete && c.State == (int)Achievement_State.Shown))
                {
                    a.IsComplete = a.Requirement >= parameters.Day_Counter;
                }

                // Completes when the final deaths per million, taken from the last Dead entry,
                // stay under Requirement.
                foreach (Achievement a in achievements.Where(c => c.Type == 10 && c.Difficulty == parameters.Selection_Difficulty && !c.IsComplete && c.State == (int)Achievement_State.Shown))
                {
                    a.IsComplete = a.Requirement > pandemic.Dead.Last() * 1000000.0 / country.Population;
                }

                // Completes when the vaccinated count per million exceeds Requirement.
                foreach (Achievement a in achievements.Where(c => c.Type == 11 && !c.IsComplete && c.State == (int)Achievement_State.Shown))
                {
                    // Here the multiplication happens before the division, in whole numbers wide
                    // enough for a country's vaccinated count, so the per-million value is not
                    // floating point.
                    a.IsComplete = a.Requirement < pandemic.Vaccinated * 1000000L / country.Population;
                }
                
                // For types 12–14 the Difficulty field is used as an index: into factors, into the
                // country stats or into the parameter's achievement flags.
                foreach (Achievement a in achievements.Where(c => c.Type == 12 && !c.IsComplete))
                {
                    a.IsComplete = factors[a.Difficulty].Maxed;
                }

                foreach (Achievement a in achievements.Where(c => c.Type == 13 && !c.IsComplete))
                {
                    a.IsComplete = country.Stats[a.Difficulty].Improved;
                }

                foreach (Achievement a in achievements.Where(c => c.Type == 14 && !c.IsComplete))
                {
                    a.IsComplete = parameters.Achievement_Tracker[a.Difficulty];
                }
            });
        }

        /// <summary>
        /// Host services: Get_Realm holds the finished game's state, and Get_Base_Realm holds
        /// persistent player data such as achievements, trackers and high scores.
        /// </summary>
        public interface ICommunicator
        {
            Realm Get_Realm();
            Realm Get_Base_Realm();
            void Dispose_Realm();
            void Click(int sound);
            string Get_Player();
        }
    }
}
