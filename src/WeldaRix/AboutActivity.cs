/*
 * Shows an about screen with an action bar (title, version subtitle and up button), a formatted
 * text block, and four table rows that each start another activity through an intent when tapped.
 * The purchase flag comes from the starting intent's extras. It is saved to the instance-state
 * bundle and read back from there first when the activity is recreated. At the end of setup, that
 * flag decides whether the banner is shown.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Net;

namespace WeldaRix
{
	[Activity (Label = "AboutActivity", Theme = "@style/AppBaseTheme")]			
	public class AboutActivity : BaseActivity
	{
		/// <summary>
		/// Saving the flag lets OnCreate restore it from the bundle, rather than from the starting
		/// intent, when the activity is recreated.
		/// </summary>
		protected override void OnSaveInstanceState(Bundle outState)
		{
			outState.PutBoolean("isPurchased", isPurchased);
			base.OnSaveInstanceState(outState);
		}
		
		public override void OnBackPressed()
		{
			base.OnBackPressed();
			Finish();
		}
		
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId) {
				case Android.Resource.Id.Home:
					Finish();
					break;
			}
			return base.OnOptionsItemSelected(item); 
		}
		
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
			
			isPurchased = false;
			// A non-null bundle means the activity is being recreated, so the saved value wins
			// over the intent extra; false is used when the key is absent.
			if (savedInstanceState != null) {
				isPurchased = savedInstanceState.GetBoolean("isPurchased", false);	
			} else {
				isPurchased = Intent.Extras.GetBoolean("isPurchased", false);	
			}
			
			// The action bar is configured only when the feature request succeeds; otherwise title
			// and subtitle stay unset.
			if (RequestWindowFeature(WindowFeatures.ActionBar)) {
				ActionBar.SetDisplayHomeAsUpEnabled(true);
				ActionBar.SetIcon(new ColorDrawable(Android.Graphics.Color.Transparent));				
				string name = GetString(Resource.String.app_name);
				ActionBar.Title = name + " " + GetString(Resource.String.version);

				// The subtitle is a payload string followed by the installed package's version
				// name as reported by the package manager.
				string versionName = this.PackageManager.GetPackageInfo(this.PackageName, PackageInfoFlags.Activities).VersionName;				
				ActionBar.Subtitle = Licensing.LicenseData.ReadPayloadString(2538) + versionName;
			}
			
			SetContentView (Resource.Layout.AboutActivity);

			// Converting the HTML markup to a spanned sequence lets the TextView render its
			// formatting instead of raw tags.
			Java.Lang.ICharSequence spanned = Html.FromHtml(Licensing.LicenseData.ReadPayloadString(2560));
			
			FindViewById<TextView>(Resource.Id.textView7).SetText(spanned, TextView.BufferType.Spannable);
			
			FindViewById<TableRow>(Resource.Id.sendRow).Click += delegate(object sender, EventArgs e) {
				
				// The body reuses the action bar subtitle, so it carries the version text only
				// when the action bar was set up above.
				String shareBody = string.Format("{0}\n{1}\n{2}", GetString(Resource.String.free_app), GetString(Resource.String.version), ActionBar.Subtitle);
				Intent shareIntent = new Intent(Intent.ActionSend, Android.Net.Uri.Parse(Licensing.LicenseData.ReadPayloadString(4274)));
				shareIntent.PutExtra(Intent.ExtraEmail, new string[] {"support@example.com"});
				shareIntent.PutExtra(Licensing.LicenseData.ReadPayloadString(4416), shareBody);
				shareIntent.SetType(Licensing.LicenseData.ReadPayloadString(4476));
				// The chooser lets the user pick which app handles the send intent.
				StartActivity(Intent.CreateChooser(shareIntent, GetString(Resource.String.share)));
			};

			FindViewById<TableRow>(Resource.Id.shareRow).Click += delegate(object sender, EventArgs e) {
				string shareText = string.Format(Licensing.LicenseData.ReadPayloadString(3882), GetString(Resource.String.share_message));
				Intent textIntent = new Intent(Intent.ActionSend);
				textIntent.PutExtra(Intent.ExtraText, shareText);
				textIntent.SetType("text/plain");
				StartActivity(textIntent);
			};

			FindViewById<TableRow>(Resource.Id.facebookRow).Click += delegate(object sender, EventArgs e) {
				Intent fbIntent = new Intent (Intent.ActionView);
				fbIntent.SetData(Android.Net.Uri.Parse("https://www.facebook.com/exampleshoppage"));
				StartActivity(fbIntent);
			};

			FindViewById<TableRow>(Resource.Id.customUrlRow).Click += delegate(object sender, EventArgs e) {
				Intent sendIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://shop.example"));
				StartActivity(sendIntent);
			};
			
			// The banner is requested only for the unpurchased state, after the layout has been
			// set.
			if (!isPurchased) {
				ShowAdsMobBanner();
			}
		}
	}
}
