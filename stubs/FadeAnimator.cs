// Stand-in for Growl for Windows' display SDK (Growl.DisplayStyle): fades a popup in when it
// loads and out when it closes by itself. With PauseWhenMouseOver, the mouse over the window
// stops the fade-out, brings it back to full opacity and starts the auto-close wait again.
using System;
using System.Windows.Forms;

namespace Growl.DisplayStyle
{
    public class FadeAnimator
    {
        private const double Step = 0.1;
        private readonly NotificationWindow window;
        private readonly Timer timer = new Timer();
        private bool fadingOut;

        public FadeAnimator(NotificationWindow window)
        {
            this.window = window;
            this.timer.Interval = 25;
            this.timer.Tick += new EventHandler(timer_Tick);
            window.Load += delegate { window.Opacity = 0; this.timer.Start(); };
            window.FormClosed += delegate { this.timer.Dispose(); };
        }

        internal void FadeOut()
        {
            this.fadingOut = true;
            this.timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!this.fadingOut)
            {
                this.window.Opacity = Math.Min(1, this.window.Opacity + Step);
                if (this.window.Opacity >= 1)
                {
                    this.timer.Stop();
                }
            }
            else if (this.window.PauseWhenMouseOver && this.window.MouseIsOver)
            {
                this.fadingOut = false;
                this.window.StartAutoClose();
            }
            else if (this.window.Opacity <= Step)
            {
                this.timer.Stop();
                this.window.Close();
            }
            else
            {
                this.window.Opacity -= Step;
            }
        }
    }
}
