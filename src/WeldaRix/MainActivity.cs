/*
 * Runs the customer display's main settings screen. On creation it builds the action bar and
 * layout, wires each table row to a click handler and fills the views from the private shared
 * preferences. Each handler edits one setting (image, marquee message, theme, music,
 * keep-screen-bright) and writes it back to those preferences straight away, so the stored values
 * and the views stay in step. The start row packs the current view state into an intent for
 * CustomerDisplayActivity, unless the unpurchased trial window has passed. Results from the image
 * picker (request 1001) and the upgrade screen (request 1002) arrive in OnActivityResult, where an
 * accepted upgrade sets isPurchased.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Text.Format;
using Android.Views;
using Android.Widget;

using com.brivoza.cropImage;

using Bindings.CrashlyticsKit;
using Bindings.AnswersKit;
using Bindings.FabricSdk;

namespace WeldaRix
{
    /// <summary>
    /// StateHidden keeps the soft keyboard closed when the screen opens; the message dialog forces
    /// it visible on its own.
    /// </summary>
    [Activity(
        Label = "Customer Display",
        Theme = "@style/AppBaseTheme",
        WindowSoftInputMode = SoftInput.StateHidden
    )]
    public class MainActivity : BaseActivity
    {
        #region Private variables
        /// <summary>
        /// Trial start, held as the Windows file time of the local date at first launch; LoadUI
        /// loads or creates it and btnStart_Click compares against it.
        /// </summary>
        private long interestialStarted;
        private TableRow adView;
        /// <summary>
        /// Shows the saved image path, or the pick-image prompt when there is none; btnStart_Click
        /// forwards this text as the image path.
        /// </summary>
        private TextView hintMessage;
        /// <summary>
        /// Its Tag is non-null only when a real message is set; otherwise Text holds the no-message
        /// placeholder, so readers check Tag rather than Text.
        /// </summary>
        private TextView marqueeMessageView;
        private TextView themeNameView;
        private CheckBox musicEnabled;
        private CheckBox keepScrBrightEnabled;

	    #endregion

        #region Connectivity and Preferences

        /// <summary>
        /// True only when an active network exists and reports connected; with no active network it
        /// returns false.
        /// </summary>
        private bool NetConnectionState {
            get {
                NetworkInfo info = ((ConnectivityManager)GetSystemService ("connectivity")).ActiveNetworkInfo;
                return (info != null && info.IsConnected);
            }
        }

        /// <summary>
        /// Opens the private preferences file named by a string resource on each access; every
        /// setting in this class is read and written through it.
        /// </summary>
        private ISharedPreferences Preferences {
            get {
                return GetSharedPreferences (GetString (Resource.String.preferences), FileCreationMode.Private);
            }
        }

        /// <summary>
        /// Takes the address from the Wi-Fi connection info, so the text reflects the Wi-Fi
        /// interface and not other networks.
        /// </summary>
        private string GetDeviceIp (bool useIPv4)
        {
            var wifiManager = (Android.Net.Wifi.WifiManager)GetSystemService (WifiService);
            return Formatter.FormatIpAddress (wifiManager.ConnectionInfo.IpAddress);
        }
        #endregion

        /// <summary>
        /// An empty path shows the prompt in red; otherwise the path itself appears in gray, and
        /// that text is what btnStart_Click later sends.
        /// </summary>
        private void SetWelcomMessage (string imagePath)
        {
            if (string.IsNullOrEmpty (imagePath)) {
                hintMessage.Text = GetString (Resource.String.pick_image_message);
                hintMessage.SetTextColor (Color.IndianRed);
            } else {
                hintMessage.Text = imagePath;
                hintMessage.SetTextColor (Color.Gray);
            }
        }

        #region Events

        private void btnStart_Click (object sender, EventArgs e)
        {
            long inter = interestialStarted;
            DateTime date = DateTime.FromFileTime (inter);
            // Blocks the display only when not purchased and the trial start plus eight days is on
            // or before today; with a start on the 1st, the 8th still proceeds and the 9th is the
            // first blocked date.
            if(!isPurchased && date.AddDays (8) <= DateTime.Now.Date)
            {
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder (this);
                builder.SetTitle (GetString (Resource.String.notification))
                    .SetMessage (GetString (Resource.String.notification_message))
                    .SetCancelable (true)
                    .SetPositiveButton (GetString (Resource.String.got_it), (d, a) => { ((AlertDialog)d).Cancel ();})
                    .SetNegativeButton (GetString (Resource.String.write_review), (d, a) => {
                        // Tries the store app URI first; if starting it throws (for example
                        // because no app handles market: links), it falls back to the web store
                        // page.
                        try {
                            string uri = "market://details?id=" + PackageName;
                            Intent viewIntent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (uri));
                            StartActivity (viewIntent);
                        } catch (System.Exception ex) {
                            System.Console.WriteLine (ex.Message);
                            string uri = "https://play.google.com/store/apps/details?id=" + PackageName;
                            Intent viewIntent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (uri));
                            StartActivity (viewIntent);
                        }
                    });
                AlertDialog dialog = builder.Create ();
                dialog.Show();
                // Returning here means the display activity never starts while an unpurchased
                // trial has run out.
                return;
            }

            var intent = new Intent (this, typeof (CustomerDisplayActivity));
            intent.PutExtra (CustomerDisplayActivityFields.imagePath, hintMessage.Text);
            // Sends an empty string instead of the placeholder when no message is set (Tag null).
            intent.PutExtra (CustomerDisplayActivityFields.marqueeMessage, 
                marqueeMessageView.Tag == null ? string.Empty : marqueeMessageView.Text);
            intent.PutExtra (CustomerDisplayActivityFields.themeName, 
                themeNameView.Text);
            intent.PutExtra (CustomerDisplayActivityFields.music, musicEnabled.Checked);
            intent.PutExtra (CustomerDisplayActivityFields.keepScrBright, keepScrBrightEnabled.Checked);
            intent.PutExtra (CustomerDisplayActivityFields.upgradedApp, isPurchased);
            StartActivity (intent);
        }

        private void buttonAddBitmap_Click (object sender, EventArgs e)
        {
            // Asks any app for image content; the pick comes back to OnActivityResult under
            // request code 1001.
            Intent photoPickerIntent = new Intent ("android.intent.action.GET_CONTENT");
            photoPickerIntent.SetType ("image/*");
            photoPickerIntent.PutExtra ("scrollToPicture", true);
            StartActivityForResult (photoPickerIntent, 1001);
        }

        private void aboutUs_Click (object sender, EventArgs e)
        {
            var intent = new Intent (this, typeof (AboutActivity));
            intent.PutExtra (CustomerDisplayActivityFields.upgradedApp, isPurchased);
            StartActivity(intent);
        }

        private void setMessage_Click (object sender, EventArgs e)
        {
            // Inflated without a parent because the dialog hosts the view.
            View dialogView = LayoutInflater.Inflate (Resource.Layout.MessageDialogLayout, null);
            EditText editText = dialogView.FindViewById<EditText> (Resource.Id.editTextMessage);
            editText.SetSingleLine (false);
            editText.SetMinLines (3);
            editText.SetMaxLines (3);
            editText.SetLines (3);
            // Pre-fills only a real message, never the placeholder text.
            editText.Text = marqueeMessageView.Tag == null ? "" : marqueeMessageView.Text;

            AlertDialog.Builder builder = new AlertDialog.Builder (this);
            builder.SetTitle (Resource.String.enter_message);
            builder.SetView (dialogView);
            builder.SetCancelable (true);
            builder.SetNegativeButton (Resource.String.cancel, (d, a) => {
                ToggleKeyboard (editText, false);
                ((AlertDialog)d).Cancel ();
            });
            builder.SetPositiveButton (Resource.String.got_it, (d, a) => {
                string message = editText.Text;
                // Saves even an empty message, which clears it; the view then returns to the
                // placeholder with a null Tag, the same state LoadUI restores for an empty stored
                // value.
                SaveSetting (CustomerDisplayActivityFields.marqueeMessage, message);
                if (string.IsNullOrEmpty (message)) {
                    marqueeMessageView.Tag = null;
                    marqueeMessageView.Text = GetString (Resource.String.no_message);
                } else {
                    marqueeMessageView.Tag = message;
                    marqueeMessageView.Text = message;
                }
                ToggleKeyboard (editText, false);
                ((AlertDialog)d).Dismiss ();
            });
            AlertDialog dialog = builder.Create ();
            dialog.Show ();
            // Focus and the always-visible input mode are applied after Show, so the keyboard
            // opens with the field ready to type in.
            editText.RequestFocus ();
            dialog.Window.SetSoftInputMode (SoftInput.StateAlwaysVisible);
        }

        private void setTheme_Click (object sender, EventArgs e)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder (this);
            builder.SetTitle (GetString (Resource.String.selectColor));
            builder.SetItems (
                Enum.GetNames (typeof (DisplayThemeType)), 
                (d, event_args) => {
                    // Which is the tapped list position; parsing its number string picks the enum
                    // member with that numeric value, whose name is then shown and saved. With
                    // values 0, 1, 2 listed in order, tapping position 2 picks the member valued
                    // 2.
                    DisplayThemeType colorScheme = (DisplayThemeType)Enum.Parse (
                        typeof (DisplayThemeType), 
                        event_args.Which.ToString ());
                    string colorName = Enum.GetName (typeof (DisplayThemeType), colorScheme);
                    themeNameView.Text = colorName;
                    SaveSetting (CustomerDisplayActivityFields.themeName, colorName);
                }
            );
            builder.Show ();
        }

        private void upgrade_Click (object sender, EventArgs e)
        {
            var intent = new Intent (this, typeof (UpgradeActivity));
            // Request code 1002 routes the upgrade screen's result back to OnActivityResult.
            StartActivityForResult (intent, 1002);
        }

        private void scrollKeepScrBright_Click (object sender, EventArgs e)
        {
            // Tapping anywhere on the row flips the checkbox; an unchecked box becomes checked and
            // true is stored at once.
            bool state = !keepScrBrightEnabled.Checked;
            keepScrBrightEnabled.Checked = state;
            SaveSetting (CustomerDisplayActivityFields.keepScrBright, state);
        }

        private void scrollMusic_Click (object sender, EventArgs e)
        {
            // Same toggle-and-save pattern as the keep-bright row, under the music key.
            bool state = !musicEnabled.Checked;
            musicEnabled.Checked = state;
            SaveSetting (CustomerDisplayActivityFields.music, state);
        }
        #endregion

        /// <summary>
        /// Each call opens its own editor, and Commit writes the change synchronously before
        /// returning.
        /// </summary>
        private void SaveSetting (string key, bool value)
        {
            ISharedPreferencesEditor editor = Preferences.Edit ();
            editor.PutBoolean (key, value);
            editor.Commit ();
        }

        private void SaveSetting (string key, string value)
        {
            ISharedPreferencesEditor editor = Preferences.Edit ();
            editor.PutString (key, value);
            editor.Commit ();
        }

        #region Activity Override Events

        protected override void OnCreate (Bundle savedInstanceState)
        {

            base.OnCreate (savedInstanceState);
            // Crash reporting and analytics kits start before any UI is built.
            Fabric.With (this, new Crashlytics (), new Answers ());
            Window.AddFlags (WindowManagerFlags.DrawsSystemBarBackgrounds);

            // Reset so that LoadUI derives the purchase state only from stored preferences.
            isPurchased = false;
            LoadUI ();
        }

        protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
        {
            // code for receiving result from activity startActivityForResult().
            if (requestCode == 1001) {
                // Needs Ok plus a content URI; a cancelled pick leaves the stored path unchanged.
                if (resultCode == Result.Ok && data != null && data.Data != null) {
                    try {
                        // Resolving the URI to a file path can throw; the message is toasted and
                        // nothing is saved.
                        string imagePath = com.brivoza.cropImage.Util.GetPathFromUriData (this, data.Data);
                        SaveSetting (CustomerDisplayActivityFields.imagePath, imagePath);
                        SetWelcomMessage (imagePath);
                    } catch (System.Exception ex) {
                        Toast.MakeText (this, ex.Message, ToastLength.Short).Show ();
                    }
                }
            } else if (requestCode == 1002 && resultCode == Result.Ok) {
                // Only results flagged as upgraded are handled; others are passed on to the base
                // class unchanged.
                if (data != null && data.GetBooleanExtra(CustomerDisplayActivityFields.upgradedApp, false)) {
                    string id = data.GetStringExtra(CustomerDisplayActivityFields.productId);
                    string ver = data.GetStringExtra(CustomerDisplayActivityFields.version);
                    string pck = data.GetStringExtra(CustomerDisplayActivityFields.pckName);

                    // Accepts the result only when the returned package name equals the resource
                    // pattern formatted with this package and a version is present. LoadUI applies
                    // the same test to the stored values.
                    if (pck.Equals(string.Format(GetString(Resource.String.pck_Name), PackageName)) && !string.IsNullOrEmpty(ver)) {
                        ISharedPreferencesEditor editor = Preferences.Edit();
                        editor.PutString(CustomerDisplayActivityFields.productId, id);
                        editor.PutString(CustomerDisplayActivityFields.version, ver);
                        editor.PutString(CustomerDisplayActivityFields.pckName, pck);
                        editor.Commit();

                        isPurchased = true;
                    }

                    // ReloadApp runs for every flagged upgrade result, whether or not the checks
                    // above accepted it.
                    ReloadApp ();
                }
            }

            base.OnActivityResult (requestCode, resultCode, data);
        }
        #endregion

        private void LoadUI()
        {
            // The subtitle defaults to the no-network text and shows the Wi-Fi IP only when
            // connected.
            string subtitle = GetString (Resource.String.no_network);
            if (NetConnectionState) {
                subtitle = string.Format ("{0} {1}", GetString (Resource.String.ip_address), GetDeviceIp (true));
            }
            // RequestWindowFeature must come before SetContentView, because Android rejects
            // feature requests once content is set.
            if (RequestWindowFeature (WindowFeatures.ActionBar)) {
                ActionBar.Title = GetString (Resource.String.app_name);
                ActionBar.Subtitle = subtitle;
                ActionBar.SetIcon (new ColorDrawable (Color.Transparent));
            }

            SetContentView(Resource.Layout.CustomerDisplayLayout);

            #region Main Screen
            var btnStart = FindViewById<TableRow>(Resource.Id.btnStart);
            btnStart.Click += new EventHandler (btnStart_Click);

            FindViewById<TableRow>(Resource.Id.aboutUs).Click += new EventHandler(aboutUs_Click);

            var buttonAddBitmap = FindViewById<TableRow>(Resource.Id.btnAddBitmap2);
            buttonAddBitmap.Click += new EventHandler(buttonAddBitmap_Click);
            #endregion

            var setMessage = FindViewById<TableRow>(Resource.Id.scrollMessage);
            setMessage.Click += new EventHandler(setMessage_Click);

            var setTheme = FindViewById<TableRow>(Resource.Id.scrollBackground);
            setTheme.Click += new EventHandler(setTheme_Click);

            adView = FindViewById<TableRow>(Resource.Id.adView);
            adView.Click += new EventHandler(upgrade_Click);

            var scrollKeepScrBright = FindViewById<TableRow>(Resource.Id.scrollRoundUp2);
            scrollKeepScrBright.Click += new EventHandler(scrollKeepScrBright_Click);

            var scrollMusic = FindViewById<TableRow>(Resource.Id.scrollShowLastBill);
            scrollMusic.Click += new EventHandler(scrollMusic_Click);

            // The view ids do not match the field names; these id lookups are the only place that
            // decides which view is which.
            marqueeMessageView = FindViewById<TextView>(Resource.Id.wBackgroundForTag);
            themeNameView = FindViewById<TextView>(Resource.Id.textSizeToggle);
            hintMessage = FindViewById<TextView>(Resource.Id.textView1);

            keepScrBrightEnabled = FindViewById<CheckBox>(Resource.Id.checkbox_Cashback);
            musicEnabled = FindViewById<CheckBox>(Resource.Id.checkbox_last_bill);

            var pref = Preferences;
            
            // Restoring state mirrors the handlers: empty stored values map to the prompt or
            // placeholder.
            string imagePath = pref.GetString (CustomerDisplayActivityFields.imagePath, "");
            SetWelcomMessage (imagePath);
            
            string tag = pref.GetString (CustomerDisplayActivityFields.marqueeMessage, "");
            if (string.IsNullOrEmpty (tag))
            {
                marqueeMessageView.Tag = null;
                marqueeMessageView.Text = GetString(Resource.String.no_message);
            }
            else
            {
                marqueeMessageView.Tag = tag;
                marqueeMessageView.Text = tag;
            }

            // GreenModern is the theme name used when none has been saved.
            themeNameView.Text = pref.GetString (CustomerDisplayActivityFields.themeName, DisplayThemeType.GreenModern.ToString ());
            musicEnabled.Checked = pref.GetBoolean (CustomerDisplayActivityFields.music, false);
            keepScrBrightEnabled.Checked = pref.GetBoolean (CustomerDisplayActivityFields.keepScrBright, false);

            string version = pref.GetString (CustomerDisplayActivityFields.version, "");
            // Purchase counts only if the stored package name matches the formatted resource and a
            // non-empty version is stored, as written by OnActivityResult.
            if (pref.GetString (CustomerDisplayActivityFields.pckName, "").Equals (string.Format (GetString (Resource.String.pck_Name), PackageName)) && version.Length > 0) {
                isPurchased = true;
            }

            // A purchase hides the upgrade row; otherwise the banner ad is shown.
            if (isPurchased) {
                adView.Visibility = ViewStates.Gone;
            } else
            {
                ShowAdsMobBanner ();
            }

            // Zero means first launch: today's date is stored as a file time, starting the
            // eight-day window checked in btnStart_Click, and the welcome dialog appears only that
            // once.
            interestialStarted = pref.GetLong(CustomerDisplayActivityFields.interestialStarted, 0L);
            if (interestialStarted == 0L) {
                long fileTime = DateTime.Now.Date.ToFileTime ();
                interestialStarted = fileTime;

                ISharedPreferencesEditor editor = pref.Edit ();
                editor.PutLong (CustomerDisplayActivityFields.interestialStarted, fileTime);
                editor.Commit();

                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder (this);
                builder.SetTitle (GetString (Resource.String.start_using))
                    .SetMessage (GetString (Resource.String.notification_message))
                    .SetCancelable (true)
                    .SetPositiveButton (GetString (Resource.String.got_it), (d, a) => { ((AlertDialog)d).Cancel (); })
                    .SetNegativeButton (GetString (Resource.String.write_review), (d, a) => {
                        // Same store-app-then-web fallback as in btnStart_Click.
                        try {
                            string uri = "market://details?id=" + PackageName;
                            Intent viewIntent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (uri));
                            StartActivity (viewIntent);
                        } catch (System.Exception ex) {
                            System.Console.WriteLine (ex.Message);
                            string uri = "https://play.google.com/store/apps/details?id=" + PackageName;
                            Intent viewIntent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (uri));
                            StartActivity (viewIntent);
                        }
                    });
                AlertDialog dialog = builder.Create ();
                dialog.Show ();
            }

            // Logs this screen by name each time LoadUI builds it.
            TrackScreenName("Main Activity");
        }
    }
}
