/*
 * Builds a CSS and HTML block, for pasting into a hosted profile page, from the form's current
 * settings, and handles a few menu, focus and disposal events. GenerateMySpaceCode reads the
 * colour labels, font preview, background and table-tile paths, the video list and stored
 * settings. It shifts the lower sections down by an amount that grows with the video count and
 * returns one string holding a style block, an embedded Flash movie, link hotspots and a video
 * table. The New handler replaces the project with a built-in default XML state and reloads the
 * form from it. The profile text box handlers push a save state only when the text actually
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;

namespace DesignSpace
{
    public partial class frmMain : Form
    {
        #region Generate MySpace Code
        /// <summary>
        /// Returns the whole generated snippet as one string and changes no form state. The layout
        /// is absolute: sections are centred with left 50% plus a negative margin, and the video
        /// table's height pushes the blog and friends sections further down.
        /// </summary>
        private string GenerateMySpaceCode()
        {
            // Base top offsets in pixels used when there are no videos. The blog and friend-object
            // offsets share one base, and the two friends sections share the other.
            int latestBlogURLTop = 1030;
            int friendTopURLTop = 1030;
            int friendsTopTop = 1434;
            int topFriendsTop = 1434;

            string backgroundStyle = "";
            // With no background image path the style starts empty, but the repeat settings below
            // are still appended to it.
            if (currentBackgroundImagePath != "")
            {
                backgroundStyle = "background-image: url(" + currentBackgroundImagePath + ");";
            }
            // Index 0 tiles the image and index 1 shows it once, centred. Any other index,
            // including -1 for no selection, adds no repeat or position rule.
            if (cmbBackgroundStyle.SelectedIndex == 0)
            {
                backgroundStyle += Environment.NewLine + " background-repeat: repeat;";
            }
            else if (cmbBackgroundStyle.SelectedIndex == 1)
            {
                backgroundStyle += Environment.NewLine + " background-repeat: no-repeat;";
                backgroundStyle += Environment.NewLine + "background-position: center center;";
            }

            string videos = "";
            int videosHeight = 0;
            // The height stays 0 with an empty list, so the video table rule gets a zero height
            // and the offsets below move only by the fixed 4px.
            if (lstMyVideos.Items.Count > 0)
            {
                // Starts from a fixed 58px and adds 345px (295 plus 50) for each row of two
                // videos. Rows are counted as the loop toggles between column 0 and column 1.
                // Example: 3 videos give 2 rows, so 58 + 690 = 748.
                videosHeight = 58;
                int videoColumnCount = 0;

                for (int i = 0; i < lstMyVideos.Items.Count; i++)
                {
                    // Only the first video of each pair adds height, so an odd last video still
                    // adds a full row.
                    if (videoColumnCount == 0)
                    {
                        videosHeight += 295;
                        videosHeight += 50;
                        videoColumnCount++;
                    }
                    else
                    {
                        videoColumnCount = 0;
                    }
                }

                videos = "<table class=\"videoSection\">" + Environment.NewLine;
                #region Video URLs
                // The column counter is reset because the height loop above may have left it at 1.
                videoColumnCount = 0;
                foreach (ListViewItem item in lstMyVideos.Items)
                {
                    // Each ListViewItem must have at least two subitems, since the embed code is
                    // read from SubItems[1] and passed through AdjustYouTubeEmbedTag. Items in
                    // column 0 open a table row and items in column 1 close it.
                    if (videoColumnCount == 0)
                    {
                        videos += "  <tr><td>" + AdjustYouTubeEmbedTag(item.SubItems[1].Text) + "</td>" + Environment.NewLine;
                        videoColumnCount = 1;
                    }
                    else if (videoColumnCount == 1)
                    {
                        videos += "  <td>" + AdjustYouTubeEmbedTag(item.SubItems[1].Text) + "</td></tr>" + Environment.NewLine;
                        videoColumnCount = 0;
                    }
                }
                // An odd count leaves a row open, so a blank cell is added to close the row before
                // the table ends.
                if (videoColumnCount == 1)
                {
                    videos += "  <td>&nbsp;</td></tr>" + Environment.NewLine;
                }
                videos += "</table>" + Environment.NewLine;
                #endregion
            }

            // Moves the blog and friend sections below the video table. The table's rule places it
            // at top 1026px, so the blog top of 1034 + videosHeight sits 8px under the table's
            // bottom edge. With the 748px example the blog lands at 1782px and the friends
            // sections at 2186px.
            latestBlogURLTop += videosHeight + 4;
            // The friend object shares the blog's top so that the two sit side by side on one
            // line.
            friendTopURLTop = latestBlogURLTop;
            friendsTopTop += videosHeight + 4;
            topFriendsTop += videosHeight + 4;

            #region Build HTML file
            string content = "";
            content += "<style>" + Environment.NewLine;

            // Hides these page sections by class so that only the generated layout shows.
            content += ".profileInfo { display: none; }" + Environment.NewLine;
            content += ".contactTable { display: none; }" + Environment.NewLine;
            content += ".userProfileURL { display: none; }" + Environment.NewLine;
            content += ".interestsAndDetails { display: none; }" + Environment.NewLine;
            content += ".userProfileDetail { display: none; }" + Environment.NewLine;
            content += ".userProfileCompany { display: none; }" + Environment.NewLine;
            content += ".extendedNetwork { display: none; }" + Environment.NewLine;
            content += ".blurbs .orangetext15 { display: none; }" + Environment.NewLine;
            content += "body table tr td font { display: none; }" + Environment.NewLine;
            // Makes every nested table transparent and borderless so that the body background
            // shows through them.
            content += "body table * {" + Environment.NewLine;
            content += "  background-color: transparent;" + Environment.NewLine;
            content += "  border: none;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += Environment.NewLine;

            content += "body {" + Environment.NewLine;
            // ToHtml yields the colour string, and Remove(0, 1) drops its first character, which
            // is the '#' in the hex form.
            content += "  background-color: " + System.Drawing.ColorTranslator.ToHtml(lblBackgroundColor.BackColor).Remove(0, 1) + ";" + Environment.NewLine;
            // Inserts the background image and repeat rules built above. The string may hold only
            // the repeat lines or be empty.
            content += "  " + backgroundStyle + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += "body, table, tr, td, th, .text, .nametext, .btext, .blacktext10, .blacktext12, .lightbluetext8, .orangetext15, .nametext, .redbtext, .redtext, .whitetext12, a, a.navbar, a.redlink, tr.userProfileURL td div, strong {" + Environment.NewLine;
            content += "  font-family: \"" + lblFontPreview.Font.FontFamily.Name + "\" !important;" + Environment.NewLine;
            // The preview font's Size is written as the pixel size.
            content += "  font-size: " + lblFontPreview.Font.Size + "px;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += "body, table, tr, td, th, .text, .nametext, .btext, .blacktext10, .blacktext12, .lightbluetext8, .orangetext15, .nametext, .whitetext12, tr.userProfileURL td div, strong, body table tr td table tr td b {" + Environment.NewLine;
            content += "  color: " + System.Drawing.ColorTranslator.ToHtml(lblFontColor.BackColor).Remove(0, 1) + " !important;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            // These two classes also appear in the font rule above but were left out of the colour
            // rule, so they get the font colour here in a rule of their own.
            content += ".redbtext, .redtext {" + Environment.NewLine;
            content += "  color: " + System.Drawing.ColorTranslator.ToHtml(lblFontColor.BackColor).Remove(0, 1) + " !important;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += "a:active, a:visited, a:link, a:active.navbar, a:visited.navbar, a:link.navbar, a:active.redlink, a:visited.redlink, a:link.redlink {" + Environment.NewLine;
            content += "  color: " + System.Drawing.ColorTranslator.ToHtml(lblLinkColor.BackColor).Remove(0, 1) + " !important;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += Environment.NewLine;

            // Placement rule for the Flash movie's container and object. The 1024 width and 848
            // height match the object and embed attributes below, and margin-left -512 is half of
            // 1024, so left 50% centres it. A rule starting with "* html" matches nothing in a
            // standards-compliant browser, because html has no parent element.
            content += "* html .DesignSpace, .DesignSpace object {" + Environment.NewLine;
            content += "  position: absolute;" + Environment.NewLine;
            content += "  top: 174px;" + Environment.NewLine;
            content += "  left: 50%;" + Environment.NewLine;
            content += "  width: 1024px;" + Environment.NewLine;
            content += "  height: 848px;" + Environment.NewLine;
            content += "  margin-left: -512px;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += Environment.NewLine;

            // Centred the same way as the movie, with its height taken from the computed
            // videosHeight so that the sections placed below it line up with its bottom edge.
            content += ".videoSection {" + Environment.NewLine;
            content += "  width: 1026px;" + Environment.NewLine;
            content += "  height: " + videosHeight + "px;" + Environment.NewLine;
            content += "  position: absolute;" + Environment.NewLine;
            content += "  left: 50%;" + Environment.NewLine;
            content += "  top: 1026px;" + Environment.NewLine;
            content += "  margin-left: -512px;" + Environment.NewLine;
            content += "  border: 0px;" + Environment.NewLine;
            content += "  text-align: center;" + Environment.NewLine;
            content += "  background-image: url(" + currentTableTilePath + ");" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += Environment.NewLine;

            // The blog box spans margin -512 to 213 around the centre line (725 wide). The object
            // rule below starts at margin 217, leaving a 4px gap to its right.
            content += ".latestBlogEntry {" + Environment.NewLine;
            content += "  position: absolute;" + Environment.NewLine;
            content += "  left: 50%;" + Environment.NewLine;
            content += "  top: " + latestBlogURLTop + "px;" + Environment.NewLine;
            content += "  width: 725px;" + Environment.NewLine;
            content += "  height: 400px;" + Environment.NewLine;
            content += "  margin-left: -512px;" + Environment.NewLine;
            content += "  background: url(" + currentTableTilePath + ");" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += "body table tr td table tr td div object {" + Environment.NewLine;
            content += "  position: absolute;" + Environment.NewLine;
            content += "  left: 50%;" + Environment.NewLine;
            content += "  top: " + friendTopURLTop + "px;" + Environment.NewLine;
            content += "  margin-left: 217px;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += Environment.NewLine;

            // The two friends sections are each 510 wide. One runs from -512 to -2 and the other
            // from 2 to 512 around the centre, so they sit side by side with a 4px gap.
            content += ".friendSpace {" + Environment.NewLine;
            content += "  position: absolute;" + Environment.NewLine;
            content += "  left: 50%;" + Environment.NewLine;
            content += "  top: " + friendsTopTop + "px;" + Environment.NewLine;
            content += "  width: 510px;" + Environment.NewLine;
            content += "  margin-left: -512px;" + Environment.NewLine;
            content += "  background: url(" + currentTableTilePath + ");" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += ".friendsComments {" + Environment.NewLine;
            content += "  position: absolute;" + Environment.NewLine;
            content += "  left: 50%;" + Environment.NewLine;
            content += "  top: " + topFriendsTop + "px;" + Environment.NewLine;
            content += "  width: 510px;" + Environment.NewLine;
            content += "  margin-left: 2px;" + Environment.NewLine;
            content += "  background: url(" + currentTableTilePath + ");" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += Environment.NewLine;

            // Moves the app tables by relative offsets. Each "* html" twin below repeats its rule
            // with a slightly different left value (449 instead of 448, 571 instead of 566) for
            // browsers that match that selector.
            content += "table table table.userProfileApp {" + Environment.NewLine;
            content += "  position: relative;" + Environment.NewLine;
            content += "  top: 711px;" + Environment.NewLine;
            content += "  left: -448px;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += "* html table table table.userProfileApp {" + Environment.NewLine;
            content += "  position: relative;" + Environment.NewLine;
            content += "  top: 711px;" + Environment.NewLine;
            content += "  left: -449px;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += "table table td.text table.userProfileApp {" + Environment.NewLine;
            content += "  position: relative;" + Environment.NewLine;
            content += "  top: 651px;" + Environment.NewLine;
            content += "  left: 566px;" + Environment.NewLine;
            content += "}" + Environment.NewLine;
            content += "* html table table td.text table.userProfileApp {" + Environment.NewLine;
            content += "  position: relative;" + Environment.NewLine;
            content += "  top: 651px;" + Environment.NewLine;
            content += "  left: 571px;" + Environment.NewLine;
            content += "}" + Environment.NewLine;


            content += "</style>" + Environment.NewLine;
            content += Environment.NewLine;

            // The object and nested embed carry the same movie and parameters, the usual pattern
            // so that browsers reading either element get the same settings. The stored username
            // is passed to the movie through flashvars.
            content += "<div class=\"DesignSpace\">" + Environment.NewLine;
            content += "  <object height=\"848\" width=\"1024\" align=\"middle\">" + Environment.NewLine;
            content += "  <param name=\"allowScriptAccess\" value=\"never\" />" + Environment.NewLine;
            content += "  <param name=\"allowNetworking\" value=\"internal\" />" + Environment.NewLine;
            content += "  <param name=\"movie\" value=\"http://www.profilebuilder.example/flash/ds_app.swf\" />" + Environment.NewLine;
            content += "  <param name=\"wmode\" value=\"transparent\" />" + Environment.NewLine;
            content += "  <param name=\"quality\" value=\"high\" />" + Environment.NewLine;
            content += "  <param name=\"bgcolor\" value=\"#000000\" />" + Environment.NewLine;
            content += "  <param name=\"flashvars\" value=\"user=" + DesignSpace.Properties.Settings.Default.Username + "\" />" + Environment.NewLine;
            content += "  <embed type=\"application/x-shockwave-flash\" allowScriptAccess=\"never\" allowNetworking=\"internal\" src=\"http://www.profilebuilder.example/flash/ds_app.swf\" height=\"848\" width=\"1024\" align=\"middle\" wmode=\"transparent\" quality=\"high\" bgcolor=\"#000000\" flashvars=\"user=" + DesignSpace.Properties.Settings.Default.Username + "\" />" + Environment.NewLine;
            content += "  </object>" + Environment.NewLine;
            content += "</div>" + Environment.NewLine;
            content += Environment.NewLine;

            // Each link wraps an absolutely positioned image at a fixed spot relative to the page
            // centre, making a clickable area there. The stored profile ID is appended to each
            // target address.
            content += "<a href=\"http://viewmorepics.myspace.com/index.cfm?fuseaction=user.viewPicture&friendID=" + DesignSpace.Properties.Settings.Default.MySpaceID + "\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:216; left:50%; margin-left:-472; width:162; height:215;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;

            // The small hotspots form a grid: columns at margin-left -472 and -332 (140 apart,
            // matching the 140 width) and rows at tops 567, 591, 615 and 639 (24 apart, matching
            // the 24 height).
            content += "<a href=\"http://messaging.myspace.com/index.cfm?fuseaction=mail.message&friendID=" + DesignSpace.Properties.Settings.Default.MySpaceID + "\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:567; left:50%; margin-left:-472; width:140; height:24;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;
            content += "<a href=\"http://collect.myspace.com/index.cfm?fuseaction=invite.addfriend_verify&friendID=" + DesignSpace.Properties.Settings.Default.MySpaceID + "\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:591; left:50%; margin-left:-472; width:140; height:24;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;
            // The slot at top 615 in the first column gets an image with no link around it.
            content += "<img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/DarkGlass.png\" border=\"0\" style=\"position:absolute; top:615; left:50%; margin-left:-472; width:140; height:24;\" />" + Environment.NewLine;
            content += "<a href=\"http://groups.myspace.com/index.cfm?fuseaction=groups.addtogroup&friendID=" + DesignSpace.Properties.Settings.Default.MySpaceID + "\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:639; left:50%; margin-left:-472; width:140; height:24;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;

            content += "<a href=\"http://messaging.myspace.com/index.cfm?fuseaction=mail.forward&f=forwardprofile&friendID=" + DesignSpace.Properties.Settings.Default.MySpaceID + "\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:567; left:50%; margin-left:-332; width:140; height:24;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;
            content += "<a href=\"http://profileedit.myspace.com/index.cfm?fuseaction=user.addToFavorite&friendID=" + DesignSpace.Properties.Settings.Default.MySpaceID + "\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:591; left:50%; margin-left:-332; width:140; height:24;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;
            content += "<a href=\"http://friends.myspace.com/index.cfm?fuseaction=block.blockUser&userID=" + DesignSpace.Properties.Settings.Default.MySpaceID + "\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:615; left:50%; margin-left:-332; width:140; height:24;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;
            content += "<a href=\"http://collect.myspace.com/index.cfm?fuseaction=RateImage.UserRating&UserID=" + DesignSpace.Properties.Settings.Default.MySpaceID + "\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:639; left:50%; margin-left:-332; width:140; height:24;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;

            // A larger hotspot near the top right, at margin-left 329, 176 by 29.
            content += "<a href=\"http://www.profilebuilder.example\">" + Environment.NewLine;
            content += "  <img src=\"http://i576.photobucket.com/albums/ss209/sampleuser/Blank.gif\" border=\"0\" style=\"position:absolute; top:184; left:50%; margin-left:329; width:176; height:29;\" />" + Environment.NewLine;
            content += "</a>" + Environment.NewLine;
            #endregion

            content += Environment.NewLine;

            #region Add Videos
            // The video table goes last. Its class positions it absolutely, so its place in the
            // markup does not set where it shows.
            content += videos;
            #endregion

            return content;
        }

        /// <summary>
        /// Turns line breaks, double quotes, ampersands and apostrophes into bracketed tokens. None
        /// of the tokens contains any of these characters, so a later replacement never re-encodes
        /// an earlier token. Text that already contains a token string cannot be told apart from
        /// encoded text afterwards.
        /// </summary>
        private string EncodeSpecialCharacters(string str)
        {
            str = str.Replace(Environment.NewLine, "[.br.]");
            str = str.Replace("\"", "[.qt.]");
            str = str.Replace("&", "[.amp.]");
            str = str.Replace("'", "[.aps.]");
            return str;
        }

        #endregion

        #region File Menu
        /// <summary>
        /// Resets the form to a fresh default project. Answering Yes to the prompt runs the Save
        /// handler first, and answering No discards the changes. Either way the project is
        /// replaced.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (changesMadeSinceSave)
            {
                DialogResult result = MessageBox.Show("Save changes made to the current project?", "Save Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    saveToolStripMenuItem_Click(sender, e);
                }
            }

            string defaults = "";
            // Root attributes hold the counters read back below. The single AppState child holds
            // the default appearance values, so the state list has exactly one entry at index 0.
            defaults += "<AppStates projectName=\"default\" imageCount=\"0\" textCount=\"0\" saveStateIndex=\"0\">" + Environment.NewLine;
            defaults += "  <AppState backgroundColor=\"130.88.38\" backgroundImage=\"http://i576.photobucket.com/albums/ss209/sampleuser/tile.jpg\" backgroundStyle=\"0\" backgroundScrolling=\"0\" appletBackgroundImage=\"http://i576.photobucket.com/albums/ss209/sampleuser/Default-Background.png\" profileImage=\"http://i576.photobucket.com/albums/ss209/sampleuser/Default-Profile-Image.png\" urlText=\"http://www.myspace.com/[your_page]\" aboutMeText=\"About Me:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Who I'd like to meet:&#xD;&#xA;    {Insert Text}\" interestsText=\"General:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Music:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Movies:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Television:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Heroes:&#xD;&#xA;    {Insert Text}&#xD;&#xA;\" detailsText=\"Status:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Orientation:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Zodiac Sign:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Smoke/Drink:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Children:&#xD;&#xA;    {Insert Text}&#xD;&#xA;&#xD;&#xA;Income:&#xD;&#xA;    {Insert Text}\" tabTintColor=\"255.128.0\" tableTile=\"http://i576.photobucket.com/albums/ss209/sampleuser/DarkGlass.png\" fontFamily=\"Verdana,15,Regular\" fontColor=\"255.255.255\" linkColor=\"255.128.0\" />";
            defaults += "</AppStates>";

            // Replaces the whole state history, so earlier undo and redo states are lost.
            saveState.LoadXml(defaults);

            // The three counters are parsed from the attributes just written, so they come out as
            // 0, 0 and 0.
            imageCount = int.Parse(saveState.DocumentElement.Attributes.GetNamedItem("imageCount").Value);
            textCount = int.Parse(saveState.DocumentElement.Attributes.GetNamedItem("textCount").Value);
            saveStateIndex = int.Parse(saveState.DocumentElement.Attributes.GetNamedItem("saveStateIndex").Value);

            // undoRedoFlag is set only while LoadSaveState applies the default state, and is
            // cleared right after.
            undoRedoFlag = true;
            LoadSaveState();
            undoRedoFlag = false;

            // With these defaults (index 0, one state) neither condition holds, so both buttons
            // stay disabled, whatever the project before had enabled.
            pctUndo.Enabled = false;
            pctRedo.Enabled = false;
            if (saveStateIndex > 0)
            {
                pctUndo.Enabled = true;
            }
            if (saveStateIndex < saveState.DocumentElement.ChildNodes.Count - 1)
            {
                pctRedo.Enabled = true;
            }

            // The new project has no file yet and no changes, so Save stays disabled and the
            // generated code panel is hidden.
            currentFile = "";
            changesMadeSinceSave = false;
            saveToolStripMenuItem.Enabled = false;
            pnlMySpaceCode.Visible = false;
        }
        #endregion

        #region Help Menu
        /// <summary>
        /// Pre-fills the dialog with the stored username and password and shows it modally. The
        /// indexer looks up controls by name in the dialog's own Controls collection, so both text
        /// boxes must be placed directly on the dialog or the lookup returns null.
        /// </summary>
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frmChangePassword = new frmChangePasswordDialog();
            frmChangePassword.Controls["txtUsername"].Text = DesignSpace.Properties.Settings.Default.Username;
            frmChangePassword.Controls["txtPassword"].Text = DesignSpace.Properties.Settings.Default.Password;
            frmChangePassword.ShowDialog();
        }
        #endregion

        #region About Me and Who I'd Like To Meet
        /// <summary>
        /// Stores the text as it was on entry in Tag so that the matching LostFocus handler can
        /// tell whether it was edited. The handler must only be wired to TextBox controls, or the
        /// cast throws.
        /// </summary>
        private void ProfileTextBox_GotFocus(object sender, EventArgs e)
        {
            TextBox curTextBox = (TextBox)sender;
            curTextBox.Tag = curTextBox.Text;
        }

        private void ProfileTextBox_LostFocus(object sender, EventArgs e)
        {
            TextBox curTextBox = (TextBox)sender;
            // Tabbing through a box without editing it adds no save state. Only a real change
            // calls UpdateSaveState.
            if (curTextBox.Text != (string)curTextBox.Tag)
            {
                UpdateSaveState(sender, e);
            }
        }
        #endregion

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit Dispose call, not when called
			// from a finalizer. The base call always runs so that the form's own handles are
			// released.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

    }
}
