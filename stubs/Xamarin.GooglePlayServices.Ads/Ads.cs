// Stand-in of Google Play services' ads (Xamarin.GooglePlayServices.Ads): a banner whose load fails, as there is no ad network here.
using Android.App;
using Android.Content;

namespace Android.Gms.Ads
{
	public abstract class AdListener : Java.Lang.Object
	{
		public virtual void OnAdLoaded () { }
		public virtual void OnAdFailedToLoad (int errorCode) { }
	}

	public class AdSize : Java.Lang.Object
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest : Java.Lang.Object
	{
		public const string DeviceIdEmulator = "emulator";

		public class Builder : Java.Lang.Object
		{
			public Builder AddTestDevice (string deviceId) => this;
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class AdView : Android.Views.ViewGroup
	{
		public AdView (Context context) : base (context) { }

		public string AdUnitId { get; set; }
		public AdSize AdSize { get; set; }
		public AdListener AdListener { get; set; }
		internal string State { get; private set; } = "not loaded";

		/// <summary>Reports the failed load to the listener on the UI thread.</summary>
		public void LoadAd (AdRequest request)
		{
			State = "loading";
			Context.Device.Post (() => {
				State = "failed to load: no ad network here";
				AdListener?.OnAdFailedToLoad (2); // a network error
			});
		}

		public void Resume () { }
		public void Pause () { }
		public void Destroy () => State = "destroyed";

		internal override string Describe () => " ad " + State;
	}
}
