// Stand-in of the app's hidden string store, which is not part of these sources: every string reads as empty.
namespace Licensing
{
	public static class LicenseData
	{
		public static string ReadPayloadString (int offset) => "";
	}
}
