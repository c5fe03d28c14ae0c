/*
 * Shows the running election count and a projected seat split out of 450. OnCreate reads the
 * incumbent, opposition and forecast counts from the arguments. OnCreateView turns them into a
 * percentage reported, two tallies, a progress bar and a coloured projection line. The close
 * button plays a click through the host's ICommunicator and dismisses the dialog.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Election : BaseDialogFragment
    {
        /// <summary>
        /// Seat counts; the code treats 450 as the total, so the opposing side of the forecast is
        /// 450 - forecast.
        /// </summary>
        int party, opposition, forecast;

        private ImageButton b_close;

        private TextView t_progress, t_party, t_opposition, t_projection;
        private ProgressBar pb_election;

        ICommunicator mcallback;

        /// <summary>
        /// Binds the host as the callback; a host without ICommunicator fails here with the cast
        /// error rewrapped.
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

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);

            dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            dialog.Window.ClearFlags(WindowManagerFlags.DimBehind);
            dialog.Window.Attributes.WindowAnimations = Resource.Style.MenuAnimation;
            return dialog;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            party = Arguments.GetInt("Party", 0);
            opposition = Arguments.GetInt("Opposition", 0);
            forecast = Arguments.GetInt("Forecast", 0);

            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.dialog_election, container, false);

            t_progress = view.FindViewById<TextView>(Resource.Id.textView_election_progress);
            t_party = view.FindViewById<TextView>(Resource.Id.textView_election_incumbent);
            t_opposition = view.FindViewById<TextView>(Resource.Id.textView_election_opposition);
            t_projection = view.FindViewById<TextView>(Resource.Id.textView_election_projection);
            // Thresholds: above 250 is a projected win (light green), above 200 is unsure
            // (yellow), and 200 or below is a loss (orange). For a forecast of 260 the line reads
            // "260 - 190" followed by the win text.
            t_projection.SetBackgroundColor(forecast > 250 ? Color.LightGreen : forecast > 200 ? Color.Yellow : Color.Orange);
            t_projection.Text = Resources.GetString(Resource.String.election_projection) + ": " 
                + forecast.ToString() + " - " + (450 - forecast).ToString()
                + (forecast > 250 ? " (" + Resources.GetString(Resource.String.election_win) + ")" : forecast > 200 ? " (" + Resources.GetString(Resource.String.election_unsure) + ")" : " (" + Resources.GetString(Resource.String.election_lose) + ")");

            pb_election = view.FindViewById<ProgressBar>(Resource.Id.progressBar_health);

            // Integer arithmetic truncates: with 150 and 75 seats counted, 225 * 100 / 450 gives
            // 50; with 1 seat counted it gives 0. The same value drives both the text and the
            // progress bar.
            int progress = (party + opposition) * 100 / 450;
            t_progress.Text = progress + "% " + Resources.GetString(Resource.String.election_reported);
            t_party.Text = party.ToString();
            t_opposition.Text = opposition.ToString();
            pb_election.Progress = progress;

            b_close = view.FindViewById<ImageButton> (Resource.Id.button_election_close);
            b_close.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };

            return view;
        }

        public interface ICommunicator
        {
            void Click(int sound);
        }
    }
}
