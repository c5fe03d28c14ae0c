// Stand-in for Android.Widget: the layouts and widgets the game's screens use. Each keeps its
// state (text, colour, image, progress, checked) and raises its events as Android does: setting
// text raises the text events, Progress raises ProgressChanged (FromUser only for the host's
// seek), checking raises CheckedChange. VideoView plays nothing; Toast keeps its text for the screen.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context) { }
	}

	/// <summary>
	/// Any number of children can be added here, unlike Android's ScrollView, which throws once a
	/// second direct child is added.
	/// </summary>
	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
	}

	public class TextView : View
	{
		string text = "";

		public TextView(Context context) : base(context) { }

		public string Text
		{
			get => text;
			set
			{
				string before = text;
				text = value ?? "";
				TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before.Length, text.Length));
				AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(text)));
			}
		}

		public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();

		public Typeface Typeface { get; private set; }

		public TypefaceStyle TypefaceStyle { get; private set; }

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		public void SetTextColor(Color color) { CurrentTextColor = color.ToArgb(); }

		public void SetTypeface(Typeface tf, TypefaceStyle style)
		{
			Typeface = tf;
			TypefaceStyle = style;
		}

		public void Append(string text) { Text += text; }

		/// <summary>Appends styled text (a SpannableString); only its characters are kept.</summary>
		public void Append(Java.Lang.Object text) { Text += text?.ToString(); }

		internal override void SetProperty(string name, object value)
		{
			if (name == "textColor") CurrentTextColor = (int)value;
			else base.SetProperty(name, value);
		}
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { Clickable = true; }
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { FocusableInTouchMode = true; }
	}

	public class CompoundButton : Button
	{
		bool isChecked;

		public CompoundButton(Context context) : base(context) { }

		public bool Checked
		{
			get => isChecked;
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				OnChecked();
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
			}
		}

		public ColorStateList ButtonTintList { get; set; }

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		internal virtual void OnChecked() { }

		/// <summary>A tap toggles the button before the click listener runs.</summary>
		public override bool PerformClick()
		{
			Toggle();
			base.PerformClick();
			// This stub always reports the click as handled, even with no Click listener;
			// Android's CompoundButton returns whatever the base PerformClick returned, so it
			// gives false when no listener ran.
			return true;
		}

		public virtual void Toggle() { Checked = !Checked; }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }

			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton(Context context) : base(context) { }

		/// <summary>A checked radio button stays checked when tapped.</summary>
		public override void Toggle()
		{
			if (!Checked) Checked = true;
		}

		internal override void OnChecked()
		{
			if (Checked && Parent is RadioGroup group) group.Checked(this);
		}
	}

	public class RadioGroup : LinearLayout
	{
		public RadioGroup(Context context) : base(context) { }

		public int CheckedRadioButtonId { get; private set; } = -1;

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		/// <summary>
		/// This only checks a button found by the id, so Check(-1) matches no button and the
		/// current selection stays; on Android, Check(-1) clears the group's selection.
		/// </summary>
		public void Check(int id) => (FindViewById(id) as RadioButton)?.Toggle();

		internal void Checked(RadioButton button)
		{
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt(i) is RadioButton other && other != button) other.Checked = false;
			CheckedRadioButtonId = button.Id;
			CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }

			public int CheckedId { get; }
		}
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }

		protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Drawable Drawable { get; private set; }

		/// <summary>The colour filter set on the image, if any.</summary>
		public Color? ColorFilter { get; private set; }

		public void SetImageResource(int resId) { Drawable = resId == 0 ? null : Drawable.FromResource(resId); }

		public void SetImageDrawable(Drawable drawable) { Drawable = drawable; }

		public void SetColorFilter(Color color) { ColorFilter = color; }
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { Clickable = Focusable = true; }
	}

	public class ProgressBar : View
	{
		int progress, max = 100;

		public ProgressBar(Context context) : base(context) { }

		public int Max
		{
			get => max;
			set
			{
				max = Math.Max(0, value);
				if (progress > max) Progress = max;
			}
		}

		public int Progress
		{
			get => progress;
			set => SetProgress(value, false);
		}

		internal void SetProgress(int value, bool fromUser)
		{
			value = Math.Clamp(value, 0, max);
			if (value == progress) return;
			progress = value;
			OnProgressChanged(fromUser);
		}

		internal virtual void OnProgressChanged(bool fromUser) { }

		public bool Indeterminate { get; set; }

		public ColorStateList ProgressTintList { get; set; }

		public Drawable ProgressDrawable { get; set; }
	}

	public class SeekBar : ProgressBar
	{
		public SeekBar(Context context) : base(context) { }

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		internal override void OnProgressChanged(bool fromUser) => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, fromUser));

		public class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser)
			{
				SeekBar = seekBar;
				Progress = progress;
				FromUser = fromUser;
			}

			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}
	}

	/// <summary>Plays nothing: it checks that the video resource exists, keeps its state, and raises
	/// Completion after the clip's length (StandIn.Media.Length).</summary>
	public class VideoView : View
	{
		string path;
		int run;

		public VideoView(Context context) : base(context) { }

		public bool IsPlaying { get; private set; }

		public event EventHandler Completion;

		/// <summary>Takes "android.resource://&lt;package&gt;/&lt;raw id&gt;"; a missing resource leaves the view unable to play, as Android's error state.</summary>
		public void SetVideoURI(Android.Net.Uri uri)
		{
			StopPlayback();
			var s = uri.ToString();
			int id = int.TryParse(s.Substring(s.LastIndexOf('/') + 1), out int n) ? n : 0;
			try { path = StandIn.Res.File(id, "raw"); }
			catch (Resources.NotFoundException) { path = null; }
		}

		public void Start()
		{
			if (path == null || IsPlaying) return;
			IsPlaying = true;
			int mine = ++run;
			StandIn.MainLoop.Post(() =>
			{
				if (run != mine || !IsPlaying) return;
				IsPlaying = false;
				Completion?.Invoke(this, EventArgs.Empty);
			}, StandIn.Media.Length(path));
		}

		public void StopPlayback()
		{
			IsPlaying = false;
			run++;
		}
	}

	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		string text;

		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

		public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast { text = context.Resources.GetString(resId) };

		public void Show() { StandIn.Device.LastToast = text; }
	}
}
