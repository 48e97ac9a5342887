/*
 * Shows one Growl notification as a tile-style window tuned for tweets. SetNotification reads the
 * notification's custom text attributes to show the reply, retweet and message buttons, pick
 * mention colours, format the time, build image previews and turn addresses, mentions and hashtags
 * in the description into links, using the static lists in TwitterDisplayHelper. The AfterLoad
 * handler, which the constructor subscribes, then collapses or moves the button panel and calls
 * DoBeforeShow to snap the window to the chosen corner of PreferredDevice's working area.
 * Expanding labels pass height changes down a chain that ends by growing the window upward and
 * re-seating the panel and previews. Clicks open the address in a control's Tag, send a CLICK
 * callback, or close the window on a right click.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using Growl.CoreLibrary;
using Growl.DisplayStyle;

using TwitterDisplay;

using System.Text.RegularExpressions;

namespace MetroDisplay
{
	/// <summary>
	/// Window for a single notification. The fields below hold placement edges and mention state,
	/// and SetNotification must run before AfterLoad so that the load-time layout sees the chosen
	/// buttons and time text.
	/// </summary>
	public class MetroVisualWindow : NotificationWindow
	{
		// int's
		int autoCloseDuration;
		/// <summary>
		/// Pixel width of the frame painted by OnPaintBackground; both gradient rectangles are
		/// inset by this amount on every side.
		/// </summary>
		private int borderWidth = 3;
		/// <summary>
		/// Edges filled in by DoBeforeShow from the working area. rightXLocation already subtracts
		/// the window width, but bottomYLocation is the raw edge, so the switch subtracts Height
		/// itself.
		/// </summary>
		int leftXLocation;
		int rightXLocation;
		int topYLocation;
		int bottomYLocation;

		/// <summary>
		/// Default corner; DoBeforeShow's default branch also places BottomRight and any unlisted
		/// value.
		/// </summary>
		MetroVisualDisplay.Location location = MetroVisualDisplay.Location.BottomRight;

		/// <summary>
		/// Set by SetNotification for direct messages and for descriptions that mention the source
		/// account; the three colour properties read it each time the background is painted.
		/// </summary>
		bool isMention = false;

        /// <summary>
        /// Extra preview boxes beyond picTweetPic1, created only when a second preview is found so
        /// that height changes can move them; stays null for zero or one preview.
        /// </summary>
        private List<PictureBox> otherPics;
        /// <summary>
        /// Null means PreferredDevice falls back to the screen that holds the window.
        /// </summary>
        private Screen preferredDevice = null;

        #region Public Properties

		/// <summary>
		/// When true, SetNotification turns on PauseWhenMouseOver, and the MouseEnter and MouseMove
		/// handlers reset the opacity of non-sticky windows.
		/// </summary>
		public bool FadeMouseWait
		{
			get;
			set;
		}

        /// <summary>
        /// Previews are built only when this is true and the button panel is taller than one
        /// 48-pixel row when SetNotification runs.
        /// </summary>
        public bool ShowTwitPics
        {
            get;
            set;
        }

		public MetroVisualDisplay.Location DisplayLocation
		{
			get { return location; }
		}

		/// <summary>
		/// Only stores the corner; placement happens in DoBeforeShow during AfterLoad, so this must
		/// be set before the window loads to take effect.
		/// </summary>
		public void SetDisplayLocation(MetroVisualDisplay.Location location)
		{
			this.location = location;
		}

        /// <summary>
        /// Screen.FromControl is evaluated on every read while no device is set, so the result
        /// follows the window's current position.
        /// </summary>
        public Screen PreferredDevice
        {
            get
            {
                if (preferredDevice == null)
                {
                    return Screen.FromControl(this);
                }
                else
                {
                    return preferredDevice;
                }
            }
            set
            {
                this.preferredDevice = value;
            }
        }

        #endregion

		/// <summary>
		/// BorderColor and the two background colours switch to the mention variants when isMention
		/// is set; OnPaintBackground uses all three.
		/// </summary>
		Color BorderColor
		{
			get
			{
				if (isMention)
				{
					return MetroVisualDisplay.BORDER_COLOR_MENTION;
				}
				else
				{
					return MetroVisualDisplay.BORDER_COLOR;
				}
			}
		}

		Color BackgroundColor1
		{
			get
			{
				if (isMention)
				{
					return MetroVisualDisplay.BGCOLOR1_MENTION;
				}
				else
				{
					return MetroVisualDisplay.BGCOLOR1;
				}
			}
		}

		Color BackgroundColor2
		{
			get
			{
				if (isMention)
				{
					return MetroVisualDisplay.BGCOLOR2_MENTION;
				}
				else
				{
					return MetroVisualDisplay.BGCOLOR2;
				}
			}
		}

		#region Windows methods

        /// <summary>
        /// Builds the controls, wires AfterLoad, attaches the fade animator, hooks click handling
        /// across every control that exists at this point and applies the fixed label and button
        /// colours.
        /// </summary>
        public MetroVisualWindow()
        {
            this.InitializeComponent();

			// For all pre-visual stuff we load it up after the notification is seet
			AfterLoad += new EventHandler(MetroVisualWindow_AfterLoad);

			// Attach the fade animator
			this.Animator = new FadeAnimator(this);

            // Hook up control click events
            this.HookUpMyClickEvents(this);
			// Default of 4000 ms; SetNotification replaces it when the notification carries a
			// positive Duration.
			this.SetAutoCloseInterval(4000);

            // Set link label colors
            descriptionLabel.LinkColor = Color.FromArgb(200, 200, 200);

            // Set label colors
            lblTime.ForeColor = Color.FromArgb(125, 125, 125);

            // Panel Button colors
            btnReply.BackColor = Color.FromArgb(221, 238, 246);
        }

		/// <summary>
		/// Puts the window flush against the bottom-right corner of the working area; DoBeforeShow
		/// later moves it to the configured corner.
		/// </summary>
		void MetroVisualWindow_Load(object sender, EventArgs e)
		{
            int x = this.PreferredDevice.WorkingArea.Right - this.Size.Width;
            int y = this.PreferredDevice.WorkingArea.Bottom - this.Size.Height;
            this.Location = new Point(x, y);
		}

		/// <summary>
		/// Runs after SetNotification, so lblTime.Text still reading "[time]" means no time
		/// attribute was supplied, and button visibility reflects the REPLY, RETWEET and DMESSAGE
		/// attributes.
		/// </summary>
		void MetroVisualWindow_AfterLoad(object sender, EventArgs e)
		{
            // No time or responses then remove panels usage and "resize" window
            if (this.lblTime.Text == "[time]"
                && !this.btnReply.Visible
                && !this.btnRetweet.Visible
                && !this.btnDM.Visible)
            {
                // With no time and no buttons, the panel keeps only its top row, where pictureBox1
                // sits at y 0 to 48, and the window drops 27 pixels.
                this.pnlMetroPanels.Height = 48;
                this.Height -= 27;
            }
            else if (this.picTweetPic1.ImageLocation == null
                || !this.picTweetPic1.ImageLocation.StartsWith("http://"))
            {
                // Without a preview image the panel is placed 15 pixels above the window bottom;
                // for example, a Height of 128 and a panel height of 99 give Top 14.
                this.pnlMetroPanels.Top = (this.Height - this.pnlMetroPanels.Height) - 15;
            }

			// Do stuff
			DoBeforeShow();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Placement runs after the AfterLoad resize so that the bottom corners use the final
		/// Height.
		/// </summary>
		private void DoBeforeShow()
		{
            // Edges are taken from the working area, which leaves out the taskbar, rather than
            // from the full screen bounds.
            leftXLocation = this.PreferredDevice.WorkingArea.Left;
            rightXLocation = (this.PreferredDevice.WorkingArea.Right - Width);
            topYLocation = this.PreferredDevice.WorkingArea.Top;
            bottomYLocation = this.PreferredDevice.WorkingArea.Bottom;

            this.Location = new Point(this.PreferredDevice.WorkingArea.Width - Width, this.PreferredDevice.WorkingArea.Height);
            switch (location)
            {
                case MetroVisualDisplay.Location.TopLeft:
                    this.Location = new Point(leftXLocation, topYLocation);
                    break;
                case MetroVisualDisplay.Location.BottomLeft:
                    this.Location = new Point(leftXLocation, (bottomYLocation - Height));
                    break;
                case MetroVisualDisplay.Location.TopRight:
                    this.Location = new Point(rightXLocation, topYLocation);
                    break;
                // BottomRight and any other value land here, matching the field's default.
                default:
                    this.Location = new Point(rightXLocation, (bottomYLocation - Height));
                    break;
            }
		}

        #endregion

        #region Overridden methods

        /// <summary>
        /// Fills the window from the notification and decides buttons, colours, time text,
        /// previews, title link, location pin and description links. The order of the steps below
        /// matters because link creation depends on the final description text.
        /// </summary>
        public override void SetNotification(Growl.DisplayStyle.Notification n)
        {
            base.SetNotification(n);

            // Duration is in seconds; for example, 7 gives 7000 ms. A value of zero or less keeps
            // the constructor's 4000 ms.
            if (n.Duration > 0)
            {
                autoCloseDuration = n.Duration * 1000;
                this.SetAutoCloseInterval(autoCloseDuration);
            }

            if (this.FadeMouseWait)
            {
                this.PauseWhenMouseOver = true;
            }

            // Custom
            // The buttons' Visible reads false until the window is shown, so this keeps the retweet state.
            Boolean retweetOption = false;
            if (n.CustomTextAttributes != null)
            {
                // Each button appears only when its attribute is exactly "On"; the comparison is
                // case-sensitive.
                if (n.CustomTextAttributes.ContainsKey("REPLY") && n.CustomTextAttributes["REPLY"] == "On")
                {
                    this.btnReply.Visible = true;
                }
                if (n.CustomTextAttributes.ContainsKey("RETWEET") && n.CustomTextAttributes["RETWEET"] == "On")
                {
                    this.btnRetweet.Visible = true;
                    retweetOption = true;
                }
                if (n.CustomTextAttributes.ContainsKey("DMESSAGE") && n.CustomTextAttributes["DMESSAGE"] == "On")
                {
                    this.btnDM.Visible = true;
                }
            }

            Boolean dmOption = false;
            // A direct message is flagged only by ISDM being exactly "Yes".
            if (n.CustomTextAttributes != null && n.CustomTextAttributes.ContainsKey("ISDM") && n.CustomTextAttributes["ISDM"] == "Yes")
            {
                dmOption = true;
            }

            // A title ending in " (DM)" counts as a mention only when the retweet button is not
            // on, while ISDM always counts.
            if (dmOption || (n.Title.EndsWith(" (DM)") && !retweetOption))
            {
                isMention = true;
            }
            else if (n.CustomTextAttributes != null && n.CustomTextAttributes.ContainsKey("SOURCEACCOUNT")
                && n.Description.ToLower().Contains("@" + n.CustomTextAttributes["SOURCEACCOUNT"].ToLower()))
            {
                isMention = true;
            }

            DateTime past;
            // ACTUALTIME takes priority and is rendered relative to now; TIME is shown as given
            // only when ACTUALTIME is missing, empty or unparsable.
            if (n.CustomTextAttributes != null &&
                (n.CustomTextAttributes.ContainsKey("ACTUALTIME") && n.CustomTextAttributes["ACTUALTIME"] != "") &&
                DateTime.TryParse(n.CustomTextAttributes["ACTUALTIME"], out past))
            {
                // Marks the parsed value as local so it compares directly with DateTime.Now in
                // GetTimeSpanString; the clock value itself is not shifted.
                past = DateTime.SpecifyKind(past, DateTimeKind.Local);
                lblTime.Text = GetTimeSpanString(past);
            }
            else if (n.CustomTextAttributes != null && n.CustomTextAttributes.ContainsKey("TIME")
                && n.CustomTextAttributes["TIME"] != "")
            {
                lblTime.Text = n.CustomTextAttributes["TIME"];
            }
            else
            {
                // The label is hidden but its text stays "[time]", which AfterLoad and the height
                // handlers treat as "no time".
                lblTime.Visible = false;
            }

            // The notification's own image goes into pictureBox1, the top-right cell of the panel;
            // without one the cell stays empty.
            Image img = n.Image;
            if (img != null)
            {
                pictureBox1.Visible = true;
                pictureBox1.Image = img;
            }

            // Twit pics
            if (this.ShowTwitPics && this.pnlMetroPanels.Height > 48)
            {
                CreateTwitPicPreviews(n.Description);
            }

			// The application name is lowercased for the slice that OnPaintBackground draws, and
			// the title is uppercased.
			applicationNameLabel.Text = n.ApplicationName.ToLower();
			titleLabel.Text = n.Title.ToUpper();
			descriptionLabel.Text = n.Description.Replace("\n", "\r\n");
			Sticky = n.Sticky;

			// Note this needs to be before resize
			// Adjust for twitter account name
            if (n.CustomTextAttributes != null && n.CustomTextAttributes.ContainsKey("TWEETACCOUNT"))
			{
				// The title becomes a profile link: control_MouseClick opens a control's Tag, and
				// titleLabel is reached by HookUpMyClickEvents.
				this.titleLabel.Cursor = Cursors.Hand;
                this.titleLabel.Tag = "http://twitter.com/#!/" + n.CustomTextAttributes["TWEETACCOUNT"];

                // Get the size of the desired text
                Size descText = MeasureStringExtended(this.titleLabel.Text, this.titleLabel.Font, 1, 18);
                // The label shrinks to the text width plus 5 so that the hand cursor covers only
                // the name; for example, text 120 wide in a 265-wide label gives 125. It never
                // widens.
                if (descText.Width < this.titleLabel.Width)
                {
                    this.titleLabel.Width = descText.Width + 5;
                }
            }
            
            if (n.CustomTextAttributes != null && n.CustomTextAttributes.ContainsKey("PLACE"))
			{
                // The tooltip belongs to the components container, so Dispose releases it with the
                // window.
                ToolTip tt = new ToolTip(this.components);
                tt.ShowAlways = true;
                tt.SetToolTip(this.picGeoPin, n.CustomTextAttributes["PLACE"]);
                this.picGeoPin.Visible = true;
			}

            // Expanded, display and hashtags
            // The helper's lists are static: empty them so this notification never uses the last one's.
            TwitterDisplayHelper.Clear();
            if (n.CustomTextAttributes != null && n.CustomTextAttributes.ContainsKey("URLS"))
            {
                // A parse failure is swallowed; CreateLinks then falls back to scanning the text
                // for that kind of link whenever the helper reports none.
                try
                {
                    TwitterDisplayHelper.ParseEmbeddedUrls(n.CustomTextAttributes["URLS"]);
                }
                catch { }
            }
            if (n.CustomTextAttributes != null && n.CustomTextAttributes.ContainsKey("HASHTAGS"))
            {
                try
                {
                    TwitterDisplayHelper.ParseEmbeddedHashtags(n.CustomTextAttributes["HASHTAGS"]);
                }
                catch { }
            }
            if (n.CustomTextAttributes != null && n.CustomTextAttributes.ContainsKey("MENTIONS"))
            {
                try
                {
                    TwitterDisplayHelper.ParseEmbeddedMentions(n.CustomTextAttributes["MENTIONS"]);
                }
                catch { }
            }

            // Apply LinkLabel methods below
			this.SearchAndCreateDescrLinks();

			// Resets the window shape to its full current rectangle; OnPaintBackground fills this
			// region with the border colour.
			this.Region = new Region(new Rectangle(0, 0, this.Width, this.Height));
		}

		private void SearchAndCreateDescrLinks()
		{
            CreateLinks("http://");
			CreateLinks("@");
            CreateLinks("#");
		}

		/// <summary>
		/// Link ranges are character offsets into descriptionLabel.Text, so callers must compute
		/// them against the text as it stands after any replacement.
		/// </summary>
		void AddStatusLink(int startIndex, int length, String url)
		{
			this.descriptionLabel.Links.Add(new LinkLabel.Link(startIndex, length, url));
		}

		/// <summary>
		/// Each pattern uses TwitterDisplayHelper's parsed entities when the helper has any of that
		/// kind; otherwise the final branch scans the text for the pattern itself.
		/// </summary>
		private void CreateLinks(string sMatchPattern)
		{
            // Http:// link creation
			if (sMatchPattern == "http://" && TwitterDisplayHelper.HasLinks)
            {
                foreach (TwitterDisplayHelper.EmbeddedUrl link in TwitterDisplayHelper.ParsedLinks)
                {
                    // The index is taken before the replacement; since the replacement starts at
                    // the same offset, the link begins at i and spans the new text. Only the first
                    // occurrence is linked.
                    int i = this.descriptionLabel.Text.IndexOf(link.Url);// Convert string startIndex to link index
                    string displayName = link.Url;
                    string linkAddress = link.Url;

                    // An expanded address wins over a display address. For example, a 20-character
                    // address at index 10 expanded to 35 characters gives a link covering 10 to 45
                    // that still opens the original address in linkAddress.
                    if (link.DisplayUrl != string.Empty && link.ExpandedUrl == string.Empty)
                    {
                        this.descriptionLabel.Text = this.descriptionLabel.Text.Replace(link.Url, link.DisplayUrl);
                        displayName = link.DisplayUrl; // Description text has display, map to link label
                    }
                    if (link.ExpandedUrl != string.Empty) // Expanded URL checking
                    {
                        this.descriptionLabel.Text = this.descriptionLabel.Text.Replace(link.Url, link.ExpandedUrl);
                        displayName = link.ExpandedUrl; // Description text has display, map to link label
                    }


                    // LinkLabel rejects a link that overlaps an existing one by throwing; such a
                    // link is simply skipped.
                    try
                    {
                        if (i >= 0)
                        {
                            AddStatusLink(i, displayName.Length, linkAddress);
                        }
                    }
                    catch { }
                }
            }
            else if (sMatchPattern == "#" && TwitterDisplayHelper.HasHashtags)
            {
                foreach (string hashtag in TwitterDisplayHelper.ParsedHashtags)
                {
                    string matchHashtag = "#" + hashtag;
                    int i = this.descriptionLabel.Text.IndexOf(matchHashtag);// Convert string startIndex to link index

                    try
                    {
                        if (i >= 0)
                        {
                            // The target is the hashtag search page, with '#' encoded as %23.
                            AddStatusLink(i, matchHashtag.Length, "http://search.twitter.com/search?q=%23" + hashtag);
                        }
                    }
                    catch { }
                }
            }
            else if (sMatchPattern == "@" && TwitterDisplayHelper.HasMentions)
            {
                foreach (string mention in TwitterDisplayHelper.ParsedMentions)
                {
                    string matchMention = "@" + mention;
                    // Mentions are found regardless of case, while hashtags must match
                    // case exactly.
                    int i = this.descriptionLabel.Text.IndexOf(matchMention, StringComparison.CurrentCultureIgnoreCase);// Convert string startIndex to link index

                    try
                    {
                        if (i >= 0)
                        {
                            AddStatusLink(i, matchMention.Length, "http://twitter.com/#!/" + mention);
                        }
                    }
                    catch { }
                }

                // Via link
                int iVia = this.descriptionLabel.Text.LastIndexOf("(via @");
                int end = -1;
                if (iVia >= 0)
                {
                    iVia += "(via ".Length;
                    Regex reVia = new Regex("[\\w]+");
                    Match m = reVia.Match(this.descriptionLabel.Text, (iVia + 1));
                    if (m.Success)
                    {
                        end = iVia + m.Value.Length + 1;
                        if (end > iVia)
                        {
                            try
                            {
                                AddStatusLink(iVia, (end - iVia), "http://twitter.com/#!/" + m.Value);
                            }
                            catch { }
                        }
                    }
                }
            }
            else
            {
                // Generic scan. Each hit either becomes a link or is skipped, and the search
                // resumes after it.
                string matchedLinkName = "";
                // Match the RegEx pattern against the text.
                int i = this.descriptionLabel.Text.IndexOf(sMatchPattern);
                while (i >= 0)
                {
                    int lastIndex = 0;
                    if (sMatchPattern == "http://")
                    {
                        // An address runs to the first newline, closing parenthesis or space, or
                        // to the end of the text.
                        char[] delims = "\n) ".ToCharArray();
                        lastIndex = this.descriptionLabel.Text.IndexOfAny(delims, i);
                        if (lastIndex == -1)
                        {
                            lastIndex = this.descriptionLabel.Text.Length;
                        }
                    }
                    else
                    {
                        // The sign must be followed directly by word characters. For example,
                        // "#tag" at index 5 gives lastIndex 9; a lone sign gives i + 1, which the
                        // length check below rejects.
                        Regex reLinkChars = new Regex(sMatchPattern + "[\\w]+");
                        Match m = reLinkChars.Match(this.descriptionLabel.Text, i);
                        if (m.Success && m.Index == i)
                        {
                            lastIndex = i + m.Value.Length;
                        }
                        else
                        {
                            lastIndex = i + 1;
                        }
                    }

                    if (sMatchPattern == "@")
                    {
                        // The substring drops the leading sign, so "@ann" links to the profile
                        // named "ann".
                        matchedLinkName = "http://twitter.com/#!/" + this.descriptionLabel.Text.Substring(i + 1, (lastIndex - i) - 1);
                    }
                    else if (sMatchPattern == "#")
                    {
                        matchedLinkName = "http://search.twitter.com/search?q=%23" + this.descriptionLabel.Text.Substring(i + 1, (lastIndex - i) - 1);
                    }
                    else
                    {
                        matchedLinkName = this.descriptionLabel.Text.Substring(i, (lastIndex - i));
                    }
                    if (lastIndex > i + sMatchPattern.Length)
                    {
                        // Add Link to LinkLabel object
                        LinkLabel.Link thisLink = new LinkLabel.Link(i, lastIndex - i, matchedLinkName);

                        try
                        {
                            this.descriptionLabel.Links.Add(thisLink);
                        }
                        catch
                        {
                            this.descriptionLabel.Links.Remove(thisLink);
                        }
                    }
                    // Resuming from lastIndex, which is always past i, keeps the loop moving
                    // forward and stops it from rematching the same text.
                    i = this.descriptionLabel.Text.IndexOf(sMatchPattern, lastIndex);
                }
            }
		}

        /// <summary>
        /// Builds up to 3 thumbnail previews from addresses on the two image hosts the pattern
        /// matches: group 2 is the host and group 3 the image id. The first preview reuses
        /// picTweetPic1 and later ones are new boxes placed left of the panel.
        /// </summary>
        private void CreateTwitPicPreviews(string sTweet)
        {
            int pos = 0;
            Regex rex = new Regex("http://(www.)?(twitpic|yfrog).[a-z.]+/([a-zA-Z0-9]+)");
            for (Match myMatch = rex.Match(sTweet); myMatch.Success && pos < 3; pos++, myMatch = myMatch.NextMatch())
            {
                string preImageUrl = "";
                string twitPicSite = myMatch.Groups[2].Value;
                string twitPicId = myMatch.Groups[3].Value;

                if (twitPicSite == "twitpic")
                {
                    preImageUrl = "http://twitpic.com/show/mini/" + twitPicId;
                }
                else if (twitPicSite == "yfrog")
                {
                    preImageUrl = "http://yfrog.com/" + twitPicId + ".th.jpg";
                }

                PictureBox pb = null;
                if (pos == 0)
                {
                    pb = this.picTweetPic1;
                    pb.Visible = true;
                }
                else
                {
                    if (otherPics == null)
                    {
                        otherPics = new List<PictureBox>();
                    }
                    pb = new PictureBox();
                    this.Controls.Add(pb);
                    otherPics.Add(pb);
                    // Boxes step left 48 pixels per position, and the 3-pixel gap is taken off
                    // below. Position 1 ends at panel Left minus 51 and position 2 at panel Left
                    // minus 102.
                    pb.Left = pnlMetroPanels.Left - (48 * pos);
                    // picTweetPic1.Top is relative to the panel, so adding the panel's Top aligns
                    // the new box with it in window coordinates.
                    pb.Top = (pnlMetroPanels.Top + picTweetPic1.Top);
                    pb.MinimumSize = pb.MaximumSize = new Size(48, 48);
                    pb.SizeMode = PictureBoxSizeMode.CenterImage;
                    pb.Name = twitPicSite + "+" + twitPicId;

                    // Events
                    pb.MouseClick += new MouseEventHandler(control_MouseClick);
                    pb.MouseLeave += new EventHandler(picFullSize_MouseLeave);
                }

                // Tag keeps the matched page address for clicking, while ImageLocation loads the
                // thumbnail.
                pb.Tag = myMatch.Value;
                pb.Cursor = Cursors.Hand;
                pb.ImageLocation = preImageUrl;

                pb.MouseHover += new EventHandler(control_MouseHover);

                // Offset
                if (pos == 0)
                {
                    // The first preview limits the description to one line, moves the time label
                    // and pin down 7 pixels, and ends the panel 2 pixels above the time label.
                    this.descriptionLabel.Height = 18;
                    this.lblTime.Top += 7;
                    this.picGeoPin.Top += 7;
                    pnlMetroPanels.Top = (this.lblTime.Top - pnlMetroPanels.Height) - 2;
                }
                else
                {
                    pb.Left -= (3 * pos);
                }
            }
        }

        /// <summary>
        /// Picturebox click event
        /// </summary>
        /// <param name="sender">Originating object</param>
        /// <param name="e">EventArgs</param>
        void pb_Click(object sender, EventArgs e)
        {
            // Opens the box's Tag when it is not empty; any failure is swallowed.
            if(sender.GetType() == typeof(PictureBox))
            {
                if ((string)((PictureBox)sender).Tag != string.Empty)
                {
                    try
                    {
                        OpenWebLink((string)((PictureBox)sender).Tag);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Opens a web address (http or https) in the default browser
        /// </summary>
        /// <param name="url">Address to open</param>
        private static void OpenWebLink(string url)
        {
            Uri uri;
            // Only absolute http and https addresses are opened; anything else is ignored
            // silently. Process.Start with a bare address hands it to the shell's default handler.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                // Mono on Linux hands no address to a browser itself; xdg-open does.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Process.Start("xdg-open", "\"" + url + "\"");
                }
                else
                {
                    Process.Start(url);
                }
            }
        }

        // Use LabelHeightChanged to shift all other labels if applicable
        void titleLabel_LabelHeightChanged(Growl.DisplayStyle.ExpandingLabel.LabelHeightChangedEventArgs e)
        {
            // shift description label ypos
            this.descriptionLabel.Top += e.HeightChange;
            // The description moves by the same amount as the title, and its handler continues the
            // chain so that the window grows only once, at the end.
            this.descriptionLabel_LabelHeightChanged(e);
        }

        /// <summary>
        /// The pin always moves. With a time present, the time label moves too; both paths end in
        /// applicationNameLabel_LabelHeightChanged, which resizes the window.
        /// </summary>
        void descriptionLabel_LabelHeightChanged(Growl.DisplayStyle.ExpandingLabel.LabelHeightChangedEventArgs e)
		{
            // GEO pin shift
            this.picGeoPin.Top += e.HeightChange;

			if (this.lblTime.Text != "[time]")
			{
                // shift time label ypos
				this.lblTime.Top += e.HeightChange;
				this.lblTime_LabelHeightChanged(e);
			}
			else
			{
				// shift nothing
				this.applicationNameLabel_LabelHeightChanged(e);
			}
		}

        void lblTime_LabelHeightChanged(Growl.DisplayStyle.ExpandingLabel.LabelHeightChangedEventArgs e)
		{
			// shift app label ypos
			this.applicationNameLabel_LabelHeightChanged(e);
		}

        /// <summary>
        /// Grows the window by the change and raises it by the same amount, so the bottom edge
        /// stays fixed. For example, +15 turns Height 128 at Y 900 into 143 at Y 885.
        /// </summary>
        void applicationNameLabel_LabelHeightChanged(Growl.DisplayStyle.ExpandingLabel.LabelHeightChangedEventArgs e)
		{
			if (e.HeightChange != 0)
			{
				this.Size = new Size(Size.Width, Size.Height + e.HeightChange); // Resize parent
				this.Location = new Point(Location.X, Location.Y - e.HeightChange);

				// Adjust buttons/images
                int intHeight = this.Height; 
                int intHeightOffset = 15;
                // With both a time and a preview, the panel bottom is placed 2 pixels below
                // lblTime's top; for example, lblTime.Top 120 and panel height 99 give Top 23.
                // Otherwise the panel ends 15 pixels above the window bottom.
                if (this.lblTime.Text != "[time]" && this.picTweetPic1.ImageLocation != null
                    && this.picTweetPic1.ImageLocation.StartsWith("http://"))
                {
                    intHeight = this.lblTime.Top;
                    intHeightOffset = -2;
                }
                pnlMetroPanels.Top = (intHeight - this.pnlMetroPanels.Height) - intHeightOffset;

                if (otherPics != null)
                {
                    foreach (PictureBox o in otherPics)
                    {
                        // The extra previews sit outside the panel, so they are realigned to
                        // picTweetPic1's row by hand.
                        o.Top = (pnlMetroPanels.Top + picTweetPic1.Top);
                    }
                }
			}
		}

		/// <summary>
		/// Paints the border colour, then two gradient halves that mirror at the middle, then the
		/// lower part of the application name. For example, Width 365 and Height 128 give a 359 by
		/// 122 inner area: the top half is at y 3 with height 61, and the bottom half is at y 64
		/// with height 61.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(this.BorderColor);

			Rectangle rect = new Rectangle(borderWidth, borderWidth, Width - (borderWidth * 2), Height - (borderWidth * 2));
			int topRectHeight = (int)Math.Round(rect.Height / 2f);
            int yOffset = topRectHeight;
			rect.Height -= topRectHeight;

			Rectangle rectTop = new Rectangle(borderWidth, borderWidth, Width - (borderWidth * 2), yOffset);
            yOffset += borderWidth;
			Rectangle rectBot = new Rectangle(borderWidth, (yOffset), Width - (borderWidth * 2), rect.Height);

			Brush brsh = new SolidBrush(this.BorderColor);
			// The top half runs from BackgroundColor1 to BackgroundColor2 and the bottom half from
			// BackgroundColor2 back to BackgroundColor1, so the darkest or lightest band meets at
			// the centre line.
			LinearGradientBrush brshTop = new LinearGradientBrush(rectTop, this.BackgroundColor1, this.BackgroundColor2, LinearGradientMode.Vertical);
			LinearGradientBrush brshBot = new LinearGradientBrush(new Rectangle(borderWidth, topRectHeight, Width - (borderWidth * 2), rect.Height + borderWidth), this.BackgroundColor2, this.BackgroundColor1, LinearGradientMode.Vertical);

            g.FillRegion(brsh, this.Region);
			g.FillRectangle(brshTop, rectTop);
			g.FillRectangle(brshBot, rectBot);
            brsh.Dispose();
            brshTop.Dispose();
            brshBot.Dispose();

            TextFormatFlags flags = TextFormatFlags.ExternalLeading | TextFormatFlags.NoClipping | TextFormatFlags.WordBreak;
            // Measures the name within the hidden label's bounds with word breaking, so the bitmap
            // fits the wrapped text.
            Size sz = TextRenderer.MeasureText(this.applicationNameLabel.Text, this.applicationNameLabel.Font, this.applicationNameLabel.Size, flags);

            Bitmap drawnText = new Bitmap(sz.Width, sz.Height);
            Graphics gr = Graphics.FromImage(drawnText);

            gr.TextRenderingHint = TextRenderingHint.AntiAlias;
            using (Brush textBrush = new SolidBrush(this.applicationNameLabel.ForeColor))
            {
                gr.DrawString(this.applicationNameLabel.Text, this.applicationNameLabel.Font, textBrush, new Point(0, 0));
            }
            gr.Dispose();

            // The top 46 percent of the rendered name is cut off, and the rest is drawn at (25,
            // 3). For example, a bitmap 50 high skips rows 0 to 22 and draws rows 23 to 49.
            // applicationNameLabel itself is hidden, so this slice is the only place the name
            // appears.
            int chopOffPercent = (int)Math.Round(drawnText.Height * 0.46f);

            g.DrawImage(drawnText, 25, 3, new Rectangle(0, chopOffPercent, drawnText.Width, drawnText.Height - chopOffPercent), GraphicsUnit.Pixel);
            drawnText.Dispose();
		}

		#endregion

        #region Events

        #region Misc general control events

        // Handle LinkLabel click
        void descriptionLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // LinkData is the address string given when the link was added; open failures are
                // swallowed, so a bad address does nothing.
                OpenWebLink((string)e.Link.LinkData);
            }
            catch { }
        }

        /// <summary>
        /// Use to hook up current windows controls
        /// </summary>
        /// <param name="control">Control to hook, cascades to children controls</param>
        private void HookUpMyClickEvents(Control control)
        {
            // The link label and the answer buttons are left out, so clicking them goes only through
            // LinkClicked or Click and does not also report a plain click and close the window.
            if (control != null && control.GetType() != typeof(ExpandingLinkLabel)
                && control != this.btnReply && control != this.btnRetweet && control != this.btnDM)
            {
                // Recursion stops at an excluded control, so none of its children are hooked
                // either.
                control.MouseClick += new MouseEventHandler(this.control_MouseClick);
                // Recurs for all controls and children controls
                foreach (Control c in control.Controls)
                {
                    this.HookUpMyClickEvents(c);
                }
            }
        }

        /// <summary>
        /// Common mouse click event for all eligible controls. Executes target property, if applicable
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">Event Arguments</param>
        private void control_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click closes the window without sending a click callback.
            if (e.Button == MouseButtons.Right)
            {
                this.Close(true);
                return;
            }

            string sClickUrl = "";
            Control ctls = (Control)sender;
            if (ctls != null)
            {
                // Let Click() propagate to all controls
                sClickUrl = (string)ctls.Tag;

            }

            if (sClickUrl != null && sClickUrl != "")
            {
                try { OpenWebLink(sClickUrl); }
                catch { }
            }
            else
            {
                // A plain left click reports CLICK and then closes the window.
                this.OnNotificationClicked(new NotificationCallbackEventArgs(this.NotificationUUID, CallbackResult.CLICK));
                this.Close();
            }
        }


        private void control_MouseHover(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                // The full-size box is moved to the panel's top and covers the panel grid. It
                // copies the hovered box's image source and Tag, so clicking it opens the same
                // page.
                this.picFullSize.Top = this.pnlMetroPanels.Top;
                this.picFullSize.ImageLocation = ((PictureBox)sender).ImageLocation;
                this.picFullSize.Tag = ((PictureBox)sender).Tag;
                this.picFullSize.Visible = true;
                this.picFullSize.BringToFront();
            }
        }

        private void picFullSize_MouseLeave(object sender, EventArgs e)
        {
            if (this.picFullSize.Visible)
            {
                // Hides the enlarged view and clears its Tag and image source, so a stale address
                // cannot be opened from it.
                this.picFullSize.SendToBack();
                this.picFullSize.Visible = false;
                this.picFullSize.Tag = this.picFullSize.ImageLocation = "";
            }
        }
        #endregion

        #region Button Events
        private void btnReply_Click(object sender, EventArgs e)
        {
            // The three button handlers send a CLICK callback that names the button and do not
            // close the window; the buttons are kept out of HookUpMyClickEvents, so no second
            // plain-click callback is raised.
            this.SetCallbackResponse("REPLY");
        }

        private void btnRetweet_Click(object sender, EventArgs e)
        {
            this.SetCallbackResponse("RETWEET");
        }

        private void btnDM_Click(object sender, EventArgs e)
        {
            this.SetCallbackResponse("DMESSAGE");
        }
		#endregion
        #endregion

		/// <summary>
		/// Sets the notification callback response in the custom info object
		/// </summary>
		/// <param name="responseName">callback response keyname</param>
		private void SetCallbackResponse(string responseName)
		{
			NotificationCallbackEventArgs newArgs = new NotificationCallbackEventArgs(this.NotificationUUID, CallbackResult.CLICK);
			// The "Response" entry tells the receiver which button was pressed, since the result
			// itself is always CLICK.
			newArgs.CustomInfo.Add("Response", responseName);

			this.OnNotificationClicked(newArgs);
		}

		/// <summary>
		/// Mouse-over fix, make window visible on focus then let it dissapear
		/// </summary>
		private void MetroVisualWindow_MouseEnter(object sender, EventArgs e)
		{
			if (!this.Sticky && this.FadeMouseWait)
			{
				// Applies only to non-sticky windows with FadeMouseWait set. MouseMove reapplies
				// the 0.99 opacity on every movement, so the value holds while the pointer stays
				// over the window.
				this.Opacity = 0.99;
			}
		}
		/// <summary>
		/// Mouse-over fix, make window visible on focus then let it dissapear
		/// </summary>
		private void MetroVisualWindow_MouseMove(object sender, MouseEventArgs e)
		{
			if (!this.Sticky && this.FadeMouseWait)
			{
                this.Opacity = 0.99;
			}
		}

		private bool MouseOverNotification()
		{
			// Compares the screen cursor position with the window bounds, edges included.
			if (Control.MousePosition.X >= Location.X
					&& Control.MousePosition.Y >= Location.Y
					&& Control.MousePosition.X <= Location.X + Width
					&& Control.MousePosition.Y <= Location.Y + Height)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds a relative time within 12 hours, otherwise "at" plus the full timestamp; future
		/// times also use the timestamp. For example, 2h45m gives "about 3 hours ago", 1m5s gives
		/// "1 minute 5 seconds ago" and zero gives an empty string.
		/// </summary>
		private string GetTimeSpanString(DateTime past)
		{
			string sTime = "";
			DateTime now = DateTime.Now;
			if (past <= now)
			{
				TimeSpan diff = now - past;
				if (diff.TotalHours <= 12)
				{
					if (diff.Hours > 0)
					{
						int iHr = diff.Hours;
						// Minutes above 40 round up, so 11h50m reads "about 12 hours ago" while
						// 1h40m stays "about 1 hour ago".
						if (diff.Minutes > 40)
						{	// Nearest hour round
							iHr += 1;
						}
						sTime = "about " + iHr + " hour";
						if (iHr > 1)
						{
							sTime += "s";
						}
					}
					else if (diff.Minutes > 0 || diff.Seconds > 0)
					{
						if (diff.Minutes > 0)
						{
							sTime = diff.Minutes + " minute";
							if (diff.Minutes > 1)
							{
								sTime += "s";
							}
						}
						if (diff.Seconds > 0)
						{
							if (sTime != "")
							{
								sTime += " ";
							}
							sTime += diff.Seconds + " second";
							if (diff.Seconds > 1)
							{
								sTime += "s";
							}
						}
					}
					if (sTime != "")
					{
						sTime += " ago";
					}
				}
				else
				{
					sTime = "at " + past.ToString();
				}
			}
			else
			{
				sTime = "at " + past.ToString();
			}
			return sTime;
		}

		/// <summary>
		/// SetNotification uses the returned width to shrink the title label to its text.
		/// </summary>
		private Size MeasureStringExtended(string text, Font font, int desWidth, int minHeight)
		{
			// Use GDI TextRenderer class for DISPLAY text, so it matches the actual GDI text we display
			// Measures the text as a single unconstrained line with GDI TextRenderer.
			return TextRenderer.MeasureText(text, font);
		}

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private Button btnReply;
        private ExpandingLinkLabel descriptionLabel;
        private ExpandingLabel titleLabel;
        private Button btnDM;
        private Button btnRetweet;
        private ExpandingLabel applicationNameLabel;
        private Label lblTime;
        private Panel pnlButtons;
        private Button btnClose;
        private PictureBox picTweetPic1;
        private Panel pnlMetroPanels;
        /// <summary>
        /// picFullSize has the same bounds as pnlMetroPanels, so when shown it covers the whole
        /// grid.
        /// </summary>
        private PictureBox picFullSize;
        private PictureBox picGeoPin;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the components container also releases the location tooltip created in
            // SetNotification.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Growl.DisplayStyle.ExpandingLabel();
            this.applicationNameLabel = new Growl.DisplayStyle.ExpandingLabel();
            this.lblTime = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlMetroPanels = new System.Windows.Forms.Panel();
            this.descriptionLabel = new Growl.DisplayStyle.ExpandingLinkLabel();
            this.picGeoPin = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReply = new System.Windows.Forms.Button();
            this.btnRetweet = new System.Windows.Forms.Button();
            this.btnDM = new System.Windows.Forms.Button();
            this.picTweetPic1 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picFullSize = new System.Windows.Forms.PictureBox();
            this.pnlButtons.SuspendLayout();
            this.pnlMetroPanels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGeoPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTweetPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullSize)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.titleLabel.Location = new System.Drawing.Point(15, 20);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.titleLabel.MaximumSize = new System.Drawing.Size(265, 0);
            this.titleLabel.MinimumSize = new System.Drawing.Size(1, 18);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(265, 18);
            this.titleLabel.TabIndex = 4;
            this.titleLabel.Text = "[title]";
            this.titleLabel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.titleLabel.UseMnemonic = false;
            this.titleLabel.LabelHeightChanged += new Growl.DisplayStyle.ExpandingLabel.LabelHeightChangedEventHandler(this.titleLabel_LabelHeightChanged);
            this.titleLabel.MouseEnter += new System.EventHandler(this.MetroVisualWindow_MouseEnter);
            this.titleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MetroVisualWindow_MouseMove);
            // 
            // applicationNameLabel
            // 
            this.applicationNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.applicationNameLabel.Font = new System.Drawing.Font("Segoe UI", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applicationNameLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.applicationNameLabel.Location = new System.Drawing.Point(2, -21);
            this.applicationNameLabel.Name = "applicationNameLabel";
            this.applicationNameLabel.Size = new System.Drawing.Size(349, 65);
            this.applicationNameLabel.TabIndex = 7;
            this.applicationNameLabel.Text = "[application]";
            this.applicationNameLabel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.applicationNameLabel.UseMnemonic = false;
            this.applicationNameLabel.Visible = false;
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(32, 100);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(184, 16);
            this.lblTime.TabIndex = 13;
            this.lblTime.Text = "[time]";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btnReply);
            this.pnlButtons.Controls.Add(this.btnRetweet);
            this.pnlButtons.Controls.Add(this.btnDM);
            this.pnlButtons.Location = new System.Drawing.Point(51, 51);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(48, 48);
            this.pnlButtons.TabIndex = 14;
            // 
            // pnlMetroPanels
            // 
            this.pnlMetroPanels.BackColor = System.Drawing.Color.Transparent;
            this.pnlMetroPanels.Controls.Add(this.pnlButtons);
            this.pnlMetroPanels.Controls.Add(this.picTweetPic1);
            this.pnlMetroPanels.Controls.Add(this.pictureBox1);
            this.pnlMetroPanels.Location = new System.Drawing.Point(253, 20);
            this.pnlMetroPanels.Name = "pnlMetroPanels";
            this.pnlMetroPanels.Size = new System.Drawing.Size(101, 99);
            this.pnlMetroPanels.TabIndex = 16;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.descriptionLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.descriptionLabel.Location = new System.Drawing.Point(35, 41);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(266, 51);
            this.descriptionLabel.TabIndex = 5;
            this.descriptionLabel.Text = "[description]";
            this.descriptionLabel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.descriptionLabel.UseCompatibleTextRendering = true;
            this.descriptionLabel.UseMnemonic = false;
            this.descriptionLabel.LabelHeightChanged += new Growl.DisplayStyle.ExpandingLinkLabel.LabelHeightChangedEventHandler(this.descriptionLabel_LabelHeightChanged);
            this.descriptionLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.descriptionLabel_LinkClicked);
            this.descriptionLabel.MouseEnter += new System.EventHandler(this.MetroVisualWindow_MouseEnter);
            this.descriptionLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MetroVisualWindow_MouseMove);
            // 
            // picGeoPin
            // 
            this.picGeoPin.Image = Resource1.geo_pin;
            this.picGeoPin.Location = new System.Drawing.Point(19, 102);
            this.picGeoPin.Name = "picGeoPin";
            this.picGeoPin.Size = new System.Drawing.Size(7, 11);
            this.picGeoPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picGeoPin.TabIndex = 18;
            this.picGeoPin.TabStop = false;
            this.picGeoPin.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = Resource1.metro_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(24, 24);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 13;
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnReply
            // 
            this.btnReply.BackgroundImage = Resource1.metro_reply;
            this.btnReply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReply.FlatAppearance.BorderSize = 0;
            this.btnReply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReply.ForeColor = System.Drawing.Color.Transparent;
            this.btnReply.Location = new System.Drawing.Point(0, 0);
            this.btnReply.Margin = new System.Windows.Forms.Padding(0);
            this.btnReply.Name = "btnReply";
            this.btnReply.Size = new System.Drawing.Size(24, 24);
            this.btnReply.TabIndex = 4;
            this.btnReply.TabStop = false;
            this.btnReply.UseVisualStyleBackColor = true;
            this.btnReply.Visible = false;
            this.btnReply.Click += new System.EventHandler(this.btnReply_Click);
            // 
            // btnRetweet
            // 
            this.btnRetweet.BackgroundImage = Resource1.metro_retweet;
            this.btnRetweet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRetweet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRetweet.FlatAppearance.BorderSize = 0;
            this.btnRetweet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRetweet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetweet.ForeColor = System.Drawing.Color.Transparent;
            this.btnRetweet.Location = new System.Drawing.Point(24, 0);
            this.btnRetweet.Margin = new System.Windows.Forms.Padding(0);
            this.btnRetweet.Name = "btnRetweet";
            this.btnRetweet.Size = new System.Drawing.Size(24, 24);
            this.btnRetweet.TabIndex = 11;
            this.btnRetweet.TabStop = false;
            this.btnRetweet.UseVisualStyleBackColor = true;
            this.btnRetweet.Visible = false;
            this.btnRetweet.Click += new System.EventHandler(this.btnRetweet_Click);
            // 
            // btnDM
            // 
            this.btnDM.BackgroundImage = Resource1.metro_dm;
            this.btnDM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDM.FlatAppearance.BorderSize = 0;
            this.btnDM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDM.ForeColor = System.Drawing.Color.Transparent;
            this.btnDM.Location = new System.Drawing.Point(0, 24);
            this.btnDM.Margin = new System.Windows.Forms.Padding(0);
            this.btnDM.Name = "btnDM";
            this.btnDM.Size = new System.Drawing.Size(24, 24);
            this.btnDM.TabIndex = 12;
            this.btnDM.TabStop = false;
            this.btnDM.UseVisualStyleBackColor = true;
            this.btnDM.Visible = false;
            this.btnDM.Click += new System.EventHandler(this.btnDM_Click);
            // 
            // picTweetPic1
            // 
            this.picTweetPic1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.picTweetPic1.Location = new System.Drawing.Point(0, 51);
            this.picTweetPic1.Name = "picTweetPic1";
            this.picTweetPic1.Size = new System.Drawing.Size(48, 48);
            this.picTweetPic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picTweetPic1.TabIndex = 15;
            this.picTweetPic1.TabStop = false;
            this.picTweetPic1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Location = new System.Drawing.Point(51, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseEnter += new System.EventHandler(this.MetroVisualWindow_MouseEnter);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MetroVisualWindow_MouseMove);
            // 
            // picFullSize
            // 
            this.picFullSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.picFullSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFullSize.Location = new System.Drawing.Point(253, 20);
            this.picFullSize.Name = "picFullSize";
            this.picFullSize.Size = new System.Drawing.Size(101, 99);
            this.picFullSize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picFullSize.TabIndex = 17;
            this.picFullSize.TabStop = false;
            this.picFullSize.Visible = false;
            this.picFullSize.MouseLeave += new System.EventHandler(this.picFullSize_MouseLeave);
            // 
            // MetroVisualWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(365, 128);
            this.Controls.Add(this.picGeoPin);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.applicationNameLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.pnlMetroPanels);
            this.Controls.Add(this.picFullSize);
            this.DoubleBuffered = true;
            this.Name = "MetroVisualWindow";
            this.Text = "SampleVisualWindow";
            this.MouseEnter += new System.EventHandler(this.MetroVisualWindow_MouseEnter);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MetroVisualWindow_MouseMove);
            this.pnlButtons.ResumeLayout(false);
            this.pnlMetroPanels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGeoPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTweetPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
