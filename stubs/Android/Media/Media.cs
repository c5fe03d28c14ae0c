// Stand-in for Android.Media: SoundPool, MediaPlayer and AudioAttributes. Nothing is heard: each
// checks that its raw resource exists (a missing one throws as Android does), keeps its state, and
// raises LoadComplete / Completion later on the main loop.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using StandIn;

namespace StandIn
{
	static class Media
	{
		/// <summary>How long a clip "plays": its size at 128 kbit/s, at least a second.</summary>
		public static long Length(string file) => Math.Max(1000, new FileInfo(file).Length / 16);
	}
}

namespace Android.Media
{
	public enum AudioUsageKind { Media = 1, Game = 14 }

	public enum AudioContentType { Music = 2 }

	[Flags]
	public enum AudioFlags { AudibilityEnforced = 1 }

	public class AudioAttributes : Java.Lang.Object
	{
		public AudioUsageKind Usage { get; private set; }
		public AudioContentType ContentType { get; private set; }
		public AudioFlags Flags { get; private set; }

		public class Builder : Java.Lang.Object
		{
			readonly AudioAttributes a = new AudioAttributes();

			public Builder SetUsage(AudioUsageKind usage) { a.Usage = usage; return this; }
			public Builder SetContentType(AudioContentType contentType) { a.ContentType = contentType; return this; }
			public Builder SetFlags(AudioFlags flags) { a.Flags = flags; return this; }
			public AudioAttributes Build() => a;
		}
	}

	public class SoundPool : Java.Lang.Object
	{
		readonly HashSet<int> loaded = new HashSet<int>();
		int samples, streams;
		bool released;

		/// <summary>Streams now playing, by stream id.</summary>
		internal Dictionary<int, int> Playing { get; } = new Dictionary<int, int>();

		public event EventHandler<LoadCompleteEventArgs> LoadComplete;

		public int MaxStreams { get; private set; }

		/// <summary>Returns the sample id at once; LoadComplete follows on the main loop.</summary>
		public int Load(Context context, int resId, int priority)
		{
			Res.File(resId, "raw");
			int sample = ++samples;
			MainLoop.Post(() =>
			{
				if (released) return;
				loaded.Add(sample);
				LoadComplete?.Invoke(this, new LoadCompleteEventArgs(this, sample, 0));
			});
			return sample;
		}

		/// <summary>A stream id, or 0 when the sample is not loaded (as Android answers).</summary>
		public int Play(int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
		{
			if (released || !loaded.Contains(soundID)) return 0;
			if (Playing.Count >= MaxStreams) Playing.Clear();
			Playing[++streams] = soundID;
			return streams;
		}

		public void Stop(int streamID) => Playing.Remove(streamID);

		public void Release()
		{
			released = true;
			loaded.Clear();
			Playing.Clear();
		}

		public class Builder : Java.Lang.Object
		{
			readonly SoundPool pool = new SoundPool { MaxStreams = 1 };

			public Builder SetAudioAttributes(AudioAttributes attributes) => this;
			public Builder SetMaxStreams(int maxStreams) { pool.MaxStreams = maxStreams; return this; }
			public SoundPool Build() => pool;
		}

		public class LoadCompleteEventArgs : EventArgs
		{
			public LoadCompleteEventArgs(SoundPool soundPool, int sampleId, int status)
			{
				SoundPool = soundPool;
				SampleId = sampleId;
				Status = status;
			}

			public SoundPool SoundPool { get; }
			public int SampleId { get; }
			public int Status { get; }
		}
	}

	public class MediaPlayer : Java.Lang.Object
	{
		string file;
		int run;

		public bool Looping { get; set; }

		public bool IsPlaying { get; private set; }

		public event EventHandler Completion;

		/// <summary>A player for a raw resource; a missing resource throws Resources.NotFoundException.</summary>
		public static MediaPlayer Create(Context context, int resid) => new MediaPlayer { file = Res.File(resid, "raw") };

		public void Start()
		{
			if (file == null || IsPlaying) return;
			IsPlaying = true;
			int mine = ++run;
			MainLoop.Post(() => End(mine), StandIn.Media.Length(file));
		}

		void End(int mine)
		{
			if (run != mine || !IsPlaying) return;
			if (Looping)
			{
				MainLoop.Post(() => End(mine), StandIn.Media.Length(file));
				return;
			}
			IsPlaying = false;
			Completion?.Invoke(this, EventArgs.Empty);
		}

		public void Stop()
		{
			IsPlaying = false;
			run++;
		}

		public void Reset() { Stop(); file = null; }

		public void Release() { Reset(); }
	}
}
