// Stand-in for Growl for Windows' display SDK (Growl.DisplayStyle): the notification the host
// hands to a display.
using System.Collections.Generic;
using System.Drawing;

namespace Growl.DisplayStyle
{
    public class Notification
    {
        public string UUID { get; set; }

        public string NotificationID { get; set; }

        public string ApplicationName { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public Image Image { get; set; }

        public bool Sticky { get; set; }

        /// <summary>Seconds the popup stays; zero or less leaves the display's own default.</summary>
        public int Duration { get; set; }

        public Dictionary<string, string> CustomTextAttributes { get; set; } = new Dictionary<string, string>();
    }
}
