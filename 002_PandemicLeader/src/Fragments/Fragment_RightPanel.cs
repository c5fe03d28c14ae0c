/*
 * Shows the game's three stage tracks, infection, action and cure, as three lists that mark and
 * center the current step of each. The single Stage record is read from the host's Realm, and its
 * Infection, Action and Cure values index the three selection arrays handed to the adapters.
 * SmoothScroll rewrites those arrays, tells the adapters to redraw and scrolls each list to its
 * step. It runs once when the view is built and again whenever the Stage raises PropertyChanged,
 * through a handler that lives from OnCreateView to OnDestroyView.
 */
using System;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Fragments
{
    public class Fragment_RightPanel : Fragment
    {

        RecyclerView recycler_transmission, recycler_action, recycler_research;
        Adapter_Stage adapter_transmission, adapter_action, adapter_research;
        /// <summary>
        /// The array lengths fix the valid step ranges: Infection 0 to 7, Action 0 to 9 and Cure 0
        /// to 8. A stored value outside these ranges throws IndexOutOfRangeException when it is
        /// indexed.
        /// </summary>
        bool[] selection_transmission = new bool[8];
        bool[] selection_action = new bool[10];
        bool[] selection_research = new bool[9];

        RecyclerView.SmoothScroller ss;
        RecyclerView.LayoutManager lm_transmission, lm_action, lm_research;

        Stage stage;
        System.ComponentModel.PropertyChangedEventHandler stage_changed;

        public interface ICommunicator
        {
            Realms.Realm Get_Realm();
        }
        ICommunicator mcallback;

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

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View nview = inflater.Inflate(Resource.Layout.fragment_right_panel, container, false);


            // First throws if the Realm holds no Stage, so a Stage record must exist before this
            // panel is shown.
            stage = mcallback.Get_Realm().All<Stage>().First();
            selection_transmission[stage.Infection] = true;
            selection_action[stage.Action] = true;
            selection_research[stage.Cure] = true;

            lm_transmission = new LinearLayoutManager(Context);
            lm_action = new LinearLayoutManager(Context);
            lm_research = new LinearLayoutManager(Context);

            recycler_transmission = nview.FindViewById<RecyclerView>(Resource.Id.recycler_right_transmission);
            recycler_transmission.SetLayoutManager(lm_transmission);
            // Each adapter gets its own label array, its own selection array and a distinct
            // number, 0, 1 or 2.
            adapter_transmission = new Adapter_Stage(Resources.GetStringArray(Resource.Array.subhub_infection), selection_transmission, 0);
            recycler_transmission.SetAdapter(adapter_transmission);

            recycler_action = nview.FindViewById<RecyclerView>(Resource.Id.recycler_right_action);
            recycler_action.SetLayoutManager(lm_action);
            adapter_action = new Adapter_Stage(Resources.GetStringArray(Resource.Array.subhub_action), selection_action, 1);
            recycler_action.SetAdapter(adapter_action);

            recycler_research = nview.FindViewById<RecyclerView>(Resource.Id.recycler_right_research);
            recycler_research.SetLayoutManager(lm_research);
            adapter_research = new Adapter_Stage(Resources.GetStringArray(Resource.Array.subhub_cure), selection_research, 2);
            recycler_research.SetAdapter(adapter_research);

            // Scrolls to the current steps once at build time; later changes arrive through the
            // handler below.
            SmoothScroll(stage.Infection, stage.Action, stage.Cure);

            // The handler is removed with the view, so a view made again has just its own.
            stage.PropertyChanged += stage_changed = delegate 
            {
                SmoothScroll(stage.Infection, stage.Action, stage.Cure);
            };        

            return nview;
        }

        public override void OnDestroyView()
        {
            stage.PropertyChanged -= stage_changed;
            base.OnDestroyView();
        }

        /// <summary>
        /// Selection is taken from the stage fields, while the scroll targets come from the
        /// arguments; every call here passes those same fields, so the two agree. For example,
        /// Infection 3 leaves only selection_transmission[3] true and scrolls the transmission list
        /// to position 3.
        /// </summary>
        private void SmoothScroll(int transmission, int action, int research)
        {
            // Each array is cleared before one entry is marked, which keeps exactly one item
            // selected per list; this matters because the arrays are fields that outlive each
            // view.
            for (int i = 0; i < selection_transmission.Length; i++) selection_transmission[i] = (stage.Infection == i) ? true : false;
            for (int i = 0; i < selection_action.Length; i++) selection_action[i] = (stage.Action == i) ? true : false;
            for (int i = 0; i < selection_research.Length; i++) selection_research[i] = (stage.Cure == i) ? true : false;

            adapter_transmission.NotifyDataSetChanged();
            adapter_action.NotifyDataSetChanged();
            adapter_research.NotifyDataSetChanged();

            // A new scroller is made for each list, and the ss field only holds the most recent
            // one.
            ss = new V_CenterScroller(recycler_transmission.Context) { TargetPosition = transmission };
            lm_transmission.StartSmoothScroll(ss);

            ss = new V_CenterScroller(recycler_action.Context) { TargetPosition = action };
            lm_action.StartSmoothScroll(ss);

            ss = new V_CenterScroller(recycler_research.Context) { TargetPosition = research };
            lm_research.StartSmoothScroll(ss);
        }
    }
}
