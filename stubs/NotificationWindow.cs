// Stand-in for Growl for Windows' display SDK (Growl.DisplayStyle): the base of a display's
// popup. It raises AfterLoad, closes itself after the auto-close interval (never while Sticky,
// and not while the mouse is over it with PauseWhenMouseOver) and reports clicks.
using System;
using System.Windows.Forms;
using Growl.CoreLibrary;

namespace Growl.DisplayStyle
{
    public class NotificationWindow : Form
    {
        private readonly Timer autoCloseTimer = new Timer();

        public NotificationWindow()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.autoCloseTimer.Tick += new EventHandler(autoCloseTimer_Tick);
        }

        public event EventHandler AfterLoad;

        public event NotificationCallbackEventHandler NotificationClicked;

        public string NotificationUUID { get; private set; }

        public string NotificationID { get; private set; }

        public bool Sticky { get; set; }

        public bool PauseWhenMouseOver { get; set; }

        public FadeAnimator Animator { get; set; }

        internal bool MouseIsOver
        {
            get { return this.Bounds.Contains(Control.MousePosition); }
        }

        public virtual void SetNotification(Notification n)
        {
            this.NotificationUUID = n.UUID;
            this.NotificationID = n.NotificationID;
        }

        public void SetAutoCloseInterval(int milliseconds)
        {
            this.autoCloseTimer.Interval = milliseconds;
        }

        /// <summary>An immediate close skips the fade-out.</summary>
        public void Close(bool immediate)
        {
            this.autoCloseTimer.Stop();
            if (immediate || this.Animator == null)
            {
                this.Close();
            }
            else
            {
                this.Animator.FadeOut();
            }
        }

        protected void OnNotificationClicked(NotificationCallbackEventArgs args)
        {
            if (this.NotificationClicked != null)
            {
                this.NotificationClicked(args);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.AfterLoad != null)
            {
                this.AfterLoad(this, EventArgs.Empty);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.StartAutoClose();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.autoCloseTimer.Dispose();
            base.OnFormClosed(e);
        }

        internal void StartAutoClose()
        {
            if (!this.Sticky)
            {
                this.autoCloseTimer.Start();
            }
        }

        private void autoCloseTimer_Tick(object sender, EventArgs e)
        {
            if (!(this.PauseWhenMouseOver && this.MouseIsOver))
            {
                this.Close(false);
            }
        }
    }
}
