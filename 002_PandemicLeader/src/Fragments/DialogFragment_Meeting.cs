/*
 * Shows a meeting dialog whose status text and join button depend on a Status flag passed in the
 * arguments. Pressing join plays a click and posts an empty fragment result under the "Meeting"
 * key to the parent fragment manager, which is how listeners there learn of the join. Both join
 * and close then dismiss the dialog.
 */
namespace Pandemic_Leader.Fragments
{
    using Android.Content;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using System;
    public class DialogFragment_Meeting : BaseDialogFragment
    {
        private TextView t_status;
        private ImageButton b_join, b_close;
        private bool meeting_status, toggled;
        /// <summary>
        /// This is the result key used with SetFragmentResult; a listener must register under the
        /// same string to receive the join signal.
        /// </summary>
        private string REQUEST_CODE = "Meeting";

        public interface ICommunicator
        {
            void Click(int sound);
        }

        private ICommunicator mcallback;

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            try
            {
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
            meeting_status = Arguments.GetBoolean("Status", false);
            base.OnCreate(savedInstanceState);
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            dialog.Window.SetBackgroundDrawableResource(global::Android.Resource.Color.Transparent);
            dialog.Window.ClearFlags(WindowManagerFlags.DimBehind);
            dialog.Window.Attributes.WindowAnimations = Resource.Style.DialogAnimation;
            return dialog;

        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.layout_parliament, container, false);

            t_status = view.FindViewById<TextView>(Resource.Id.t_parliament_status);
            // A true status shows the first entry of the status string array, and false shows the
            // second.
            t_status.Text = Resources.GetStringArray(Resource.Array.file_initial_meeting_status)[meeting_status ? 0 : 1];
            b_join = view.FindViewById<ImageButton>(Resource.Id.b_parliament_join);
            b_join.Click += ((o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                toggled = true;
                Join_Meeting();

            });
            b_close = view.FindViewById<ImageButton>(Resource.Id.b_parliament_close);
            b_close.Click += ((o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            });
            // Invisible rather than Gone keeps the join button's place in the layout when the
            // status is false.
            b_join.Visibility = meeting_status ? ViewStates.Visible : ViewStates.Invisible;
            return view;
        }

        private void Join_Meeting()
        {
            if(toggled)
            {
                Console.WriteLine("Toggle Detected");
                // The bundle carries no data; receiving a result under this key is the whole
                // message.
                ParentFragmentManager.SetFragmentResult(REQUEST_CODE, new Bundle());
            }

            Dismiss();
        }
    }
}
