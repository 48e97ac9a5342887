/*
 * Shows tweets through Popup and checks which spans of the description label become links and
 * where they point. Links come either from entity-list attributes or, without usable lists, from
 * scanning the text. The tests also cover the profile link on the sender's name. Clicking a link
 * must open its target, recorded through Popup.Opened, without closing the popup or raising a
 * callback.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MetroDisplay.Tests
{
    /// <summary>Links in the description and on the sender's name.</summary>
    public class LinkTests
    {
        /// <summary>
        /// Renders each link as "shown text &gt; LinkData" in the label's link order, so one array
        /// comparison checks both the span and its target.
        /// </summary>
        private static string[] Links(Popup p)
        {
            LinkLabel label = p.Get<LinkLabel>("descriptionLabel");
            return label.Links.Cast<LinkLabel.Link>()
                .Select(l => label.Text.Substring(l.Start, l.Length) + " > " + l.LinkData).ToArray();
        }

        [Fact]
        public void LinksTheEntityListsAndOpensAClickedLink()
        {
            // The second URL entity has no expanded_url, and the mention list names "Bob" while
            // the text says "@bob". The expected links show the text keeps its own case while the
            // target uses the listed name.
            var n = Popup.Tweet("a", "Hi @bob see http://t.co/a and http://t.co/b #Tag",
                "URLS=[{\"url\":\"http://t.co/a\",\"display_url\":\"ex.com/a\",\"expanded_url\":\"http://example.com/a\"},"
                    + "{\"url\":\"http://t.co/b\",\"display_url\":\"ex.com/b\"}]",
                "HASHTAGS=[{\"text\":\"Tag\"}]",
                "MENTIONS=[{\"screen_name\":\"Bob\"}]");
            using (Popup p = new Popup().Show(n))
            {
                // Each t.co address in the text is replaced by the expanded_url when present,
                // otherwise by the display_url. The link spans are taken from this rewritten text.
                Assert.Equal("Hi @bob see http://example.com/a and ex.com/b #Tag", p.Get<LinkLabel>("descriptionLabel").Text);
                Assert.Equal(new[]
                {
                    "http://example.com/a > http://t.co/a",
                    "ex.com/b > http://t.co/b",
                    "@bob > http://twitter.com/#!/Bob",
                    "#Tag > http://search.twitter.com/search?q=%23Tag",
                }, Links(p));

                LinkLabel label = p.Get<LinkLabel>("descriptionLabel");
                // Calls the protected OnLinkClicked as a user's click would. What gets opened is
                // the link's LinkData, the t.co address, and not the text shown.
                Popup.Raise(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0]));
                Assert.Equal(new[] { "http://t.co/a" }, p.Opened);
                Assert.False(p.Closed);
                Assert.Empty(p.Callbacks);
            }
        }

        [Fact]
        public void ScansTheTextWithoutAList()
        {
            // No entity lists are given here. A closing parenthesis ends the URL and the "(via
            // @carol)" mention, and a bare "@" or "#" followed by a space yields no link.
            using (Popup p = new Popup().Show(Popup.Tweet("a", "RT (see http://example.com/p) @ all @alice # and #news (via @carol)")))
            {
                Assert.Equal(new[]
                {
                    "http://example.com/p > http://example.com/p",
                    "@alice > http://twitter.com/#!/alice",
                    "@carol > http://twitter.com/#!/carol",
                    "#news > http://search.twitter.com/search?q=%23news",
                }, Links(p));
            }
        }

        [Fact]
        public void ScansWhenTheListIsMalformedOrBelongsToTheLastNotification()
        {
            // The first popup fills the shared entity lists. The second has no MENTIONS and a
            // malformed URLS, yet its links come only from its own text. So the earlier lists must
            // not leak into it, and a parse failure must fall back to scanning.
            using (new Popup().Show(Popup.Tweet("a", "@bob", "MENTIONS=[{\"screen_name\":\"bob\"}]", "URLS=[{\"url\":\"http://t.co/x\"}]")))
            using (Popup next = new Popup().Show(Popup.Tweet("a", "@carol http://example.com/q", "URLS={not json")))
            {
                Assert.Equal(new[] { "http://example.com/q > http://example.com/q", "@carol > http://twitter.com/#!/carol" }, Links(next));
            }
        }

        [Fact]
        public void TheSendersNameOpensTheProfile()
        {
            using (Popup plain = new Popup().Show(Popup.Tweet("alice", "b")))
            using (Popup p = new Popup().Show(Popup.Tweet("alice", "b", "TWEETACCOUNT=alice")))
            {
                Label title = p.Get<Label>("titleLabel");
                Assert.Equal(Cursors.Hand, title.Cursor);
                // With TWEETACCOUNT set, the title label must end up narrower than the same title
                // without it, and it gets a hand cursor.
                Assert.True(title.Width < plain.Get<Label>("titleLabel").Width);

                Popup.Click(title, MouseButtons.Left);
                Assert.Equal(new[] { "http://twitter.com/#!/alice" }, p.Opened);
                Assert.False(p.Closed);
                Assert.Empty(p.Callbacks);
            }
        }
    }
}
