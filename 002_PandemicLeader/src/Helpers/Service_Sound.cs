/*
 * Background music service that is started rather than bound. The "isGame" extra picks between two
 * modes. In game mode a MediaPlayer plays three tracks in turn, each new player being created in
 * the completion handler. Otherwise a single-stream SoundPool loops one track. OnStartCommand runs
 * after OnCreate, and playback waits one second on the main looper, so isgame is normally set from
 * the intent by the time the delayed callback reads it.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Media;
using Android.Content.Res;

namespace Pandemic_Leader.Helpers
{
    [Service]
    class Service_Sound : Service
    {
        SoundPool soundPool;
        MediaPlayer mediaPlayer;

        int soundID;
        /// <summary>
        /// Defaults to true, so a restart with a null intent or a missing extra uses game mode.
        /// </summary>
        bool isgame = true;
        /// <summary>
        /// Names the track to play next when the current one ends: 1 leads to Background_Music_4, 2
        /// to Background_Music_5, and 0 to Background_Music_3.
        /// </summary>
        int music_index;
        /// <summary>
        /// Bound to the main looper, so the delayed start, SoundPool's LoadComplete and the cancel
        /// in OnDestroy all run on the main thread.
        /// </summary>
        Handler handler = new Handler(Looper.MainLooper);

        /// <summary>
        /// Returning null refuses binding; clients can only start and stop the service.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            Log.Debug("Service", "Started");

            if (intent != null)
            {
                isgame = intent.GetBooleanExtra("isGame", true);
            }

            return base.OnStartCommand(intent, flags, startId);
        }

        public override void OnCreate()
        {
            base.OnCreate();
            handler.PostDelayed(() => {
                if (isgame)
                {
                    Log.Debug("Service", "Playing Music_2");
                    mediaPlayer = MediaPlayer.Create(this, Resource.Raw.Background_Music_3);
                    // Looping is off so that Completion fires and the handler can move on to the
                    // next track; the order runs Music_3, Music_4, Music_5 and back to Music_3.
                    mediaPlayer.Looping = false;
                    mediaPlayer.Completion += MediaPlayer_Completion;
                    mediaPlayer.Start();
                    music_index = 1;
                }
                else
                {
                    Log.Debug("Service", "Playing Music_1");
                    soundPool = new SoundPool.Builder()
                    .SetAudioAttributes(new AudioAttributes.Builder()
                    .SetUsage(AudioUsageKind.Media)
                    .SetContentType(AudioContentType.Music)
                    .Build())
                    .SetMaxStreams(1)
                    .Build();

                    // Play uses left and right volume 0.5, priority 0, loop -1 (repeat until
                    // stopped) and rate 1.
                    soundPool.LoadComplete += (object o, SoundPool.LoadCompleteEventArgs e) => {
                        try
                        {
                            // Play receives the sample ID that Load returned, so soundID holds a
                            // sample ID, not a stream ID.
                            soundPool.Play(soundID, 0.5f, 0.5f, 0, -1, 1f);
                        }
                        catch { }
                    };

                    // Load returns before decoding finishes, so soundID is assigned before
                    // LoadComplete can fire on this same main thread.
                    soundID = soundPool.Load(this, Resource.Raw.Background_Music_1, 1);
                }
            }, 1000);
        }

        void MediaPlayer_Completion(object sender, EventArgs e)
        {
            // MediaPlayer.Create returns null when a player cannot be made, and the
            // NullReferenceException that follows is swallowed, which leaves playback stopped.
            try
            {
                // Unsubscribe from the finished player and release it before the field is
                // replaced, so the old player cannot fire into this handler again.
                mediaPlayer.Completion -= MediaPlayer_Completion;
                mediaPlayer.Release();
                if (music_index == 1)
                {
                    mediaPlayer = MediaPlayer.Create(this, Resource.Raw.Background_Music_4);
                    mediaPlayer.Looping = false;
                    mediaPlayer.Completion += MediaPlayer_Completion;
                    mediaPlayer.Start();
                    music_index = 2;
                }
                else if (music_index == 2)
                {
                    mediaPlayer = MediaPlayer.Create(this, Resource.Raw.Background_Music_5);
                    mediaPlayer.Looping = false;
                    mediaPlayer.Completion += MediaPlayer_Completion;
                    mediaPlayer.Start();
                    music_index = 0;
                }
                else
                {
                    mediaPlayer = MediaPlayer.Create(this, Resource.Raw.Background_Music_3);
                    mediaPlayer.Looping = false;
                    mediaPlayer.Completion += MediaPlayer_Completion;
                    mediaPlayer.Start();
                    music_index = 1;
                }
            }
            catch (NullReferenceException)
            { 
            }
        }

        public override void OnDestroy()
        {
            // A service stopped within its first second starts no playback.
            handler.RemoveCallbacksAndMessages(null);
            // Only the player for the current mode is released; each is null-checked because it is
            // created only when the delayed callback runs.
            if (isgame)
            {
                if (mediaPlayer != null)
                {
                    mediaPlayer.Stop();
                    mediaPlayer.Reset();
                    mediaPlayer.Release();
                    mediaPlayer.Dispose();
                }
            }
            else
            {
                if (soundPool != null)
                {
                    // Stop receives the value returned by Load, and Release then frees the whole
                    // pool.
                    soundPool.Stop(soundID);
                    soundPool.Release();
                    soundPool.Dispose();
                }
            }
            base.OnDestroy();
        }
    }
}
