// Stand-in of Mono.Android's Android.App: activities with their lifecycle, the action bar and dialogs, all run by the device.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public enum Result { Canceled = 0, Ok = -1 }

	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public bool MainLauncher { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
		public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	public class ActionBar
	{
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public Drawable Icon { get; private set; }
		public bool IsShowing { get; private set; } = true;
		public bool HomeAsUp { get; private set; }

		public void SetIcon (Drawable icon) => Icon = icon;
		public void Hide () => IsShowing = false;
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
	}

	public class Activity : Context
	{
		internal Activity Caller;
		internal int RequestCode = -1;
		internal bool Resumed;

		public Activity () { Window = new Window (this); }

		public Intent Intent { get; set; }
		public Window Window { get; }
		public ActionBar ActionBar { get; } = new ActionBar ();
		public LayoutInflater LayoutInflater => new LayoutInflater (this);
		/// <summary>
		/// Unlike Android, where BaseContext is the context the activity wraps, this gives a fresh,
		/// empty Context on every read.
		/// </summary>
		public Context BaseContext => new Context ();
		public bool IsFinishing { get; private set; }
		/// <summary>What SetResult set, for the activity that asked for it.</summary>
		public Result ResultCode { get; private set; } = Result.Canceled;
		public Intent ResultData { get; private set; }
		public View CurrentFocus => Device.Focus?.Context == this ? Device.Focus : null;

		/// <summary>
		/// These callbacks do nothing here, and the stub never checks that an override calls its
		/// base method; Android throws SuperNotCalledException when an override of OnCreate,
		/// OnResume, OnPause or OnDestroy skips it.
		/// </summary>
		protected internal virtual void OnCreate (Bundle savedInstanceState) { }
		protected internal virtual void OnResume () { }
		protected internal virtual void OnPause () { }
		protected internal virtual void OnDestroy () { }
		/// <summary>
		/// This is empty in the stub, so a rotation brings back only what the activity puts in the
		/// bundle itself; Android's base method also saves the state of each view that has an id,
		/// such as an EditText's text.
		/// </summary>
		protected internal virtual void OnSaveInstanceState (Bundle outState) { }
		protected internal virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnWindowFocusChanged (bool hasFocus) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		/// <summary>The action bar comes with the app's theme, so it is granted.</summary>
		public bool RequestWindowFeature (WindowFeatures featureId) => true;

		public void SetContentView (int layoutResID)
		{
			Window.Content.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, Window.Content);
		}

		public View FindViewById (int id) => Window.DecorView.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => (T)FindViewById (id);

		public override void StartActivity (Intent intent) => Device.Start (intent, this, -1);
		public void StartActivityForResult (Intent intent, int requestCode) => Device.Start (intent, this, requestCode);

		public void SetResult (Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		/// <summary>The activity closes once the work at hand is done, as on Android.</summary>
		public void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			Device.Post (() => Device.Remove (this));
		}

		public void RunOnUiThread (Action action) => Device.RunOnUiThread (action);
	}

	public class Dialog : Java.Lang.Object
	{
		internal readonly Context Context;

		internal Dialog (Context context)
		{
			Context = context;
			Window = new Window (context);
		}

		public Window Window { get; }
		internal bool Cancelable = true;

		public void Show ()
		{
			if (!Context.Device.Dialogs.Contains (this))
				Context.Device.Dialogs.Add (this);
		}

		public void Dismiss () => Context.Device.Dialogs.Remove (this);
		public void Cancel () => Dismiss ();
	}

	public class AlertDialog : Dialog
	{
		internal string Title, Message;
		internal View View;
		internal string[] Items;
		internal EventHandler<DialogClickEventArgs> ItemsHandler;
		/// <summary>Each button's text and handler, by Android's number (Device.ButtonNames).</summary>
		internal readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)> ();

		AlertDialog (Context context) : base (context) { }

		/// <summary>Clicks a button or an item, then closes the dialog, as Android does.</summary>
		internal void Click (int which, EventHandler<DialogClickEventArgs> handler)
		{
			handler?.Invoke (this, new DialogClickEventArgs (which));
			Dismiss ();
		}

		public class Builder
		{
			readonly AlertDialog dialog;

			public Builder (Context context) { dialog = new AlertDialog (context); }

			public Builder SetTitle (string title)
			{
				dialog.Title = title;
				return this;
			}

			public Builder SetTitle (int titleId) => SetTitle (dialog.Context.GetString (titleId));

			public Builder SetMessage (string message)
			{
				dialog.Message = message;
				return this;
			}

			public Builder SetCancelable (bool cancelable)
			{
				dialog.Cancelable = cancelable;
				return this;
			}

			public Builder SetView (View view)
			{
				dialog.View = view;
				return this;
			}

			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Items = items;
				dialog.ItemsHandler = handler;
				return this;
			}

			Builder SetButton (int which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons[which] = (text, handler);
				return this;
			}

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (-1, text, handler);
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetButton (-1, dialog.Context.GetString (textId), handler);
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (-2, text, handler);
			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetButton (-2, dialog.Context.GetString (textId), handler);

			public AlertDialog Create () => dialog;

			public AlertDialog Show ()
			{
				dialog.Show ();
				return dialog;
			}
		}
	}
}
