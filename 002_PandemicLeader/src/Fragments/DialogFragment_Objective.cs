/*
 * Shows the game's objectives in a dialog. OnAttach takes the host as an ICommunicator, and
 * OnCreateDialog gives the window a transparent, undimmed, animated look. OnCreateView copies
 * every Objective from the host's Realm into a list, shows it through Adapter_Objective in a
 * vertical RecyclerView and wires the close button to play a click sound and dismiss.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Realms;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Objective : BaseDialogFragment
    {
        private ImageButton b_close;
        private RecyclerView recycler_objective;
        private List<Objective> objectives = new List<Objective>();

        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);
            try
            {
                // A host that does not implement ICommunicator makes the cast throw, and that is
                // rethrown here as a plain Exception naming the context.
                mcallback = (ICommunicator)context;
            }
            catch (Exception e)
            {
                throw new Exception(context.ToString() + "must implement ICommunication");
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            dialog.Window.Attributes.WindowAnimations = Resource.Style.DialogAnimation;
            // Clearing DimBehind leaves the screen behind the dialog at full brightness.
            dialog.Window.ClearFlags(WindowManagerFlags.DimBehind);
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_objective, container, false);
            // Objects are appended to the objectives field, which is created once with the
            // fragment, and the whole list is handed to the adapter below.
            foreach (var item in mcallback.Get_Realm().All<Objective>())
            {
                objectives.Add(item);
            }
            recycler_objective = view.FindViewById<RecyclerView>(Resource.Id.recycler_objectives);
            recycler_objective.SetLayoutManager(new LinearLayoutManager(Context));
            var adapter = new Adapter_Objective(objectives, Context);
            recycler_objective.SetAdapter(adapter);
            b_close = view.FindViewById<ImageButton>(Resource.Id.button_objecive_close);
            b_close.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };
            return view;
        }

        private ICommunicator mcallback;

        public interface ICommunicator
        {
            Realm Get_Realm();
            void Click(int sound);
        }
    }
}
