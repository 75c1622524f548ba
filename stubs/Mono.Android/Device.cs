// Stand-in of the Android system that runs one app, as Robolectric does for Java: resources, the activity stack, the UI thread and a console.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Android.App
{
	public class Device
	{
		public static Device Current { get; private set; }

		readonly Assembly app;
		readonly string folder;
		readonly Dictionary<int, string> names = new Dictionary<int, string> ();
		readonly Dictionary<string, int> ids = new Dictionary<string, int> ();
		readonly Dictionary<string, string> values = new Dictionary<string, string> ();
		readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]> ();
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		readonly int uiThread = Environment.CurrentManagedThreadId;
		(Activity Caller, int RequestCode)? picker;
		bool quitting;
		int toastsShown, sentShown;
		/// <summary>A dialog's buttons by Android's numbers: positive -1, negative -2, neutral -3.</summary>
		static readonly string[] ButtonNames = { "positive", "negative", "neutral" };

		/// <summary>Installs the app from its output folder; its data goes under dataFolder, else $ANDROID_DATA.</summary>
		public Device (Assembly app, string dataFolder = null)
		{
			Current = this;
			this.app = app;
			folder = Path.GetDirectoryName (app.Location);
			DataFolder = dataFolder ?? Environment.GetEnvironmentVariable ("ANDROID_DATA") ?? Path.Combine (Path.GetTempPath (), "android_data");
			XNamespace android = "http://schemas.android.com/apk/res/android";
			var manifest = XDocument.Load (Path.Combine (folder, "Properties", "AndroidManifest.xml")).Root;
			Package = (string)manifest.Attribute ("package");
			VersionName = (string)manifest.Attribute (android + "versionName");
			foreach (var kind in app.GetType (app.GetCustomAttribute<ResourceDesignerAttribute> ().FullName).GetNestedTypes ()) {
				foreach (var field in kind.GetFields ().Where (f => f.IsLiteral)) {
					ids[kind.Name + "/" + field.Name] = (int)field.GetValue (null);
					names[(int)field.GetValue (null)] = field.Name;
				}
			}
			names[Resource.Id.Content] = "content";
			foreach (var file in Directory.GetFiles (Path.Combine (folder, "Resources", "values"), "*.xml")) {
				foreach (var entry in XDocument.Load (file).Root.Elements ()) {
					string name = (string)entry.Attribute ("name");
					if (entry.Name.LocalName.EndsWith ("array"))
						arrays[name] = entry.Elements ("item").Select (item => item.Value).ToArray ();
					else
						values[entry.Name.LocalName + "/" + name] = entry.Value;
				}
			}
			Launcher = app.GetTypes ().First (type => type.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
		}

		public string Package { get; }
		public string VersionName { get; }
		public string DataFolder { get; }
		internal Type Launcher { get; }
		internal ContentResolver ContentResolver { get; } = new ContentResolver ();
		internal InputMethodManager InputMethod { get; } = new InputMethodManager ();
		internal View Focus { get; set; }
		public bool KeyboardShown { get; internal set; }
		/// <summary>The activity stack, the one in front last.</summary>
		public List<Activity> Activities { get; } = new List<Activity> ();
		public Activity Top => Activities.LastOrDefault ();
		/// <summary>The activities that finished, in turn.</summary>
		public List<Activity> Finished { get; } = new List<Activity> ();
		internal List<Dialog> Dialogs { get; } = new List<Dialog> ();
		public AlertDialog Dialog => Dialogs.LastOrDefault () as AlertDialog;
		public List<string> Toasts { get; } = new List<string> ();
		/// <summary>The intents that went to other apps.</summary>
		public List<Intent> Sent { get; } = new List<Intent> ();

		#region Resources
		internal int IdOf (string kind, string name)
			=> ids.TryGetValue (kind + "/" + name, out int id) ? id : throw new Resources.NotFoundException ("No resource " + kind + "." + name);

		string NameOf (int id) => names.TryGetValue (id, out string name) ? name : throw new Resources.NotFoundException ("Resource ID #0x" + id.ToString ("x"));

		internal string Value (string kind, int id)
			=> values.TryGetValue (kind + "/" + NameOf (id), out string value) ? value : throw new Resources.NotFoundException (kind + " resource ID #0x" + id.ToString ("x"));

		/// <summary>A @string/ or @color/ reference's value; other text stands for itself.</summary>
		internal string Resolve (string text)
			=> !text.StartsWith ('@') ? text : values.TryGetValue (text.Substring (1), out string value) ? value : throw new Resources.NotFoundException (text);

		internal string[] Array (int id) => arrays.TryGetValue (NameOf (id), out string[] items) ? items : throw new Resources.NotFoundException ("Array resource ID #0x" + id.ToString ("x"));

		internal string LayoutFile (int id) => Path.Combine (folder, "Resources", "layout", NameOf (id) + ".xml");
		#endregion

		#region The UI thread
		public void Post (Action work) => queue.Add (work);

		internal void RunOnUiThread (Action work)
		{
			if (Environment.CurrentManagedThreadId == uiThread)
				work ();
			else
				Post (work);
		}

		/// <summary>Runs the work queued for the UI thread until none is left; what it throws stops the app and comes out here.</summary>
		public void Run ()
		{
			while (queue.TryTake (out Action work))
				work ();
		}

		/// <summary>Starts the named activity, or the launcher, as `adb shell am start` does.</summary>
		public void Start (string activity = null)
		{
			Post (() => Launch (LaunchIntent (activity), null, -1));
			Run ();
		}

		/// <summary>Does one console command as the user, then runs what it queued.</summary>
		public void Do (string command)
		{
			Post (() => Command (command));
			Run ();
		}
		#endregion

		#region The activity stack
		Intent LaunchIntent (string activity) => new Intent (Intent.ActionMain) { Component = activity == null ? Launcher : app.GetType (activity, true) };

		internal void Start (Intent intent, Activity caller, int requestCode)
		{
			// Any intent that names no app activity counts as handled here: it goes into Sent, and
			// a request for a result gets Canceled, or waits for pick or back for GetContent.
			// Android instead throws ActivityNotFoundException when no installed app takes the
			// intent, and otherwise runs that app.
			if (intent.Component != null) {
				Post (() => Launch (intent, caller, requestCode));
				return;
			}
			Sent.Add (intent);
			if (requestCode < 0)
				return;
			if (intent.Action == Intent.ActionGetContent)
				picker = (caller, requestCode);
			else
				Post (() => caller.OnActivityResult (requestCode, Result.Canceled, null));
		}

		void Launch (Intent intent, Activity caller, int requestCode, OS.Bundle state = null)
		{
			// Here ClearTask acts on its own and ClearTop is never acted on; on Android ClearTask
			// works only together with NewTask, and ClearTop finishes the activities above an
			// existing instance of the target.
			if (state == null && intent.Flags.HasFlag (ActivityFlags.ClearTask)) {
				foreach (var old in Activities.AsEnumerable ().Reverse ().ToList ())
					Destroy (old);
			}
			Pause (Top);
			var activity = (Activity)Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			activity.Caller = caller;
			activity.RequestCode = requestCode;
			Activities.Add (activity);
			activity.OnCreate (state);
			if (!activity.IsFinishing)
				Resume (activity);
		}

		/// <summary>
		/// The stub has no OnStart, OnStop or OnRestart steps, so pause, resume and destroy are the
		/// only lifecycle calls around OnCreate; Android also calls those three as the activity
		/// becomes visible or hidden.
		/// </summary>
		static void Pause (Activity activity)
		{
			if (activity == null || !activity.Resumed)
				return;
			activity.Resumed = false;
			activity.OnPause ();
		}

		static void Resume (Activity activity)
		{
			activity.Resumed = true;
			activity.OnResume ();
			// Focus is reported as gained on each resume but never as lost here; Android also
			// calls OnWindowFocusChanged(false) when a dialog or another activity takes the
			// window.
			activity.OnWindowFocusChanged (true);
		}

		void Destroy (Activity activity)
		{
			Activities.Remove (activity);
			Dialogs.RemoveAll (dialog => dialog.Context == activity);
			Pause (activity);
			activity.OnDestroy ();
		}

		/// <summary>A finished activity leaves; its result goes to the activity that started it for one.</summary>
		internal void Remove (Activity activity)
		{
			if (!Activities.Contains (activity))
				return;
			// Here the finishing activity is paused and destroyed before its caller gets
			// OnActivityResult and resumes; on Android the caller gets the result and resumes
			// first, and the finished activity is stopped and destroyed afterwards.
			Destroy (activity);
			Finished.Add (activity);
			if (activity.RequestCode >= 0 && Activities.Contains (activity.Caller))
				activity.Caller.OnActivityResult (activity.RequestCode, activity.ResultCode, activity.ResultData);
			if (Top != null && !Top.Resumed && !Top.IsFinishing)
				Resume (Top);
		}

		void Rotate ()
		{
			var activity = Top;
			var state = new OS.Bundle ();
			// OnSaveInstanceState follows straight after OnPause, and the new instance gets the
			// bundle only in OnCreate; Android also passes it to OnRestoreInstanceState, which
			// this stub's Activity does not have.
			Pause (activity);
			activity.OnSaveInstanceState (state);
			Destroy (activity);
			Launch (activity.Intent, activity.Caller, activity.RequestCode, state);
		}
		#endregion

		#region The user
		public class CommandException : Exception
		{
			public CommandException (string message) : base (message) { }
		}

		class MenuItem : IMenuItem
		{
			public int ItemId { get; set; }
		}

		/// <summary>A view on the screen by its id name, in the dialog in front first.</summary>
		public T Find<T> (string idName) where T : View
		{
			int id = ids.TryGetValue ("Id/" + idName, out int found) ? found : throw new CommandException ("no id " + idName);
			var view = Dialog?.View?.FindViewById (id) ?? Top?.FindViewById (id);
			return view as T ?? throw new CommandException ("no " + typeof (T).Name + " " + idName + " on the screen");
		}

		AlertDialog Front => Dialog ?? throw new CommandException ("no dialog on the screen");

		void Command (string line)
		{
			var words = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string rest = words.Length > 1 ? words[1] : "";
			switch (words.FirstOrDefault ()) {
			case null:
				break;
			case "tap":
				var view = Find<View> (rest);
				if (view.Visibility != ViewStates.Visible)
					throw new CommandException (rest + " is not visible");
				view.PerformClick ();
				break;
			case "type":
				var field = rest.Split (' ', 2);
				Find<TextView> (field[0]).Text = field.Length > 1 ? field[1] : "";
				break;
			case "item":
				var dialog = Front;
				if (!int.TryParse (rest, out int item) || item < 0 || item >= (dialog.Items?.Length ?? 0))
					throw new CommandException ("no item " + rest + " in the dialog");
				dialog.Click (item, dialog.ItemsHandler);
				break;
			case "button":
				int which = -1 - System.Array.IndexOf (ButtonNames, rest);
				Front.Click (which, Front.Buttons.TryGetValue (which, out var button) ? button.Handler : throw new CommandException ("the dialog has no " + rest + " button"));
				break;
			case "back":
				if (picker is var (caller, code)) {
					picker = null;
					caller.OnActivityResult (code, Result.Canceled, null);
				} else if (Dialog != null) {
					if (Dialog.Cancelable)
						Dialog.Cancel ();
				} else
					Top.OnBackPressed ();
				break;
			case "up":
				Top.OnOptionsItemSelected (new MenuItem { ItemId = Resource.Id.Home });
				break;
			case "rotate":
				Rotate ();
				break;
			case "pick":
				var (pickedFor, requestCode) = picker ?? throw new CommandException ("no file picker is open");
				if (rest == "")
					throw new CommandException ("pick PATH");
				picker = null;
				var uri = Net.Uri.Parse (rest.Contains ("://") ? rest : new Uri (Path.GetFullPath (rest)).AbsoluteUri);
				pickedFor.OnActivityResult (requestCode, Result.Ok, new Intent { Data = uri });
				break;
			case "quit":
				quitting = true;
				break;
			default:
				throw new CommandException ("commands: tap ID, type ID TEXT, item N, button positive|negative|neutral, back, up, rotate, pick PATH, quit");
			}
		}
		#endregion

		#region The console
		/// <summary>What the screen shows: the activity in front, its dialog, the picker, and the toasts and intents since the last print.</summary>
		public string Screen ()
		{
			var screen = new StringBuilder ();
			if (Top != null) {
				screen.AppendLine ("== " + Top.GetType ().FullName);
				if (Top.ActionBar.IsShowing)
					screen.AppendLine ("action bar: " + Top.ActionBar.Title + (Top.ActionBar.Subtitle == null ? "" : " | " + Top.ActionBar.Subtitle) + (Top.ActionBar.HomeAsUp ? " [up]" : ""));
				foreach (var view in Top.Window.Content.Children)
					Print (screen, view, 0);
			}
			if (Dialog is AlertDialog dialog) {
				screen.AppendLine ("dialog: " + dialog.Title + (dialog.Message == null ? "" : " | " + dialog.Message));
				if (dialog.View != null)
					Print (screen, dialog.View, 1);
				for (int i = 0; i < (dialog.Items?.Length ?? 0); i++)
					screen.AppendLine ("  item " + i + ": " + dialog.Items[i]);
				foreach (var button in dialog.Buttons)
					screen.AppendLine ("  button " + ButtonNames[-1 - button.Key] + ": " + button.Value.Text);
			}
			if (picker != null)
				screen.AppendLine ("file picker: pick PATH, or back");
			foreach (string toast in Toasts.Skip (toastsShown))
				screen.AppendLine ("toast: " + toast);
			foreach (var intent in Sent.Skip (sentShown))
				screen.AppendLine ("sent: " + intent);
			if (KeyboardShown)
				screen.AppendLine ("keyboard shown");
			return screen.ToString ();
		}

		void Print (StringBuilder screen, View view, int depth)
		{
			screen.Append (' ', depth * 2).Append (view.GetType ().Name);
			if (view.Id != 0 && names.TryGetValue (view.Id, out string name))
				screen.Append (' ').Append (name);
			screen.Append (view.Describe ());
			if (view.BackgroundColor != null)
				screen.Append (" background " + view.BackgroundColor);
			if (view.Visibility != ViewStates.Visible)
				screen.Append (" (" + view.Visibility.ToString ().ToLowerInvariant () + ")");
			screen.AppendLine ();
			if (view is ViewGroup group)
				foreach (var child in group.Children)
					Print (screen, child, depth + 1);
		}

		/// <summary>Starts the named activity or the launcher, then reads commands from standard input and prints the
		/// screen after each piece of UI work that changed it; ends with the last activity or the input.</summary>
		public static int Console (Assembly app, string activity)
		{
			var device = new Device (app);
			device.Post (() => device.Launch (device.LaunchIntent (activity), null, -1));
			// A command waits until the work queued before it is done, as a user waits for the screen.
			var input = new BlockingCollection<Action> ();
			new Thread (() => {
				string line;
				while ((line = System.Console.ReadLine ()) != null) {
					string command = line;
					input.Add (() => device.Command (command));
				}
				input.Add (() => device.quitting = true);
			}) { IsBackground = true }.Start ();
			string shown = "";
			while (!device.quitting || device.queue.Count > 0) {
				try {
					BlockingCollection<Action>.TakeFromAny (new[] { device.queue, input }, out Action work);
					work ();
				} catch (CommandException e) {
					System.Console.WriteLine (e.Message);
				} catch (Exception e) {
					System.Console.WriteLine ("The app stopped: " + e);
					return 1;
				}
				string screen = device.Screen ();
				if (screen != shown) {
					System.Console.Write (screen);
					device.toastsShown = device.Toasts.Count;
					device.sentShown = device.Sent.Count;
					shown = device.Screen ();
				}
				if (device.Activities.Count == 0 && device.queue.Count == 0)
					return 0;
			}
			return 0;
		}
		#endregion
	}
}
