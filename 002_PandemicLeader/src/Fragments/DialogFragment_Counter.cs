/*
 * Shows an animated, non-dimming dialog that highlights which of four counter labels matches the
 * current decision count, and presets a seek bar to a chance value. OnCreate reads both values
 * from the arguments and OnCreateView applies them to the inflated layout. The close button plays
 * a click through the host callback before dismissing.
 */
namespace Pandemic_Leader.Fragments
{
    using Android.Content;
    using Android.Graphics.Drawables;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using System;
    public class DialogFragment_Counter : BaseDialogFragment
    {
        private TextView t_count_1, t_count_2, t_count_3, t_count_4;
        private ImageButton b_close;
        private SeekBar sb_chance;
        /// <summary>
        /// The decision count comes from "Decision_Counter" and defaults to 0; only the values 0 to
        /// 3 select a label to highlight.
        /// </summary>
        private int decisions;
        /// <summary>
        /// The seek bar progress comes from "Chance" and defaults to 100 when the argument is
        /// absent.
        /// </summary>
        private int chance;
        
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

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            dialog.Window.Attributes.WindowAnimations = Resource.Style.DialogAnimation;
            dialog.Window.SetBackgroundDrawableResource(global::Android.Resource.Color.Transparent);
            // Clearing DimBehind leaves the screen behind the dialog undimmed.
            dialog.Window.ClearFlags(WindowManagerFlags.DimBehind);
            return dialog;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            decisions = Arguments.GetInt("Decision_Counter", 0);
            chance = Arguments.GetInt("Chance", 100);
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.layout_index_counter, container, false);
            t_count_1 = view.FindViewById<TextView>(Resource.Id.t_count_1);
            t_count_2 = view.FindViewById<TextView>(Resource.Id.t_count_2);
            t_count_3 = view.FindViewById<TextView>(Resource.Id.t_count_3);
            t_count_4 = view.FindViewById<TextView>(Resource.Id.t_count_4);
            sb_chance = view.FindViewById<SeekBar>(Resource.Id.sb_chance);
            sb_chance.Progress = chance;

            // The count picks the highlighted label. For example, 2 passes t_count_3 first, so it
            // gets the background and the other three are cleared. Any other value matches no case
            // and leaves the backgrounds as inflated.
            switch (decisions)
            {
                case 0:
                    Set_Background(t_count_1, t_count_2, t_count_3, t_count_4);
                    break;
                case 1:
                    Set_Background(t_count_2, t_count_1, t_count_3, t_count_4);
                    break;
                case 2:
                    Set_Background(t_count_3, t_count_2, t_count_1, t_count_4);
                    break;
                case 3:
                    Set_Background(t_count_4, t_count_2, t_count_3, t_count_1);
                    break;
            }

            b_close = view.FindViewById<ImageButton>(Resource.Id.b_counter_close);
            b_close.Click += ((o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            });

            return view;
        }

        /// <summary>
        /// Only the first argument gets the highlight drawable and the rest have their backgrounds
        /// removed, so the order of the last three does not matter.
        /// </summary>
        private void Set_Background(TextView t1, TextView t2, TextView t3, TextView t4)
        {
            t1.SetBackgroundResource(Resource.Drawable.background_searchview);
            t2.Background = null;
            t3.Background = null;
            t4.Background = null;
        }
    }
}
