// Stand-in for Growl for Windows' display SDK (Growl.CoreLibrary): the callback a display
// reports back to the host. Not the host's own code; only the members this display uses.
using System;
using System.Collections.Generic;

namespace Growl.CoreLibrary
{
    public enum CallbackResult
    {
        CLICK
    }

    public delegate void NotificationCallbackEventHandler(NotificationCallbackEventArgs args);

    public class NotificationCallbackEventArgs : EventArgs
    {
        public NotificationCallbackEventArgs(string notificationUUID, CallbackResult result)
        {
            this.NotificationUUID = notificationUUID;
            this.Result = result;
        }

        public string NotificationUUID { get; private set; }

        public CallbackResult Result { get; private set; }

        public Dictionary<string, string> CustomInfo { get; } = new Dictionary<string, string>();
    }
}
