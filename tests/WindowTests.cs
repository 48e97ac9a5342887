/*
 * These xUnit tests drive the notification popup from outside: each builds a notification with
 * Popup.Tweet, shows it, then reads named child controls through Get<T> or the window itself.
 * Timing tests pump messages with PumpUntil, which the asserts treat as returning whether the
 * condition held before the millisecond limit. Every popup sits in a using block so its window is
 * disposed even when an assert fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MetroDisplay.Tests
{
    /// <summary>Showing, placing, closing and growing the popup.</summary>
    public class WindowTests
    {
        [Fact]
        public void ShowsTheNotificationInCompactTiles()
        {
            // The timed popup is only a yardstick: its notification carries a time entry, so its
            // height is the reference for the compact layout.
            using (Popup timed = new Popup().Show(Popup.Tweet("t", "x", "TIME=now")))
            using (Popup p = new Popup())
            {
                var n = Popup.Tweet("Hello World", "line one\nline two");
                n.ApplicationName = "MyApp";
                n.Image = new Bitmap(8, 8);
                p.Show(n);

                Assert.Equal("HELLO WORLD", p.Get<Label>("titleLabel").Text);
                Assert.Equal("myapp", p.Get<Label>("applicationNameLabel").Text);
                Assert.Equal("line one\r\nline two", p.Get<LinkLabel>("descriptionLabel").Text);
                Assert.Same(n.Image, p.Get<PictureBox>("pictureBox1").Image);
                Assert.Equal(48, p.Get<Panel>("pnlMetroPanels").Height);
                // Without a time entry the window is expected to be 27 pixels shorter than one
                // that has it.
                Assert.Equal(timed.Window.Height - 27, p.Window.Height);
            }
        }

        [Fact]
        public void ClosesAfterDurationOrFourSecondsButNeverWhenSticky()
        {
            var oneSecond = Popup.Tweet("a", "b");
            oneSecond.Duration = 1;
            var sticky = Popup.Tweet("a", "b");
            sticky.Duration = 1;
            sticky.Sticky = true;
            using (Popup shortOne = new Popup().Show(oneSecond))
            using (Popup byDefault = new Popup().Show(Popup.Tweet("a", "b")))
            using (Popup stuck = new Popup().Show(sticky))
            {
                Assert.True(Popup.PumpUntil(() => shortOne.Closed, 2500));
                Assert.False(byDefault.Closed);
                // byDefault has already waited up to 2.5 seconds, so this second wait bounds its
                // default lifetime at about four seconds from the start.
                Assert.True(Popup.PumpUntil(() => byDefault.Closed, 4000));
                Assert.False(stuck.Closed);
            }
        }

        [Fact]
        public void WaitsWhileTheMouseIsOverItWithFadeMouseWait()
        {
            var n = Popup.Tweet("a", "b");
            n.Duration = 1;
            using (Popup p = new Popup("FadeMouseWait=True").Show(n))
            {
                Cursor.Position = new Point(p.Window.Left + 20, p.Window.Top + 20);
                // With the cursor over the window the one-second duration must not close it, and
                // it must stay at nearly full opacity rather than fading out.
                Assert.False(Popup.PumpUntil(() => p.Closed, 2500));
                Assert.True(p.Window.Opacity >= 0.99);

                Cursor.Position = new Point(0, 0);
                Assert.True(Popup.PumpUntil(() => p.Closed, 3000));
            }
        }

        [Fact]
        public void SitsInTheCornerTheSettingNames()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            foreach (string corner in new[] { "TopLeft", "TopRight", "BottomLeft", "BottomRight", "Middle" })
            {
                using (Popup p = new Popup("DisplayLocation=" + corner, "PreferredDevice=" + Screen.PrimaryScreen.DeviceName).Show(Popup.Tweet("a", "b")))
                {
                    Rectangle bounds = p.Window.Bounds;
                    // Middle ends with neither Left nor starts with Top, so the test expects it
                    // placed like BottomRight.
                    Assert.Equal(corner.EndsWith("Left") ? area.Left : area.Right - bounds.Width, bounds.Left);
                    Assert.Equal(corner.StartsWith("Top") ? area.Top : area.Bottom - bounds.Height, bounds.Top);
                }
            }
        }

        [Fact]
        public void GrowsWhenTitleAndDescriptionWrap()
        {
            // Joining 30 null entries gives 29 spaces, so the text is "word " repeated 29 times,
            // long enough to wrap both labels.
            string words = string.Join(" ", new string[30]).Replace(" ", "word ");
            using (Popup small = new Popup().Show(Popup.Tweet("a", "b", "TIME=now")))
            using (Popup grown = new Popup().Show(Popup.Tweet(words, words, "TIME=now")))
            {
                int titleGrowth = grown.Get<Label>("titleLabel").Height - small.Get<Label>("titleLabel").Height;
                int growth = titleGrowth + grown.Get<LinkLabel>("descriptionLabel").Height - small.Get<LinkLabel>("descriptionLabel").Height;
                Assert.True(titleGrowth > 0 && growth > titleGrowth);

                Assert.Equal(titleGrowth, grown.Get<LinkLabel>("descriptionLabel").Top - small.Get<LinkLabel>("descriptionLabel").Top);
                Assert.Equal(growth, grown.Get<Label>("lblTime").Top - small.Get<Label>("lblTime").Top);
                Assert.Equal(growth, grown.Window.Height - small.Window.Height);
                // Equal bottoms mean the popup grows upward from its anchored edge.
                Assert.Equal(small.Window.Bottom, grown.Window.Bottom);
                // The panel strip stays 15 pixels above the window's bottom edge whatever the
                // height.
                Assert.Equal(grown.Window.Height - grown.Get<Panel>("pnlMetroPanels").Height - 15, grown.Get<Panel>("pnlMetroPanels").Top);
            }
        }
    }
}
