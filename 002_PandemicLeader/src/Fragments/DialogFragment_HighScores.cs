/*
 * Shows a high score table that the player filters by pandemic, country and difficulty, each
 * picked by scrolling a snapping vertical list. OnCreate reads the starting indices from the
 * arguments. OnCreateView loads every HighScore from the host's Realm once into all_scores, builds
 * the three selection lists and the score list, and smooth-scrolls each selection list to its
 * starting index. When a list comes to rest, its Recycler_Listener calls Update_Selection, which
 * reads the snapped item's position into pandemic, country or difficulty and, once load_counter
 * has run out, calls Load_Scores to refill the top ten from the cached scores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Realms;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_HighScores : BaseDialogFragment
    {
        #region view items
        private ImageButton b_cancel;
        private RecyclerView recycler_scores, recycler_pandemic, recycler_country, recycler_difficulty;
        private RecyclerView.SmoothScroller ss;
        private RecyclerView.LayoutManager lm_pandemic, lm_country, lm_difficulty;

        private SnapHelper snap_pandemic, snap_country, snap_difficulty;

        private ConstraintLayout l_hscore;
        private ImageView i_rank;
        private TextView t_player, t_score, t_rank, t_rank_number;
        #endregion

        #region adapter items
        private Adapter_Selection_Score adapter_pandemic, adapter_country, adapter_difficulty;
        private Adapter_Score adapter_score;

        private List<Selection> selections = new List<Selection>();
        private List<HighScore> scores = new List<HighScore>();
        /// <summary>
        /// Every HighScore read from Realm when the view is created; Load_Scores filters this cache
        /// instead of querying again.
        /// </summary>
        private List<HighScore> all_scores = new List<HighScore>();
        #endregion


        #region state items
        /// <summary>
        /// Indices of the chosen pandemic, country and difficulty; Load_Scores compares them
        /// directly with HighScore.Pandemic, Country and Difficulty, so a list position must equal
        /// the stored value.
        /// </summary>
        private int pandemic, country, difficulty;
        /// <summary>
        /// Idle events to ignore before scores load: it drops by one on every idle event and
        /// Load_Scores runs only once it is below zero, so the first two idle events from any list
        /// load nothing and the third and later ones do.
        /// </summary>
        private int load_counter = 2;
        #endregion

        private ICommunicator mcallback;
        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);
            try
            {
                mcallback = (ICommunicator)context;
            }
            catch (Exception e)
            {
                throw new Exception(context.ToString() + "must implement ICommunication");
            }
        }

        public override void OnStart()
        {
            Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            // Stretches the dialog window to fill the screen in both directions; the Dialog
            // already exists by OnStart, so its window can be set here.
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            base.OnStart();
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // Missing keys fall back to 0, the first item of each list.
            pandemic = Arguments.GetInt("Pandemic", 0);
            country = Arguments.GetInt("Country", 0);
            difficulty = Arguments.GetInt("Difficulty", 0);
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_highscores, container, false);

            selections = mcallback.Get_Selections();
            foreach (var item in selections) { item.IsSelected = false; }
            // Clears the selected flag on every selection inside a Realm write transaction, so the
            // change is stored in the Realm.
            mcallback.Get_Base_Realm().Write(() =>
            {
                foreach (var item in selections) { item.IsSelected = false; }
            });

            foreach (var item in mcallback.Get_Base_Realm().All<HighScore>().AsEnumerable().Distinct())
                all_scores.Add(item);
            l_hscore = view.FindViewById<ConstraintLayout>(Resource.Id.layout_hscore_player);
            i_rank = view.FindViewById<ImageView>(Resource.Id.img_player_rank);
            t_player = view.FindViewById<TextView>(Resource.Id.text_player);
            t_rank = view.FindViewById<TextView>(Resource.Id.text_player_rank);
            t_score = view.FindViewById<TextView>(Resource.Id.text_player_score);
            t_rank_number = view.FindViewById<TextView>(Resource.Id.text_player_rank_number);
            lm_pandemic = new LinearLayoutManager(Context);
            lm_country = new LinearLayoutManager(Context);
            lm_difficulty = new LinearLayoutManager(Context);
            recycler_pandemic = view.FindViewById<RecyclerView>(Resource.Id.recycler_popup);
            recycler_pandemic.SetLayoutManager(lm_pandemic);
            adapter_pandemic = new Adapter_Selection_Score(selections.Where(c => c.Type == (int)Selection_Type.Pandemic).ToList());
            recycler_pandemic.SetAdapter(adapter_pandemic);
            recycler_country = view.FindViewById<RecyclerView>(Resource.Id.recycler_popup_country);
            recycler_country.SetLayoutManager(lm_country);
            adapter_country = new Adapter_Selection_Score(selections.Where(c => c.Type == (int)Selection_Type.Country).ToList());
            recycler_country.SetAdapter(adapter_country);
            recycler_difficulty = view.FindViewById<RecyclerView>(Resource.Id.recycler_popup_difficulty);
            recycler_difficulty.SetLayoutManager(lm_difficulty);
            // Difficulty choices are filtered by the starting pandemic and country only; this list
            // is built once here and is not rebuilt when those selections change later.
            adapter_difficulty = new Adapter_Selection_Score(selections.Where(c => c.Type == (int)Selection_Type.Difficulty && c.Pandemic == pandemic && c.Country == country).ToList());
            recycler_difficulty.SetAdapter(adapter_difficulty);
            recycler_scores = view.FindViewById<RecyclerView>(Resource.Id.recycler_popup_scores);
            recycler_scores.SetLayoutManager(new LinearLayoutManager(Context));
            adapter_score = new Adapter_Score(scores);
            recycler_scores.SetAdapter(adapter_score);
            // PagerSnapHelper makes each list settle with one item centred, which FindSnapView
            // later returns as the current choice.
            snap_pandemic = new PagerSnapHelper();
            snap_pandemic.AttachToRecyclerView(recycler_pandemic);
            snap_country = new PagerSnapHelper();
            snap_country.AttachToRecyclerView(recycler_country);
            snap_difficulty = new PagerSnapHelper();
            snap_difficulty.AttachToRecyclerView(recycler_difficulty);
            // Each list opens on its starting index; the ss field is reused, each assignment
            // replacing the previous scroller after that one has been started.
            ss = new V_CenterScroller(recycler_pandemic.Context);
            ss.TargetPosition = pandemic;
            lm_pandemic.StartSmoothScroll(ss);
            ss = new V_CenterScroller(recycler_country.Context);
            ss.TargetPosition = country;
            lm_country.StartSmoothScroll(ss);
            ss = new V_CenterScroller(recycler_difficulty.Context);
            ss.TargetPosition = difficulty;
            lm_difficulty.StartSmoothScroll(ss);
            // Listeners are added after the opening scrolls start; their idle events go through
            // load_counter in Update_Selection.
            recycler_pandemic.AddOnScrollListener(new Recycler_Listener(this, 0));
            recycler_country.AddOnScrollListener(new Recycler_Listener(this, 1));
            recycler_difficulty.AddOnScrollListener(new Recycler_Listener(this, 2));
            b_cancel = view.FindViewById<ImageButton>(Resource.Id.button_popup_cancel);
            b_cancel.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };
            return view;
        }

        private void Load_Scores()
        {
            // scores is the list object given to Adapter_Score in OnCreateView, so it is cleared
            // and refilled in place rather than reassigned.
            scores.Clear();

            // Example: with fifteen scores for the current pandemic, country and difficulty, the
            // ten highest are kept, ordered from highest to lowest.
            scores.AddRange(all_scores.Where(c => c.Country == country && c.Pandemic == pandemic && c.Difficulty == difficulty)
                .OrderByDescending(c => c.Score).Take(10));

            // The leader is matched by exact name; when the name appears more than once, First
            // takes the highest-ranked entry, and its index picks the rank image.
            if (scores.Exists(c => c.Player == mcallback.Get_Leader()))
            {
                var player = scores.First(c => c.Player == mcallback.Get_Leader());
                var place = scores.IndexOf(player);

                l_hscore.Visibility = ViewStates.Visible;
                t_player.Text = player.Player;
                t_score.Text = player.Score.ToString();
                t_rank.Text = player.Rank;

                // With at most ten entries place is 0 to 9 here, so the image is always shown and the
                // number stays hidden.
                t_rank_number.Visibility = place < 10 ? ViewStates.Invisible : ViewStates.Visible;
                i_rank.Visibility = place < 10 ? ViewStates.Visible : ViewStates.Invisible;

                if (place > 9) { t_rank_number.Text = (place + 1).ToString(); }
                else
                {
                    i_rank.SetImageResource(Data.rank_image[place]);
                }
            }
            else
            {
                l_hscore.Visibility = ViewStates.Invisible;
            }

            adapter_score.NotifyDataSetChanged();
        }

        private void Update_Selection(int recycler)
        {
            // The click sound plays on every idle event, including the ones load_counter skips.
            mcallback.Click((int)Constants.Sound.Click_Normal);
            switch (recycler)
            {
                case 0:
                    pandemic = recycler_pandemic.GetChildAdapterPosition(snap_pandemic.FindSnapView(lm_pandemic));
                    break;
                case 1:
                    country = recycler_country.GetChildAdapterPosition(snap_country.FindSnapView(lm_country));
                    break;
                case 2:
                    difficulty = recycler_difficulty.GetChildAdapterPosition(snap_difficulty.FindSnapView(lm_difficulty));
                    break;
            }
            load_counter--;
            if (load_counter < 0)
                Load_Scores();
        }

        /// <summary>
        /// Passes a selection list's scroll events to the dialog; the recycler number 0, 1 or 2
        /// picks the case in Update_Selection for pandemic, country or difficulty.
        /// </summary>
        public class Recycler_Listener : RecyclerView.OnScrollListener
        {
            private DialogFragment_HighScores dialog;
            private int recycler;
            public Recycler_Listener(DialogFragment_HighScores _dialog, int _recycler)
            {
                dialog = _dialog;
                recycler = _recycler;
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                base.OnScrolled(recyclerView, dx, dy);
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                base.OnScrollStateChanged(recyclerView, newState);
                // Only the idle state counts, so a fling or snap reports one selection when it
                // stops rather than one per scroll step.
                if (newState == RecyclerView.ScrollStateIdle)
                {
                    dialog.Update_Selection(recycler);
                }
            }
        }

        /// <summary>
        /// Methods the host activity must provide: the Realm holding HighScore and selection data,
        /// the selection list, click sound playback and the current leader's name, which
        /// Load_Scores matches against HighScore.Player.
        /// </summary>
        public interface ICommunicator
        {
            Realm Get_Base_Realm();

            List<Selection> Get_Selections();

            void Click(int sound);

            string Get_Leader();
        }
    }
}
