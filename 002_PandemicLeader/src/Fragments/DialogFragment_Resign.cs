/*
 * Shows a confirmation dialog that either ends the game or returns to it, with every action handed
 * to the host activity. OnAttach casts the context to ICommunicator, so the host must implement
 * it. OnCreateDialog clears the window background and OnCreateView inflates the layout and wires
 * three buttons. Each button plays the normal click sound, dismisses the dialog and then calls
 * either Resign or Resume_Game on the host.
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
using Android.Util;
using Android.Graphics;
using System.Timers;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Resign : BaseDialogFragment
    {
        // Variables
        // --- Button
        private ImageButton b_close;
        private Button b_confirm, b_cancel;

        // ================================================================
        // ---- Listener
        private ICommunicator mcallback;

        // ------------------------
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // A host that does not implement ICommunicator fails the cast here, and the failure is
            // rethrown as a plain Exception naming the context, so the error shows up at attach
            // time rather than on the first click.
            try { mcallback = (ICommunicator)context; }
            catch (Exception) { throw new Exception($"{context}" + "must implement ICommunication"); }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        // ------------------------
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Create Dialog
            Dialog dialog = base.OnCreateDialog(savedInstanceState);

            // Set Color of the background
            dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            // A transparent window background leaves only the inflated layout's own drawables
            // visible around the dialog.
            return dialog;
        }

        // ----------------
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate
            View view = inflater.Inflate(Resource.Layout.fragment_resign, container, false);

            // Button Confirm
            b_confirm = view.FindViewById<Button>(Resource.Id.b_confirm);
            b_confirm.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // The dialog is dismissed before the host callback runs, so the host handles
                // Resign with this dialog already on its way out.
                Dismiss();
                mcallback.Resign();
            };

            // Button Cancel
            b_cancel = view.FindViewById<Button>(Resource.Id.b_cancel);
            b_cancel.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
                mcallback.Resume_Game();
            };

            // Button Close
            b_close = view.FindViewById<ImageButton>(Resource.Id.b_close);
            // The close icon does exactly what the cancel button does: sound, dismiss, resume.
            b_close.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
                mcallback.Resume_Game();
            };

            // Return
            return view;
        }

        // ================================================================
        public interface ICommunicator
        {
            void Resign();
            void Resume_Game();
            /// <summary>
            /// Receives a value cast from Constants.Sound; all three buttons here pass
            /// Click_Normal.
            /// </summary>
            void Click(int sound);
        }
    }
}
