/*
 * Shows the credits as a dialog over the host activity. OnAttach takes the host as an
 * ICommunicator, and OnCreateDialog makes the window transparent, undimmed and animated.
 * OnCreateView inflates the layout and wires the close button to play a click sound through the
 * host and dismiss.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Credits : BaseDialogFragment
    {
        private ImageButton b_close;

        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);
            try
            {
                // The cast fails with InvalidCastException when the host does not implement
                // ICommunicator; that is rethrown as a plain Exception naming the context, so a
                // wrong host fails when attaching rather than on the first click.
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
            dialog.Window.ClearFlags(WindowManagerFlags.DimBehind);
            dialog.Window.Attributes.WindowAnimations = Resource.Style.DialogAnimation;
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_credits, container, false);

            b_close = view.FindViewById<ImageButton>(Resource.Id.b_credits_close);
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
            void Click(int sound);
        }
    }
}
