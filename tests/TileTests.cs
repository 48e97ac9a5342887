/*
 * Shows tweets through Popup and checks the place pin, photo previews, the answer buttons and what
 * clicks on the popup report. Controls are reached by private member name through Popup.Get, and
 * user input is simulated with Popup.Raise and Popup.Click.
 */
using System.Linq;
using System.Windows.Forms;
using Growl.CoreLibrary;
using Xunit;

namespace MetroDisplay.Tests
{
    /// <summary>The place pin, photo previews, the answer buttons and clicks.</summary>
    public class TileTests
    {
        [Fact]
        public void ShowsThePlacePin()
        {
            using (Popup p = new Popup().Show(Popup.Tweet("a", "b", "PLACE=Berlin")))
            {
                Assert.True(p.Get<PictureBox>("picGeoPin").Visible);
            }
        }

        [Fact]
        public void PreviewsUpToThreePhotos()
        {
            string text = "http://twitpic.com/abc http://yfrog.com/xyz http://www.twitpic.com/def http://twitpic.com/ghi";
            using (Popup p = new Popup("ShowTwitPics=True").Show(Popup.Tweet("a", text, "TIME=now")))
            {
                PictureBox first = p.Get<PictureBox>("picTweetPic1");
                Panel tiles = p.Get<Panel>("pnlMetroPanels");
                // The first preview sits in picTweetPic1 and uses a twitpic mini thumbnail built
                // from the id "abc".
                Assert.Equal("http://twitpic.com/show/mini/abc", first.ImageLocation);
                // With TIME set, the tile panel's bottom must land within 2 px of the time label's
                // top.
                Assert.InRange(tiles.Bottom - p.Get<Label>("lblTime").Top, -2, 2);

                // Further previews are added to the window as PictureBoxes named "site+id". They
                // step 51 px to the left from the panel's left edge and align with the first
                // preview's top in window coordinates, which is tiles.Top + first.Top.
                PictureBox[] others = p.Window.Controls.OfType<PictureBox>().Where(b => b.Name.Contains("+")).ToArray();
                Assert.Equal(new[] { "yfrog+xyz", "twitpic+def" }, others.Select(b => b.Name));
                Assert.Equal(new[] { "http://yfrog.com/xyz.th.jpg", "http://twitpic.com/show/mini/def" }, others.Select(b => b.ImageLocation));
                Assert.Equal(new[] { tiles.Left - 51, tiles.Left - 102 }, others.Select(b => b.Left));
                Assert.All(others, b => Assert.Equal(tiles.Top + first.Top, b.Top));

                // Hovering a preview shows picFullSize with the photo's link in Tag, and leaving
                // it hides picFullSize again.
                PictureBox large = p.Get<PictureBox>("picFullSize");
                Popup.Raise(others[0], "OnMouseHover", System.EventArgs.Empty);
                Assert.True(large.Visible);
                Assert.Equal("http://yfrog.com/xyz", large.Tag);
                Popup.Raise(large, "OnMouseLeave", System.EventArgs.Empty);
                Assert.False(large.Visible);

                Popup.Click(others[1], MouseButtons.Left);
                Assert.Equal(new[] { "http://www.twitpic.com/def" }, p.Opened);
                Assert.False(p.Closed);
            }
        }

        [Fact]
        public void AnswerButtonsReportTheirResponse()
        {
            using (Popup p = new Popup().Show(Popup.Tweet("a", "b", "REPLY=On", "RETWEET=On", "DMESSAGE=On")))
            {
                // Each button is both performed and clicked, yet the expected callbacks number
                // exactly three, one per button in order. So a single press must report only once.
                foreach (string button in new[] { "btnReply", "btnRetweet", "btnDM" })
                {
                    // A user's click on a button raises both Click and MouseClick.
                    p.Get<Button>(button).PerformClick();
                    Popup.Click(p.Get<Button>(button), MouseButtons.Left);
                }
                Assert.Equal(new[] { "REPLY", "RETWEET", "DMESSAGE" }, p.Callbacks.Select(c => c.CustomInfo["Response"]));
                Assert.All(p.Callbacks, c => Assert.Equal(p.Notification.UUID, c.NotificationUUID));
                Assert.False(p.Closed);
                // Showing the answer buttons must change the tile panel's height away from 48.
                Assert.NotEqual(48, p.Get<Panel>("pnlMetroPanels").Height);
            }
        }

        [Fact]
        public void LeftClickReportsAndClosesRightClickOnlyCloses()
        {
            using (Popup left = new Popup().Show(Popup.Tweet("a", "b")))
            using (Popup right = new Popup().Show(Popup.Tweet("a", "b")))
            {
                // A left click on the description label's parent reports CLICK with this
                // notification's UUID and closes the window by the time Raise's DoEvents returns.
                Popup.Click(left.Get<LinkLabel>("descriptionLabel").Parent, MouseButtons.Left);
                Assert.Equal(left.Notification.UUID, left.Callbacks.Single().NotificationUUID);
                Assert.Equal(CallbackResult.CLICK, left.Callbacks.Single().Result);
                Assert.True(left.Closed);

                // A right click on the title closes the popup but reports nothing.
                Popup.Click(right.Get<Label>("titleLabel"), MouseButtons.Right);
                Assert.Empty(right.Callbacks);
                Assert.True(right.Closed);
            }
        }
    }
}
