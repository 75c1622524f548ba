// Stand-in of Mono.Android's Android.Views: the view tree, windows and the layout inflater that reads the app's layout XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum WindowFeatures { ActionBar = 8 }

	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 0x80, Fullscreen = 0x400, DrawsSystemBarBackgrounds = int.MinValue }

	[Flags]
	public enum SoftInput { StateHidden = 2, StateAlwaysVisible = 5 }

	[Flags]
	public enum StatusBarVisibility { Visible = 0 }

	[Flags]
	public enum SystemUiFlags { HideNavigation = 2, Fullscreen = 4, LayoutStable = 0x100, LayoutHideNavigation = 0x200, LayoutFullscreen = 0x400, ImmersiveSticky = 0x1000 }

	[Flags]
	public enum GravityFlags { CenterHorizontal = 1, Bottom = 80 }

	public interface IMenuItem
	{
		int ItemId { get; }
	}

	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }

		public Context Context { get; }
		public int Id { get; set; }
		public Java.Lang.Object Tag { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Focusable { get; set; } = true;
		public bool Selected { get; set; }
		public StatusBarVisibility SystemUiVisibility { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Color? BackgroundColor { get; private set; }
		public IBinder WindowToken => (Context as Activity)?.Window;

		public event EventHandler Click;

		public virtual bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		/// <summary>
		/// This stub takes the focus and returns true even when Focusable is false. On Android, a
		/// view that cannot take focus returns false.
		/// </summary>
		public bool RequestFocus ()
		{
			Context.Device.Focus = this;
			return true;
		}

		public void SetBackgroundColor (Color color) => BackgroundColor = color;

		public virtual View FindViewById (int id) => Id == id ? this : null;
		public T FindViewById<T> (int id) where T : View => (T)FindViewById (id);

		/// <summary>What the device prints of this view after its class and id.</summary>
		internal virtual string Describe () => "";
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		/// <summary>
		/// A negative index throws here. Android's getChildAt returns null for any index that is
		/// out of range.
		/// </summary>
		public View GetChildAt (int index) => index < Children.Count ? Children[index] : null;

		public void AddView (View child) => Children.Add (child);
		public void RemoveView (View child) => Children.Remove (child);
		public void RemoveAllViews () => Children.Clear ();

		public override View FindViewById (int id) => base.FindViewById (id) ?? Children.Select (child => child.FindViewById (id)).FirstOrDefault (found => found != null);

		public class LayoutParams
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}
	}

	public class WindowManagerLayoutParams
	{
		/// <summary>-1 follows the system's brightness; 0 to 1 overrides it.</summary>
		public float ScreenBrightness { get; set; } = -1;
	}

	public class Window : Java.Lang.Object, IBinder
	{
		internal Window (Context context)
		{
			decor = new Widget.FrameLayout (context);
			Content = new Widget.FrameLayout (context) { Id = Resource.Id.Content };
			decor.AddView (Content);
		}

		readonly ViewGroup decor;
		public View DecorView => decor;
		internal ViewGroup Content { get; }
		public WindowManagerFlags Flags { get; private set; }
		public SoftInput SoftInputMode { get; private set; }
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();

		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;

		public void SetSoftInputMode (SoftInput mode)
		{
			SoftInputMode = mode;
			if (mode == SoftInput.StateAlwaysVisible)
				Content.Context.Device.KeyboardShown = true;
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;

		internal LayoutInflater (Context context) { this.context = context; }

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Build (XDocument.Load (context.Device.LayoutFile (resource)).Root);
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		/// <summary>An element names its view class; the android: attributes that the app's layouts use are read.</summary>
		View Build (XElement element)
		{
			string name = element.Name.LocalName;
			var type = typeof (View).Assembly.GetTypes ().First (t => name.Contains ('.')
				? string.Equals (t.FullName, name, StringComparison.OrdinalIgnoreCase)
				: t.FullName == "Android.Widget." + name || t.FullName == "Android.Views." + name);
			var view = (View)Activator.CreateInstance (type, context);
			string id = (string)element.Attribute (android + "id");
			if (id != null)
				view.Id = context.Device.IdOf ("Id", id.Substring (id.IndexOf ('/') + 1));
			string text = (string)element.Attribute (android + "text");
			if (text != null)
				((Widget.TextView)view).Text = context.Device.Resolve (text);
			string visibility = (string)element.Attribute (android + "visibility");
			if (visibility != null)
				view.Visibility = Enum.Parse<ViewStates> (visibility, true);
			string orientation = (string)element.Attribute (android + "orientation");
			if (orientation != null)
				((Widget.LinearLayout)view).Orientation = Enum.Parse<Widget.Orientation> (orientation, true);
			foreach (var child in element.Elements ())
				((ViewGroup)view).AddView (Build (child));
			return view;
		}
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum ShowFlags { Implicit = 1 }

	public class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager () { }

		public bool ShowSoftInput (View view, ShowFlags flags)
		{
			view.Context.Device.KeyboardShown = true;
			return true;
		}

		/// <summary>
		/// This stub ignores the token and hides the keyboard of the current device, whichever
		/// window is named. Android acts only when the token belongs to the window that has the
		/// input focus.
		/// </summary>
		public bool HideSoftInputFromWindow (IBinder windowToken, int flags)
		{
			var device = Device.Current;
			bool wasShown = device.KeyboardShown;
			device.KeyboardShown = false;
			return wasShown;
		}
	}
}

namespace Android
{
	/// <summary>The ids of the Android platform's own resources.</summary>
	public static class Resource
	{
		public static class Id
		{
			public const int Content = 16908290;
			public const int Home = 16908332;
		}
	}
}
