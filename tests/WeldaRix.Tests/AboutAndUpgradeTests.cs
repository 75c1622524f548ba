/*
 * Drives the about and upgrade screens through the device's text commands and checks what they
 * show, which intents leave the app, and which activities stay or finish. Every test starts from
 * the state DeviceTest builds. Only the last test fills the billing handler's static Owned list,
 * and it must empty it again.
 */
using Android.Content;
using Xamarin.InAppBilling;
using Xunit;

namespace WeldaRix.Tests
{
	public class AboutAndUpgradeTests : DeviceTest
	{
		[Fact]
		public void AboutShowsTheVersionSendsEachRowsIntentAndUpClosesIt ()
		{
			StartMain ();
			Device.Do ("tap aboutUs");
			Assert.IsType<AboutActivity> (Device.Top);
			Assert.Equal ("Customer Display version", Device.Top.ActionBar.Title);
			Assert.EndsWith ("1.0", Device.Top.ActionBar.Subtitle);
			Assert.True (Banner);

			foreach (string row in new[] { "sendRow", "shareRow", "facebookRow", "customUrlRow" })
				Device.Do ("tap " + row);
			// Each of the four taps above sends one intent, so Sent holds exactly four, in tap
			// order: a chooser, a plain-text share and two pages opened by Uri.
			Assert.Collection (Device.Sent,
				chooser => Assert.Equal (Intent.ActionChooser, chooser.Action),
				share => Assert.Equal ("text/plain", share.Type),
				page => Assert.Equal ("https://www.facebook.com/exampleshoppage", page.Data.ToString ()),
				shop => Assert.Equal ("http://shop.example", shop.Data.ToString ()));

			Device.Do ("up");
			Assert.IsType<AboutActivity> (Assert.Single (Device.Finished));
			Assert.IsType<MainActivity> (Assert.Single (Device.Activities));
		}

		[Fact]
		public void AboutStartedPurchasedShowsNoBannerAlsoAfterARotation ()
		{
			Save (CustomerDisplayActivityFields.pckName, "weldarix.customerdisplay");
			Save (CustomerDisplayActivityFields.version, "1.0");
			StartMain ();
			Device.Do ("tap aboutUs");
			var before = Device.Top;
			Assert.False (Banner);

			Device.Do ("rotate");
			Assert.IsType<AboutActivity> (Device.Top);
			// Rotating gives a new AboutActivity instance, and that instance must also show no
			// banner.
			Assert.NotSame (before, Device.Top);
			Assert.False (Banner);
		}

		[Fact]
		public void TheStoreAnswersUnpaidSoUpgradeShowsTheCanceledNotice ()
		{
			StartMain ();
			Device.Do ("tap adView");
			Assert.IsType<UpgradeActivity> (Device.Top);
			Assert.Null (Device.Dialog);

			// The billing handler never raises OnProductPurchased, so buying ends in a dialog
			// while UpgradeActivity stays on top.
			Device.Do ("tap btnUpgrade1");
			Assert.NotNull (Device.Dialog);
			Assert.IsType<UpgradeActivity> (Device.Top);
		}

		[Fact]
		public void AnEarlierPurchaseClosesUpgradeAtOnce ()
		{
			InAppBillingHandler.Owned.Add (new Purchase { OrderId = "order-1", ProductId = "upgrade", PurchaseToken = "token" });
			try {
				StartMain ();
				Device.Do ("tap adView");
				Assert.IsType<MainActivity> (Assert.Single (Device.Activities));
				Assert.Equal (Android.App.Result.Ok, Assert.IsType<UpgradeActivity> (Assert.Single (Device.Finished)).ResultCode);
				Assert.Empty (Device.Sent);
			} finally {
				// Owned is static and shared by every test, so it is cleared here even when an
				// assertion fails.
				InAppBillingHandler.Owned.Clear ();
			}
		}
	}
}
