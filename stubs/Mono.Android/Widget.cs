// Stand-in of Mono.Android's Android.Widget: the widgets that the app's layouts and code use, and toasts.
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public enum ToastLength { Short = 0, Long = 1 }

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public GravityFlags Gravity { get; set; }
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }

		public Orientation Orientation { get; set; }
	}

	public class TableRow : LinearLayout
	{
		public TableRow (Context context) : base (context) { }
	}

	public class TextView : View
	{
		public enum BufferType { Normal, Spannable, Editable }

		public TextView (Context context) : base (context) { }

		public string Text { get; set; } = "";
		public Color? TextColor { get; private set; }
		public float TextSize { get; private set; } = 14;

		public void SetText (Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString () ?? "";
		public void SetTextColor (Color color) => TextColor = color;
		/// <summary>
		/// This stub ignores the unit and keeps the size as given. Android converts the size to
		/// pixels according to its unit.
		/// </summary>
		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = size;

		internal override string Describe () => (Text == "" ? "" : " \"" + Text + "\"") + (TextColor == null ? "" : " text " + TextColor);
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
	}

	public class CheckBox : Button
	{
		public CheckBox (Context context) : base (context) { }

		public bool Checked { get; set; }

		/// <summary>A click toggles the box, as a compound button's does.</summary>
		public override bool PerformClick ()
		{
			Checked = !Checked;
			return base.PerformClick ();
		}

		internal override string Describe () => (Checked ? " [x]" : " [ ]") + base.Describe ();
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }

		public int Lines { get; private set; } = 1;

		public void SetSingleLine (bool singleLine) => Lines = singleLine ? 1 : Lines;
		public void SetMinLines (int lines) => Lines = System.Math.Max (Lines, lines);
		public void SetMaxLines (int lines) => Lines = System.Math.Min (Lines, lines);
		public void SetLines (int lines) => Lines = lines;
	}

	/// <summary>Keeps what it was given to play; nothing plays.</summary>
	public class VideoView : View
	{
		MediaPlayer.IOnPreparedListener preparedListener;
		string path;

		public VideoView (Context context) : base (context) { }

		public bool IsPlaying { get; private set; }
		public int CurrentPosition { get; private set; }

		public void SetOnPreparedListener (MediaPlayer.IOnPreparedListener listener) => preparedListener = listener;

		/// <summary>The video is prepared on the UI thread once the path is set.</summary>
		public void SetVideoPath (string path)
		{
			this.path = path;
			Context.Device.Post (() => preparedListener?.OnPrepared (new MediaPlayer ()));
		}

		public void SeekTo (int msec) => CurrentPosition = msec;
		public void Start () => IsPlaying = path != null;

		internal override string Describe () => " video " + (path ?? "none") + (IsPlaying ? " playing" : "");
	}

	public class Toast
	{
		readonly Context context;
		readonly string text;

		Toast (Context context, string text)
		{
			this.context = context;
			this.text = text;
		}

		/// <summary>
		/// This stub ignores the duration; showing the toast only adds its text to the device's
		/// list.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (context, text);

		public void Show () => context.Device.Toasts.Add (text);
	}
}
