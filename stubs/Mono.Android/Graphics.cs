// Stand-in of Mono.Android's Android.Graphics, Android.Net, Android.Text and Android.Media: colours, Uris, this machine's network, HTML text and the sounds (nothing plays).
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color (int argb) { this.argb = argb; }

		public static Color Black => new Color (unchecked((int)0xFF000000));
		public static Color Gray => new Color (unchecked((int)0xFF808080));
		public static Color IndianRed => new Color (unchecked((int)0xFFCD5C5C));
		public static Color Transparent => new Color (0);

		public int ToArgb () => argb;

		/// <summary>Reads #RRGGBB or #AARRGGBB; anything else is an unknown colour.</summary>
		public static Color ParseColor (string colorString)
		{
			// A named colour such as "red" throws here. Android's parseColor also accepts a set of
			// colour names besides the two hex forms.
			if (colorString != null && colorString.StartsWith ('#') && (colorString.Length == 7 || colorString.Length == 9)
				&& uint.TryParse (colorString.Substring (1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value))
				return new Color ((int)(colorString.Length == 7 ? value | 0xFF000000 : value));
			throw new ArgumentException ("Unknown color: \"" + colorString + "\"");
		}

		public override string ToString () => "#" + argb.ToString ("X8");
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object { }

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color) { Color = color; }

		public Color Color { get; }
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri (string text) { this.text = text; }

		public static Uri Parse (string uriString) => new Uri (uriString);

		public string Scheme => text.IndexOf (':') > 0 ? text.Substring (0, text.IndexOf (':')) : null;

		/// <summary>The decoded path of a hierarchical Uri.</summary>
		public string Path => System.Uri.TryCreate (text, UriKind.Absolute, out var uri) ? System.Uri.UnescapeDataString (uri.AbsolutePath) : null;

		public override string ToString () => text;
	}

	public class NetworkInfo : Java.Lang.Object
	{
		/// <summary>
		/// In this stub this is always true, while on Android it reflects the network's state. Here
		/// only a null ActiveNetworkInfo marks that there is no network.
		/// </summary>
		public bool IsConnected => true;
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		/// <summary>The first IPv4 address of an interface of this machine that is up and not loopback, if any.</summary>
		internal static IPAddress Address => NetworkInterface.GetAllNetworkInterfaces ()
			.Where (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
			.SelectMany (n => n.GetIPProperties ().UnicastAddresses)
			.Select (a => a.Address)
			.FirstOrDefault (a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback (a));

		public NetworkInfo ActiveNetworkInfo => Address == null ? null : new NetworkInfo ();
	}
}

namespace Android.Net.Wifi
{
	public class WifiInfo
	{
		/// <summary>As Android gives it: the first byte of the address in the lowest byte.</summary>
		public int IpAddress => ConnectivityManager.Address == null ? 0 : BitConverter.ToInt32 (ConnectivityManager.Address.GetAddressBytes (), 0);
	}

	public class WifiManager : Java.Lang.Object
	{
		public WifiInfo ConnectionInfo => new WifiInfo ();
	}
}

namespace Android.Text
{
	public interface ISpanned : Java.Lang.ICharSequence { }

	public static class Html
	{
		class Spanned : Java.Lang.Object, ISpanned
		{
			readonly string text;
			public Spanned (string text) { this.text = text; }
			public override string ToString () => text;
		}

		/// <summary>The text of the HTML: line breaks kept, other tags dropped, entities decoded.</summary>
		public static ISpanned FromHtml (string source)
			=> new Spanned (WebUtility.HtmlDecode (Regex.Replace (Regex.Replace (source, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "")));
	}
}

namespace Android.Text.Format
{
	public static class Formatter
	{
		public static string FormatIpAddress (int ipv4Address) => new IPAddress (BitConverter.GetBytes (ipv4Address)).ToString ();
	}
}

namespace Android.Media
{
	public enum RingtoneType { Notification = 2 }

	/// <summary>Keeps its state; nothing plays.</summary>
	public class MediaPlayer : Java.Lang.Object
	{
		public interface IOnPreparedListener
		{
			void OnPrepared (MediaPlayer player);
		}

		public bool Looping { get; set; }
		public bool IsPlaying { get; private set; }

		public void Start () => IsPlaying = true;
		public void Pause () => IsPlaying = false;
	}

	public class Ringtone : Java.Lang.Object
	{
		public bool IsPlaying { get; private set; }

		public void Play () => IsPlaying = true;
	}

	public static class RingtoneManager
	{
		/// <summary>
		/// This stub ignores the type and gives the notification sound's Uri for every type.
		/// Android gives each ringtone type its own default Uri.
		/// </summary>
		public static Net.Uri GetDefaultUri (RingtoneType type) => Net.Uri.Parse ("content://settings/system/notification_sound");

		public static Ringtone GetRingtone (Content.Context context, Net.Uri ringtoneUri) => new Ringtone ();
	}
}
