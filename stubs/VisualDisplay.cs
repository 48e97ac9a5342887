// Stand-in for Growl for Windows' display SDK (Growl.DisplayStyle): the base of the display
// class the host loads. The host fills SettingsCollection and calls ProcessNotification.
using System.Collections.Generic;
using Growl.CoreLibrary;

namespace Growl.DisplayStyle
{
    public abstract class VisualDisplay
    {
        public Dictionary<string, object> SettingsCollection { get; } = new Dictionary<string, object>();

        public event NotificationCallbackEventHandler NotificationClicked;

        public void ProcessNotification(Notification notification, string displayName)
        {
            this.HandleNotification(notification, displayName);
        }

        protected abstract void HandleNotification(Notification notification, string displayName);

        protected void Show(NotificationWindow win)
        {
            win.NotificationClicked += delegate(NotificationCallbackEventArgs args)
            {
                if (this.NotificationClicked != null)
                {
                    this.NotificationClicked(args);
                }
            };
            win.Show();
        }
    }
}
