// Stand-in of Mono.Android's Android.OS, Android.Runtime, Android.Util and Android.Provider: bundles, the build, the resource designer's hooks and the system settings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;

namespace Android.OS
{
	public interface IBinder { }

	public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21 }

	public static class Build
	{
		/// <summary>The device is a stand-in, so it reports itself as an emulator does.</summary>
		public const string Brand = "generic";

		public static class VERSION
		{
			/// <summary>
			/// This value is fixed at Lollipop in this stub. On a device it is the API level of the
			/// running platform.
			/// </summary>
			public const BuildVersionCodes SdkInt = BuildVersionCodes.Lollipop;
		}
	}

	public class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object> ();

		T Get<T> (string key, T defaultValue) => Values.TryGetValue (key, out object value) && value is T typed ? typed : defaultValue;

		public string GetString (string key) => Get<string> (key, null);
		public string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public bool GetBoolean (string key, bool defaultValue = false) => Get (key, defaultValue);
		public int GetInt (string key, int defaultValue = 0) => Get (key, defaultValue);

		public void PutString (string key, string value) => Values[key] = value;
		public void PutBoolean (string key, bool value) => Values[key] = value;
		public void PutInt (string key, int value) => Values[key] = value;
	}
}

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public class GeneratedEnumAttribute : Attribute { }

	/// <summary>Names the app's Resource class, where the device finds the ids of its resources.</summary>
	[AttributeUsage (AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		static bool updated;

		/// <summary>Calls the app designer's UpdateIdValues once, which hands the app's ids to its libraries.</summary>
		public static void UpdateIdValues ()
		{
			if (updated)
				return;
			updated = true;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
				var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute> ();
				if (designer != null && designer.IsApplication)
					assembly.GetType (designer.FullName).GetMethod ("UpdateIdValues")?.Invoke (null, null);
			}
		}
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class System
		{
			public const string ScreenBrightness = "screen_brightness";

			public static int GetInt (ContentResolver resolver, string name)
				=> resolver.Settings.TryGetValue (name, out int value) ? value : throw new SettingNotFoundException (name);

			/// <summary>
			/// In this stub this always succeeds and stores the value in the resolver's table.
			/// Android's putInt returns false when the write fails.
			/// </summary>
			public static bool PutInt (ContentResolver resolver, string name, int value)
			{
				resolver.Settings[name] = value;
				return true;
			}
		}

		public class SettingNotFoundException : Java.Lang.Exception
		{
			public SettingNotFoundException (string name) : base ("Setting not found: " + name) { }
		}
	}
}
