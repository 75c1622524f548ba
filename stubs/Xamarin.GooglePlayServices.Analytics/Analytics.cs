// Stand-in of Google Play services' analytics (Xamarin.GooglePlayServices.Analytics): hits go nowhere.
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics : Java.Lang.Object
	{
		/// <summary>
		/// Each call here gives a new instance, while the real GetInstance returns one shared
		/// instance.
		/// </summary>
		public static GoogleAnalytics GetInstance (Context context) => new GoogleAnalytics ();

		public void SetLocalDispatchPeriod (int dispatchPeriodInSeconds) { }

		public Tracker NewTracker (string trackingId) => new Tracker ();
	}

	public class Tracker : Java.Lang.Object
	{
		public void EnableExceptionReporting (bool enabled) { }
		public void EnableAutoActivityTracking (bool enabled) { }
		public void EnableAdvertisingIdCollection (bool enabled) { }

		public void SetScreenName (string screenName) { }

		public void Send (IDictionary<string, string> hit) { }
	}
}

namespace Android.Gms.Analytics.HitBuilders
{
	public class ScreenViewBuilder : Java.Lang.Object
	{
		public IDictionary<string, string> Build () => new Dictionary<string, string> { ["&t"] = "screenview" };
	}
}
