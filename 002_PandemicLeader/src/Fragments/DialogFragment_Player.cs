/*
 * A dialog that cannot be cancelled asks for a leader name and enables confirm only while the
 * trimmed text is longer than four characters. Confirm shows a progress bar and passes the name to
 * the host's Check_Leader. Calling Toggle_UI with isError true then shows a message and brings the
 * button back for another try.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using AndroidX.Fragment.App;
using System;
using Android.Graphics;
using Android.Views;

namespace Pandemic_Leader.Fragments
{
	public class DialogFragment_Player : BaseDialogFragment
	{
        
		ImageButton b_confirm;
		EditText et_player;
		TextView t_error;
		ProgressBar pb_create;

		ICommunicator mcallback;

		public override void OnAttach(Context context)
		{
			base.OnAttach(context);
			try { mcallback = (ICommunicator)context; }
			catch (Exception) 
            { throw new Exception(context.ToString() + "must implement ICommunication"); }
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			Dialog dialog = base.OnCreateDialog(savedInstanceState);
			dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
			dialog.Window.Attributes.WindowAnimations = Resource.Style.animation_dialog;
			// Pressing back or tapping outside does not close this dialog.
			Cancelable = false;
			return dialog;
		}

		public override void OnCreate(Bundle savedInstanceState) => base.OnCreate(savedInstanceState);

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.dialog_create_leader, container, false);

			t_error = view.FindViewById<TextView>(Resource.Id.t_error);
			pb_create = view.FindViewById<ProgressBar>(Resource.Id.pb_create);

			et_player = view.FindViewById<EditText>(Resource.Id.et_leader_name);
			et_player.SetTextColor(Color.Orange);
			// Five or more characters besides surrounding whitespace turn the text green and reveal
			// the confirm button. This listener uses b_confirm, which is assigned further down. That
			// works only because the event cannot fire before the method returns.
			et_player.AfterTextChanged += (o, e) =>
			{
				et_player.SetTextColor((e.Editable.ToString().Trim().Length > 4) ? Color.LawnGreen : Color.OrangeRed);
				b_confirm.Enabled = (e.Editable.ToString().Trim().Length > 4) ? true : false;
				// Invisible rather than Gone, so the button keeps its place in the layout while
				// hidden.
				b_confirm.Visibility = (e.Editable.ToString().Trim().Length > 4) ? ViewStates.Visible : ViewStates.Invisible;
			};

			b_confirm = view.FindViewById<ImageButton>(Resource.Id.b_confirm);
			b_confirm.Enabled = false;
			b_confirm.Click += (o, e) =>
			{
				mcallback.Click((int)Constants.Sound.Click_Normal);
				// Hides any earlier error and swaps the button for the progress bar until
				// Toggle_UI is called again.
				Toggle_UI(false, "");
				// Surrounding whitespace is trimmed and newlines become spaces, as the length rule
				// counted it.
				mcallback.Check_Leader(et_player.Text.Trim().Replace("\n", " "), true);
			};

			return view;
		}

		/// <summary>
		/// With isError false a check is in progress; with isError true the message appears and the
		/// button returns. Enabled is left as the text listener last set it.
		/// </summary>
		public void Toggle_UI(bool isError, string message)
		{
			if (!isError)
			{
				t_error.Visibility = ViewStates.Gone;
				pb_create.Visibility = ViewStates.Visible;
				b_confirm.Visibility = ViewStates.Invisible;
			}
			else
			{
				t_error.Visibility = ViewStates.Visible;
				t_error.Text = message;
				pb_create.Visibility = ViewStates.Invisible;
				b_confirm.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// OnAttach throws when the host activity does not implement this.
		/// </summary>
		public interface ICommunicator
		{
			void Check_Leader(string name, bool checking);
			void Show_Dialog_NewGame();
			void Click(int sound);
		}

    }
}
