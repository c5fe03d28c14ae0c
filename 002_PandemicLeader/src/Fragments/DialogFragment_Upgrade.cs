/*
 * Shows an upgrade offer with its title, description and glory cost, and lets the player confirm
 * it only when they hold enough glory. OnCreate reads Title, Detail, Glory and Upgrade from
 * Arguments, so whoever creates the dialog must supply that bundle. OnCreateView fills the texts,
 * starts the star's background animation and chooses between the confirm button and the error text
 * by comparing glory with the cost. Confirming posts an empty fragment result keyed by the title
 * to the parent fragment manager, and a listener registered under that same key receives it;
 * cancelling posts nothing. OnStart sets a transparent background and a still window animation.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using System;
using static Pandemic_Leader.Helpers.Game;
using Realms;
using Android.Graphics.Drawables;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Upgrade : BaseDialogFragment
    {
        // Variables
        // --- Text
        private TextView t_title, t_detail, t_glory, t_error;

        // --- Button
        private ImageButton b_confirm, b_cancel;

        // --- Image
        private ImageView i_star;

        // --- Upgrade
        private string title, detail;
        private int glory, upgrade;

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

        public override void OnStart()
        {
            Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            // Both window settings are made before base.OnStart, because DialogFragment shows its
            // dialog during OnStart and they should already apply when it appears.
            Dialog.Window.Attributes.WindowAnimations = Resource.Style.DialogAnimationStill;
            base.OnStart();
        }

        // ------------------------
        public override void OnCreate(Bundle savedInstanceState)
        {
            // Get Data from Activity
            title = Arguments.GetString("Title");
            // A missing string key reads as null and a missing int key as 0, so without a Glory
            // entry the player counts as having none.
            detail = Arguments.GetString("Detail");
            glory = Arguments.GetInt("Glory"); // Player Glory
            upgrade = Arguments.GetInt("Upgrade"); // Upgrade Glory

            base.OnCreate(savedInstanceState);
        }

        // ----------------
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate
            View view = inflater.Inflate(Resource.Layout.fragment_upgrade, container, false);

            // Texts
            t_title = view.FindViewById<TextView>(Resource.Id.t_title);
            t_detail = view.FindViewById<TextView>(Resource.Id.t_detail);
            t_glory = view.FindViewById<TextView>(Resource.Id.t_glory);
            t_error = view.FindViewById<TextView>(Resource.Id.t_error);
            // The star's background must be an AnimationDrawable, otherwise the cast on the next
            // step throws.
            i_star = view.FindViewById<ImageView>(Resource.Id.i_star_glow);

            // --------------
            // Set Background
            ((Android.Graphics.Drawables.AnimationDrawable)i_star.Background).Start();

            // --------------
            // Set Items
            t_title.Text = title;
            t_detail.Text = detail;
            // "D4" zero-pads the cost to four digits, for example 25 becomes "0025".
            t_glory.Text = upgrade.ToString("D4");

            // --------------
            // Check Glory
            t_error.Visibility = (glory < upgrade) ? ViewStates.Visible : ViewStates.Invisible;

            // Button Yes
            b_confirm = view.FindViewById<ImageButton>(Resource.Id.b_confirm);
            // Equal glory is enough: with glory 100 and cost 100 the confirm button shows and the
            // error stays hidden, while glory 99 does the reverse. Invisible keeps the button's
            // layout space.
            b_confirm.Visibility = (glory >= upgrade) ? ViewStates.Visible : ViewStates.Invisible;
            b_confirm.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // The result key is the title string itself, so the listener must register with
                // exactly the same title. The bundle is empty because the result itself is the
                // signal to apply the upgrade.
                ParentFragmentManager.SetFragmentResult(title, new Bundle());
                Dismiss();
            };

            // Button No
            b_cancel = view.FindViewById<ImageButton>(Resource.Id.b_cancel);
            b_cancel.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // Cancelling only closes the dialog; no fragment result is sent, so no listener
                // runs.
                Dismiss();
            };

            // Return
            return view;
        }

        // ================================================================
        public interface ICommunicator
        {
            // Interface to communicate with Activity regarding about
            // Data saving, reading, and managing
            // ----------------
            // Play SFX
            void Click(int sound);
        }
    }
}
