/*
 * Runs MainActivity on a fresh device for each test and checks its first-run defaults, the picked
 * file, the message, theme and switch rows, the trial notice and the purchased state. The
 * assertions read both the screen and the preferences, so each setting is checked as shown and as
 * saved. Tests that preset preferences do so before the start, when the activity reads them.
 */
using System;
using System.IO;
using Android.App;
using Android.Widget;
using Xunit;

namespace WeldaRix.Tests
{
	public class MainActivityTests : DeviceTest
	{
		[Fact]
		public void FirstStartShowsTheDefaultsTheNoticeAndTheBanner ()
		{
			Device.Start ("WeldaRix.MainActivity");

			Assert.Equal ("Customer Display", Device.Top.ActionBar.Title);
			// The subtitle is either a dotted IPv4 address or the no-network text, so the test
			// passes with or without a network.
			Assert.Matches (@"^(IP address: \d+\.\d+\.\d+\.\d+|No network)$", Device.Top.ActionBar.Subtitle);
			Assert.Equal ("Pick a video to play", Text ("textView1"));
			Assert.Equal ("No message", Text ("wBackgroundForTag"));
			Assert.Equal ("GreenModern", Text ("textSizeToggle"));
			Assert.Contains ("dialog: Welcome", Device.Screen ());
			// The first start records today's date at midnight, as a file time, under
			// interestialStarted. The trial test below sets this value back in time.
			Assert.Equal (DateTime.Now.Date.ToFileTime (), Settings.GetLong (CustomerDisplayActivityFields.interestialStarted, 0));
			Assert.True (Banner);
		}

		[Fact]
		public void APickedFileIsSavedAndShownAtTheNextStart ()
		{
			string video = Path.Combine (DataFolder, "attract video.mp4");
			StartMain ();
			Device.Do ("tap btnAddBitmap2");
			Assert.Equal ("android.intent.action.GET_CONTENT", Device.Sent[^1].Action);
			Device.Do ("pick " + video);

			Assert.Equal (video, Text ("textView1"));
			Assert.Equal (video, Settings.GetString (CustomerDisplayActivityFields.imagePath, null));

			// A new Device on the same DataFolder acts as a restart. The path comes back from the
			// preferences, and the welcome notice, already closed once, does not show again.
			Device = new Device (typeof (MainActivity).Assembly, DataFolder);
			Device.Start ("WeldaRix.MainActivity");
			Assert.Equal (video, Text ("textView1"));
			Assert.Null (Device.Dialog);
		}

		[Fact]
		public void APickedUriThatIsNotAFileShowsAToast ()
		{
			StartMain ();
			Device.Do ("tap btnAddBitmap2");
			Device.Do ("pick content://media/external/video/7");

			// GetPathFromUriData throws for any scheme but file. The test expects one toast naming
			// the Uri, and the label keeps its default text.
			Assert.Contains ("content://media/external/video/7", Assert.Single (Device.Toasts));
			Assert.Equal ("Pick a video to play", Text ("textView1"));
		}

		[Fact]
		public void TheMessageIsSavedAndShownAndAnEmptyOneClearsIt ()
		{
			StartMain ();
			Device.Do ("tap scrollMessage");
			Device.Do ("type editTextMessage Fresh bread today");
			Device.Do ("button positive");
			Assert.Equal ("Fresh bread today", Text ("wBackgroundForTag"));
			Assert.Equal ("Fresh bread today", Settings.GetString (CustomerDisplayActivityFields.marqueeMessage, null));

			Device.Do ("tap scrollMessage");
			Assert.Equal ("Fresh bread today", Text ("editTextMessage"));
			// Typing nothing leaves the field empty. The test then expects an empty string saved,
			// the default label back and the keyboard hidden.
			Device.Do ("type editTextMessage");
			Device.Do ("button positive");
			Assert.Equal ("No message", Text ("wBackgroundForTag"));
			Assert.Equal ("", Settings.GetString (CustomerDisplayActivityFields.marqueeMessage, null));
			Assert.False (Device.KeyboardShown);
		}

		[Fact]
		public void AChosenThemeIsShownAndSaved ()
		{
			StartMain ();
			Device.Do ("tap scrollBackground");
			Assert.Contains ("item 11: Classic", Device.Screen ());
			Device.Do ("item 3");

			Assert.Equal ("GoldMuted", Text ("textSizeToggle"));
			Assert.Equal ("GoldMuted", Settings.GetString (CustomerDisplayActivityFields.themeName, null));
		}

		[Fact]
		public void TheSwitchesFlipAndAreSaved ()
		{
			StartMain ();
			// Each row flips its checkbox and a preference whose name differs from the row's.
			// scrollRoundUp2 drives checkbox_Cashback and keepScrBright, and scrollShowLastBill
			// drives checkbox_last_bill and music.
			Device.Do ("tap scrollRoundUp2");
			Device.Do ("tap scrollShowLastBill");
			Assert.True (Device.Find<CheckBox> ("checkbox_Cashback").Checked);
			Assert.True (Settings.GetBoolean (CustomerDisplayActivityFields.keepScrBright, false));
			Assert.True (Device.Find<CheckBox> ("checkbox_last_bill").Checked);
			Assert.True (Settings.GetBoolean (CustomerDisplayActivityFields.music, false));

			Device.Do ("tap scrollShowLastBill");
			Assert.False (Device.Find<CheckBox> ("checkbox_last_bill").Checked);
			Assert.False (Settings.GetBoolean (CustomerDisplayActivityFields.music, true));
		}

		[Fact]
		public void AfterTheTrialStartShowsTheNoticeAndItsReviewButtonOpensTheStore ()
		{
			// With the start date nine days back, btnStart shows the trial-ended notice. Its
			// negative button opens the app's store page and leaves MainActivity in place.
			Settings.Edit ().PutLong (CustomerDisplayActivityFields.interestialStarted, DateTime.Now.Date.AddDays (-9).ToFileTime ()).Commit ();
			Device.Start ("WeldaRix.MainActivity");
			Assert.Null (Device.Dialog);

			Device.Do ("tap btnStart");
			Assert.Contains ("dialog: Trial ended", Device.Screen ());
			Device.Do ("button negative");

			Assert.IsType<MainActivity> (Assert.Single (Device.Activities));
			Assert.Equal ("market://details?id=weldarix.customerdisplay", Device.Sent[^1].Data.ToString ());
		}

		[Fact]
		public void ASavedPurchaseHidesTheUpgradeRowAndTheBanner ()
		{
			Save (CustomerDisplayActivityFields.pckName, "weldarix.customerdisplay");
			Save (CustomerDisplayActivityFields.version, "1.0");
			StartMain ();

			Assert.Equal (Android.Views.ViewStates.Gone, Device.Find<TableRow> ("adView").Visibility);
			Assert.False (Banner);
		}

		[Fact]
		public void ALaterLaunchGoesStraightToTheMainScreen ()
		{
			var context = new Android.Content.Context ();
			// Writes false under a preferences file and key that are both read from the license
			// data, then starts without naming an activity. The test expects MainActivity alone.
			context.GetSharedPreferences (Licensing.LicenseData.ReadPayloadString (1736), Android.Content.FileCreationMode.Private)
				.Edit ().PutBoolean (Licensing.LicenseData.ReadPayloadString (4508), false).Commit ();
			Device.Start ();

			Assert.IsType<MainActivity> (Assert.Single (Device.Activities));
		}
	}
}
