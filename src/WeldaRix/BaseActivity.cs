/*
 * Base Android activity that gives subclasses shared helpers: a bottom banner ad, screen-view
 * tracking, an app restart, an emulator check and soft-keyboard control. ShowAdsMobBanner creates
 * the AdView and wires a listener whose failure callback raises the protected AdsLoadFail event.
 * The lifecycle overrides then pause, resume and destroy that view. The analytics tracker is built
 * on the first TrackScreenName call and reused afterwards.
 */
using Android.App;
using Android.Gms.Ads;
using Android.Content;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;
using System;
using Android.Views.InputMethods;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace WeldaRix
{
	[Activity(Label = "BaseActivity")]
	public class BaseActivity : Activity
	{
		/// <summary>
		/// Adapts the ads SDK listener to plain Action callbacks. Each callback is optional and
		/// skipped when null, and ShowAdsMobBanner sets only the failure one.
		/// </summary>
		class AdCallbackListener : Android.Gms.Ads.AdListener
		{
			// Create a delegate
			Action loadedCallback;
			Action failedCallback;

			public Action GetLoadedCallback()
			{
				return loadedCallback;
			}

			public void SetLoadedCallback(Action callback)
			{
				loadedCallback = callback;
			}

			public Action GetFailedCallback()
			{
				return failedCallback;
			}

			public void SetFailedCallback(Action callback)
			{
				failedCallback = callback;
			}

			public override void OnAdLoaded()
			{
				base.OnAdLoaded();
				if (GetLoadedCallback() != null)
				{
					// Raise an event
					GetLoadedCallback()();
				}
			}
			/// <summary>
			/// The error code p0 is not passed on, so AdsLoadFail subscribers receive only
			/// EventArgs.Empty.
			/// </summary>
			public override void OnAdFailedToLoad(int p0)
			{
				base.OnAdFailedToLoad(p0);
				if (GetFailedCallback() != null)
				{
					GetFailedCallback()();
				}
			}

		}

		protected bool isPurchased;

		/// <summary>
		/// Stays null until ShowAdsMobBanner runs, which is why each lifecycle override checks it
		/// first.
		/// </summary>
		AdView AdView;

		Tracker MyTracker;

		protected override void OnResume()
		{
			base.OnResume();
			if (AdView != null)
			{
				AdView.Resume();
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (AdView != null)
				AdView.Destroy();
		}

		protected override void OnPause()
		{
			base.OnPause();
			if (AdView != null)
			{
				AdView.Pause();
			}
		}

		/// <summary>
		/// Raised when the banner fails to load, with this activity as sender.
		/// </summary>
		protected event EventHandler AdsLoadFail;

		protected void OnAdsLoadFail(object sender, EventArgs e)
		{
			AdsLoadFail?.Invoke(this, e);
		}

		void OnLoadAdsFail()
		{
			OnAdsLoadFail(this, EventArgs.Empty);
		}

		protected void ShowAdsMobBanner()
		{
			// The content frame holds the layout given to SetContentView; if it is missing, no
			// banner is created.
			var mainLayout = Window.DecorView.FindViewById(Android.Resource.Id.Content) as ViewGroup;
			if (mainLayout == null)
				return;

			AdView = new AdView(this);
			AdView.AdUnitId = "ca-app-pub-0000000000000000/0000000000"; // Your ID
			AdView.AdSize = AdSize.SmartBanner;
			AdView.Focusable = false;
			var adListener = new AdCallbackListener();
			adListener.SetFailedCallback(OnLoadAdsFail);
			AdView.AdListener = adListener; // Delegate

			AdView.LoadAd(BuildAdRequest());
			AdView.SetBackgroundColor(Color.Black);

			// The wrapper is added only when the content's first child is a ViewGroup; otherwise
			// the ad still loads but is never attached to the window.
			if (mainLayout.GetChildAt(0) is ViewGroup)
			{
				LinearLayout lo = new LinearLayout(this);
				lo.Orientation = Orientation.Vertical;
				lo.AddView(AdView);
				lo.Focusable = false;

				mainLayout.AddView(lo);

				FrameLayout.LayoutParams layoutParams = new FrameLayout.LayoutParams(
				ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

				// Pins the wrapper to the bottom edge over the existing content, full width and as
				// tall as the banner.
				layoutParams.Gravity = GravityFlags.Bottom | GravityFlags.CenterHorizontal;

				lo.LayoutParameters = layoutParams;
			}

			mainLayout.RequestFocus();

		}


		AdRequest BuildAdRequest()
		{
			var builder = new AdRequest.Builder();

			// On an emulator, registers it as a test device so that requests are served test ads.
			if (!IsRunOnDevice)
				builder.AddTestDevice(AdRequest.DeviceIdEmulator);

			return builder.Build();
		}

		Tracker InitTracker()
		{
			GoogleAnalytics analytics = GoogleAnalytics.GetInstance(this);
			// Queued hits are dispatched every 1800 seconds, which is 30 minutes.
			analytics.SetLocalDispatchPeriod(1800);

			Tracker t = analytics.NewTracker("UA-00000000-0");

			t.EnableExceptionReporting(true);
			t.EnableAutoActivityTracking(true);
			t.EnableAdvertisingIdCollection(true);

			return t;

		}

		protected void TrackScreenName(string screenName)
		{
			// The first call builds the tracker and later calls reuse it.
			if (MyTracker == null)
			{
				MyTracker = InitTracker();
			}

			MyTracker.SetScreenName(screenName);
			MyTracker.Send(new ScreenViewBuilder().Build());
		}

		protected void ReloadApp()
		{
			Intent i = BaseContext.PackageManager.GetLaunchIntentForPackage(BaseContext.PackageName);
			// ClearTask together with NewTask empties the current task, so the launch activity
			// restarts as its only activity.
			i.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.ClearTask);
			StartActivity(i);
		}

		protected bool IsRunOnDevice
		{
			get
			{
				// Any brand containing "generic" in any letter case counts as an emulator; for
				// example, "Generic_x86" yields false.
				return !Build.Brand.ToLower().Contains("generic");
			}
		}

		protected void ToggleKeyboard(View view, bool toShow)
		{
			var token = view;

			// With a null view, falls back to the focused view; if neither exists, nothing
			// happens.
			if (view == null)
				token = CurrentFocus;

			InputMethodManager inputMethodManager = GetSystemService(Context.InputMethodService) as InputMethodManager;

			if (inputMethodManager != null && token != null)
			{
				if (toShow)
				{
					inputMethodManager.ShowSoftInput(token, ShowFlags.Implicit);
					return;
				}

				// Hiding needs only the window token, so any view in the window works.
				inputMethodManager.HideSoftInputFromWindow(token.WindowToken, 0);
			}
		}
	}
}
