/*
 * Shows the projected effects of one action on a state and lets the player approve or reject it.
 * OnCreate copies the state name, the five effect values, the active and selected action indexes
 * and the approval flag out of the arguments. OnCreateView then draws each effect as a direction
 * icon, a colour and an unsigned number. Approving posts the selected index and the five effects
 * to the parent fragment manager under the "Action" key and closes the dialog; rejecting closes it
 * with no result. The host activity must implement ICommunicator, which plays the click sound for
 * both buttons.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using static Pandemic_Leader.Helpers.Game;
using Pandemic_Leader.Helpers;
using Realms;
using Android.Graphics;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Action : BaseDialogFragment
    {
        /// <summary>
        /// Key the approve result is posted under; only a listener registered with this exact key
        /// on the parent fragment manager receives it.
        /// </summary>
        private string REQUEST_CODE = "Action";

        private TextView t_heading, t_approval, t_support, t_income, t_workforce, t_popularity, t_resistance;
        private ImageView i_support, i_income, i_workforce, i_popularity, i_resistance;
        private ImageButton b_approve, b_reject;

        private string state;
        private int support;
        private int income;
        private int popularity;
        private int resistance;
        private int workforce;
        /// <summary>
        /// Index of the action already in force; it is compared with selected to decide whether the
        /// approve button is shown.
        /// </summary>
        private int active;
        private int selected;
        private bool approval;

        ICommunicator mcallback;

        /// <summary>
        /// Binds the host activity as the callback; a host that does not implement ICommunicator
        /// fails here, before any view is built, with the cast error rewrapped in a plain
        /// Exception.
        /// </summary>
        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);

            try
            {
                mcallback = (ICommunicator)context;
            }
            catch (Exception e)
            {
                throw new Exception(context.ToString() + "must implement ICommunication");
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {

            // The values are read before base.OnCreate and fall back to an empty name, zero
            // effects and no approval when a key is missing; a zero effect is then drawn as an up,
            // green change below.
            state = Arguments.GetString("State", "");
            support = Arguments.GetInt("Support", 0);
            income = Arguments.GetInt("Income", 0);
            popularity = Arguments.GetInt("Popularity", 0);
            resistance = Arguments.GetInt("Resistance", 0);
            workforce = Arguments.GetInt("Workforce", 0);
            active = Arguments.GetInt("Active", 0);
            selected = Arguments.GetInt("Selected", 0);
            approval = Arguments.GetBoolean("Approval", false);

            base.OnCreate(savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // A transparent window background, no dimming behind and the shared menu animation
            // leave only the inflated layout visible.
            var dialog = base.OnCreateDialog(savedInstanceState);

            dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            dialog.Window.ClearFlags(WindowManagerFlags.DimBehind);
            dialog.Window.Attributes.WindowAnimations = Resource.Style.MenuAnimation;
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_action, container, false);

            t_heading = view.FindViewById<TextView>(Resource.Id.textView_heading);
            t_approval = view.FindViewById<TextView>(Resource.Id.textView_approval);
            t_income = view.FindViewById<TextView>(Resource.Id.textView_income);
            t_workforce = view.FindViewById<TextView>(Resource.Id.textView_workforce);
            t_popularity = view.FindViewById<TextView>(Resource.Id.textView_popularity);
            t_resistance = view.FindViewById<TextView>(Resource.Id.textView_resistance);
            t_support = view.FindViewById<TextView>(Resource.Id.textView_support);

            i_income = view.FindViewById<ImageView>(Resource.Id.imageView_workforce_income);
            i_workforce = view.FindViewById<ImageView>(Resource.Id.imageView_workforce_workforce);
            i_popularity = view.FindViewById<ImageView>(Resource.Id.imageView_workforce_popularity);
            i_resistance = view.FindViewById<ImageView>(Resource.Id.imageView_workforce_resistance);
            i_support = view.FindViewById<ImageView>(Resource.Id.imageView_workforce_support);


            // The sign is shown only by icon and colour: a negative value gets the down chevron
            // and OrangeRed, zero or positive the up chevron and LawnGreen, while the text shows
            // Math.Abs. For example, income -5 shows a down chevron and a red "5 M".
            i_income.SetImageResource(income < 0 ? Resource.Drawable.icon_chevrons_down : Resource.Drawable.icon_chevrons_up);
            i_workforce.SetImageResource(workforce < 0 ? Resource.Drawable.icon_chevrons_down : Resource.Drawable.icon_chevrons_up);
            i_popularity.SetImageResource(popularity < 0 ? Resource.Drawable.icon_chevrons_down : Resource.Drawable.icon_chevrons_up);
            i_resistance.SetImageResource(resistance < 0 ? Resource.Drawable.icon_chevrons_down : Resource.Drawable.icon_chevrons_up);
            i_support.SetImageResource(support < 0 ? Resource.Drawable.icon_chevrons_down : Resource.Drawable.icon_chevrons_up);

            t_income.SetTextColor(income < 0 ? Color.OrangeRed : Color.LawnGreen);
            t_workforce.SetTextColor(workforce < 0 ? Color.OrangeRed : Color.LawnGreen);
            t_popularity.SetTextColor(popularity < 0 ? Color.OrangeRed : Color.LawnGreen);
            t_resistance.SetTextColor(resistance < 0 ? Color.OrangeRed : Color.LawnGreen);
            t_support.SetTextColor(support < 0 ? Color.OrangeRed : Color.LawnGreen);

            // selected indexes the action_names array, so it must be within that array's bounds;
            // approval picks element 0 of action_approval when true and element 1 when false.
            t_heading.Text = Resources.GetStringArray(Resource.Array.action_names)[selected] + " " + state;
            t_approval.Text = Resources.GetStringArray(Resource.Array.action_approval)[approval ? 0 : 1];

            t_approval.SetTextColor(approval ? Color.LawnGreen : Color.OrangeRed);

            t_income.Text = Math.Abs(income) + " M";
            t_workforce.Text = Math.Abs(workforce).ToString();
            t_popularity.Text = Math.Abs(popularity).ToString();
            t_resistance.Text = Math.Abs(resistance).ToString();
            t_support.Text = Math.Abs(support).ToString();

            b_approve = view.FindViewById<ImageButton>(Resource.Id.button_action_approve);
            // When the shown action is already the active one there is nothing to approve, so the
            // button is hidden but keeps its layout space (Invisible, not Gone).
            b_approve.Visibility = selected == active ? ViewStates.Invisible : ViewStates.Visible;
            b_approve.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);

                // The result carries the signed values rather than the absolute ones on screen, so
                // the receiver gets the real direction of each change.
                Bundle result = new Bundle();

                result.PutInt("Index", selected);
                result.PutInt("Workforce", workforce);
                result.PutInt("Income", income);
                result.PutInt("Popularity", popularity);
                result.PutInt("Resistance", resistance);
                result.PutInt("Support", support);

                // The result is set before Dismiss, so the parent still receives it even though
                // this dialog closes straight away.
                ParentFragmentManager.SetFragmentResult(REQUEST_CODE, result);
                Dismiss();
            };

            b_reject = view.FindViewById<ImageButton>(Resource.Id.button_action_reject);
            // Rejecting posts no result, so the parent's "Action" listener is not called.
            b_reject.Click +=  delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };

            return view;
        }

        /// <summary>
        /// Contract the host activity implements; this dialog needs only the click sound from it.
        /// </summary>
        public interface ICommunicator
        {
            void Click(int sound);
        }
    }
}
