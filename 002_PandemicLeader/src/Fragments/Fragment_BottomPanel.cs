/*
 * Shows every Alert stored in the host activity's Realm as a list, with a close button that hands
 * dismissal back to the host. The host is reached only through ICommunicator, which is bound in
 * OnAttach, so OnCreateView relies on OnAttach having run first. A Realm change subscription made
 * in OnCreateView redraws the list, and its token is released in OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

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
    public class Fragment_BottomPanel : Fragment
    {

        RecyclerView recycler_alert;
        Adapter_Alert adapter_alert;
        ImageButton btn_close;

        List<Alert> alerts;

        IDisposable token_alert;

        public interface ICommunicator
        {
            Realms.Realm Get_Realm();
            void Close_Alert_Panel();
        }
        ICommunicator mcallback;

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            try
            {
                // A host that does not implement ICommunicator makes this cast throw, and that is
                // rethrown as an exception naming the context, so the panel fails at attach time
                // rather than on first use.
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
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View nview = inflater.Inflate(Resource.Layout.fragment_bottom_panel, container, false);

            // ToList copies the current query results into a plain list, and the adapter is built
            // from that list.
            alerts = mcallback.Get_Realm().All<Alert>().ToList();


            btn_close = nview.FindViewById<ImageButton>(Resource.Id.btn_close);
            btn_close.Click += delegate {
                mcallback.Close_Alert_Panel();
            };
            

            recycler_alert = nview.FindViewById<RecyclerView>(Resource.Id.recycler_alert);
            recycler_alert.SetLayoutManager(new LinearLayoutManager(Context));
            adapter_alert = new Adapter_Alert(alerts);
            recycler_alert.SetAdapter(adapter_alert);

            token_alert = mcallback.Get_Realm().All<Alert>().SubscribeForNotifications((sender, changes, error) =>
            {
                // Realm's first callback carries null changes for the initial results, so only
                // later inserts, edits or deletions redraw the list.
                if(changes != null)
                {
                    adapter_alert.NotifyDataSetChanged();
                }
            });
            return nview;
        }

        public override void OnDestroy()
        {
            token_alert.Dispose();
            base.OnDestroy();
        }
    }
}
