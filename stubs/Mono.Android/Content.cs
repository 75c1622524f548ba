// Stand-in of Mono.Android's Android.Content: contexts, intents and shared preferences kept as Android keeps them, in an XML map file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string WifiService = "wifi";

		internal readonly Device Device = Device.Current;

		public string PackageName => Device.Package;
		public PackageManager PackageManager => new PackageManager (Device);
		public Resources Resources => new Resources (Device);
		public ContentResolver ContentResolver => Device.ContentResolver;

		public string GetString (int resId) => Device.Value ("string", resId);

		public Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case ConnectivityService: return new Net.ConnectivityManager ();
			case InputMethodService: return Device.InputMethod;
			case LayoutInflaterService: return new Views.LayoutInflater (this);
			case WifiService: return new Net.Wifi.WifiManager ();
			default: return null;
			}
		}

		public ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
			=> new SharedPreferences (Path.Combine (Device.DataFolder, Device.Package, "shared_prefs", name + ".xml"));

		public virtual void StartActivity (Intent intent) => Device.Start (intent, null, -1);
	}

	public class ContentResolver
	{
		/// <summary>
		/// Screen brightness starts at a fixed value and is kept only in memory here, whereas
		/// Android reads and writes the device's system setting.
		/// </summary>
		internal readonly Dictionary<string, int> Settings = new Dictionary<string, int> { [Provider.Settings.System.ScreenBrightness] = 102 };
	}

	public enum FileCreationMode { Private = 0 }

	[Flags]
	public enum ActivityFlags { ClearTask = 0x8000, ClearTop = 0x4000000, NewTask = 0x10000000 }

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		public Intent () { }
		public Intent (string action, Net.Uri uri = null) { Action = action; Data = uri; }
		public Intent (Context context, System.Type type) { Component = type; }

		public string Action { get; set; }
		public Net.Uri Data { get; set; }
		public string Type { get; private set; }
		public ActivityFlags Flags { get; private set; }
		/// <summary>The app's own activity that the intent names, if it names one.</summary>
		public System.Type Component { get; internal set; }
		public Bundle Extras { get; private set; }

		Intent Put (string name, object value)
		{
			(Extras ??= new Bundle ()).Values[name] = value;
			return this;
		}

		public Intent PutExtra (string name, string value) => Put (name, value);
		public Intent PutExtra (string name, bool value) => Put (name, value);
		public Intent PutExtra (string name, string[] value) => Put (name, value);

		public bool GetBooleanExtra (string name, bool defaultValue) => Extras == null ? defaultValue : Extras.GetBoolean (name, defaultValue);
		public string GetStringExtra (string name) => Extras?.GetString (name);

		/// <summary>As on Android, data and type clear each other.</summary>
		public Intent SetData (Net.Uri data)
		{
			Data = data;
			Type = null;
			return this;
		}

		public Intent SetType (string type)
		{
			Type = type;
			Data = null;
			return this;
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public static Intent CreateChooser (Intent target, string title) => new Intent (ActionChooser).Put (ExtraIntent, target).Put (ExtraTitle, title);

		public override string ToString ()
		{
			var parts = new List<string> ();
			void Add (string name, object value) { if (value != null) parts.Add (name + "=" + value); }
			Add ("act", Action);
			Add ("dat", Data);
			Add ("typ", Type);
			Add ("cmp", Component?.FullName);
			if (Flags != 0)
				Add ("flg", Flags);
			foreach (var extra in Extras?.Values ?? new Dictionary<string, object> ())
				Add (extra.Key, extra.Value is string[] list ? "[" + string.Join (", ", list) + "]" : extra.Value);
			return "Intent { " + string.Join (" ", parts) + " }";
		}
	}

	public interface ISharedPreferences
	{
		string GetString (string key, string defValue);
		bool GetBoolean (string key, bool defValue);
		long GetLong (string key, long defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutLong (string key, long value);
		bool Commit ();
	}

	/// <summary>A preferences file as Android writes it: a map of string, boolean and long entries.</summary>
	class SharedPreferences : ISharedPreferences
	{
		readonly string file;

		internal SharedPreferences (string file) { this.file = file; }

		Dictionary<string, object> Load ()
		{
			var map = new Dictionary<string, object> ();
			if (File.Exists (file)) {
				foreach (var entry in XDocument.Load (file).Root.Elements ()) {
					string value = (string)entry.Attribute ("value");
					map[(string)entry.Attribute ("name")] = entry.Name.LocalName switch {
						"boolean" => bool.Parse (value),
						"long" => long.Parse (value),
						_ => entry.Value
					};
				}
			}
			return map;
		}

		/// <summary>
		/// The file is read again on every call here, so a change written to it by other means
		/// shows up at once; Android loads the file once and serves reads from memory.
		/// </summary>
		T Get<T> (string key, T defValue) => Load ().TryGetValue (key, out object value) ? (T)value : defValue;

		public string GetString (string key, string defValue) => Get (key, defValue);
		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);
		public long GetLong (string key, long defValue) => Get (key, defValue);

		public ISharedPreferencesEditor Edit () => new Editor (this);

		class Editor : ISharedPreferencesEditor
		{
			readonly SharedPreferences preferences;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();

			internal Editor (SharedPreferences preferences) { this.preferences = preferences; }

			ISharedPreferencesEditor Put (string key, object value)
			{
				changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value);
			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, value);
			public ISharedPreferencesEditor PutLong (string key, long value) => Put (key, value);

			/// <summary>
			/// Unlike Android, the changes merge into what the file holds at commit time, and this
			/// always returns true: a failed write throws here, while Android's Commit returns
			/// false.
			/// </summary>
			public bool Commit ()
			{
				var map = preferences.Load ();
				foreach (var change in changes)
					map[change.Key] = change.Value;
				Directory.CreateDirectory (Path.GetDirectoryName (preferences.file));
				new XDocument (new XElement ("map", map.Select (entry => entry.Value switch {
					string text => new XElement ("string", new XAttribute ("name", entry.Key), text),
					bool flag => new XElement ("boolean", new XAttribute ("name", entry.Key), new XAttribute ("value", flag ? "true" : "false")),
					_ => new XElement ("long", new XAttribute ("name", entry.Key), new XAttribute ("value", entry.Value))
				}))).Save (preferences.file);
				return true;
			}
		}
	}
}

namespace Android.Content.PM
{
	public enum PackageInfoFlags { Activities = 1 }

	public enum ScreenOrientation { Landscape = 0 }

	public class PackageInfo
	{
		public string VersionName { get; internal set; }
	}

	public class PackageManager
	{
		readonly Device device;

		internal PackageManager (Device device) { this.device = device; }

		public Intent GetLaunchIntentForPackage (string packageName)
			=> packageName == device.Package ? new Intent (Intent.ActionMain) { Component = device.Launcher } : null;

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
			=> new PackageInfo { VersionName = device.VersionName };
	}
}

namespace Android.Content.Res
{
	public class Resources
	{
		readonly Device device;

		internal Resources (Device device) { this.device = device; }

		/// <summary>An array resource whose items are colours (as @color/ references or literals).</summary>
		public int[] GetIntArray (int id) => device.Array (id).Select (item => Graphics.Color.ParseColor (device.Resolve (item)).ToArgb ()).ToArray ();

		public class NotFoundException : Java.Lang.Exception
		{
			public NotFoundException (string message) : base (message) { }
		}
	}
}
