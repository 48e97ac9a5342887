/*
 * Checks through Popup how the time label shows when a tweet was sent and when the popup uses the
 * mention colors. Time shows a popup, reads its lblTime and disposes the popup before the
 * assertion reads the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MetroDisplay.Tests
{
    /// <summary>When the tweet was sent, and whether it is aimed at the user.</summary>
    public class TextTests
    {
        private static Label Time(params string[] attributes)
        {
            using (Popup p = new Popup().Show(Popup.Tweet("a", "b", attributes)))
            {
                return p.Get<Label>("lblTime");
            }
        }

        private static string Ago(TimeSpan span)
        {
            // Writes the local time that lies span in the past as ACTUALTIME. A negative span
            // gives a time in the future.
            return "ACTUALTIME=" + (DateTime.Now - span).ToString("yyyy-MM-ddTHH:mm:ss.fffffff");
        }

        [Fact]
        public void ShowsWhenItWasSent()
        {
            // An ACTUALTIME that does not parse falls back to the TIME text as given, and an empty
            // TIME hides the label.
            Assert.Equal("noon", Time("ACTUALTIME=not a time", "TIME=noon").Text);
            Assert.False(Time("TIME=").Visible);
            // When ACTUALTIME parses, TIME is ignored. Worked example: 5 min 3.5 s shows as "5
            // minutes 3 seconds ago", with the half second dropped.
            Assert.Equal("5 minutes 3 seconds ago", Time(Ago(new TimeSpan(0, 0, 5, 3, 500)), "TIME=ignored").Text);
            // 2 h 45 min rounds up to "about 3 hours ago".
            Assert.Equal("about 3 hours ago", Time(Ago(new TimeSpan(2, 45, 0))).Text);
            // Both 13 hours back and a time one hour ahead show an absolute "at ..." time instead
            // of a relative one.
            Assert.StartsWith("at ", Time(Ago(TimeSpan.FromHours(13))).Text);
            Assert.StartsWith("at ", Time(Ago(TimeSpan.FromHours(-1))).Text);
        }

        [Fact]
        public void MarksMentionsAndDirectMessages()
        {
            Func<Popup, Color> border = p => p.Get<Color>("BorderColor");
            // Cases in order: an ISDM flag; a title ending in " (DM)"; the same title but with
            // RETWEET=On, which must keep plain colors; "@Me" in the text matching SOURCEACCOUNT
            // "mE" regardless of case; and "@you", which does not match.
            using (Popup dm = new Popup().Show(Popup.Tweet("a", "b", "ISDM=Yes")))
            using (Popup dmTitle = new Popup().Show(Popup.Tweet("alice (DM)", "b")))
            using (Popup retweetable = new Popup().Show(Popup.Tweet("alice (DM)", "b", "RETWEET=On")))
            using (Popup mention = new Popup().Show(Popup.Tweet("a", "hi @Me!", "SOURCEACCOUNT=mE")))
            using (Popup plain = new Popup().Show(Popup.Tweet("a", "hi @you", "SOURCEACCOUNT=me")))
            {
                Assert.Equal(MetroVisualDisplay.BORDER_COLOR_MENTION, border(dm));
                Assert.Equal(MetroVisualDisplay.BORDER_COLOR_MENTION, border(dmTitle));
                Assert.Equal(MetroVisualDisplay.BORDER_COLOR_MENTION, border(mention));
                Assert.Equal(MetroVisualDisplay.BGCOLOR1_MENTION, mention.Get<Color>("BackgroundColor1"));
                Assert.Equal(MetroVisualDisplay.BORDER_COLOR, border(retweetable));
                Assert.Equal(MetroVisualDisplay.BORDER_COLOR, border(plain));
                Assert.Equal(MetroVisualDisplay.BGCOLOR2, plain.Get<Color>("BackgroundColor2"));
            }
        }
    }
}
