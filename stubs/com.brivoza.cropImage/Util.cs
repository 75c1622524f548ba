// Stand-in of the crop-image library (com.brivoza.cropImage): the path of a picked file; there is no media store here.
using Android.Content;

namespace com.brivoza.cropImage
{
	public static class Util
	{
		/// <summary>The path of a file:// Uri; any other Uri throws.</summary>
		public static string GetPathFromUriData (Context context, Android.Net.Uri uri)
			=> uri.Scheme == "file" ? uri.Path : throw new System.ArgumentException ("No media store here to find the file of " + uri);
	}

	/// <summary>The ids that the app's resource designer hands to this library.</summary>
	public class Resource
	{
		public class Drawable
		{
			public static int camera_crop_height, camera_crop_width, checked21, delete102, delete85, indicator_autocrop, leftArrow, rightArrow, rotateRight;
		}

		public class Id
		{
			public static int discard, image, rotateRight, save;
		}

		public class Layout
		{
			public static int cropimage;
		}

		public class String
		{
			public static int library_name;
		}
	}
}
