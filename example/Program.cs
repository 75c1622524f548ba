// Starts the app on the device: the launcher activity, or the activity named as the first argument.
return Android.App.Device.Console (typeof (WeldaRix.MainActivity).Assembly, args.Length > 0 ? args[0] : null);
