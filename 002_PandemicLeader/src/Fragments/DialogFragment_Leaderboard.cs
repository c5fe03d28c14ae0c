/*
 * Builds a leaderboard from stored HighScore records ranked S or A. It scores players across every
 * pandemic, country and difficulty combination, then shows the top ten plus the current leader's
 * own rank. Through ICommunicator the host supplies the Realm, the current leader's name and click
 * sounds, and refreshes the player after a reward. Arguments passed at creation say whether a
 * reward can be collected and what the next reward threshold is, and collecting adds the leader's
 * score to the Tracker's Points in a Realm write. OnCreateView loads the scores, finds the views,
 * runs Load_Scores and then binds the adapter to the resulting leaders list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Realms;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Leaderboard : BaseDialogFragment
    {
        //design items
        private ImageButton b_cancel;
        private ImageButton b_collect;
        private RecyclerView recycler_leaderboard;
        private ConstraintLayout l_leaderboard;
        private ImageView i_rank;
        private ImageView i_star;
        private TextView t_player;
        private TextView t_score;
        private TextView t_rank_number;
        private TextView t_glory;
        private TextView t_glory_info;
        private TextView t_glory_collect;

        //lists
        private List<HighScore> scores = new List<HighScore>();
        private List<Leader> leaders = new List<Leader>();

        //recycler
        private Adapter_Leaderboard adapter_leaderboard;

        //other
        private bool reward_available;
        private string next_reward;

        //listener
        private ICommunicator mcallback;
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            try
            {
                mcallback = (ICommunicator)context;
            }
            catch (Exception)
            {
                throw new Exception(context.ToString() + "must implement ICommunication");
            }

        }
        public override void OnStart()
        {
            Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            base.OnStart();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Arguments must be set before creation, because Reward_Available decides whether the
            // collect button can appear and Next_Reward fills the info text.
            reward_available = Arguments.GetBoolean("Reward_Available");
            next_reward = Arguments.GetString("Next_Reward");
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootview = inflater.Inflate(Resource.Layout.Layout_Leaderboard, container, false);
            // Only records ranked S or A take part, and everything after AsEnumerable, including
            // Distinct, runs in memory.
            var query = mcallback.Get_Base_Realm().All<HighScore>().Where(c => c.Rank == "S" || c.Rank == "A").AsEnumerable().Distinct();
            foreach(HighScore score in query)
            {
                scores.Add(score);
            }
            l_leaderboard = rootview.FindViewById<ConstraintLayout>(Resource.Id.l_leaderboard);
            i_rank = rootview.FindViewById<ImageView>(Resource.Id.i_rank);
            t_player = rootview.FindViewById<TextView>(Resource.Id.t_player);
            t_score = rootview.FindViewById<TextView>(Resource.Id.t_score);
            t_rank_number = rootview.FindViewById<TextView>(Resource.Id.t_rank_number);
            t_glory = rootview.FindViewById<TextView>(Resource.Id.t_glory);
            t_glory_info = rootview.FindViewById<TextView>(Resource.Id.t_glory_info);
            t_glory_collect = rootview.FindViewById<TextView>(Resource.Id.t_glory_collect);
            i_star = rootview.FindViewById<ImageView>(Resource.Id.i_star);
            ((AnimationDrawable)i_star.Background).Start();
            b_collect = rootview.FindViewById<ImageButton>(Resource.Id.b_collect);
            b_collect.Click += (o, e) => 
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                mcallback.Get_Base_Realm().Write(() =>
                {
                    // t_glory holds the leader's total from Load_Scores, and this button is
                    // visible only when the leader was matched, so the text has been set. The
                    // points go to the first Tracker record inside a Realm Write transaction.
                    mcallback.Get_Base_Realm().All<Tracker>().First().Points += int.Parse(t_glory.Text);
                });
                // After collecting, the collect controls are hidden and the info text shows the
                // next threshold, which matches the layout used when no reward is available; the
                // host then refreshes the player with rewarded set to true.
                t_glory_info.Visibility = ViewStates.Visible;
                t_glory_info.Text = Resources.GetString(Resource.String.next_reward) + " " + next_reward + " " + Resources.GetString(Resource.String.points);
                t_glory_collect.Visibility = ViewStates.Invisible;
                b_collect.Visibility = ViewStates.Invisible;
                mcallback.Update_Player("", true);
            };
            b_cancel = rootview.FindViewById<ImageButton>(Resource.Id.b_cancel);
            b_cancel.Click += (o, e) => 
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };
            // Must run after the views are found, since it writes to them, and before the adapter
            // is created, since it replaces leaders with a new list.
            Load_Scores();
            recycler_leaderboard = rootview.FindViewById<RecyclerView>(Resource.Id.recycler_leaderboard);
            recycler_leaderboard.SetLayoutManager(new LinearLayoutManager(Context));
            adapter_leaderboard = new Adapter_Leaderboard(leaders);
            recycler_leaderboard.SetAdapter(adapter_leaderboard);
            return rootview;
        }
        /// <summary>
        /// Every distinct player starts at 0. For each pandemic, country and difficulty from 0 to
        /// 2, the top ten players get 10 down to 1 points; for example, three players whose best
        /// scores are 900, 850 and 700 get 10, 9 and 8. Players placed below tenth in a combination
        /// get nothing for it.
        /// </summary>
        private void Load_Scores()
        {
            foreach (string player in scores.Select(c => c.Player).Distinct())
            {
                leaders.Add(new Leader() { Player = player, Score = 0 });
            }
            for (int pandemic = 0; pandemic < Data.pandemic_image.Length; pandemic++)
            {
                for (int country = 0; country < Data.country_image.Length; country++)
                {
                    for (int difficulty = 0; difficulty < 3; difficulty++)
                    {
                        // Sorting before GroupBy makes each group's First that player's highest
                        // score and orders the groups by those scores, so s is the player's
                        // placing, counting from 0.
                        var best_scores = scores.Where(x => x.Pandemic == pandemic && x.Country == country && x.Difficulty == difficulty).OrderByDescending(x => x.Score).GroupBy(x => x.Player).Select(x => x.First()).ToList();
                        for (int s = 0; s < best_scores.Count; s++)
                        {
                            if (s < 10)
                            {
                                leaders.First(c => c.Player == best_scores[s].Player).Score += (10 - s);
                            }
                        }
                    }
                }
            }
            leaders = leaders.OrderByDescending(c => c.Score).ToList();
            // The leader is looked up in the full sorted list, so the rank counts every player and
            // not just the top ten.
            var matched = leaders.Exists(c => c.Player == mcallback.Get_Leader());
            if (matched)
            {
                Leader me = leaders.First(c => c.Player == mcallback.Get_Leader());
                int rank = leaders.IndexOf(me);
                t_player.Text = me.Player;
                t_glory.Text = me.Score.ToString();
                t_score.Text = me.Score.ToString();
                // Ranks are zero-based, so positions 0 to 9 show an image from Data.rank_image and
                // later positions show rank + 1 as text; for example, index 14 shows 15.
                t_rank_number.Visibility = (rank < 10) ? ViewStates.Invisible : ViewStates.Visible;
                i_rank.Visibility = (rank < 10) ? ViewStates.Visible : ViewStates.Invisible;
                if (rank > 9)
                {
                    t_rank_number.Text = (rank + 1).ToString();
                }
                else
                {
                    i_rank.SetImageResource(Data.rank_image[rank]);
                }
            }
            else
            {
                // A leader with no entry gets the hs_success text, and the personal panel is
                // hidden below.
                t_glory_info.Text = Resources.GetString(Resource.String.hs_success);
            }
            l_leaderboard.Visibility = (matched) ? ViewStates.Visible : ViewStates.Invisible;
            // Collecting needs both an available reward and a matched leader; otherwise only the
            // info text is visible.
            b_collect.Visibility = (reward_available && matched) ? ViewStates.Visible : ViewStates.Invisible;
            t_glory_collect.Visibility = (reward_available && matched) ? ViewStates.Visible : ViewStates.Invisible;
            t_glory_info.Visibility = (reward_available && matched) ? ViewStates.Invisible : ViewStates.Visible;
            if (matched) t_glory_info.Text = Resources.GetString(Resource.String.next_reward) + " " + next_reward + " " + Resources.GetString(Resource.String.points);
            // Trims to the top ten for display, and because the list is already sorted and the
            // sort is stable, the second sort keeps that order.
            leaders = leaders.Take(10).OrderByDescending(c => c.Score).ToList();
        }

        public interface ICommunicator
        {
            Realm Get_Base_Realm();
            void Click(int sound);
            void Update_Player(string feedback, bool rewarded);
            string Get_Leader();
        }
    }
}
