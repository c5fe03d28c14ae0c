/*
 * Shows a side panel of epidemic counts (healthy, total and active infected, dead, recovered,
 * vaccinated per million) taken from the first Pandemic, Parameter and Country records in the game
 * Realm, and refreshes them whenever Pandemic objects change. The hosting context must implement
 * ICommunicator. OnAttach stores it before OnCreateView uses it for both Realms, for numbered
 * navigation and for click sounds. Four image buttons each play a click and navigate to screens 9
 * to 12. While the tutorial runs, Tutorial_Toggle hides buttons and moves an animated arrow
 * according to the index of the first unshown tutorial entry. OnDestroy disposes the notification
 * subscription.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Transitions;

using AndroidX.Fragment.App;
using AndroidX.ConstraintLayout.Widget;

using static Pandemic_Leader.Helpers.Game;

using Realms;

namespace Pandemic_Leader.Fragments
{
    public class Fragment_LeftPanel : Fragment
    {        
        TextView t_healthy, t_total_infected, t_infected, t_dead, t_recovered, t_vaccinated;

        ImageButton b_disease, b_graph, b_country, b_state;

        View v_arrow;

        ConstraintLayout c_layout;

        /// <summary>
        /// The first Pandemic record; the notification callback reads its values again on every
        /// change instead of querying again.
        /// </summary>
        Pandemic pandemic;

        Parameter parameters;

        Country country;

        /// <summary>
        /// One reused ConstraintSet: each tutorial step clones the current layout into it, so
        /// constraints from an earlier step are replaced rather than added to.
        /// </summary>
        ConstraintSet set = new ConstraintSet();

        /// <summary>
        /// Tutorial records from the base Realm, in query order; the index of the first entry with
        /// Shown false decides how the panel is shown.
        /// </summary>
        List<Tutorial> tutorials;

        /// <summary>
        /// Drawable resource id for the country flag, read from the fragment arguments; it is 0
        /// when the key is absent.
        /// </summary>
        int flag;

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            try
            {
                // A context that does not implement ICommunicator makes the cast throw, and that
                // is rethrown with the context's name.
                mcallback = (ICommunicator)context;
            }
            catch (Exception)
            {
                throw new Exception(context.ToString() + "must implement ICommunication");
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Arguments must have been set when the fragment was created.
            flag = Arguments.GetInt("Flag", 0);

            base.OnCreate(savedInstanceState);            
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_left_panel, container, false);

            // First() throws if the Realm holds no Pandemic, and likewise for Parameter and
            // Country below.
            pandemic = mcallback.Get_Realm().All<Pandemic>().First();

            parameters = mcallback.Get_Realm().All<Parameter>().First();

            tutorials = mcallback.Get_Base_Realm().All<Tutorial>().ToList();

            country = mcallback.Get_Realm().All<Country>().First();

            t_healthy = view.FindViewById<TextView>(Resource.Id.tv_healthy);

            t_total_infected = view.FindViewById<TextView>(Resource.Id.tv_total_infected);

            t_infected = view.FindViewById<TextView>(Resource.Id.tv_infected);

            t_dead = view.FindViewById<TextView>(Resource.Id.tv_dead);

            t_recovered = view.FindViewById<TextView>(Resource.Id.tv_recovered);

            t_vaccinated = view.FindViewById<TextView>(Resource.Id.tv_vaccinated);

            t_total_infected.Text = pandemic.Total_Infected.ToString();

            // Hour_Counter selects the current hour in each series; the cast to int drops any
            // fraction.
            t_infected.Text = ((int)pandemic.Active_Infected[parameters.Hour_Counter]).ToString();

            t_healthy.Text = pandemic.Healthy.ToString();

            t_dead.Text = ((int)pandemic.Dead[parameters.Hour_Counter]).ToString();

            t_recovered.Text = ((int)pandemic.Recovered[parameters.Hour_Counter]).ToString();

            // Per-million rate computed in long so Vaccinated times 1,000,000 cannot overflow int:
            // 5,000 vaccinated in a population of 10,000,000 gives 5,000,000,000 / 10,000,000 =
            // 500, shown as "500/M". A Population of 0 throws on the division.
            t_vaccinated.Text = ((int)((long)pandemic.Vaccinated * 1000000 / country.Population)).ToString() + "/M";

            v_arrow = view.FindViewById<View>(Resource.Id.v_arrow);

            // The arrow's background must be an AnimationDrawable or this cast throws; it starts
            // animating at once, even while the arrow is hidden.
            AnimationDrawable animation = (AnimationDrawable)v_arrow.Background;

            animation.Start();

            c_layout = view.FindViewById<ConstraintLayout>(Resource.Id.layout_left_panel);

            b_disease = view.FindViewById<ImageButton>(Resource.Id.imagebutton_left_disease);

            b_disease.SetImageResource(pandemic.Image);

            b_disease.Click += delegate
            {
                // The sound is played before navigating; the screen numbers 9 to 12 are
                // interpreted by the host.
                mcallback.Click((int)Constants.Sound.Click_Normal);

                mcallback.Navigate(9);
            };

            b_country = view.FindViewById<ImageButton>(Resource.Id.imagebutton_left_flag);

            b_country.SetImageResource(flag);

            b_country.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);

                mcallback.Navigate(10);
            };

            b_graph = view.FindViewById<ImageButton>(Resource.Id.imagebutton_left_graph);

            b_graph.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);

                mcallback.Navigate(11);
            };

            b_state = view.FindViewById<ImageButton>(Resource.Id.imagebutton_left_state);

            b_state.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);

                mcallback.Navigate(12);
            };

            // The subscription covers every Pandemic object, but the callback only rereads the
            // cached pandemic, parameters and country, taking Hour_Counter again each time; the
            // changes and error arguments are ignored.
            token_pandemic = mcallback.Get_Realm().All<Pandemic>().SubscribeForNotifications((sender, changes, error) =>
            {
                t_total_infected.Text = pandemic.Total_Infected.ToString();

                t_infected.Text = ((int)pandemic.Active_Infected[parameters.Hour_Counter]).ToString();

                t_healthy.Text = pandemic.Healthy.ToString();

                t_dead.Text = ((int)pandemic.Dead[parameters.Hour_Counter]).ToString();

                t_recovered.Text = ((int)pandemic.Recovered[parameters.Hour_Counter]).ToString();

                t_vaccinated.Text = ((int)((long)pandemic.Vaccinated * 1000000 / country.Population)).ToString() + "/M";
            });

            //Just to show tutorial if needed
            if (tutorials.FindIndex(c => c.Shown == false) < 37 && tutorials.FindIndex(c => c.Shown == false) > -1)
            {
                // Reached when the first unshown tutorial index is 0 to 36: -1 (all shown) or 37
                // and later leave the buttons as laid out.
                b_country.Visibility = ViewStates.Invisible;

                b_disease.Visibility = ViewStates.Invisible;

                b_graph.Visibility = ViewStates.Invisible;

                b_state.Visibility = ViewStates.Invisible;

                v_arrow.Visibility = ViewStates.Visible;
            }

            return view;
        }

        public override void OnDestroy()
        {
            // Disposing the token stops the callbacks that write into the text views.
            token_pandemic.Dispose();

            base.OnDestroy();
        }

        /*Other Methods*/
        public void Tutorial_Toggle()
        {
            // The index is looked up again on every call, so each call sets the panel for the
            // current tutorial step.
            int index = tutorials.FindIndex(c => c.Shown == false);

            // Each call starts from all buttons hidden and the arrow visible; the cases below
            // reveal buttons step by step, and an index outside 32 to 37 keeps this state.
            b_country.Visibility = ViewStates.Invisible;

            b_disease.Visibility = ViewStates.Invisible;

            b_graph.Visibility = ViewStates.Invisible;

            b_state.Visibility = ViewStates.Invisible;

            v_arrow.Visibility = ViewStates.Visible;

            switch (index)
            {
                // Step 32 keeps the base state with the arrow in its laid-out position.
                case 32:

                    break;

                case 33:

                    // Step 33 reveals the graph button and turns the arrow 90 degrees.
                    b_graph.Visibility = ViewStates.Visible;

                    v_arrow.Rotation = 90;

                    // Cloning copies the layout's current constraints so that only the arrow's
                    // constraints change.
                    set.Clone(c_layout);

                    //place the arrow between the buttons
                    set.Connect(v_arrow.Id, ConstraintSet.Top, b_disease.Id, ConstraintSet.Top, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Bottom, b_disease.Id, ConstraintSet.Bottom, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Left, b_disease.Id, ConstraintSet.Left, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Right, b_disease.Id, ConstraintSet.Right, 0);

                    set.SetDimensionRatio(v_arrow.Id, "1:1");

                    // Starting the delayed transition before ApplyTo animates the arrow to its new
                    // place.
                    TransitionManager.BeginDelayedTransition(c_layout);

                    set.ApplyTo(c_layout);

                    break;

                case 34:

                    // Step 34 shows graph and disease; the arrow takes the country button's
                    // vertical position and the disease button's horizontal position, pointing at
                    // 180 degrees.
                    v_arrow.Rotation = 180;

                    b_graph.Visibility = ViewStates.Visible;

                    b_disease.Visibility = ViewStates.Visible;

                    set.Clone(c_layout);

                    //place the arrow between the buttons
                    set.Connect(v_arrow.Id, ConstraintSet.Top, b_country.Id, ConstraintSet.Top, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Bottom, b_country.Id, ConstraintSet.Bottom, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Left, b_disease.Id, ConstraintSet.Left, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Right, b_disease.Id, ConstraintSet.Right, 0);

                    set.SetDimensionRatio(v_arrow.Id, "1:1");

                    TransitionManager.BeginDelayedTransition(c_layout);

                    set.ApplyTo(c_layout);

                    break;

                case 35:

                    // Step 35 adds the country button and puts the arrow, unrotated, back over the
                    // disease button.
                    v_arrow.Rotation = 0;

                    b_graph.Visibility = ViewStates.Visible;

                    b_disease.Visibility = ViewStates.Visible;

                    b_country.Visibility = ViewStates.Visible;

                    set.Clone(c_layout);

                    //place the arrow between the buttons
                    set.Connect(v_arrow.Id, ConstraintSet.Top, b_disease.Id, ConstraintSet.Top, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Bottom, b_disease.Id, ConstraintSet.Bottom, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Left, b_disease.Id, ConstraintSet.Left, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Right, b_disease.Id, ConstraintSet.Right, 0);

                    set.SetDimensionRatio(v_arrow.Id, "1:1");

                    TransitionManager.BeginDelayedTransition(c_layout);

                    set.ApplyTo(c_layout);

                    break;

                case 36:

                    // Step 36 shows all four buttons and moves the arrow over the graph button.
                    v_arrow.Rotation = 0;

                    b_graph.Visibility = ViewStates.Visible;

                    b_disease.Visibility = ViewStates.Visible;

                    b_country.Visibility = ViewStates.Visible;

                    b_state.Visibility = ViewStates.Visible;

                    set.Clone(c_layout);

                    //place the arrow between the buttons
                    set.Connect(v_arrow.Id, ConstraintSet.Top, b_graph.Id, ConstraintSet.Top, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Bottom, b_graph.Id, ConstraintSet.Bottom, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Left, b_graph.Id, ConstraintSet.Left, 0);

                    set.Connect(v_arrow.Id, ConstraintSet.Right, b_graph.Id, ConstraintSet.Right, 0);

                    set.SetDimensionRatio(v_arrow.Id, "1:1");

                    TransitionManager.BeginDelayedTransition(c_layout);

                    set.ApplyTo(c_layout);

                    break;

                case 37:

                    // Step 37 ends the panel's tutorial: all buttons are visible and the arrow is
                    // Gone, so it takes no layout space.
                    b_graph.Visibility = ViewStates.Visible;

                    b_disease.Visibility = ViewStates.Visible;

                    b_country.Visibility = ViewStates.Visible;

                    b_state.Visibility = ViewStates.Visible;

                    v_arrow.Visibility = ViewStates.Gone;

                    break;
            }
        }

        /*Callback*/
        ICommunicator mcallback;
        /// <summary>
        /// Contract the host context must meet: Get_Realm supplies the game data, Get_Base_Realm
        /// the tutorial records, and Navigate and Click take integer codes.
        /// </summary>
        public interface ICommunicator
        {
            Realm Get_Realm();

            Realm Get_Base_Realm();            

            void Navigate(int fragment);

            void Click(int sound);
        }

        /// <summary>
        /// Set in OnCreateView and disposed in OnDestroy.
        /// </summary>
        IDisposable token_pandemic;
    }
}
