using System.IO;
using Android.App;
using Android.Content;
using Xunit;

// The tests share the device's static state and port 8080.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace WeldaRix.Tests
{
	/// <summary>Each test runs the app on a new device with its own data folder.</summary>
	public abstract class DeviceTest
	{
		protected readonly string DataFolder = Directory.CreateTempSubdirectory ().FullName;
		protected Device Device;

		protected DeviceTest () { Device = new Device (typeof (MainActivity).Assembly, DataFolder); }

		/// <summary>MainActivity's preferences, as it opens them.</summary>
		protected static ISharedPreferences Settings {
			get {
				var context = new Context ();
				return context.GetSharedPreferences (context.GetString (Resource.String.preferences), FileCreationMode.Private);
			}
		}

		protected static void Save (string key, string value) => Settings.Edit ().PutString (key, value).Commit ();

		protected string Text (string id) => Device.Find<Android.Widget.TextView> (id).Text;

		protected bool Banner => Device.Screen ().Contains ("AdView");

		/// <summary>Starts MainActivity and closes the first-run notice if it shows.</summary>
		protected void StartMain ()
		{
			Device.Start ("WeldaRix.MainActivity");
			if (Device.Dialog != null)
				Device.Do ("button positive");
		}
	}
}
