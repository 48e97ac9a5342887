/*
 * Builds one MetroVisualWindow per notification, applies the display's settings to it, then passes
 * the notification and shows the window through the base class's Show. Show also forwards the
 * window's click callbacks to the display's NotificationClicked. A missing setting leaves the
 * window's default, and a DisplayLocation that does not parse as a Location is skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Growl.DisplayStyle;

namespace MetroDisplay
{
	/// <summary>
	/// The display Growl loads. Each notification gets its own MetroVisualWindow, set up from the
	/// display's settings: DisplayLocation, FadeMouseWait, ShowTwitPics and PreferredDevice.
	/// </summary>
	public class MetroVisualDisplay : VisualDisplay
	{
		/// <summary>
		/// The corner the popup goes to. It is parsed from the DisplayLocation setting by
		/// Enum.TryParse without ignoreCase, so "BottomRight" matches and "bottomright" is ignored.
		/// </summary>
		public enum Location
		{
			TopLeft,
			TopRight,
			BottomLeft,
			BottomRight
		}

		/// <summary>
		/// Plain border and background pair, then the blue pair that TextTests expects for direct
		/// messages and tweets that mention the user.
		/// </summary>
		public static readonly Color BORDER_COLOR = Color.FromArgb(34, 34, 34);
		public static readonly Color BGCOLOR1 = Color.FromArgb(48, 48, 48);
		public static readonly Color BGCOLOR2 = Color.FromArgb(30, 30, 30);
		public static readonly Color BORDER_COLOR_MENTION = Color.FromArgb(27, 161, 226);
		public static readonly Color BGCOLOR1_MENTION = Color.FromArgb(0, 80, 140);
		public static readonly Color BGCOLOR2_MENTION = Color.FromArgb(0, 50, 90);

		protected override void HandleNotification(Notification notification, string displayName)
		{
			MetroVisualWindow win = new MetroVisualWindow();

			object value;
			Location location;
			if (this.SettingsCollection.TryGetValue("DisplayLocation", out value)
				&& Enum.TryParse(Convert.ToString(value), out location))
			{
				win.SetDisplayLocation(location);
			}
			win.FadeMouseWait = this.IsOn("FadeMouseWait");
			win.ShowTwitPics = this.IsOn("ShowTwitPics");
			// PreferredDevice must equal a Screen.DeviceName exactly. With no match the window's
			// PreferredDevice stays unset, and if several screens matched, the last one would win.
			if (this.SettingsCollection.TryGetValue("PreferredDevice", out value))
			{
				foreach (Screen screen in Screen.AllScreens)
				{
					if (screen.DeviceName == Convert.ToString(value))
					{
						win.PreferredDevice = screen;
					}
				}
			}

			// Runs after every setting is applied and before Show, so the window fills its
			// contents with its final options in place.
			win.SetNotification(notification);
			this.Show(win);
		}

		/// <summary>
		/// False when the setting is absent. Otherwise Convert.ToBoolean decides, so true or "True"
		/// gives true, "false" gives false, and any other string throws FormatException.
		/// </summary>
		private bool IsOn(string setting)
		{
			object value;
			return this.SettingsCollection.TryGetValue(setting, out value) && Convert.ToBoolean(value);
		}
	}
}
