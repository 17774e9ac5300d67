/*
 * Records the editor's whole layout as an AppState element under saveState's root, building an
 * undo history that saveStateIndex points into, and writes any entry back onto the controls. The
 * layout covers colours, image URLs, texts, font, and the photo, song and video lists.
 * UpdateSaveState takes the snapshot and is called after each paste here; LoadSaveState reverses
 * it, raising undoRedoFlag so its own control changes are not recorded. Both sides share plain
 * text formats: colours as "R.G.B", the font as "family,size,style", and images as the URL they
 * were fetched from. GetImageFromURL does every image fetch and returns null on failure. The
 * upload handler posts the layout to a server and, on the expected reply, shows and copies the
 * generated page code.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Security.Cryptography;
using System.Threading;  
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;

namespace DesignSpace
{
    public partial class frmMain : Form
    {
        #region events
        /// <summary>
        /// The three menu handlers below reuse the click handlers of the matching controls, passing
        /// their own sender and arguments on.
        /// </summary>
        private void toolStripMenuItemTabTintColor_Click(object sender, EventArgs e)
        {
            // Show Color UI
            lblTabTintColor_Click(sender, e);
        }

        private void pasteURLOfProfilePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show Profile Image UI
            btnProfileImage_Click(sender, e);
        }

        private void pasteURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show Applet Background UI
            btnAppletBackground_Click(sender, e);
        }

        /// <summary>
        /// Snapshots the current controls into a new AppState node and makes it the newest history
        /// entry. Any redo entries after saveStateIndex are dropped first, and the history keeps at
        /// most 25 entries. LoadSaveState holds undoRedoFlag while it rewrites the controls, so a
        /// call arriving during a restore records nothing and leaves the redo entries alone.
        /// </summary>
        private void UpdateSaveState(object sender, EventArgs e)
        {
            if (!undoRedoFlag)
            {
                #region vars
                // Every node and attribute is created by saveState itself, so it can be appended
                // without importing. That still holds after the LoadXml below, which refills the
                // same XmlDocument instance.
                XmlNode saveStateNode = saveState.CreateNode(XmlNodeType.Element, "AppState", "");
                XmlAttribute backgroundColor = saveState.CreateAttribute("backgroundColor");
                XmlAttribute backgroundImage = saveState.CreateAttribute("backgroundImage");
                XmlAttribute backgroundStyle = saveState.CreateAttribute("backgroundStyle");
                XmlAttribute backgroundScrolling = saveState.CreateAttribute("backgroundScrolling");
                XmlAttribute appletBackgroundImage = saveState.CreateAttribute("appletBackgroundImage");
                XmlAttribute profileImage = saveState.CreateAttribute("profileImage");
                XmlAttribute urlText = saveState.CreateAttribute("urlText");
                XmlAttribute headlineText = saveState.CreateAttribute("headlineText");
                XmlAttribute moodText = saveState.CreateAttribute("moodText");
                XmlAttribute locationText = saveState.CreateAttribute("locationText");
                XmlAttribute aboutMeText = saveState.CreateAttribute("aboutMeText");
                XmlAttribute interestsText = saveState.CreateAttribute("interestsText");
                XmlAttribute detailsText = saveState.CreateAttribute("detailsText");
                XmlAttribute tabTintColor = saveState.CreateAttribute("tabTintColor");
                XmlAttribute tableTile = saveState.CreateAttribute("tableTile");
                XmlAttribute fontFamily = saveState.CreateAttribute("fontFamily");
                XmlAttribute fontColor = saveState.CreateAttribute("fontColor");
                XmlAttribute linkColor = saveState.CreateAttribute("linkColor");
                #endregion

                #region record background settings
                // Colours are stored as decimal "R.G.B" without alpha; orange, for example, is
                // "255.128.0". GetColorFromString reads this back as an opaque colour.
                backgroundColor.Value = lblBackgroundColor.BackColor.R.ToString() + "." + lblBackgroundColor.BackColor.G.ToString() + "." + lblBackgroundColor.BackColor.B.ToString();
                // The stored URL is kept only while an image is shown. An empty string means no
                // image, and LoadSaveState then clears the picture instead of fetching.
                if (pctBackground.BackgroundImage != null)
                {
                    backgroundImage.Value = this.currentBackgroundImagePath;
                }
                else
                {
                    backgroundImage.Value = "";
                }
                // Combo boxes are stored by item index, so reordering their items changes what
                // older entries restore to.
                backgroundStyle.Value = cmbBackgroundStyle.SelectedIndex.ToString();
                backgroundScrolling.Value = cmbBackgroundScrolling.SelectedIndex.ToString();
                #endregion

                #region record applet settings
                if (pctAppletBackground.BackgroundImage != null)
                {
                    appletBackgroundImage.Value = this.currentAppletBackgroundImagePath;
                }
                else
                {
                    appletBackgroundImage.Value = "";
                }
                #endregion

                #region record profile settings
                if (pctProfileImage.BackgroundImage != null)
                {
                    profileImage.Value = this.currentProfileImagePath;
                }
                else
                {
                    profileImage.Value = "";
                }
                // Texts are stored verbatim; the XML writer escapes quotes and angle brackets in
                // attribute values.
                urlText.Value = lblURL.Text;
                headlineText.Value = lblHeadline.Text;
                moodText.Value = lblMood.Text;
                locationText.Value = lblLocation.Text;
                // These text boxes are looked up by name in their panels' Controls, and
                // LoadSaveState writes them back the same way.
                aboutMeText.Value = pnlAboutMe.Controls["txtAboutMe"].Text;
                interestsText.Value = pnlInterests.Controls["txtInterests"].Text;
                detailsText.Value = pnlDetails.Controls["txtDetails"].Text;
                #endregion

                #region record style options
                tabTintColor.Value = this.lblTabTintColor.BackColor.R.ToString() + "." + this.lblTabTintColor.BackColor.G.ToString() + "." + this.lblTabTintColor.BackColor.B.ToString();
                // The tile path is stored as is, even when empty; on load, an empty value means no
                // tile.
                tableTile.Value = this.currentTableTilePath;
                // The font is saved as the family, the size and the FontStyle text, joined by
                // commas, e.g. "Arial,12,Bold, Italic". A combined style brings its own comma, and
                // GetFontFromString relies on that.
                fontFamily.Value = lblFontPreview.Font.FontFamily.Name + "," + lblFontPreview.Font.Size.ToString() + "," + lblFontPreview.Font.Style.ToString();
                fontColor.Value = lblFontColor.BackColor.R.ToString() + "." + lblFontColor.BackColor.G.ToString() + "." + lblFontColor.BackColor.B.ToString();
                linkColor.Value = lblLinkColor.BackColor.R.ToString() + "." + lblLinkColor.BackColor.G.ToString() + "." + lblLinkColor.BackColor.B.ToString();
                #endregion

                #region add attributes
                saveStateNode.Attributes.Append(backgroundColor);
                saveStateNode.Attributes.Append(backgroundImage);
                saveStateNode.Attributes.Append(backgroundStyle);
                saveStateNode.Attributes.Append(backgroundScrolling);
                saveStateNode.Attributes.Append(appletBackgroundImage);
                saveStateNode.Attributes.Append(profileImage);
                saveStateNode.Attributes.Append(urlText);
                saveStateNode.Attributes.Append(headlineText);
                saveStateNode.Attributes.Append(moodText);
                saveStateNode.Attributes.Append(locationText);
                saveStateNode.Attributes.Append(aboutMeText);
                saveStateNode.Attributes.Append(interestsText);
                saveStateNode.Attributes.Append(detailsText);
                saveStateNode.Attributes.Append(tabTintColor);
                saveStateNode.Attributes.Append(tableTile);
                saveStateNode.Attributes.Append(fontFamily);
                saveStateNode.Attributes.Append(fontColor);
                saveStateNode.Attributes.Append(linkColor);
                #endregion

                #region add attributes for photos
                // A photo item keeps an empty main text, with the caption in SubItems[1] and the
                // URL in SubItems[2]. The thumbnail is not saved; it is fetched again from the URL
                // on load.
                foreach (ListViewItem lvi in lstMyPhotos.Items)
                {
                    XmlNode photoNode = saveState.CreateNode(XmlNodeType.Element, "Image", "");
                    XmlAttribute caption = saveState.CreateAttribute("caption");
                    XmlAttribute url = saveState.CreateAttribute("url");
                    caption.Value = lvi.SubItems[1].Text;
                    url.Value = lvi.SubItems[2].Text;
                    photoNode.Attributes.Append(caption);
                    photoNode.Attributes.Append(url);
                    saveStateNode.AppendChild(photoNode);
                }
                #endregion

                #region add attributes for music
                // A song item keeps its title as the item text, which is SubItems[0], and its URL
                // in SubItems[1].
                foreach (ListViewItem lvi in lstMyMusic.Items)
                {
                    XmlNode songNode = saveState.CreateNode(XmlNodeType.Element, "Song", "");
                    XmlAttribute title = saveState.CreateAttribute("title");
                    XmlAttribute url = saveState.CreateAttribute("url");
                    title.Value = lvi.SubItems[0].Text;
                    url.Value = lvi.SubItems[1].Text;
                    songNode.Attributes.Append(title);
                    songNode.Attributes.Append(url);
                    saveStateNode.AppendChild(songNode);
                }
                #endregion

                #region add attributes for videos
                // Only the embed tag is stored for a video; the thumbnail is rebuilt on load from
                // the ID inside it.
                foreach (ListViewItem lvi in lstMyVideos.Items)
                {
                    XmlNode videoNode = saveState.CreateNode(XmlNodeType.Element, "Video", "");
                    XmlAttribute embed = saveState.CreateAttribute("embed");
                    embed.Value = lvi.SubItems[1].Text;
                    videoNode.Attributes.Append(embed);
                    saveStateNode.AppendChild(videoNode);
                }
                #endregion

                #region append and remove appropriately
                // saveStateIndex is the position of the current entry, so more children than index
                // + 1 means some steps were undone. Everything after the current entry is dropped
                // before the new one goes on. With index 3 and 6 entries, entries 0 to 3 are
                // copied into a fresh document, which replaces saveState; entries 4 and 5 are
                // lost, so redo is switched off.
                if (saveState.DocumentElement.ChildNodes.Count > saveStateIndex + 1)
                {
                    XmlDocument tempDoc = new XmlDocument();
                    // Loading the outer XML copies the root element; RemoveAll then empties it,
                    // attributes included, before the kept entries are imported in their order.
                    tempDoc.LoadXml(saveState.OuterXml);
                    tempDoc.DocumentElement.RemoveAll();
                    for (int i = 0; i <= saveStateIndex; i++)
                    {
                        tempDoc.DocumentElement.AppendChild(tempDoc.ImportNode(saveState.DocumentElement.ChildNodes.Item(i).Clone(), true));
                    }

                    saveState.LoadXml(tempDoc.OuterXml);
                    tempDoc = null;
                    this.pctRedo.Enabled = false;
                }

                // The new entry goes last and becomes current: in the example above, it is entry 4
                // of 5, with saveStateIndex 4.
                saveState.DocumentElement.AppendChild(saveStateNode);
                saveStateIndex++;

                // Undo needs an earlier entry to return to, so it is enabled here only once the
                // index is past 0.
                if (this.saveStateIndex > 0)
                {
                    pctUndo.Enabled = true;
                }

                // Appending a 26th entry drops the oldest one and pins the index at 24, the last
                // position. The history therefore stays at 25 entries and 24 undo steps.
                if (saveState.DocumentElement.ChildNodes.Count > 25)
                {
                    saveState.DocumentElement.RemoveChild(saveState.DocumentElement.FirstChild);
                    saveStateIndex = 24;
                }
                #endregion

                #region flag save required
                // Every recorded change marks the project unsaved and enables Save.
                changesMadeSinceSave = true;
                saveToolStripMenuItem.Enabled = true;
                #endregion
            }
        }

        /// <summary>
        /// Restores the entry at saveStateIndex, so the caller must point the index at the wanted
        /// entry first. Every stored image is fetched again from its URL, so each one is a network
        /// request that can fail and leave a null image. undoRedoFlag stays raised for the whole
        /// restore, so UpdateSaveState records nothing while the controls change.
        /// </summary>
        private void LoadSaveState()
        {
            #region set flag
            undoRedoFlag = true;
            #endregion

            #region prevent image pickers from showing
            pnlContent_MouseClick(new object(), new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0));
            #endregion

            // GetNamedItem gives null for a missing attribute, and reading .Value on it throws.
            // Only the headline, mood, location and table-tile reads below are guarded against
            // this.
            XmlNode saveStateNode = saveState.DocumentElement.ChildNodes.Item(saveStateIndex);

            #region load background settings
            lblBackgroundColor.BackColor = this.GetColorFromString(saveStateNode.Attributes.GetNamedItem("backgroundColor").Value);
            // The workspace panel follows the stored background colour, not only the colour
            // swatch.
            pnlWorkspace.BackColor = lblBackgroundColor.BackColor;
            if (saveStateNode.Attributes.GetNamedItem("backgroundImage").Value != "")
            {
                this.currentBackgroundImagePath = saveStateNode.Attributes.GetNamedItem("backgroundImage").Value;
                Image backgroundImage = this.GetImageFromURL(this.currentBackgroundImagePath);
                // The workspace picture and its preview share one fetched Image object.
                pctBackground.BackgroundImage = backgroundImage;
                pctBackgroundPreview.BackgroundImage = backgroundImage;
            }
            else
            {
                this.currentBackgroundImagePath = "";
                pctBackground.BackgroundImage = null;
                pctBackgroundPreview.BackgroundImage = null;
            }
            // Int32.Parse expects the index written by UpdateSaveState. An index of -1, meaning no
            // selection, is also accepted by SelectedIndex and clears it.
            cmbBackgroundStyle.SelectedIndex = Int32.Parse(saveStateNode.Attributes.GetNamedItem("backgroundStyle").Value);
            cmbBackgroundScrolling.SelectedIndex = Int32.Parse(saveStateNode.Attributes.GetNamedItem("backgroundScrolling").Value);
            #endregion

            #region load applet settings
            if (saveStateNode.Attributes.GetNamedItem("appletBackgroundImage").Value != "")
            {
                this.currentAppletBackgroundImagePath = saveStateNode.Attributes.GetNamedItem("appletBackgroundImage").Value;
                Image appletBackgroundImage = this.GetImageFromURL(this.currentAppletBackgroundImagePath);
                pctAppletBackground.BackgroundImage = appletBackgroundImage;
            }
            else
            {
                this.currentAppletBackgroundImagePath = "";
                pctAppletBackground.BackgroundImage = null;
            }
            #endregion

            #region load profile settings
            if (saveStateNode.Attributes.GetNamedItem("profileImage").Value != "")
            {
                this.currentProfileImagePath = saveStateNode.Attributes.GetNamedItem("profileImage").Value;
                Image profileImage = this.GetImageFromURL(this.currentProfileImagePath);
                pctProfileImage.BackgroundImage = profileImage;
            }
            else
            {
                this.currentProfileImagePath = "";
                pctProfileImage.BackgroundImage = null;
            }
            lblURL.Text = saveStateNode.Attributes.GetNamedItem("urlText").Value;
            // Entries without these three attributes still load: the null .Value throws and the
            // catch swallows it. Every label after the failing read keeps its current text, so a
            // missing headlineText leaves mood and location unchanged too.
            try
            {
                lblHeadline.Text = saveStateNode.Attributes.GetNamedItem("headlineText").Value;
                lblMood.Text = saveStateNode.Attributes.GetNamedItem("moodText").Value;
                lblLocation.Text = saveStateNode.Attributes.GetNamedItem("locationText").Value;
            }
            catch (Exception)
            {
            }
            pnlAboutMe.Controls["txtAboutMe"].Text = saveStateNode.Attributes.GetNamedItem("aboutMeText").Value;
            pnlInterests.Controls["txtInterests"].Text = saveStateNode.Attributes.GetNamedItem("interestsText").Value;
            pnlDetails.Controls["txtDetails"].Text = saveStateNode.Attributes.GetNamedItem("detailsText").Value;
            #endregion

            #region load style options
            lblTabTintColor.BackColor = this.GetColorFromString(saveStateNode.Attributes.GetNamedItem("tabTintColor").Value);
            // The same guard covers the table tile: when the attribute is missing, the tile path
            // and preview keep their current values.
            try
            {
                if (saveStateNode.Attributes.GetNamedItem("tableTile").Value != "")
                {
                    this.currentTableTilePath = saveStateNode.Attributes.GetNamedItem("tableTile").Value;
                    Image tableTile = this.GetImageFromURL(this.currentTableTilePath);
                    pctTableTilePreview.BackgroundImage = tableTile;
                }
                else
                {
                    this.currentTableTilePath = "";
                    pctTableTilePreview.BackgroundImage = null;
                }
            }
            catch (Exception)
            {
            }
            lblFontPreview.Font = this.GetFontFromString(saveStateNode.Attributes.GetNamedItem("fontFamily").Value);
            lblFontColor.BackColor = this.GetColorFromString(saveStateNode.Attributes.GetNamedItem("fontColor").Value);
            // The preview text is drawn in the restored font colour.
            lblFontPreview.ForeColor = lblFontColor.BackColor;
            lblLinkColor.BackColor = this.GetColorFromString(saveStateNode.Attributes.GetNamedItem("linkColor").Value);
            #endregion

            // Clear Lists
            imageList.Clear();
            // The lists and thumbnail collections are emptied together. Each new ImageIndex is
            // taken as Count - 1 right after its thumbnail is added, so it only lines up with the
            // item if both start empty.
            lstMyPhotos.Items.Clear();
            lstMyMusic.Items.Clear();
            lstMyVideos.Items.Clear();
            photoImages.Images.Clear();
            videoImages.Images.Clear();

            #region load galleries
            // Children come back in the order they were saved, so every list keeps its previous
            // order.
            foreach (XmlNode childNode in saveStateNode.ChildNodes)
            {
                // Process Images
                if (childNode.Name == "Image")
                {
                    string caption = childNode.Attributes.GetNamedItem("caption").Value;
                    string url = childNode.Attributes.GetNamedItem("url").Value;
                    Image img = this.GetImageFromURL(url);
                    // Thumbnails are 120 by 90 pixels, and the image is stretched to fill them
                    // whatever its own aspect ratio.
                    Bitmap thumbnail = new Bitmap(120, 90);
                    Graphics g = Graphics.FromImage(thumbnail);
                    // A photo that can no longer be read keeps its caption and URL, with a blank
                    // thumbnail.
                    if (img != null)
                    {
                        g.DrawImage(img, 0, 0, thumbnail.Width, thumbnail.Height);
                    }
                    g.Dispose();
                    photoImages.Images.Add(thumbnail);
                    ListViewItem lvi = new ListViewItem();
                    lvi.ImageIndex = photoImages.Images.Count - 1;
                    lvi.SubItems.Add(caption);
                    lvi.SubItems.Add(url);
                    lstMyPhotos.Items.Add(lvi);
                }

                // Process Songs
                if (childNode.Name == "Song")
                {
                    string title = childNode.Attributes.GetNamedItem("title").Value;
                    string url = childNode.Attributes.GetNamedItem("url").Value;
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = title;
                    lvi.SubItems.Add(url);
                    lstMyMusic.Items.Add(lvi);
                }

                // Process Videos
                if (childNode.Name == "Video")
                {
                    string embed = childNode.Attributes.GetNamedItem("embed").Value;
                    // The ID is the text from the end of the searched prefix, whose 25 characters
                    // are the offset added, up to the first "&hl". For an embed holding that
                    // prefix followed by abc123&hl=en, the length is 6 and the ID is abc123.
                    int stringLength = embed.IndexOf("&hl") - (embed.IndexOf("http://www.youtube.com/v/") + 25);
                    string youtubeID = embed.Substring(embed.IndexOf("http://www.youtube.com/v/") + 25, stringLength);
                    Image videoThumbnail = this.GetImageFromURL("http://img.youtube.com/vi/" + youtubeID + "/default.jpg");
                    // When no thumbnail can be fetched, a blank 120 by 90 bitmap is added instead,
                    // so every video item still gets its own image index.
                    videoImages.Images.Add(videoThumbnail ?? new Bitmap(120, 90));
                    ListViewItem lvi = new ListViewItem();
                    lvi.ImageIndex = videoImages.Images.Count - 1;
                    lvi.SubItems.Add(embed);
                    lstMyVideos.Items.Add(lvi);
                }
            }
            #endregion

            #region clear flag
            undoRedoFlag = false;
            #endregion
        }
        #endregion

        #region Custom Functions
        /// <summary>
        /// Parses the "R.G.B" text written by UpdateSaveState; "255.128.0" gives opaque orange.
        /// Empty parts are dropped by the split, so "255..128.0" still reads as three numbers.
        /// Fewer than three parts, a non-number or a value outside 0 to 255 throws.
        /// </summary>
        private Color GetColorFromString(string colorString)
        {
            char[] delimiterChars = { '.' };
            string[] words = colorString.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            return Color.FromArgb(Int32.Parse(words[0]), Int32.Parse(words[1]), Int32.Parse(words[2]));
        }

        /// <summary>
        /// Reverses the "family,size,style" text from UpdateSaveState. words[0] is the family,
        /// words[1] the size read by float.Parse, and words[2] the first style, which falls back to
        /// Regular when the name is not recognised. The font is created in GraphicsUnit.Pixel, so
        /// the stored number is taken as a pixel size.
        /// </summary>
        private Font GetFontFromString(string fontString)
        {
            char[] delimiterChars = { ',' };
            string[] words = fontString.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            FontFamily fontFamily = new FontFamily(words[0]);
            float fontSize = float.Parse(words[1]);
            FontStyle fontStyle = FontStyle.Regular;
            switch (words[2])
            {
                case "Bold":
                    fontStyle = FontStyle.Bold;
                    break;
                case "Italic":
                    fontStyle = FontStyle.Italic;
                    break;
                case "Underline":
                    fontStyle = FontStyle.Underline;
                    break;
                case "Regular":
                    fontStyle = FontStyle.Regular;
                    break;
                case "Strikeout":
                    fontStyle = FontStyle.Strikeout;
                    break;
                default:
                    fontStyle = FontStyle.Regular;
                    break;

            }
            // Combined styles are saved as, for example, "Bold, Italic": each later word adds its
            // style to the first.
            for (int i = 3; i < words.Length; i++)
            {
                // Unlike the first style, an unknown later name is not defaulted: Enum.Parse
                // throws.
                fontStyle |= (FontStyle)Enum.Parse(typeof(FontStyle), words[i].Trim());
            }
            return new Font(fontFamily, fontSize, fontStyle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Returns a copy of the image with the tint laid over it at alpha 96 of 255, about 38
        /// percent; the original image is not drawn on. A white pixel under pure red becomes about
        /// (255, 159, 159).
        /// </summary>
        private Bitmap TintImage(Color tintColor, Image originalImage)
        {
            Bitmap resultImage = new Bitmap(originalImage);
            Graphics g = Graphics.FromImage(resultImage);
            g.FillRectangle(new SolidBrush(Color.FromArgb(96, tintColor)), new Rectangle(0, 0, resultImage.Width, resultImage.Height));
            g.Dispose();

            return resultImage;
        }

        /// <summary>
        /// Applies the same tint, but only inside region, whose coordinates are the bitmap's
        /// pixels. Outside the region the copy matches the original.
        /// </summary>
        private Bitmap TintImage(Color tintColor, Image originalImage, Region region)
        {
            Bitmap resultImage = new Bitmap(originalImage);
            Graphics g = Graphics.FromImage(resultImage);
            g.FillRegion(new SolidBrush(Color.FromArgb(96, tintColor)), region);
            g.Dispose();
            return resultImage;
        }

        /// <summary>
        /// Every image fetch in this file comes through here. It shows the loading panel with the
        /// URL, and Application.DoEvents lets the panel paint before the request blocks.
        /// GetResponse may wait up to 5 seconds and reading the body up to 20. Any failure, such as
        /// a bad URL, an HTTP error, a timeout or data that is not an image, shows one message box
        /// and returns null, so callers receive null.
        /// </summary>
        private Image GetImageFromURL(string url)
        {
            pnlLoadingImage.Visible = true;
            pnlLoadingImage.BringToFront();
            lblPastedURL.Text = url;
            Application.DoEvents();
            Image img = null;
            try
            {
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.Timeout = 5000;
                webReq.ReadWriteTimeout = 20000;
                // Disposing the response hands its connection back, also when the data is not an
                // image. Left open, it stays taken and after a few images every new request waits
                // until it times out.
                using (HttpWebResponse webRes = (HttpWebResponse)webReq.GetResponse())
                {
                    Stream web_media = webRes.GetResponseStream();
                    img = Image.FromStream(web_media);
                }
            }
            catch (Exception)
            {
                img = null;
                System.Windows.Forms.MessageBox.Show("There was a problem reading the image from the URL on the clipboard.\nPlease re-copy the URL (Direct Link) and try again.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            // The panel is hidden and the label cleared on both the success and the failure path.
            pnlLoadingImage.Visible = false;
            pnlLoadingImage.SendToBack();
            lblPastedURL.Text = "";
            return img;
        }

        /// <summary>
        /// Rewrites every width="N" and height="N" attribute so the player is 425 by 295. The names
        /// match in any case, but only digits inside double quotes: width="560" height="340"
        /// becomes width="425" height="295". Other attributes, and single-quoted or unquoted
        /// values, are left as they are.
        /// </summary>
        private string AdjustYouTubeEmbedTag(string youTubeObjectEmbedCode)
        {
            Regex pattern = new Regex(@"((?<front>(?<attrib>width|height)(\=)(\""))(?<size>[0-9]{1,})(?<back>\""))", RegexOptions.IgnoreCase);
            MatchEvaluator evaluator = new MatchEvaluator(this.ReplaceSize);
            return pattern.Replace(youTubeObjectEmbedCode, evaluator);
        }
        
        /// <summary>
        /// Match evaluator for AdjustYouTubeEmbedTag. It keeps the matched name, equals sign and
        /// quotes from the front and back groups, so the original casing survives, and swaps only
        /// the number. Given the pattern, any name that is not width when lower-cased can only be
        /// height.
        /// </summary>
        private string ReplaceSize(Match m)
        {
            int newSize = 0;
            if (m.Groups["attrib"].Value.ToLower() == "width")
            {
                newSize = 425;
            }
            else 
            {
                newSize = 295;
            }
            return m.Groups["front"].Value + newSize + m.Groups["back"].Value;
        }
        #endregion

        /// <summary>
        /// Adds a song from the clipboard URL, with a title typed into the input dialog. Cancelling
        /// adds nothing and records no state; the URL is neither checked nor fetched.
        /// </summary>
        private void toolStripMenuItemPasteSongURL_Click(object sender, EventArgs e)
        {
            try
            {
                string url = System.Windows.Forms.Clipboard.GetText();
                
                string title = "";
                // The dialog's controls are reached by name, so frmInputDialog must contain
                // lblPrompt and txtInput.
                Form frmInput = new frmInputDialog();
                frmInput.Controls["lblPrompt"].Text = "Enter a title for this song (example: Song Name - Artist):";
                if (frmInput.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    title = frmInput.Controls["txtInput"].Text;
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = title;
                    lvi.SubItems.Add(url);
                    lstMyMusic.Items.Add(lvi);
                    // The state is recorded only after the item is in the list, because
                    // UpdateSaveState reads the lists as they stand.
                    this.UpdateSaveState(sender, e);
                }
                frmInput.Dispose();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("There was a problem reading the URL from the clipboard.\nPlease re-copy the URL and try again.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Fetches the image at the clipboard URL for a thumbnail before asking for a caption. If
        /// the fetch returns null, DrawImage throws, nothing is added and the catch shows its
        /// message. Cancelling the caption dialog still adds the photo, with an empty caption.
        /// </summary>
        private void toolStripMenuItemPastePhotoURL_Click(object sender, EventArgs e)
        {
            try
            {
                string url = System.Windows.Forms.Clipboard.GetText();
                Image img = this.GetImageFromURL(url);
                Bitmap thumbnail = new Bitmap(120, 90);
                Graphics g = Graphics.FromImage(thumbnail);
                g.DrawImage(img, 0, 0, thumbnail.Width, thumbnail.Height);
                g.Dispose();
                // The thumbnail is added before the item, so Count - 1 is the new thumbnail's
                // index.
                photoImages.Images.Add(thumbnail);

                string caption = "";
                Form frmInput = new frmInputDialog();
                frmInput.Controls["lblPrompt"].Text = "Enter a caption for this photo:";
                if (frmInput.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    caption = frmInput.Controls["txtInput"].Text;
                }
                frmInput.Dispose();
                ListViewItem lvi = new ListViewItem();
                lvi.ImageIndex = photoImages.Images.Count - 1;
                // The item text stays empty; the caption and URL go into SubItems 1 and 2, the
                // positions UpdateSaveState reads.
                lvi.SubItems.Add(caption);
                lvi.SubItems.Add(url);
                lstMyPhotos.Items.Add(lvi);

                this.UpdateSaveState(sender, e);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("There was a problem reading the URL from the clipboard.\nPlease re-copy the URL and try again.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Takes an embed tag from the clipboard, extracts the ID the same way LoadSaveState does,
        /// and fetches YouTube's default thumbnail for it. When "&amp;hl" is missing, the computed
        /// length is negative, Substring throws, and the catch asks for the embed tag again.
        /// </summary>
        private void toolStripMenuItemPasteVideo_Click(object sender, EventArgs e)
        {
            try
            {
                string embedTag = System.Windows.Forms.Clipboard.GetText();
                int stringLength = embedTag.IndexOf("&hl") - (embedTag.IndexOf("http://www.youtube.com/v/") + 25);
                string youtubeID = embedTag.Substring(embedTag.IndexOf("http://www.youtube.com/v/") + 25, stringLength);
                Image videoThumbnail = this.GetImageFromURL("http://img.youtube.com/vi/" + youtubeID + "/default.jpg");

                videoImages.Images.Add(videoThumbnail);

                ListViewItem lvi = new ListViewItem();
                lvi.ImageIndex = videoImages.Images.Count - 1;
                lvi.SubItems.Add(embedTag);
                lstMyVideos.Items.Add(lvi);

                this.UpdateSaveState(sender, e);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("There was a problem reading the video data from the clipboard.\nPlease re-copy the EMBED tag and try again.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Asks for login details in a password dialog, then on OK posts the layout as a
        /// form-encoded body and handles the server's plain-text reply. The dialog is filled from
        /// the saved settings, and the body is built from Settings.Default.
        /// </summary>
        private void uploadToDesignSpaceServersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form uploadDialog = new frmPasswordDialog();
            uploadDialog.Controls["txtUsername"].Text = DesignSpace.Properties.Settings.Default.Username;
            uploadDialog.Controls["txtPassword"].Text = DesignSpace.Properties.Settings.Default.Password;
            uploadDialog.Controls["txtMySpaceID"].Text = DesignSpace.Properties.Settings.Default.MySpaceID;
            if (uploadDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string responseRaw = "";
                try
                {
                    HttpWebRequest requestObject = (HttpWebRequest)WebRequest.Create("http://www.layoutuploads.example/upld_vars.php");
                    requestObject.Method = "POST";
                    requestObject.ContentType = "application/x-www-form-urlencoded";
                    // The body has four fields: a handshake value built with GetMD5Hash, the
                    // username, the password passed through GetMD5Hash, and the layout variables
                    // from GenerateRequestVars.
                    string requestString = "handshake=" + this.GetMD5Hash("owner@layoutuploads.example" + this.GetMD5Hash("HANDSHAKE_SECRET"));
                    requestString += "&un=" + DesignSpace.Properties.Settings.Default.Username;
                    requestString += "&pw=" + (this.GetMD5Hash(DesignSpace.Properties.Settings.Default.Password));
                    requestString += "&vars=" + (this.GenerateRequestVars());
                    // ContentLength counts characters; the writer uses ASCII, one byte per
                    // character, so the count matches the bytes sent. Closing the writer completes
                    // the body before GetResponse is called.
                    requestObject.ContentLength = requestString.Length;
                    StreamWriter requestStream = new StreamWriter((requestObject.GetRequestStream()), Encoding.ASCII);
                    requestStream.Write(requestString);
                    requestStream.Close();

                    // Get Response
                    StreamReader responseStream = new StreamReader(requestObject.GetResponse().GetResponseStream());
                    responseRaw = responseStream.ReadToEnd();
                    responseStream.Close();

                    // Handle Response
                    if (responseRaw == "Layout uploaded successfully!")
                    {
                        string mySpaceCode = this.GenerateMySpaceCode();
                        this.txtMySpaceCode.Text = mySpaceCode;
                        this.pnlMySpaceCode.Visible = true;
                        Clipboard.SetText(mySpaceCode);
                        System.Windows.Forms.MessageBox.Show("Server Response: " + responseRaw + System.Environment.NewLine + "Instructions: The code for your layout has been copied to the clipboard, just paste it in the \"About Me\" section of your MySpace profile.  You can click the box to the right to re-copy the code if you have problems pasting it into your profile.", "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else if (responseRaw == "Invalid username/password.")
                    {
                        System.Windows.Forms.MessageBox.Show("Server Response: " + responseRaw, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    // Network and stream errors also end here; when they happen before the reply
                    // is read, the server response shown is empty.
                    System.Windows.Forms.MessageBox.Show("There was a problem uploading your layout.  Please ensure that your login information is correct and there are no special characters used on your page and try again." + System.Environment.NewLine + "Server Response: " + responseRaw, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
        }
    }
}
