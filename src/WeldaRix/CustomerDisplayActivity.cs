/*
 * Runs a full-screen landscape customer display that listens on TCP port 8080 for JSON sale-line
 * messages and shows them in theme colours over a looping attract video. OnCreate reads its
 * settings from the intent extras or from saved state, builds the views in SetData, prepares a
 * one-minute timer and starts SocketServerThread. Each accepted connection carries one UTF string,
 * which is parsed into an ItemBarcodeFire and passed to MessageReceive on the UI thread. An
 * end-of-bill message starts the timer, and when it fires the screen dims. The first item of the
 * next bill plays a chime and brightens the screen again.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Net;
using Java.IO;
using Valririx;
using Android.Media;
using System.Timers;
using Org.Json;
using Android.Content.PM;

namespace WeldaRix {
	[Activity (Label = "CustomerDisplayActivity", Theme="@style/AppBaseTheme", ScreenOrientation = ScreenOrientation.Landscape)]
	public class CustomerDisplayActivity : BaseActivity {

		LinearLayout linearLayout1;

		LinearLayout linearLayout5;
		LinearLayout linearLayout7;
		VideoView VideoAttract;
		TextView textView1;
		TextView textView5;
		TextView textView7;
		TextView textViewPrice1;
		TextView textViewPrice2;
		TextView textViewOpenShiftDate;
		TextView textViewPrice0;
		TextView CashInputTextView;
		TextView ChangeLabelTextView;
		TextView ChangeTextView;

		ServerSocket serverSocket;
		/// <summary>
		/// Cached in OnCreate so that OnWindowFocusChanged applies the immersive flags only on
		/// KitKat or later.
		/// </summary>
		BuildVersionCodes sdkVersion;

		string VideoAttractPath;
		string marqueeMessage;
		string themeName;

		/// <summary>
		/// True between bills. It starts true, so the first item after launch counts as a new bill:
		/// it chimes, cancels the countdown and brightens the screen.
		/// </summary>
		bool billEnded;
		bool keepScrBright;
		/// <summary>
		/// Video offset in milliseconds, restored under key "ml", where -1 means no restored
		/// position. The socket thread also reads -1 as a fresh start and shows a prompt.
		/// </summary>
		int videoPosition;
		bool music;

		/// <summary>
		/// The system brightness captured at creation, which OnDestroy writes back through
		/// setScreenBright(true, true).
		/// </summary>
		int prevBrightSettings;

		/// <summary>
		/// Stays null until the video is prepared, and PauseAttractVideo does nothing while it is
		/// null.
		/// </summary>
		MediaPlayer _Player;

		/// <summary>
		/// Elapsed is raised on a thread-pool thread, so TimeCountDown hands the UI work to
		/// RunOnUiThread.
		/// </summary>
		System.Timers.Timer countDownTimer;

		const string ExtraPurchasedEntityString = CustomerDisplayActivityFields.upgradedApp;
		// The keys that ItemBarcodeFire.ToJSON writes.
		const string ExtraProductDescriptionString = "ProductDescription";
		const string ExtraProductAmountString = "ProductAmount";
		const string ExtraSaleUnitPriceString = "SaleUnitPrice";
		const string ExtraTotalAmountString = "TotalAmount";
		const string ExtraCashInputAmountString = "CashInputAmount";
		const string ExtraChangeAmountString = "ChangeAmount";
		const string ExtraIsEndOfBillString = "IsEndOfBill";

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			if (RequestWindowFeature (WindowFeatures.ActionBar))
			{
				ActionBar.Hide ();
			}
			Window.AddFlags (WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn);
			sdkVersion = Build.VERSION.SdkInt;

			// On first launch Intent.Extras must be non-null. On recreation each value has a
			// default, for example themeName falls back to "WHITE".
			if (savedInstanceState == null)
			{
				VideoAttractPath = Intent.Extras.GetString (CustomerDisplayActivityFields.imagePath);
				themeName = Intent.Extras.GetString (CustomerDisplayActivityFields.themeName, "WHITE");
				marqueeMessage =Intent.Extras.GetString (CustomerDisplayActivityFields.marqueeMessage);
				music = Intent.Extras.GetBoolean (CustomerDisplayActivityFields.music);
				keepScrBright = Intent.Extras.GetBoolean (CustomerDisplayActivityFields.keepScrBright);
				isPurchased = Intent.Extras.GetBoolean (ExtraPurchasedEntityString, false);
				videoPosition = -1;
			} else
			{
				VideoAttractPath = savedInstanceState.GetString (CustomerDisplayActivityFields.imagePath, "");
				themeName = savedInstanceState.GetString (CustomerDisplayActivityFields.themeName, "WHITE");
				marqueeMessage =savedInstanceState.GetString (CustomerDisplayActivityFields.marqueeMessage,"");
				music = savedInstanceState.GetBoolean (CustomerDisplayActivityFields.music, false);
				keepScrBright = savedInstanceState.GetBoolean (CustomerDisplayActivityFields.keepScrBright, false);
				isPurchased = savedInstanceState.GetBoolean (ExtraPurchasedEntityString, false);
				videoPosition = savedInstanceState.GetInt ("ml", -1);
			}


			// Runs after the fields above are set, because it reads the path, theme, marquee text
			// and purchase flag.
			SetData ();

			billEnded = true;
			// Captured before any dimming so the original level can be restored later.
			prevBrightSettings = Android.Provider.Settings.System.GetInt (this.ContentResolver, Android.Provider.Settings.System.ScreenBrightness);

			// Created disabled; only an end-of-bill message in MessageReceive starts it.
			countDownTimer = new System.Timers.Timer (60000);
			countDownTimer.AutoReset = true;
			countDownTimer.Enabled = false;
			countDownTimer.Stop ();
			countDownTimer.Elapsed += TimeCountDown;

			// Accept blocks, so the server loop runs on its own thread.
			new Java.Lang.Thread (new SocketServerThread (this)).Start ();
		}

		protected override void OnDestroy ()
		{
			// Stopping the timer first prevents a later tick from dimming again after the
			// brightness has been restored below.
			countDownTimer.Stop ();
			setScreenBright (true, true);

			base.OnDestroy ();

			// Closing the server socket makes the blocked Accept fail, which ends the server
			// thread's loop through its IOException handler.
			if (serverSocket != null)
			{
				serverSocket.Close ();
				serverSocket = null;
			}
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);

			// Tag holds the bool set in SetData. Without a video file, -1 is saved so that nothing
			// is sought on restore.
			var position = (bool)VideoAttract.Tag ? VideoAttract.CurrentPosition : -1;
			outState.PutString (CustomerDisplayActivityFields.imagePath, VideoAttractPath);
			outState.PutString (CustomerDisplayActivityFields.themeName, themeName);
			outState.PutString (CustomerDisplayActivityFields.marqueeMessage, marqueeMessage);
			outState.PutBoolean (CustomerDisplayActivityFields.music, music);
			outState.PutBoolean (CustomerDisplayActivityFields.keepScrBright, keepScrBright);
			outState.PutBoolean (ExtraPurchasedEntityString, isPurchased);
			outState.PutInt ("ml", position);
		}

		protected override void OnResume ()
		{
			// When the video is not playing, it resumes from the saved position if there is one.
			// base.OnResume runs on both paths.
			if (VideoAttract != null && !VideoAttract.IsPlaying)
			{
				base.OnResume ();

				if (videoPosition != -1)
					VideoAttract.SeekTo (videoPosition);

				VideoAttract.Start ();
			} else
			{
				base.OnResume ();
			}
		}

		public override void OnWindowFocusChanged (bool hasFocus)
		{
			base.OnWindowFocusChanged (hasFocus);

			if (hasFocus)
			{
				// Reapplied each time focus returns, since these flags require API 19.
				if (sdkVersion >= BuildVersionCodes.Kitkat)
					Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.LayoutFullscreen | SystemUiFlags.HideNavigation | SystemUiFlags.Fullscreen | SystemUiFlags.ImmersiveSticky);
			}
		}

		void SetData ()
		{
			SetContentView (Resource.Layout.customer_display);

			linearLayout1 = FindViewById<LinearLayout> (Resource.Id.linearLayout1);
			linearLayout5 = FindViewById<LinearLayout> (Resource.Id.linearLayout5);
			linearLayout7 = FindViewById<LinearLayout> (Resource.Id.linearLayout7);
			textView7 = FindViewById<TextView> (Resource.Id.textView7);
			textView5 = FindViewById<TextView> (Resource.Id.textView5);
			// The layout ids do not match the field names: textView4, textView6 and textView8 back
			// the change label, the change value and the VideoView.
			ChangeLabelTextView = FindViewById<TextView> (Resource.Id.textView4);

			textView1 = FindViewById<TextView> (Resource.Id.textView1);
			textViewPrice1 = FindViewById<TextView> (Resource.Id.textViewPrice1);
			textViewPrice2 = FindViewById<TextView> (Resource.Id.textViewPrice2);

			textViewPrice0 = FindViewById<TextView> (Resource.Id.textViewPrice0);
			CashInputTextView = FindViewById<TextView> (Resource.Id.textViewCashInput);
			ChangeTextView = FindViewById<TextView> (Resource.Id.textView6);
			textViewOpenShiftDate = FindViewById<TextView> (Resource.Id.textViewOpenShiftDate);
			VideoAttract = FindViewById<VideoView> (Resource.Id.textView8);

			textViewOpenShiftDate.Text = marqueeMessage;
			// A marquee TextView scrolls only while it is selected.
			textViewOpenShiftDate.Selected = true;

			// Tag records whether a path was set, and OnSaveInstanceState reads it before touching
			// CurrentPosition.
			if (System.IO.File.Exists (VideoAttractPath))
			{
				VideoAttract.SetOnPreparedListener (new VideoPreparedListener (this));
				VideoAttract.SetVideoPath (VideoAttractPath);
				VideoAttract.Tag = true;
			} else
			{
				VideoAttract.Tag = false;
				Toast.MakeText (this, "Video file not found: " + VideoAttractPath, ToastLength.Short).Show ();
			}

			// Enum.Parse throws if themeName is not a DisplayThemeType member name, so the saved
			// or extra value must match one exactly.
			DisplayTheme displayTheme = new DisplayTheme((DisplayThemeType)System.Enum.Parse(typeof(DisplayThemeType), themeName));
			linearLayout1.SetBackgroundColor (Android.Graphics.Color.ParseColor (displayTheme.BackgroundColor));
			linearLayout5.SetBackgroundColor (Android.Graphics.Color.ParseColor (displayTheme.HighlightColor));
			linearLayout7.SetBackgroundColor (Android.Graphics.Color.ParseColor (displayTheme.HighlightColor));
			textView1.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontNormalColor));
			textViewPrice2.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontNormalColor));
			textViewPrice1.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontNormalColor));
			textView7.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontNormalColor));
			CashInputTextView.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontNormalColor));
			textViewOpenShiftDate.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontNormalColor));
			textView5.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontTotalColor));
			textViewPrice0.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontTotalColor));
			ChangeLabelTextView.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontChangeColor));
			ChangeTextView.SetTextColor (Android.Graphics.Color.ParseColor (displayTheme.FontChangeColor));

			if (!isPurchased)
				ShowAdsMobBanner ();

			TrackScreenName ("CustomerDisplayView");
		}

		/// <summary>
		/// Zero amounts show as blank. For example, ProductAmount 1234.5 shows "1,234.50" under a
		/// culture that groups with commas. SaleUnitPrice uses plain ToString, so it has no fixed
		/// decimals.
		/// </summary>
		void MessageReceive (ItemBarcodeFire itemBarcode)
		{
			textView1.Text = itemBarcode.ProductDescription;
			textViewPrice1.Text = itemBarcode.ProductAmount.Equals (0) ? string.Empty : itemBarcode.ProductAmount.ToString ("n2");
			textViewPrice2.Text = itemBarcode.SaleUnitPrice.Equals (0) ? string.Empty : itemBarcode.SaleUnitPrice.ToString ();
			textViewPrice0.Text = itemBarcode.TotalAmount.Equals (0) ? string.Empty : itemBarcode.TotalAmount.ToString ("n2");
			CashInputTextView.Text = itemBarcode.CashInputAmount.Equals (0) ? string.Empty : itemBarcode.CashInputAmount.ToString ("n2");
			ChangeTextView.Text = itemBarcode.ChangeAmount.Equals (0) ? string.Empty : itemBarcode.ChangeAmount.ToString ("n2");

			// Marks the bill finished and starts the 60-second countdown to dimming, without
			// waking the screen.
			if (itemBarcode.IsEndOfBill)
			{
				billEnded = true;
				countDownTimer.Start ();
				return;
			}

			// Items in the middle of a bill only update the text.
			if (!billEnded)
				return;

			// First item after a finished bill: chime, cancel any pending dimming, then restore
			// brightness and resume the video.
			PlayNotificationSound ();
			countDownTimer.Enabled = false;
			countDownTimer.Stop ();
			billEnded = false;
			setScreenBright (false, false);
		}
		/// <summary>
		/// Keeps the prepared MediaPlayer so the video can be paused and resumed, and sets it to
		/// loop.
		/// </summary>
		class VideoPreparedListener : Java.Lang.Object,MediaPlayer.IOnPreparedListener {
			readonly CustomerDisplayActivity context;
			public VideoPreparedListener (CustomerDisplayActivity context)
			{
				this.context = context;
			}


			public void OnPrepared (MediaPlayer player)
			{
				context._Player = player;
				player.Looping = true;
			}
		}
		class SocketServerThread : Java.Lang.Thread {
			readonly CustomerDisplayActivity context;
			public SocketServerThread (CustomerDisplayActivity context)
			{
				this.context = context;
			}

			public override void Run ()
			{
				if (context == null)
					return;

				Socket client = null;
				DataInputStream inputStream = null;
				DataOutputStream outputStream = null;

				try {
					// The port is fixed. If binding fails, the IOException handler shows the error
					// and the thread ends.
					context.serverSocket = new ServerSocket (8080);

					// Only on a fresh start, with no restored video position, does it show the
					// client-check prompt.
					if (context.videoPosition == -1)
					{
						context.RunOnUiThread (delegate {
							context.ShowMessage (context.GetString (Resource.String.NeedCheckRightClient));
						});
					}

					while (true)
					{

						client = context.serverSocket.Accept ();

						try {
							inputStream = new DataInputStream (client.InputStream);
							outputStream = new DataOutputStream (client.OutputStream);

							// ReadUTF expects the length-prefixed modified UTF-8 framing of
							// writeUTF. Any missing key throws a JSONException in the lines below.
							JSONObject jScreenDisplay = new JSONObject (inputStream.ReadUTF ());
							var barcodeFire = new ItemBarcodeFire () {
								ProductDescription = jScreenDisplay.GetString (ExtraProductDescriptionString),
								ProductAmount = jScreenDisplay.GetDouble (ExtraProductAmountString),
								SaleUnitPrice = jScreenDisplay.GetDouble (ExtraSaleUnitPriceString),
								TotalAmount = jScreenDisplay.GetDouble (ExtraTotalAmountString),
								CashInputAmount = jScreenDisplay.GetDouble (ExtraCashInputAmountString),
								ChangeAmount = jScreenDisplay.GetDouble (ExtraChangeAmountString),
								IsEndOfBill = jScreenDisplay.GetBoolean (ExtraIsEndOfBillString)
							};

							// Views may only be changed on the UI thread, so the update is posted
							// there.
							context.RunOnUiThread (delegate {
								context.MessageReceive (barcodeFire);
							});

							// The reply is sent once the update has been posted, which may be
							// before it is shown.
							outputStream.WriteUTF ("OK");
						} catch (JSONException e) {
							// Malformed JSON is shown on screen, and the loop goes on accepting
							// connections.
							context.RunOnUiThread (delegate {
								context.ShowMessage (e.Message);
							});
						} finally {
							// Each connection carries exactly one message and is then closed.
							client.Close ();
						}
					}
				} catch (IOException e) {
					context.RunOnUiThread (delegate {
						context.ShowMessage (e.Message);
					});
				} finally {
					if (client != null)
						client.Close ();

					if (inputStream != null)
						inputStream.Close ();

					if (outputStream != null)
						outputStream.Close ();
				}
			}
		}
		/// <summary>
		/// Shows the text in the description view and blanks every amount so no stale figures
		/// remain.
		/// </summary>
		void ShowMessage (string msg)
		{
			textView1.Text = msg;
			textViewPrice2.Text = string.Empty;
			textViewPrice1.Text = string.Empty;
			textViewPrice0.Text = string.Empty;
			CashInputTextView.Text = string.Empty;
			ChangeTextView.Text = string.Empty;
		}

		/// <summary>
		/// Failures are only logged, so a missing ringtone cannot interrupt bill handling.
		/// </summary>
		void PlayNotificationSound ()
		{
			try {
				Android.Net.Uri notification = RingtoneManager.GetDefaultUri (RingtoneType.Notification);
				RingtoneManager.GetRingtone (this, notification).Play ();
			} catch (System.Exception e) {
				System.Console.WriteLine (e.Message);
			}
		}

		/// <summary>
		/// Three cases, traced: (true, true) from OnDestroy sets window 0 and system to
		/// prevBrightSettings. (true, false) from the timer sets window 0 and system 0, and pauses
		/// the video. (false, false) sets window -1, which follows the system setting, and system
		/// 255, and resumes the video.
		/// </summary>
		void setScreenBright (bool setWhenOff, bool setDefault)
		{
			WindowManagerLayoutParams lp;
			int brightness = 0;

			lp = Window.Attributes;

			if (setWhenOff)
			{
				lp.ScreenBrightness = 0.0f;
				if (setDefault)
					brightness = this.prevBrightSettings;
				else
					PauseAttractVideo (true);
			} else
			{
				brightness = 255;
				lp.ScreenBrightness = -1.0f;
				if (!setDefault)
					PauseAttractVideo (false);
			}

			// The brightness values are written only when keepScrBright is set.
			if (keepScrBright)
			{
				Android.Provider.Settings.System.PutInt (this.ContentResolver, Android.Provider.Settings.System.ScreenBrightness, brightness);
				Window.Attributes = lp;
			}
		}

		void PauseAttractVideo (bool pause)
		{
			// Acts only when music is enabled and the player has been prepared.
			if (!music || _Player == null)
				return;
			if (pause) {
				_Player.Pause ();
			} else {
				_Player.Start ();
			}
		}

		void TimeCountDown (object source, ElapsedEventArgs e)
		{
			// AutoReset is true, but disabling the timer here makes each countdown fire once.
			countDownTimer.Enabled = false;
			countDownTimer.Stop ();
			RunOnUiThread (() => setScreenBright (true, false));
		}
	}
}
