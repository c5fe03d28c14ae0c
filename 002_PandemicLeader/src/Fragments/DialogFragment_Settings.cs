/*
 * Shows the in-game settings dialog, with toggles for sound effects, music and game speed and
 * buttons to resign, resume or open the guide. OnCreateView loads the first Setting object from
 * the host's base Realm, binds the three indicators and draws them from that object. Each toggle
 * flips one bool on the managed Setting inside a Realm write, then redraws all indicators from the
 * stored values, so the screen always mirrors what was saved. Only the resume button dismisses
 * this dialog itself; resign and guide just ask the host to open another dialog. If the base Realm
 * holds no Setting, First() throws before any view is bound.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Realms;
using System;
using System.Linq;
using static Pandemic_Leader.Helpers.Game;
using Pandemic_Leader.Helpers;
using Android.Graphics.Drawables;
using Android.Util;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Settings : BaseDialogFragment
    {
        // Variables
        // --- View
        private View view;

        // --- Button
        private ImageButton b_cancel, b_resign, b_guide;

        // --- Text View
        private ImageView i_sfx, i_music;
        /// <summary>
        /// The speed control is a TextView rather than an image, and it shows the speed as "1X" or
        /// "2X" text.
        /// </summary>
        private TextView t_speed;

        // --- Setting Object
        private Setting setting;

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
            return dialog;
        }

        // ----------------
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate
            view = inflater.Inflate(Resource.Layout.fragment_settings, container, false);

            // Get Settings
            setting = mcallback.Get_Base_Realm().All<Setting>().First();

            // ------------
            // Settings Row
            i_sfx = view.FindViewById<ImageView>(Resource.Id.i_sfx);
            i_music = view.FindViewById<ImageView>(Resource.Id.i_music);
            t_speed = view.FindViewById<TextView>(Resource.Id.l_speed);
            // This must run after setting is loaded and all three views are found, since
            // Update_Setting_Image reads both.
            Update_Setting_Image();

            // Sfx
            i_sfx.Click += delegate 
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // Realm objects can only be changed inside a Write transaction; because setting is
                // managed, the flipped value is stored in the base Realm straight away.
                mcallback.Get_Base_Realm().Write(() => { setting.SoundFX = !setting.SoundFX; });
                Update_Setting_Image();
            };

            // Music
            i_music.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                mcallback.Get_Base_Realm().Write(() => { setting.Music = !setting.Music; });
                Update_Setting_Image();
            };

            // Speed
            t_speed.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // Speed is a bool, not a number: false is shown as "1X" and true as "2X", and each
                // tap switches between the two.
                mcallback.Get_Base_Realm().Write(() => { setting.Speed = !setting.Speed; });
                Update_Setting_Image();
            };

            // ------------
            // Button Resign
            b_resign = view.FindViewById<ImageButton>(Resource.Id.b_resign);
            b_resign.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // The host closes this dialog when it opens Resign, so cancelling there resumes
                // the game.
                mcallback.Show_Dialog_Resign();
            };

            // Button Resume
            b_cancel = view.FindViewById<ImageButton>(Resource.Id.b_cancel);
            b_cancel.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // Dismiss runs before Resume_Game, the same order the resign dialog uses for its
                // cancel button.
                Dismiss();
                mcallback.Resume_Game();
            };

            // Button Guide
            b_guide = view.FindViewById<ImageButton>(Resource.Id.b_guide);
            b_guide.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // Unlike the resume button, this handler does not call Dismiss.
                mcallback.Show_Dialog_Guide();
            };

            // Return
            return view;
        }

        /// <summary>
        /// Redraws all three indicators from the current setting each time, so a single toggle also
        /// brings the other two back in line with stored values.
        /// </summary>
        private void Update_Setting_Image()
        {
            // Sound Effect
            if (setting.SoundFX) { i_sfx.SetImageResource(Resource.Drawable.soundfx_on); }
            else { i_sfx.SetImageResource(Resource.Drawable.soundfx_off); }

            // Music
            if (setting.Music) { i_music.SetImageResource(Resource.Drawable.music_on); }
            else { i_music.SetImageResource(Resource.Drawable.music_off); }

            // Speed
            t_speed.Text = setting.Speed ? "2X" : "1X";
        }

        // ================================================================
        public interface ICommunicator
        {
            // Interface to communicate with Activity regarding about
            // Data saving, reading, and managing
            // ----------------
            // Get Realm
            Realm Get_Base_Realm();

            // Resume Game
            void Resume_Game();

            // Show Dialog
            void Show_Dialog_Resign();
            void Show_Dialog_Guide();

            // Play SFX
            void Click(int sound);
        }
    }
}
