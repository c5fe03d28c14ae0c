/*
 * Shows the current disease: its image, name, four rate figures, a description that opens on tap,
 * and a list of factors, all read from the host's game Realm and kept current. OnCreateView takes
 * the first Pandemic and all Factor objects, fills the views and sets up the factor adapter. It
 * then subscribes to Realm notifications on both collections: factor changes refresh single
 * adapter rows, and pandemic changes rewrite the four rate texts. OnDestroy disposes both
 * subscription tokens. The close button removes this fragment through the activity's support
 * fragment manager. If the Realm holds no Pandemic, First() throws before any view is filled.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Realms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Pandemic_Leader.Fragments
{
    public class Fragment_Disease : AndroidX.Fragment.App.Fragment
    {
        // Variables
        // --- Image
        private ImageView i_disease;

        // --- Button
        private ImageButton b_cancel;

        // --- Text
        private TextView t_disease;
        private TextView t_detection, t_transmission, t_mortality, t_mutation, t_detail;

        // --- Recycler View
        private RecyclerView rv_factors;

        // --- Game Variable
        private Pandemic pandemic;
        /// <summary>
        /// A list copied from the Realm query when the view is created; the adapter is built on it
        /// and is refreshed by row index when factors change.
        /// </summary>
        private List<Factor> factors;

        // --- Adapter
        private Adapter_Factor adapter_factor;

        // --- Detail State
        private bool showing_detail;

        // --- Listener
        private IDisposable token_pandemic;
        /// <summary>
        /// Both tokens must be kept, because disposing them is the only way the shown code stops
        /// the Realm callbacks.
        /// </summary>
        private IDisposable token_factor;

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
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            // Disposing the tokens stops Realm from calling back into handlers that update this
            // fragment's views.
            token_pandemic.Dispose();
            token_factor.Dispose();
            
            base.OnDestroy();
        }

        // ------------------------
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate
            View view = inflater.Inflate(Resource.Layout.fragment_disease, container, false);

            // Get Pandemic Info
            pandemic = mcallback.Get_Realm().All<Pandemic>().First();
            factors = mcallback.Get_Realm().All<Factor>().ToList();

            // -----------------------
            // Pandemic Name and Image
            i_disease = view.FindViewById<ImageView>(Resource.Id.i_disease);
            // The Pandemic stores a drawable resource id in Image, which is used directly here.
            i_disease.SetImageResource(pandemic.Image);

            // --------------
            i_disease.Click += delegate 
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // showing_detail starts false and each tap flips it. Gone removes the description
                // from the layout rather than just hiding it. t_detail is assigned further down,
                // before any tap can reach this handler.
                showing_detail = !showing_detail;
                t_detail.Visibility = showing_detail ? ViewStates.Visible : ViewStates.Gone;
            };
                
            t_disease = view.FindViewById<TextView>(Resource.Id.t_disease);
            t_disease.Text = pandemic.Name;

            // --------------
            // Button Cancel
            b_cancel = view.FindViewById<ImageButton>(Resource.Id.b_cancel);
            b_cancel.Click += delegate 
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // The fragment is removed with the same support fragment manager it is expected to
                // be added through; no back-stack entry is made.
                Activity.SupportFragmentManager.BeginTransaction().Remove(this).Commit();
            };

            // -----------------------
            // Disease Factors detail
            t_detection = view.FindViewById<TextView>(Resource.Id.t_detection);
            t_transmission = view.FindViewById<TextView>(Resource.Id.t_transmission);
            t_mortality = view.FindViewById<TextView>(Resource.Id.t_mortality);
            t_mutation = view.FindViewById<TextView>(Resource.Id.t_mutation);

            // Update Factors
            t_detection.Text = $"{pandemic.Detection_Rate * 200:00.0} %";
            t_transmission.Text = $"{pandemic.Hidden_Transmission_Rate * 1000:00.0} %";
            t_mortality.Text = $"{pandemic.Mortality_Rate * 100:00.0} %";
            t_mutation.Text = $"{pandemic.Mutation_Rate:00.0} %";

            // Description
            t_detail = view.FindViewById<TextView>(Resource.Id.t_detail);
            t_detail.Text = pandemic.Detail;

            // -----------------------
            // Factors / Upgrades
            rv_factors = view.FindViewById<RecyclerView>(Resource.Id.rv_upgrades);
            rv_factors.SetLayoutManager(new LinearLayoutManager(Context));
            // The adapter is built on the same factors list that the notification handler below
            // refreshes by index.
            adapter_factor = new Adapter_Factor(factors);
            rv_factors.SetAdapter(adapter_factor);

            // --------------
            // Check Factors
            token_factor = mcallback.Get_Realm().All<Factor>().SubscribeForNotifications((sender, changes, error) =>
            {
                // Factor Updated!
                if (changes != null)
                {
                    // Realm's first callback, which carries the initial results, has null changes
                    // and is skipped. Later callbacks are handled only for modified indices, with
                    // one NotifyItemChanged per index; insertions and deletions are not forwarded.
                    foreach (int i in changes.ModifiedIndices)
                    {
                        adapter_factor.NotifyItemChanged(i);
                    }
                }
            });

            // Listen to real time update of the Pandemic
            token_pandemic = mcallback.Get_Realm().All<Pandemic>().SubscribeForNotifications((sender, changes, error) =>
            {
                // Pandemic Updated!
                if (changes != null)
                {
                    // Any change in the Pandemic collection refreshes all four figures. They are
                    // read again from the same managed pandemic object, which already holds the
                    // committed values, using the same scaling as the first fill.
                    t_detection.Text = $"{pandemic.Detection_Rate * 200:00.0} %";
                    t_transmission.Text = $"{pandemic.Hidden_Transmission_Rate * 1000:00.0} %";
                    t_mortality.Text = $"{pandemic.Mortality_Rate * 100:00.0} %";
                    t_mutation.Text = $"{pandemic.Mutation_Rate:00.0} %";
                }
            });

            // Return
            return view;
        }

        // ================================================================
        public interface ICommunicator
        {
            // Interface to communicate with Activity regarding about
            // Data saving, reading, and managing
            // ----------------
            // Get Realm
            Realm Get_Realm();

            // Play SFX
            void Click(int sound);
        }
    }
}
