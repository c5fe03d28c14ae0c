/*
 * Shows a confirmation dialog with a close button and a confirm button, and hands each outcome to
 * the host activity through ICommunicator. OnAttach captures the host as the callback, OnCreate
 * reads the isCustom flag from the arguments, and OnCreateView wires the buttons, so the arguments
 * must be set before the fragment is created.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Confirmation : BaseDialogFragment
    {
        private ImageButton b_close, b_confirm;
        /// <summary>
        /// Set from the "isCustom" argument, false when absent; it decides which follow-up dialog
        /// the confirm button asks the host for.
        /// </summary>
        private bool isCustom;

        public interface ICommunicator
        {
            void Click(int sound);
            void Show_Dialog_NewGame();
            void Show_Dialog_CustomGame();
        }

        private ICommunicator mcallback;

        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);
            try
            {
                // The host context must implement ICommunicator; a failed cast is rethrown as a
                // general Exception carrying the context's text.
                mcallback = (ICommunicator)context;
            }
            catch (Exception)
            {
                throw new Exception(context.ToString() +
                                                       "must implement ICommunication");
            }
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            isCustom = Arguments.GetBoolean("isCustom", false);
            base.OnCreate(savedInstanceState);
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            // A transparent window background lets the inflated layout's own shape show instead of
            // the default dialog frame.
            dialog.Window.SetBackgroundDrawableResource(global::Android.Resource.Color.Transparent);
            return dialog;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.layout_confirmation, container, false);
            b_close = view.FindViewById<ImageButton>(Resource.Id.b_confirmation_close);
            b_close.Click += ((o, e) => {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            });

            b_confirm = view.FindViewById<ImageButton>(Resource.Id.b_confirmation_confirm);
            // Confirm plays the click sound and asks the host for the custom-game dialog when
            // isCustom is true, else the new-game dialog, without dismissing this dialog.
            b_confirm.Click += ((o, e) => {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                if (isCustom)
                {
                    mcallback.Show_Dialog_CustomGame();
                }
                else
                {
                    mcallback.Show_Dialog_NewGame();
                }

            });
            return view;
        }
    }
}
