/*
 * Plays the end-of-day summary: it steps through the day count, popularity, debt, decisions,
 * average support, party against opposition and a stay-chance bar, revealing each one in turn.
 * OnCreate copies the numbers from Arguments, with Chance defaulting to 100 and every other value
 * to 0. OnCreateView binds the views, locks the seek bar and posts Begin_Animation to the main
 * looper 100 ms later. Begin_Animation is a single async method that awaits short Task.Delay
 * pauses between steps, picking a support label and a colour for each stat from fixed bands. The
 * next-day button is made visible as the final step, and tapping it asks the host for Show_Day.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Firebase.Auth;
using Firebase.Database;
using static Pandemic_Leader.Helpers.Game;
using Realms;
using System;
using System.Linq;
using System.Threading.Tasks;
using static Android.Graphics.PorterDuff;

namespace Pandemic_Leader.Fragments
{
    public class Fragment_DayChange : AndroidX.Fragment.App.Fragment
    {
        // Variables
        // ---- Text Other
        private TextView t_h_daycount, t_daycount, t_h_popularity, t_popularity;
        private TextView t_h_decisions, t_decisions, t_pop_support, t_debt_support, t_decision_support;
        private TextView t_election_progress;
        private TextView t_h_debt, t_debt;
        private TextView t_h_avgsupport, t_avgsupport, t_h_stay, t_h_election;

        // ---- Button
        private ImageButton b_nextday;

        // --- Views
        private View v_bg;

        // --- Seek Bar
        private SeekBar sb_stay;

        // --- Status Variables
        private int day, decisions, support, avgsupport, chance, popularity, debt, party, opposition;

        // ================================================================
        // ---- Listener
        private ICommunicator mcallback;

        // ------------------------
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            try { mcallback = (ICommunicator)context; }
            catch (Exception) { throw new Exception($"{context}" + "must implement ICommunication"); }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Get Status
            day = Arguments.GetInt("Day_Counter", 0);
            debt = Arguments.GetInt("Debt", 0);
            decisions = Arguments.GetInt("Decision_Counter", 0);
            popularity = Arguments.GetInt("Popularity", 0);
            support = Arguments.GetInt("Support", 0);
            avgsupport = Arguments.GetInt("Average", 0);
            // A missing Chance sets the stay bar to 100 rather than 0.
            chance = Arguments.GetInt("Chance", 100);
            party = Arguments.GetInt("Party", 0);
            opposition = Arguments.GetInt("Opposition", 0);

            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Log.Debug("FragDC", "Banner Destroyed");
        }

        // ------------------------
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate
            View view = inflater.Inflate(Resource.Layout.fragment_daychange, container, false);

            // ---------------------
            // Texts
            v_bg = view.FindViewById<View>(Resource.Id.v_bg);
            b_nextday = view.FindViewById<ImageButton>(Resource.Id.b_nextday);
            b_nextday.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // The host decides what follows; this fragment does not remove itself.
                mcallback.Show_Day();
            };

            t_h_daycount = view.FindViewById<TextView>(Resource.Id.t_h_day);
            t_daycount = view.FindViewById<TextView>(Resource.Id.t_day);
            t_h_popularity = view.FindViewById<TextView>(Resource.Id.t_h_popularity);
            t_popularity = view.FindViewById<TextView>(Resource.Id.t_popularity);
            t_h_debt = view.FindViewById<TextView>(Resource.Id.t_h_debt);
            t_debt = view.FindViewById<TextView>(Resource.Id.t_debt);
            t_h_decisions = view.FindViewById<TextView>(Resource.Id.t_h_decisions);
            t_decisions = view.FindViewById<TextView>(Resource.Id.t_decisions);
            t_h_avgsupport = view.FindViewById<TextView>(Resource.Id.t_h_avgsupport);
            t_avgsupport = view.FindViewById<TextView>(Resource.Id.t_avgsupport);
            t_h_stay = view.FindViewById<TextView>(Resource.Id.t_h_stay);
            t_pop_support = view.FindViewById<TextView>(Resource.Id.t_pop_support);
            t_debt_support = view.FindViewById<TextView>(Resource.Id.t_debt_support);
            t_decision_support = view.FindViewById<TextView>(Resource.Id.t_decision_support);
            t_h_election = view.FindViewById<TextView>(Resource.Id.t_h_election);
            t_election_progress = view.FindViewById<TextView>(Resource.Id.t_election_progress);
            

            // ---------------------
            // SeekBar
            sb_stay = view.FindViewById<SeekBar>(Resource.Id.sb_stay);
            // The bar only displays the chance, so it is disabled to stop the player dragging it.
            sb_stay.Enabled = false;

            // ---------------------
            // Do the sequence
            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                // Posting to the main looper keeps the animation on the UI thread, which it needs
                // because every step touches views.
                Begin_Animation();
            }, 100);

            return view;
        }

        /// <summary>
        /// Each await gives the UI thread back during the pause; the continuation then resumes on
        /// the UI thread, where the view updates must run.
        /// </summary>
        private async void Begin_Animation()
        {
            // ---------------------
            // The very first - Fade in
            for (float i = 0; i < 1.01; i += 0.02f)
            {
                // The alpha rises by 0.02 every 25 ms, about 51 steps or roughly 1.3 s, ending at
                // about 1; the 1.01 bound lets the last step through despite float rounding.
                v_bg.Alpha = i;
                await Task.Delay(25);
            }

            // ---------------------
            // Days Display
            t_daycount.Text = day.ToString("D3");
            t_daycount.Visibility = ViewStates.Visible;
            t_h_daycount.Visibility = ViewStates.Visible;
            await Task.Delay(200);

            // Animate
            t_daycount.Text = (day + 1).ToString("D3");
            await Task.Delay(100);

            // ---------------------
            // Popularity Display
            t_h_popularity.Visibility = ViewStates.Visible;
            t_popularity.Visibility = ViewStates.Visible;
            // Popularity bands: below 25 gives (-5), 25 to 39 gives (-3), 40 to 49 gives (-1), 50
            // to 90 gives (+0) and 91 or more gives (+1). For example, 45 shows "(-1)" in yellow.
            t_popularity.Text = popularity.ToString("D2");

            // Set Color
            if (popularity < 25)
            {
                t_pop_support.Text = "(-5)";
                t_popularity.SetTextColor(Color.OrangeRed);
            }

            else if(popularity < 40)
            {
                t_pop_support.Text = "(-3)";
                t_popularity.SetTextColor(Color.Orange);
            }

            else if (popularity < 50)
            {
                t_pop_support.Text = "(-1)";
                t_popularity.SetTextColor(Color.Yellow);
            }

            else if (popularity < 91)
            {
                t_pop_support.Text = "(+0)";
                t_popularity.SetTextColor(Color.PaleGreen);
            }

            else
            {
                t_pop_support.Text = "(+1)";
                t_popularity.SetTextColor(Color.LawnGreen);
            }

            await Task.Delay(100);

            // Check
            t_pop_support.Visibility = ViewStates.Visible;
            // The label is filled in before this point but only shown now, so the adjustment
            // appears a moment after the stat.
            await Task.Delay(100);

            // ---------------------
            // Debt Display
            t_h_debt.Visibility = ViewStates.Visible;
            t_debt.Visibility = ViewStates.Visible;
            // The raw number is shown with a " B" suffix and no padding, for example -1500 becomes
            // "-1500 B".
            t_debt.Text = debt.ToString() + " B";

            // Debt bands, as the day applies them: below -2000 gives -5, -2000 to -1001 gives -3,
            // -1000 to -1 gives -1, and exactly 0 gives -0.
            if (debt < -2000)
            {
                t_debt_support.Text = "(-5)";
                t_debt.SetTextColor(Color.OrangeRed);
            }

            else if (debt < -1000)
            {
                t_debt_support.Text = "(-3)";
                t_debt.SetTextColor(Color.Orange);
            }

            else if (debt < 0)
            {
                t_debt_support.Text = "(-1)";
                t_debt.SetTextColor(Color.Yellow);
            }

            else if (debt == 0)
            {
                t_debt_support.Text = "(-0)";
                t_debt.SetTextColor(Color.LawnGreen);
            }

            // A debt above 0 matches none of the branches, so t_debt_support keeps whatever text
            // it already had and t_debt keeps its colour.
            await Task.Delay(100);

            // Check
            t_debt_support.Visibility = ViewStates.Visible;
            await Task.Delay(100);

            // ---------------------
            // Decisions Display
            t_decisions.Visibility = ViewStates.Visible;
            t_h_decisions.Visibility = ViewStates.Visible;
            // Decision bands: 0 gives (-5), 1 gives (-1), 2 gives (+0), and anything else,
            // including 3 or more, gives (+1).
            t_decisions.Text = decisions.ToString("D2");

            // Set Text Color
            if (decisions == 0)
            {
                t_decision_support.Text = "(-5)";
                t_decisions.SetTextColor(Color.OrangeRed);
            }

            else if (decisions == 1)
            {
                t_decision_support.Text = "(-1)";
                t_decisions.SetTextColor(Color.Orange);
            }

            else if (decisions == 2)
            {
                t_decision_support.Text = "(+0)";
                t_decisions.SetTextColor(Color.Yellow);
            }

            else
            {
                t_decision_support.Text = "(+1)";
                t_decisions.SetTextColor(Color.LawnGreen);
            }

            await Task.Delay(100);

            // Check
            t_decision_support.Visibility = ViewStates.Visible;
            await Task.Delay(100);

            // ---------------------
            // AVG Support Display
            t_avgsupport.Visibility = ViewStates.Visible;
            t_h_avgsupport.Visibility = ViewStates.Visible;
            // The value before today's support is shown first, then the new average 200 ms later.
            // For example, average 48 with support 3 shows "45" and then "48".
            t_avgsupport.Text = (avgsupport - support).ToString("D2");
            await Task.Delay(200);

            // Animate
            t_avgsupport.Text = avgsupport.ToString("D2");

            // Set color
            if (avgsupport < 25) { t_avgsupport.SetTextColor(Color.OrangeRed); }
            else if (avgsupport < 50) { t_avgsupport.SetTextColor(Color.Orange); }
            else { t_avgsupport.SetTextColor(Color.LawnGreen); }

            // Average support colours: below 25 is orange-red, 25 to 49 is orange and 50 or more
            // is green, with no separate label.
            await Task.Delay(100);

            // ---------------------
            // Election Progress Display
            SpannableString spannableText = new SpannableString($"{party:000}");
            spannableText.SetSpan(
                new ForegroundColorSpan(Color.LawnGreen),
                0,
                3,
                SpanTypes.ExclusiveExclusive);

            // Append adds to what the view already holds, so the three parts build "PPP - OOO";
            // party 12 and opposition 7 give "012 - 007".
            t_election_progress.Append(spannableText);

            // " - " is exactly three characters, which matches the span end of 3.
            spannableText = new SpannableString(" - ");
            spannableText.SetSpan(
                new ForegroundColorSpan(Color.White),
                0,
                3,
                SpanTypes.ExclusiveExclusive);

            t_election_progress.Append(spannableText);

            spannableText = new SpannableString($"{opposition:000}");
            spannableText.SetSpan(
                new ForegroundColorSpan(Color.OrangeRed),
                0,
                3,
                SpanTypes.ExclusiveExclusive);

            t_election_progress.Append(spannableText);

            t_h_election.Visibility = ViewStates.Visible;
            t_election_progress.Visibility = ViewStates.Visible;
            await Task.Delay(100);

            // ---------------------
            // SeekBar
            t_h_stay.Visibility = ViewStates.Visible;
            sb_stay.Visibility = ViewStates.Visible;
            sb_stay.Progress = chance;
            // This final pause comes just before the next-day button appears, so the button is the
            // last thing revealed.
            await Task.Delay(100);

            // ---------------------
            b_nextday.Visibility = ViewStates.Visible;
        }

        // ================================================================
        public interface ICommunicator
        {
            // Interface to communicate with Activity regarding about
            // Data saving, reading, and managing
            // ----------------
            // Show Decision
            void Show_Day();

            // Play SFX
            void Click(int sound);
        }
    }
}
