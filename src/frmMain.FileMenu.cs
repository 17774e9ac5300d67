#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using DesignSpace.Properties;

#endregion

namespace DesignSpace
{
    /// <summary>
    /// This is the main form for the DesignSpace application.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Form Events
        /// <summary>
        /// An event handler for the click event for the lblLinkColor label.
        /// Opens a color dialog to let the user pick a new link color.
        /// </summary>
        private void lblLinkColor_Click(object sender, System.EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            // The dialog opens on the current link colour. Cancelling leaves the label as it was.
            dialog.Color = lblLinkColor.BackColor;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                lblLinkColor.BackColor = dialog.Color;
            }
        }

        /// <summary>
        /// An event handler for the mouse down event for the pctFormBackground picture box.
        /// Moves the form using the mouse move event.
        /// </summary>
        private void pctFormBackground_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The picture box captures the mouse on mouse down. Releasing the capture before
                // sending WM_NCLBUTTONDOWN with HT_CAPTION lets Windows run its own window-move
                // loop, as if the title bar had been grabbed.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// An event handler for the click event for the pctMinimize picture box.
        /// Minimizes the form.
        /// </summary>
        private void pctMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// An event handler for the mouse leave event for the pnlContent panel.
        /// Clears the pointer coordinates from the preview panel.
        /// </summary>
        private void pnlContent_MouseLeave(object sender, System.EventArgs e)
        {
            // Blank text hides the coordinates while the pointer is outside the preview.
            lblPointerX.Text = "";
            lblPointerY.Text = "";
        }

        /// <summary>
        /// An event handler for the mouse click event for the pnlContent panel.
        /// Hides open panels.
        /// </summary>
        private void pnlContent_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click closes the menu and commits the edits. Other buttons leave them
            // open.
            if (e.Button == MouseButtons.Left)
            {
                pnlMenu.Visible = false;
                // Each visible edit box commits its text to its label and hides itself. Clicking
                // on the preview therefore ends any inline edit.
                if (txtURL.Visible)
                {
                    lblURL.Text = txtURL.Text;
                    txtURL.Visible = false;
                }
                if (txtHeadline.Visible)
                {
                    lblHeadline.Text = txtHeadline.Text;
                    txtHeadline.Visible = false;
                }
                if (txtMood.Visible)
                {
                    lblMood.Text = txtMood.Text;
                    txtMood.Visible = false;
                }
                if (txtLocation.Visible)
                {
                    lblLocation.Text = txtLocation.Text;
                    txtLocation.Visible = false;
                }
            }
        }

        /// <summary>
        /// An event handler for the drag enter event for the pnlContent panel.
        /// Accepts file drag and drop operations to add text to text panels.
        /// </summary>
        private void pnlContent_DragEnter(object sender, DragEventArgs e)
        {
            // Only dragged files are accepted. Any other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// An event handler for the click event for the saveAsToolStripMenuItem menu item.
        /// Opens a save file dialog to let the user save the current project under a new file name.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.OverwritePrompt = true;
            dialog.AddExtension = true;
            dialog.Title = "Save Project As...";
            dialog.AutoUpgradeEnabled = true;
            dialog.DefaultExt = ".dpf";
            dialog.Filter = "DesignSpace Project Files (*.dpf)|*.dpf";
            dialog.ValidateNames = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Takes the text after the last backslash and cuts it at the last dot. For
                // example, C:\Work\My.Page.dpf gives the project name My.Page. AddExtension makes
                // sure a dialog-chosen name ends in .dpf.
                string fileName = dialog.FileName.Substring(dialog.FileName.LastIndexOf("\\") + 1);
                string projectName = fileName.Remove(fileName.LastIndexOf("."));

                XmlAttribute project = saveState.CreateAttribute("projectName");
                XmlAttribute images = saveState.CreateAttribute("imageCount");
                XmlAttribute text = saveState.CreateAttribute("textCount");
                XmlAttribute index = saveState.CreateAttribute("saveStateIndex");

                project.Value = projectName;
                images.Value = imageCount.ToString();
                text.Value = textCount.ToString();
                index.Value = saveStateIndex.ToString();

                // XmlAttributeCollection.Append replaces an existing attribute of the same name.
                // Because of this, saving again updates these four root attributes instead of
                // duplicating them.
                saveState.DocumentElement.Attributes.Append(project);
                saveState.DocumentElement.Attributes.Append(images);
                saveState.DocumentElement.Attributes.Append(text);
                saveState.DocumentElement.Attributes.Append(index);

                // currentFile and the saved flags change only after Save returns. If Save throws,
                // the project keeps its previous file and still counts as unsaved.
                saveState.Save(dialog.FileName);
                currentFile = dialog.FileName;
                MessageBox.Show("Project saved successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                changesMadeSinceSave = false;
                saveToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// An event handler for the click event for the openToolStripMenuItem menu item.
        /// Opens a file dialog to allow the user to open a different project.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (changesMadeSinceSave)
            {
                // Ask the user whether to save the changes first.
                if (MessageBox.Show("Save changes made to the current project?", "Save Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The open continues whether or not the save completed, including when a Save
                    // As dialog is cancelled.
                    saveToolStripMenuItem_Click(sender, e);
                }
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Open DesignSpace Project...";
            dialog.AutoUpgradeEnabled = true;
            dialog.DefaultExt = ".dpf";
            dialog.Filter = "DesignSpace Project Files (*.dpf)|*.dpf";
            dialog.ValidateNames = true;
            if(Directory.Exists(templateDirectory))
            {
                dialog.InitialDirectory = templateDirectory;
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                saveState.Load(dialog.FileName);
                // These counters come from the root attributes written by the save handlers. A
                // file without them fails here, because GetNamedItem returns null.
                imageCount = Int32.Parse(saveState.DocumentElement.Attributes.GetNamedItem("imageCount").Value);
                textCount = Int32.Parse(saveState.DocumentElement.Attributes.GetNamedItem("textCount").Value);
                saveStateIndex = Int32.Parse(saveState.DocumentElement.Attributes.GetNamedItem("saveStateIndex").Value);
                // The flag is true only while LoadSaveState restores the controls, and it is false
                // again before the undo and redo buttons are set.
                undoRedoFlag = true;
                LoadSaveState();
                undoRedoFlag = false;
                // The undo button is enabled when the restored state is not the first one. The
                // redo button is enabled when it is not the last child node. For example, with
                // five states and index 4, only undo is enabled. Both start disabled, so neither
                // stays enabled from the project shown before.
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
                currentFile = dialog.FileName;
                changesMadeSinceSave = false;
                saveToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// An event handler for the click event for the saveToolStripMenuItem menu item.
        /// Saves the current project.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // File.Exists returns false for a null or empty path, so a project never saved
                // before falls through to Save As.
                if (File.Exists(currentFile))
                {
                    string fileName = currentFile.Substring(currentFile.LastIndexOf("\\") + 1);
                    string projectName = fileName.Remove(fileName.LastIndexOf("."));

                    XmlAttribute project = saveState.CreateAttribute("projectName");
                    XmlAttribute images = saveState.CreateAttribute("imageCount");
                    XmlAttribute text = saveState.CreateAttribute("textCount");
                    XmlAttribute index = saveState.CreateAttribute("saveStateIndex");

                    project.Value = projectName;
                    images.Value = imageCount.ToString();
                    text.Value = textCount.ToString();
                    index.Value = saveStateIndex.ToString();

                    saveState.DocumentElement.Attributes.Append(project);
                    saveState.DocumentElement.Attributes.Append(images);
                    saveState.DocumentElement.Attributes.Append(text);
                    saveState.DocumentElement.Attributes.Append(index);

                    saveState.Save(currentFile);
                    MessageBox.Show("Project saved successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    changesMadeSinceSave = false;
                    saveToolStripMenuItem.Enabled = false;
                }
                else
                {
                    // Save As runs inside this try, so a write failure on the chosen file also
                    // ends in the error message below.
                    saveAsToolStripMenuItem_Click(sender, e);
                }
            }
            catch(Exception)
            {
                MessageBox.Show("There was an error attempting to save the file.  If this is a template file, you may not have access to overwrite.  Please choose \"Save As..\" and specify a new location to save the file.",
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// An event handler for the click event for the previewInBrowserToolStripMenuItem menu item.
        /// Generates a temporary preview html file and displays it in the user's default browser.
        /// </summary>
        private void previewInBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string previewDirectory = Path.Combine(Application.LocalUserAppDataPath, "Preview");
            if (!Directory.Exists(previewDirectory))
            {
                Directory.CreateDirectory(previewDirectory);
            }
            // The bundled preview files are copied on every preview, and the copy overwrites, so
            // the per-user folder always gets the current set.
            string[] files = Directory.GetFiles(Application.StartupPath + "\\Preview");
            foreach (string file in files)
            {
                File.Copy(file, previewDirectory + "\\" + Path.GetFileName(file), true);
            }
            // The image paths, like the folder's own, are joined with Path.Combine: Image.Save
            // hands its path to GDI+ as it is, so a backslash is not a separator on every system.
            if (pctProfileImage.BackgroundImage != null)
            {
                string file = Path.Combine(previewDirectory, "pi");
                pctProfileImage.BackgroundImage.Save(file);
            }
            else if (File.Exists(previewDirectory + "\\pi"))
            {
                File.Delete(previewDirectory + "\\pi");
            }

            if (pctBackground.BackgroundImage != null)
            {
                string file = Path.Combine(previewDirectory, "bg");
                pctBackground.BackgroundImage.Save(file);
            }
            else if (File.Exists(previewDirectory + "\\bg"))
            {
                File.Delete(previewDirectory + "\\bg");
            }

            if (pctAppletBackground.BackgroundImage != null)
            {
                string file = Path.Combine(previewDirectory, "abg");
                pctAppletBackground.BackgroundImage.Save(file);
            }
            else if (File.Exists(previewDirectory + "\\abg"))
            {
                File.Delete(previewDirectory + "\\abg");
            }

            // Save the variables to a text file to simplify parsing
            FileStream vars = new FileStream(previewDirectory + "\\vars.txt", FileMode.Create, FileAccess.Write);
            StreamWriter varsWriter = new StreamWriter(vars);
            
            // Music tracks
            foreach (ListViewItem t in lstMyMusic.Items)
            {
                string index = t.Index.ToString();
                varsWriter.WriteLine("&track" + index + "Title=" + EncodeSpecialCharacters(t.Text) + "&");
                varsWriter.WriteLine("&track" + index + "URL=" + EncodeSpecialCharacters(t.SubItems[1].Text) + "&");
            }
            varsWriter.WriteLine("&trackCount=" + lstMyMusic.Items.Count.ToString() + "&");
            // Photos
            foreach (ListViewItem p in lstMyPhotos.Items)
            {
                string index = p.Index.ToString();
                varsWriter.WriteLine("&photo" + index + "Caption=" + EncodeSpecialCharacters(p.SubItems[1].Text) + "&");
                varsWriter.WriteLine("&photo" + index + "URL=" + EncodeSpecialCharacters(p.SubItems[2].Text) + "&");
            }
            varsWriter.WriteLine("&photoCount=" + lstMyPhotos.Items.Count.ToString() + "&");

            // Other variables
            varsWriter.WriteLine("&urlText=URL:  " + EncodeSpecialCharacters(lblURL.Text) + "&");
            varsWriter.WriteLine("&headlineText=" + EncodeSpecialCharacters(lblHeadline.Text) + "&");
            varsWriter.WriteLine("&moodText=Mood:  " + EncodeSpecialCharacters(lblMood.Text) + "&");
            varsWriter.WriteLine("&locationText=Location:<br />" + EncodeSpecialCharacters(lblLocation.Text) + "&");
            // For an opaque colour, ToArgb in hex reads AARRGGBB, so skipping two characters
            // leaves RRGGBB. For example, pure red is FFFF0000, which becomes FF0000. Math.Round
            // on a decimal rounds halves to even, so a 10.5 pt font gives size 10 and 11.5 gives
            // 12.
            varsWriter.WriteLine("&aboutMeText=<font face='" + lblFontPreview.Font.FontFamily.Name + "' size='" + Math.Round((decimal)lblFontPreview.Font.Size)
                + "' color='#" + lblFontPreview.ForeColor.ToArgb().ToString("X").Substring(2, 6) + "'>" + EncodeSpecialCharacters(pnlAboutMe.Controls["txtAboutMe"].Text.Replace(Environment.NewLine, "<br />")) + "</font>&");
            varsWriter.WriteLine("&interestsText=<font face='" + lblFontPreview.Font.FontFamily.Name + "' size='" + Math.Round((decimal)lblFontPreview.Font.Size)
                + "' color='#" + lblFontPreview.ForeColor.ToArgb().ToString("X").Substring(2, 6) + "'>" + EncodeSpecialCharacters(pnlInterests.Controls["txtInterests"].Text.Replace(Environment.NewLine, "<br />")) + "</font>&");
            varsWriter.WriteLine("&detailsText=<font face='" + lblFontPreview.Font.FontFamily.Name + "' size='" + Math.Round((decimal)lblFontPreview.Font.Size)
                + "' color='#" + lblFontPreview.ForeColor.ToArgb().ToString("X").Substring(2, 6) + "'>" + EncodeSpecialCharacters(pnlDetails.Controls["txtDetails"].Text.Replace(Environment.NewLine, "<br />")) + "</font>&");
            // Maps each 0-255 channel onto 50-150 for the tab tint transform. Worked example:
            // R=255 gives 150, R=0 gives 50, and R=128 gives 128/255*100+50 = 100.196, which
            // rounds to 100.
            string r = Math.Round((decimal)lblTabTintColor.BackColor.R / 255 * 100 + 50).ToString();
            string g = Math.Round((decimal)lblTabTintColor.BackColor.G / 255 * 100 + 50).ToString();
            string b = Math.Round((decimal)lblTabTintColor.BackColor.B / 255 * 100 + 50).ToString();
            varsWriter.WriteLine("&tabTintTransform=" + r + "," + g + "," + b + "&");
            varsWriter.Close();
            vars.Close();

            int htmlMarginTop = 58;

            string inlineStyle = "";
            // The bg file is referenced only when a background image path is set. Otherwise the
            // page shows the workspace colour alone.
            if(currentBackgroundImagePath != "")
            {
                inlineStyle = "background-image: url(bg);";
            }
            // Index 0 tiles the background and index 1 centres a single copy. Any other index adds
            // no repeat rule.
            if(cmbBackgroundStyle.SelectedIndex == 0)
            {
                inlineStyle += " background-repeat: repeat;";
            }
            else if (cmbBackgroundStyle.SelectedIndex == 1)
            {
                inlineStyle += " background-repeat: no-repeat; background-position: center center;";
            }


            string sideTableRow = "";

            // Calculate the height of the right side table based on the number of videos
            int sideTableHeight = 0;
            if (lstMyVideos.Items.Count > 0)
            {
                // Base height of 58 px, plus 345 px (295 + 50) for every row of two videos. For
                // example, three videos make two rows: 58 + 2*345 = 748 px.
                sideTableHeight = 58;
                int colCount = 0;
                for (int i = 0; i < lstMyVideos.Items.Count; i++)
                {
                    // A row is counted only on its first video, so the second video in a pair adds
                    // no height.
                    if (colCount == 0)
                    {
                        // Make sure to account for extra videos on an added row
                        sideTableHeight += 295;
                        sideTableHeight += 50;
                        colCount++;
                    }
                    else
                    {
                        colCount = 0;
                    }
                }
                // The table is centred with left 50% and a margin-left of half its 1026 px width,
                // starting at 1026 px below the top.
                sideTableRow = "<table style=\"width: 1026px; height: " + sideTableHeight + "px; position: absolute; left: 50%; top: 1026px; margin-left: -512px; border: 0px; text-align: center; background-image: url(" + currentTableTilePath + ");\">" + Environment.NewLine;

                colCount = 0;

                foreach (ListViewItem row in lstMyVideos.Items)
                {
                    if (colCount == 0)
                    {
                        string video = AdjustYouTubeEmbedTag(row.SubItems[1].Text);
                        sideTableRow += "  " + "<tr><td>" + video + "</td>" + Environment.NewLine;
                        colCount = 1;
                    }
                    else if (colCount == 1)
                    {
                        string video = AdjustYouTubeEmbedTag(row.SubItems[1].Text);
                        sideTableRow += "  " + "<td>" + video + "</td></tr>" + Environment.NewLine;
                        colCount = 0;
                    }
                }
                // An odd video count leaves the last row open, so an empty cell is added to close
                // the tr before the table ends.
                if (colCount == 1)
                {
                    sideTableRow += "  " + "<td>&nbsp;</td></tr>" + Environment.NewLine;
                }
                sideTableRow += "</table>" + Environment.NewLine;
            }

            // The blog section starts 8 px below the 1024 px block plus the video table. With no
            // videos it sits at 1032 px; with three videos it sits at 1024 + 748 + 8 = 1780 px.
            htmlMarginTop = 1024 + sideTableHeight + 8;

            int blogMarginTop = htmlMarginTop;
            // The friends section sits 404 px (396 + 8) below the top of the blog section. With no
            // videos that puts it at 1436 px.
            htmlMarginTop += 396 + 8;
            int friendsMarginTop = htmlMarginTop;
            htmlMarginTop += 496 + 8;
            // Comments share the friends top edge. The two 510 px divs sit side by side: friends
            // at margin-left -512 and comments at margin-left 2 from the page centre.
            int commentsMarginTop = friendsMarginTop;

            // Create the preview.html file
            string html = "<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"en\" lang=\"en\">" + Environment.NewLine
                + "   <head>" + Environment.NewLine
                + "       <meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\" />" + Environment.NewLine
                + "       <title>DesignSpace Preview</title>" + Environment.NewLine
                + "       <style>a:link, a:hover, a:active, a:visited {color: " + lblLinkColor.BackColor.ToArgb().ToString("X").Substring(2, 6) + "}</style>" + Environment.NewLine
                + "   </head>" + Environment.NewLine
                + "   <body bgcolor=\"" + ColorTranslator.ToHtml(pnlWorkspace.BackColor) + "\" style=\"" + inlineStyle + "\">" + Environment.NewLine
                + "       <img src=\"ad.png\" style=\"position: absolute; left: 50%; top: 0px; margin-left: -400px;\" />" + Environment.NewLine
                + "       <div style=\"width: 1024px; height: 849px; border: 0px; position: absolute; left: 50%; top: 176px; margin-left: -512px;\">" + Environment.NewLine
                + "           <object classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\" codebase=\"http://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=8,0,0,0\" width=\"1024\" height=\"848\" id=\"Preview\" align=\"middle\">" + Environment.NewLine
                + "               <param name=\"allowScriptAccess\" value=\"sameDomain\" />" + Environment.NewLine
                + "               <param name=\"movie\" value=\"Preview.swf\" />" + Environment.NewLine
                + "               <param name=\"quality\" value=\"high\" />" + Environment.NewLine
                + "               <param name=\"bgcolor\" value=\"" + ColorTranslator.ToHtml(pnlWorkspace.BackColor) + "\" />" + Environment.NewLine
                + "               <param name=\"wmode\" value=\"transparent\">" + Environment.NewLine
                + "               <embed src=\"Preview.swf\" quality=\"high\" bgcolor=\"" + ColorTranslator.ToHtml(pnlWorkspace.BackColor) + "\" wmode=\"transparent\" width=\"1024\" height=\"848\" name=\"Preview\" align=\"middle\" allowScriptAccess=\"sameDomain\" type=\"application/x-shockwave-flash\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" />" + Environment.NewLine
                + "           </object>" + Environment.NewLine
                + "       </div>" + Environment.NewLine
                + "       " + sideTableRow
                + "       <div style=\"width: 1024px; height: 400px; border: 0px; position: absolute; left: 50%; top: " + blogMarginTop + "px; margin-left: -512px; background-image: url(" + currentTableTilePath + ");\">" + Environment.NewLine
                + "           <center><font face=\"Arial Narrow\" color=\"ffffff\" style=\"font-size: 60px;\">[Blog Section]</font></center>" + Environment.NewLine
                + "           <br><font face=\"" + lblFontPreview.Font.FontFamily.Name + "\" color=\"#" + lblFontColor.BackColor.ToArgb().ToString("X").Substring(2, 6) + "\" style=\"font-size: " + lblFontPreview.Font.Size + "px;\">&nbsp;&nbsp;Font Preview</font>" + Environment.NewLine
                + "           <br><font face=\"" + lblFontPreview.Font.FontFamily.Name + "\" color=\"#" + lblLinkColor.BackColor.ToArgb().ToString("X").Substring(2, 6) + "\" style=\"font-size: " + lblFontPreview.Font.Size + "px;\">&nbsp;&nbsp;<a href=\"#\">Link Preview</a></font>" + Environment.NewLine
                + "       </div>" + Environment.NewLine
                + "       <div style=\"width: 510px; height: 500px; border: 0px; position: absolute; left: 50%; top: " + friendsMarginTop + "px; margin-left: -512px; background-image: url(" + currentTableTilePath + ");\">" + Environment.NewLine
                + "           <center><font face=\"Arial Narrow\" color=\"ffffff\" style=\"font-size: 60px;\">[Friends Section]</font></center>" + Environment.NewLine
                + "       </div>" + Environment.NewLine
                + "       <div style=\"width: 510px; height: 800px; border: 0px; position: absolute; left: 50%; top: " + commentsMarginTop + "px; margin-left: 2px; background-image: url(" + currentTableTilePath + ");\">" + Environment.NewLine
                + "           <center><font face=\"Arial Narrow\" color=\"ffffff\" style=\"font-size: 60px;\">[Comments Section]</font></center>" + Environment.NewLine
                + "       </div>" + Environment.NewLine
                + "   </body>" + Environment.NewLine
                + "</html>";
            FileStream htmlFile = new FileStream(previewDirectory + "\\preview.html", FileMode.Create, FileAccess.Write);
            StreamWriter htmlWriter = new StreamWriter(htmlFile);
            htmlWriter.WriteLine(html);
            htmlWriter.Close();
            htmlFile.Close();
            // Opening the .html path hands it to the shell, which shows it in whatever program is
            // registered for .html files. Mono's shell execute never falls back to xdg-open on Unix,
            // so there the page is handed to xdg-open by name.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                System.Diagnostics.Process.Start("xdg-open", "\"" + Path.Combine(previewDirectory, "preview.html") + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(previewDirectory + "\\preview.html");
            }
        }

        /// <summary>
        /// An event handler for the click event for the changeProfilePictureToolStripMenuItem menu item.
        /// </summary>
        private void changeProfilePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Simulate a click on the btnProfileImage button.
            btnProfileImage_Click(sender, e);
        }

        /// <summary>
        /// An event handler for when the tab tint color is changed.
        /// Applies the new tab tint color to the appropriate buttons and panels.
        /// </summary>
        private void lblTabTintColor_BackColorChanged(object sender, EventArgs e)
        {
            Color color = lblTabTintColor.BackColor;
            // Outline of a tab image, 65 px wide and 156 px tall, with the top-left and
            // bottom-left corners cut diagonally. Only the area inside this outline is tinted on
            // the four tab pictures.
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddLine(new Point(0, 22), new Point(22, 0));
            path.AddLine(new Point(22, 0), new Point(65, 0));
            path.AddLine(new Point(65, 0), new Point(65, 156));
            path.AddLine(new Point(65, 156), new Point(21, 156));
            path.AddLine(new Point(21, 156), new Point(0, 134));
            Region tintRegion = new Region(path);
            pctAboutMe.Image = TintImage(color, Resources.About_Me_No_DS, tintRegion);
            pctInterests.Image = TintImage(color, Resources.Interests_Tab_No_DS, tintRegion);
            pctDetails.Image = TintImage(color, Resources.Details_Tab_No_DS, tintRegion);
            pctImages.Image = TintImage(color, Resources.Images_Tab_No_DS, tintRegion);
            tintRegion.Dispose();
            path.Dispose();
            // The open-tab panel backgrounds are tinted without a region, so the whole image takes
            // the colour.
            pnlAboutMe.BackgroundImage = TintImage(color, Resources.Open_Tab);
            pnlInterests.BackgroundImage = TintImage(color, Resources.Open_Tab);
            pnlDetails.BackgroundImage = TintImage(color, Resources.Open_Tab);
        }

        /// <summary>
        /// An event handler for the click event for the appletBackgroundToolStripMenuItem menu item.
        /// </summary>
        private void appletBackgroundToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Simulate a click on the btnAppletBackground button.
            btnAppletBackground_Click(sender, e);
        }
        #endregion
    }
}
