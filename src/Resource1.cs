/*
 * Each property builds a new Bitmap from a manifest resource that Bitmap(Type, string) looks up
 * under Resource1's namespace, here MetroDisplay.Resources.*.png. No image is cached, so every get
 * decodes the stream again and hands the caller a separate Bitmap.
 */
using System.Drawing;

namespace MetroDisplay
{
	/// <summary>
	/// The images the designer code uses, embedded from Resources\*.png (blank placeholders).
	/// </summary>
	internal static class Resource1
	{
		internal static Bitmap geo_pin
		{
			get { return new Bitmap(typeof(Resource1), "Resources.geo_pin.png"); }
		}

		internal static Bitmap metro_close
		{
			get { return new Bitmap(typeof(Resource1), "Resources.metro_close.png"); }
		}

		internal static Bitmap metro_reply
		{
			get { return new Bitmap(typeof(Resource1), "Resources.metro_reply.png"); }
		}

		internal static Bitmap metro_retweet
		{
			get { return new Bitmap(typeof(Resource1), "Resources.metro_retweet.png"); }
		}

		internal static Bitmap metro_dm
		{
			get { return new Bitmap(typeof(Resource1), "Resources.metro_dm.png"); }
		}
	}
}
