// Stand-in of the Android support library's ViewPager and PagerAdapter (Xamarin.Android.Support.v4): one page at a time, made by the adapter.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
		public abstract Java.Lang.Object InstantiateItem (ViewGroup container, int position);
		public abstract void DestroyItem (ViewGroup container, int position, Java.Lang.Object objectValue);
		public abstract bool IsViewFromObject (Android.Views.View view, Java.Lang.Object objectValue);
	}

	public class ViewPager : ViewGroup
	{
		public interface IOnPageChangeListener
		{
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageScrollStateChanged (int state);
			void OnPageSelected (int position);
		}

		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();
		PagerAdapter adapter;
		Java.Lang.Object page;
		int currentItem;

		public ViewPager (Context context) : base (context) { }

		/// <summary>Setting the adapter shows its first page.</summary>
		public PagerAdapter Adapter {
			get => adapter;
			set {
				adapter = value;
				currentItem = 0;
				page = adapter.InstantiateItem (this, 0);
			}
		}

		/// <summary>Moving to another page drops the old one, makes the new one and tells the listeners.</summary>
		public int CurrentItem {
			get => currentItem;
			set {
				if (value == currentItem || value < 0 || value >= adapter.Count)
					return;
				adapter.DestroyItem (this, currentItem, page);
				currentItem = value;
				page = adapter.InstantiateItem (this, value);
				foreach (var listener in listeners)
					listener.OnPageSelected (value);
			}
		}

		public void AddOnPageChangeListener (IOnPageChangeListener listener) => listeners.Add (listener);
	}
}
