// Stand-in for Growl for Windows' display SDK (Growl.DisplayStyle): labels that grow to fit
// their wrapped text, never shrink, and report the change in height.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Growl.DisplayStyle
{
    public class ExpandingLabel : Label
    {
        public delegate void LabelHeightChangedEventHandler(LabelHeightChangedEventArgs e);

        public event LabelHeightChangedEventHandler LabelHeightChanged;

        public TextRenderingHint TextRenderingHint { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int change = Expand(this);
            if (change != 0 && this.LabelHeightChanged != null)
            {
                this.LabelHeightChanged(new LabelHeightChangedEventArgs(change));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = this.TextRenderingHint;
            base.OnPaint(e);
        }

        /// <summary>Grows the label to its text wrapped at its width; returns the growth.</summary>
        internal static int Expand(Control label)
        {
            int before = label.Height;
            Size text = TextRenderer.MeasureText(label.Text, label.Font, new Size(label.Width, int.MaxValue), TextFormatFlags.WordBreak);
            label.Height = Math.Max(before, text.Height);
            return label.Height - before;
        }

        public class LabelHeightChangedEventArgs : EventArgs
        {
            public LabelHeightChangedEventArgs(int heightChange)
            {
                this.HeightChange = heightChange;
            }

            public int HeightChange { get; private set; }
        }
    }

    public class ExpandingLinkLabel : LinkLabel
    {
        public delegate void LabelHeightChangedEventHandler(ExpandingLabel.LabelHeightChangedEventArgs e);

        public event LabelHeightChangedEventHandler LabelHeightChanged;

        public TextRenderingHint TextRenderingHint { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int change = ExpandingLabel.Expand(this);
            if (change != 0 && this.LabelHeightChanged != null)
            {
                this.LabelHeightChanged(new ExpandingLabel.LabelHeightChangedEventArgs(change));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = this.TextRenderingHint;
            base.OnPaint(e);
        }
    }
}
