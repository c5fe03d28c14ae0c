/*
 * Shows the first stored Country record in a detail panel. The host activity must implement
 * ICommunicator, which supplies the Realm and plays sounds. OnCreateView fills the text fields and
 * the flag from that record and binds a RecyclerView to a list of its stats. It then subscribes to
 * Realm change notifications on the same Stats collection so that edited rows are redrawn.
 * OnDestroy disposes that subscription, and the cancel button removes the fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;

using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Realms;

namespace Pandemic_Leader.Fragments
{
    public class Fragment_Country : AndroidX.Fragment.App.Fragment
    {
        TextView t_country_name;
        TextView t_country_pop;
        TextView t_country_cash;
        TextView t_country_income;
        TextView t_country_workforce;
        TextView t_country_support;

        RecyclerView rv_country;
        Adapter_Stat adapter_stat;
        /// <summary>
        /// Filled once in OnCreateView from country.Stats and handed to the adapter, so
        /// notification indices are applied to this list by position.
        /// </summary>
        List<Country_Stat> country_stat = new List<Country_Stat>();

        ImageButton b_cancel;
        ImageView i_country;

        Country country;

        IDisposable token_stat;
        ICommunicator mcallback;

        public interface ICommunicator
        {
            Realm Get_Realm();
            void Click(int sound);
        }

        /// <summary>
        /// The host context is cast to ICommunicator; if the cast fails, it is replaced by a plain
        /// Exception carrying the context's string.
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
                throw new Exception(context.ToString() + "must implement ICommunication");
            }

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            // Ends the Realm subscription made in OnCreateView so HandlerStat is no longer called
            // after the fragment is gone.
            token_stat.Dispose();
            base.OnDestroy();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.fragment_country, container, false);
            // LINQ First throws if no Country is stored, so a Country must exist before this
            // fragment is shown.
            country = mcallback.Get_Realm().All<Country>().First();
            country_stat.AddRange(country.Stats);

            b_cancel = view.FindViewById<ImageButton>(Resource.Id.b_cancel);
            b_cancel.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // Removing this fragment through a committed transaction closes the panel, which
                // runs OnDestroy and releases the notification token.
                Activity.SupportFragmentManager.BeginTransaction().Remove(this).Commit();
            };

            t_country_name = view.FindViewById<TextView>(Resource.Id.t_country_name);
            t_country_name.Text = country.Name;

            t_country_pop = view.FindViewById<TextView>(Resource.Id.t_country_pop);
            t_country_pop.Text = country.Population.ToString();

            t_country_cash = view.FindViewById<TextView>(Resource.Id.t_country_cash);
            // "N0" groups thousands with no decimals, so a cash value of 1500 becomes "1,500 B"
            // (the separator depends on culture).
            t_country_cash.Text = country.Initial_Cash.ToString("N0") + " B";

            t_country_income = view.FindViewById<TextView>(Resource.Id.t_country_income);
            t_country_income.Text = country.Initial_Income.ToString("N0") + " M";

            t_country_workforce = view.FindViewById<TextView>(Resource.Id.t_country_workforce);
            t_country_workforce.Text = country.Initial_WorkForce.ToString();

            t_country_support = view.FindViewById<TextView>(Resource.Id.t_country_support);
            t_country_support.Text = country.Min_Support.ToString();

            i_country = view.FindViewById<ImageView>(Resource.Id.i_country);
            i_country.SetImageResource(country.Flag_Image);

            rv_country = view.FindViewById<RecyclerView>(Resource.Id.rv_country);
            rv_country.SetLayoutManager(new LinearLayoutManager(Context));
            adapter_stat = new Adapter_Stat(country_stat);
            rv_country.SetAdapter(adapter_stat);
            // The subscription watches the Stats of the same first Country, so its indices line up
            // with country_stat.
            token_stat = mcallback.Get_Realm().All<Country>().First().Stats.SubscribeForNotifications(HandlerStat);

            return view;
        }

        /// <summary>
        /// Only modified indices are forwarded to the adapter as single-row refreshes; a null
        /// change set refreshes nothing, but the debug log runs on every callback.
        /// </summary>
        private void HandlerStat(IRealmCollection<Country_Stat> sender, ChangeSet changes, Exception error)
        {

            if (changes != null)
            {
                // Handle UI updates here
                foreach (int i in changes.ModifiedIndices)
                {
                    adapter_stat.NotifyItemChanged(i);
                }
            }
            Android.Util.Log.Debug("Game", "Country Stat Changed");
        }
    }
}
