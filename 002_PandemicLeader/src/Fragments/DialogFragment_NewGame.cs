/*
 * Runs a three-step wizard in a full-screen dialog that picks a pandemic, then a country, then a
 * difficulty. The host activity, reached through ICommunicator, supplies the selection cards and a
 * Realm holding detail rows and Unlocker records. Tapping a card stores its position for the
 * current step, checks the matching Unlocker, fills that step's detail panel and fades it in. The
 * back and next buttons move the step index and refill the one card list in place. Start hands the
 * choice to the host only when all three steps are marked available, and otherwise opens the
 * achievement dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ConstraintLayout.Widget;
using System;
using System.Collections.Generic;
using Android.Views;
using Pandemic_Leader.Helpers;
using Android.Animation;
using Android.Graphics;
using System.Linq;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using Realms;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_NewGame : BaseDialogFragment
    {
        View view;
        /// <summary>
        /// Every card from the host. The steps filter it into selections, which is the list the
        /// card adapter holds, so selections is cleared and refilled rather than replaced.
        /// </summary>
        List<Selection> main_selections = new List<Selection>();
        List<Selection> selections = new List<Selection>();
        /// <summary>
        /// Filtered detail rows bound to the three detail adapters. Like selections, each one is
        /// refilled in place so its adapter keeps seeing the same list.
        /// </summary>
        List<Pandemic_Chars> pandemics = new List<Pandemic_Chars>();
        List<Country_Chars> countries = new List<Country_Chars>();
        List<Country_Objectives> objectives = new List<Country_Objectives>();
        /// <summary>
        /// Full tables read once from the base realm when the view is created. The detail lists
        /// above are filtered from these.
        /// </summary>
        List<Pandemic_Chars> main_pandemics;
        List<Country_Chars> main_countries;
        List<Country_Objectives> main_objectives;

        ImageButton b_next, b_prev, b_cancel;
        Button b_start;

        ImageView i_pandemic, i_country, i_difficulty,
            i_p_lock, i_c_lock, i_d_lock;
        TextView t_selection_alert, t_pandemic_name, t_pandemic_detail, t_country_name,
            t_difficulty_name, t_difficulty_detail;

        RecyclerView recycler_selection, recycler_pandemic, recycler_country, recycler_objective;

        ConstraintLayout cl_pandemic, cl_pandemic_hidden, cl_country,
            cl_country_hidden, cl_objective;

        private RecyclerView.SmoothScroller smoothScroller;
        private RecyclerView.LayoutManager lm;

        Adapter_Selection adapter_selection;
        Adapter_Country adapter_country;
        Adapter_Difficulty adapter_objective;
        Adapter_Pandemic adapter_pandemic;

        ObjectAnimator anim_alpha, anim_translate;
        AnimatorSet anim_set;
        ObjectAnimator anim;

        /// <summary>
        /// Current step: 0 is pandemic, 1 is country and 2 is difficulty. It also serves as the
        /// Type value when filtering cards, and as the index into selected, selection_available and
        /// the lay_list strings.
        /// </summary>
        int selection = 0;
        /// <summary>
        /// Zero-based card position chosen at each step. Unlocker records are numbered from one, so
        /// lookups add 1, while cards and detail rows compare the raw positions.
        /// </summary>
        int[] selected = new int[3];
        bool[] selection_available = new bool[3];
        bool selection_active;
        List<Unlocker> unlockers;

        ICommunicator mcallback;

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // The host activity must implement ICommunicator; a failed cast is rethrown with the
            // context's name in the message.
            try { mcallback = (ICommunicator)context; }
            catch (Exception) 
            { throw new Exception(context.ToString() + "must implement ICommunication"); }
        }
        public override void OnStart()
        {
            // The transparent background and the dialog animation style are set before
            // base.OnStart, and the window is stretched to fill the screen.
            Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            Dialog.Window.Attributes.WindowAnimations = Resource.Style.animation_dialog;
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent); //Fullscreen
            base.OnStart();
        }
        public override void OnCreate(Bundle savedInstanceState) => base.OnCreate(savedInstanceState);
        public override void OnDestroy()
        {
            anim.Cancel();
            base.OnDestroy();
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.dialog_new_game, container, false);

            main_selections = mcallback.Get_Selections();
            main_pandemics = mcallback.Get_Base_Realm().All<Pandemic_Chars>().ToList();
            main_countries = mcallback.Get_Base_Realm().All<Country_Chars>().ToList();
            main_objectives = mcallback.Get_Base_Realm().All<Country_Objectives>().ToList();

            // Clears every card's selected flag and starts step 0 with pandemic cards only. Later
            // steps filter by comparing Type with the step number instead.
            foreach (var s in main_selections)
            {
                s.IsSelected = false;
                if(s.Type == (int)Selection_Type.Pandemic)
                    selections.Add(s);
            }

            unlockers = mcallback.Get_Base_Realm().All<Unlocker>().ToList();

            i_pandemic = view.FindViewById<ImageView>(Resource.Id.i_pandemic);
            i_country = view.FindViewById<ImageView>(Resource.Id.i_country);
            i_difficulty = view.FindViewById<ImageView>(Resource.Id.i_difficulty);

            i_p_lock = view.FindViewById<ImageView>(Resource.Id.i_p_lock);
            i_c_lock = view.FindViewById<ImageView>(Resource.Id.i_c_lock);
            i_d_lock = view.FindViewById<ImageView>(Resource.Id.i_d_lock);

            t_selection_alert = view.FindViewById<TextView>(Resource.Id.t_selection_alert);
            t_pandemic_name = view.FindViewById<TextView>(Resource.Id.t_pandemic_name);
            t_pandemic_detail = view.FindViewById<TextView>(Resource.Id.t_pandemic_detail);
            t_country_name = view.FindViewById<TextView>(Resource.Id.t_country_name);
            t_difficulty_name = view.FindViewById<TextView>(Resource.Id.t_difficulty_name);
            t_difficulty_detail = view.FindViewById<TextView>(Resource.Id.t_difficulty_detail);

            cl_pandemic = view.FindViewById<ConstraintLayout>(Resource.Id.cl_pandemic);
            cl_country = view.FindViewById<ConstraintLayout>(Resource.Id.cl_country);
            cl_objective = view.FindViewById<ConstraintLayout>(Resource.Id.cl_objective);
            cl_pandemic_hidden = view.FindViewById<ConstraintLayout>(Resource.Id.cl_pandemic_hidden);
            cl_country_hidden = view.FindViewById<ConstraintLayout>(Resource.Id.cl_country_hidden);

            lm = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);

            recycler_selection = view.FindViewById<RecyclerView>(Resource.Id.recycler_selection);
            recycler_selection.SetLayoutManager(lm);
            adapter_selection = new Adapter_Selection(selections, unlockers);
            recycler_selection.SetAdapter(adapter_selection);
            smoothScroller = new CenterScroller(recycler_selection.Context);
            var snapHelper = new PagerSnapHelper();
            snapHelper.AttachToRecyclerView(recycler_selection);
            smoothScroller.TargetPosition = 0;
            lm.StartSmoothScroll(smoothScroller);
            adapter_selection.ItemClick += (o, e) =>
            {
                if (e.Position != -1)
                {
                    mcallback.Click((int)Constants.Sound.Click_Normal);

                    smoothScroller = new CenterScroller(recycler_selection.Context);
                    smoothScroller.TargetPosition = e.Position;
                    lm.StartSmoothScroll(smoothScroller);

                    // The last step has no following step, so next stays hidden there; on other
                    // steps it appears now that a card is chosen.
                    b_next.Visibility = (selection == 2) ? ViewStates.Gone : ViewStates.Visible;

                    // Flags only the tapped card, inside a write transaction on the base realm,
                    // and then redraws every card.
                    mcallback.Get_Base_Realm().Write(() =>
                    {
                        for(int i = 0; i < selections.Count; i++)
                            selections[i].IsSelected = (i == e.Position) ? true : false;
                    });
                    adapter_selection.NotifyDataSetChanged();

                    // The lookup uses the whole combination, not only this step. With selected =
                    // {2, 0, 0} at step 0 it needs the Unlocker with Pandemic 3, Country 1 and
                    // Difficulty 1. First requires at least one match.
                    selected[selection] = e.Position;
                    selection_available[selection] = !unlockers.Where(c => c.Pandemic == selected[0] + 1 
                        && c.Country == selected[1] + 1 
                        && c.Difficulty == selected[2] + 1).First().IsLocked;

                    // A first-step position of 5 disables start with the start_country_locked
                    // text, whatever the other steps hold.
                    if (selected[0] == 5)
                    {
                        b_start.Enabled = false;
                        b_start.Text = Resources.GetString(Resource.String.start_country_locked);
                    }
                    else if (selection_available.Count(c => c) / selection_available.Count() != 1)
                    {
                        b_start.Enabled = true;
                        b_start.Text = Resources.GetString(Resource.String.start_not_available);
                    }
                    else
                    {
                        b_start.Enabled = true;
                        b_start.Text = Resources.GetString(Resource.String.start_unlocked);
                    }

                    // Fills and fades in the current step's panel, and marks the step as chosen
                    // for the next-button check in Load_Selection_Adapter.
                    Load_Data(e.Position);
                    Manage_Views(true, true, true);
                    selection_active = true;
                }
            };

            recycler_pandemic = view.FindViewById<RecyclerView>(Resource.Id.recycler_pandemic);
            recycler_pandemic.SetLayoutManager(new LinearLayoutManager(Context));
            adapter_pandemic = new Adapter_Pandemic(pandemics);
            recycler_pandemic.SetAdapter(adapter_pandemic);

            recycler_country = view.FindViewById<RecyclerView>(Resource.Id.recycler_country);
            recycler_country.SetLayoutManager(new LinearLayoutManager(Context));
            adapter_country = new Adapter_Country(countries);
            recycler_country.SetAdapter(adapter_country);

            recycler_objective = view.FindViewById<RecyclerView>(Resource.Id.recycler_objective);
            recycler_objective.SetLayoutManager(new LinearLayoutManager(Context));
            adapter_objective = new Adapter_Difficulty(objectives, Context);
            recycler_objective.SetAdapter(adapter_objective);

            b_prev = view.FindViewById<ImageButton>(Resource.Id.b_prev);
            b_next = view.FindViewById<ImageButton>(Resource.Id.b_next);
            b_start = view.FindViewById<Button>(Resource.Id.b_start);
            b_cancel = view.FindViewById<ImageButton>(Resource.Id.b_cancel);

            // Going back clears availability and the choice for the step being left, so neither the
            // start check nor the lock lookups of the earlier steps count a choice the player has
            // backed out of. The step's panel is hidden without animation.
            b_prev.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                selection_available[selection] = false;
                selected[selection] = 0;
                selection_active = false;
                Manage_Views(false, false, false);
                // The step index changes before Load_Selection_Adapter runs, because that method
                // reads it for the card filter, the alert text and the buttons.
                selection--;
                Load_Selection_Adapter();
            };
            b_next.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                selection_active = false;
                // The current panel stays visible with its inner detail part collapsed, so earlier
                // choices remain on screen while the next step loads.
                Manage_Views(true, false, false);
                selection++;
                Load_Selection_Adapter();
            };
            b_start.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // Same all-three check as in the card click. When it passes, the host receives the
                // zero-based positions in selected.
                if (selection_available.Count(c => c) / selection_available.Count() == 1)
                {
                    mcallback.Start_Transition(selected);
                    Dismiss();
                }
                else
                {
                    Dismiss();
                    mcallback.Show_Dialog_Achievement();
                }
            };
            b_cancel.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };


            // The alert text pulses between yellow and orange every second until the dialog is
            // destroyed. "textColor" is animated as a colour.
            anim = ObjectAnimator.OfArgb(t_selection_alert, "textColor",  (int)Color.Yellow, (int)Color.Orange);
            anim.SetDuration(1000);
            anim.RepeatCount = ValueAnimator.Infinite;
            anim.RepeatMode = ValueAnimatorRepeatMode.Reverse;
            anim.Start();

            // The alert starts on the step-0 entry of lay_list. Load_Selection_Adapter indexes
            // this array by step, so it needs at least three entries.
            t_selection_alert.Text = Resources.GetStringArray(Resource.Array.lay_list)[0];
            return view;
        }

        /// <summary>
        /// Runs after every step change. It scrolls back to the first card, updates the alert text
        /// and the back and next buttons, and rebuilds the card list for the new step.
        /// </summary>
        void Load_Selection_Adapter()
        {
            smoothScroller = new CenterScroller(recycler_selection.Context);
            smoothScroller.TargetPosition = 0;
            lm.StartSmoothScroll(smoothScroller);

            t_selection_alert.Text = Resources.GetStringArray(Resource.Array.lay_list)[selection];
            b_prev.Visibility = (selection == 0) ? ViewStates.Gone : ViewStates.Visible;
            // Both callers clear selection_active first, so next is hidden right after a step
            // change until a card is tapped.
            b_next.Visibility = (selection != 2 && selection_active) ? ViewStates.Visible : ViewStates.Gone;

            selections.Clear();
            // Difficulty cards also depend on earlier choices. For example, pandemic card 1 and
            // country card 2 list only the cards with Pandemic 1 and Country 2.
            if (selection == 2)
            {
                foreach (var c in main_selections.Where(c => c.Type == selection 
                    && c.Pandemic == selected[0] && c.Country == selected[1]).ToList())
                    selections.Add(c);
            }
            else
            {
                foreach (var c in main_selections.Where(c => c.Type == selection).ToList())
                    selections.Add(c);
            }

            adapter_selection.NotifyDataSetChanged();
        }

        /// <summary>
        /// Fills the current step's panel for card position pos. Each branch sets the picture and
        /// text from the card, shows the lock icon when the matching Unlocker is locked, and
        /// refills its detail list. It is called after selected has been updated, so
        /// selected[selection] equals pos.
        /// </summary>
        void Load_Data(int pos)
        {
            if (selection == 0)
            {
                i_pandemic.SetImageResource(selections[pos].Image);
                t_pandemic_name.Text = selections[pos].Title;
                t_pandemic_detail.Text = selections[pos].Detail;
                // Unlike the availability check in the click handler, the lock icons also filter
                // by Type. Numbering is one-based, so pandemic card 0 looks up Pandemic 1.
                i_p_lock.Visibility = (unlockers.Where(c => c.Type == (int)Selection_Type.Pandemic && c.Pandemic == selected[0] + 1).First().IsLocked) 
                    ? ViewStates.Visible : ViewStates.Gone;

                pandemics.Clear();
                foreach (var c in main_pandemics.Where(c => c.Pandemic == pos).ToList())
                    pandemics.Add(c);
                adapter_pandemic.NotifyDataSetChanged();
            }
            else if (selection == 1)
            {
                i_country.SetImageResource(selections[pos].Image);
                t_country_name.Text = selections[pos].Title;
                i_c_lock.Visibility = (unlockers.Where(c => c.Type == (int)Selection_Type.Country && c.Country == selected[1] + 1).First().IsLocked) 
                    ? ViewStates.Visible : ViewStates.Gone;

                countries.Clear();
                foreach (var c in main_countries.Where(c => c.Pandemic == selected[0] && c.Country == pos).ToList())
                    countries.Add(c);
                adapter_country.NotifyDataSetChanged();
            }
            else
            {
                i_difficulty.SetImageResource(selections[pos].Image);
                t_difficulty_name.Text = selections[pos].Title;
                t_difficulty_detail.Text = selections[pos].Detail;
                // With pandemic 1, country 2 and difficulty 0 chosen, this looks up the Unlocker
                // with Pandemic 2, Country 3 and Difficulty 1. It then lists the objectives with
                // Pandemic 1, Country 2 and Difficulty 0.
                i_d_lock.Visibility = (unlockers.Where(c => c.Type == (int)Selection_Type.Difficulty && c.Pandemic == selected[0] + 1 
                    && c.Country == selected[1] + 1 && c.Difficulty == selected[2] + 1).First().IsLocked) 
                    ? ViewStates.Visible : ViewStates.Gone;

                objectives.Clear();
                foreach (var c in main_objectives.Where(c => c.Pandemic == selected[0] && c.Country == selected[1] 
                    && c.Difficulty == pos).ToList())
                    objectives.Add(c);
                adapter_objective.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// show drives the step's main panel and h_show its inner detail part. The difficulty step
        /// has no inner part and toggles the start button instead, so h_show is unused there.
        /// Visibility is set right after the animation starts, and the callers here ask for
        /// animation only when showing.
        /// </summary>
        void Manage_Views(bool show, bool h_show, bool animate)
        {
            if (selection == 0)
            {
                Toggle_View(cl_pandemic, show, animate);
                cl_pandemic.Visibility = (show) ? ViewStates.Visible : ViewStates.Gone;
                cl_pandemic_hidden.Visibility = (h_show) ? ViewStates.Visible : ViewStates.Gone;
            }
            else if (selection == 1)
            {
                Toggle_View(cl_country, show, animate);
                cl_country.Visibility = (show) ? ViewStates.Visible : ViewStates.Gone;
                cl_country_hidden.Visibility = (h_show) ? ViewStates.Visible : ViewStates.Gone;
            }
            else
            {
                Toggle_View(cl_objective, show, animate);
                Toggle_View(b_start, show, animate);
                cl_objective.Visibility = (show) ? ViewStates.Visible : ViewStates.Gone;
                b_start.Visibility = (show) ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        /// <summary>
        /// When animate is set, this runs a fresh 500 ms set that slides the view 50 pixels up into
        /// place while fading it in, or does the reverse. Without animate nothing runs, and only
        /// the caller's visibility change applies.
        /// </summary>
        void Toggle_View(View layout, bool show, bool animate)
        {
            if (animate)
            {
                anim_set = new AnimatorSet();
                if (show)
                {
                    anim_translate = ObjectAnimator.OfFloat(layout, "translationY", 50f, 0f);
                    anim_alpha = ObjectAnimator.OfFloat(layout, "alpha", 0f, 1f);
                }
                else
                {
                    anim_translate = ObjectAnimator.OfFloat(layout, "translationY", 0f, 50f);
                    anim_alpha = ObjectAnimator.OfFloat(layout, "alpha", 1f, 0f);
                }

                anim_set.PlayTogether(anim_alpha, anim_translate);
                anim_set.SetDuration(500);
                anim_set.Start();
            }
        }

        /// <summary>
        /// The dialog reads the cards and the base realm through this interface, plays click
        /// sounds, and hands over either the final choice or the request for the achievement
        /// dialog.
        /// </summary>
        public interface ICommunicator
        {
            List<Selection> Get_Selections();
            Realms.Realm Get_Base_Realm();
            void Show_Dialog_Achievement();
            void Start_Transition(int[] selected);
            void Click(int sound);
        }
    }
}
