/*
 * Handles the main editor window's control events: startup setup, keyboard shortcuts, toolbar and
 * panel toggles, hover images, inline label editing, image-from-clipboard buttons, color and font
 * pickers, and undo/redo. Load builds the three sliding profile panels, registers tool tips and
 * starts a new layout, then clears the unsaved-changes flag so startup is not counted as an edit.
 * Edits that change the layout call UpdateSaveState, while undo and redo move saveStateIndex
 * through the child nodes of saveState and reload that entry with LoadSaveState. The shared
 * undoRedoFlag is raised around those reloads so handlers such as the transition combo do not
 * write back into the layout while it is being restored. webNavFocus names the embedded browser
 * opened most recently and steers the back and forward buttons.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace DesignSpace {
	public partial class frmMain : Form {

        // Main Form
        private void frmMain_Load(object sender, EventArgs e) {
            // The splash screen is shown first and closed only at the very end of Load, so it
            // stays up for the whole setup below.
            Form splash = new SplashScreen();
            splash.Show();
            // DoEvents lets the splash paint before the synchronous setup below keeps the message
            // loop busy.
            Application.DoEvents();

            // Shrinks the window to fit the primary screen's working area, checking height and
            // width separately; on a larger screen the designed size is kept.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height < this.Height) {
                this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            }
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width < this.Width) {
                this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            }

            // Both embedded browsers take the workspace's height so that each one covers it when
            // toggled on.
            webBrowserPhotoBucket.Height = pnlWorkspace.Height;
            webBrowserYouTube.Height = pnlWorkspace.Height;

            // Show the Current Version
            lblVersion.Text = "ver. " + Application.ProductVersion;

            // Get Icons for Videos
            videoImages.ImageSize = new Size(120, 90);
            // Every thumbnail added to this list is scaled to 120x90; 32-bit depth keeps full
            // color with alpha.
            videoImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            lstMyVideos.SmallImageList = videoImages;

            photoImages.ImageSize = new Size(120, 90);
            photoImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            lstMyPhotos.SmallImageList = photoImages;

            // Enable the ability to undo when loading saved layout
            undoRedoFlag = true;

            // Sliding Panels
            // About Me
            pnlAboutMe.BorderStyle = BorderStyle.None;
            // The three sliding panels share the same 567x696 size and the same spot at (457, 77),
            // so when several are open only the one last brought to front is seen.
            pnlAboutMe.Width = 567;
            pnlAboutMe.Height = 696;
            pnlAboutMe.Top = 77;
            pnlAboutMe.Left = 457;
            // The panels start hidden and are opened only by their tab pictures; a transparent
            // back color lets the parent show through the tinted tab image.
            pnlAboutMe.Visible = false;
            pnlAboutMe.AutoScroll = false;
            pnlAboutMe.BackColor = System.Drawing.Color.Transparent;
            // The panel background is the Open_Tab resource tinted with the current tab color
            // swatch.
            pnlAboutMe.BackgroundImage = TintImage(lblTabTintColor.BackColor, DesignSpace.Properties.Resources.Open_Tab);
            pnlAboutMe.AllowDrop = false;

            // Each panel gets a multiline text box built here in code and named txtAboutMe,
            // txtInterests or txtDetails, so it can be found by that name in the panel's Controls.
            // It sits 10 px in from the top-left and is 20 px smaller each way: 567-20 by 696-20
            // gives 547x676.
            TextBox aboutme = new TextBox();
            aboutme.Name = "txtAboutMe";
            aboutme.Multiline = true;
            aboutme.Size = new Size(pnlAboutMe.Width - 20, pnlAboutMe.Height - 20);
            aboutme.Location = new Point(10, 10);
            aboutme.Font = lblFontPreview.Font;
            // Both focus events go to the shared ProfileTextBox handlers, which receive the text
            // box itself as sender.
            aboutme.GotFocus += new EventHandler(ProfileTextBox_GotFocus);
            aboutme.LostFocus += new EventHandler(ProfileTextBox_LostFocus);
            pnlAboutMe.Controls.Add(aboutme);

            // Interests
            pnlInterests.BorderStyle = BorderStyle.None;
            pnlInterests.Width = 567;
            pnlInterests.Height = 696;
            pnlInterests.Top = 77;
            pnlInterests.Left = 457;
            pnlInterests.Visible = false;
            pnlInterests.AutoScroll = false;
            pnlInterests.BackColor = System.Drawing.Color.Transparent;
            pnlInterests.BackgroundImage = TintImage(lblTabTintColor.BackColor, DesignSpace.Properties.Resources.Open_Tab);
            pnlInterests.AllowDrop = false;
            // The Interests and Details text boxes repeat the About Me setup line for line, so a
            // change to size, font or handlers has to be made in all three blocks.
            TextBox interests = new TextBox();
            interests.Name = "txtInterests";
            interests.Multiline = true;
            interests.Size = new Size(pnlInterests.Width - 20, pnlInterests.Height - 20);
            interests.Location = new Point(10, 10);
            interests.Font = lblFontPreview.Font;
            interests.GotFocus += new EventHandler(ProfileTextBox_GotFocus);
            interests.LostFocus += new EventHandler(ProfileTextBox_LostFocus);
            pnlInterests.Controls.Add(interests);

            // Details
            pnlDetails.BorderStyle = BorderStyle.None;
            pnlDetails.Width = 567;
            pnlDetails.Height = 696;
            pnlDetails.Top = 77;
            pnlDetails.Left = 457;
            pnlDetails.Visible = false;
            pnlDetails.AutoScroll = false;
            pnlDetails.BackColor = System.Drawing.Color.Transparent;
            pnlDetails.BackgroundImage = TintImage(lblTabTintColor.BackColor, DesignSpace.Properties.Resources.Open_Tab);
            pnlDetails.AllowDrop = false;
            TextBox details = new TextBox();
            details.Name = "txtDetails";
            details.Multiline = true;
            details.Size = new Size(pnlDetails.Width - 20, pnlDetails.Height - 20);
            details.Location = new Point(10, 10);
            details.Font = lblFontPreview.Font;
            details.GotFocus += new EventHandler(ProfileTextBox_GotFocus);
            details.LostFocus += new EventHandler(ProfileTextBox_LostFocus);
            pnlDetails.Controls.Add(details);

            // Put Profile Image in Front of Sliding Panels
            pctProfileImage.BringToFront();
            pctProfileImage.AllowDrop = false;

            // Start the New Layout
            lblTabTintColor_BackColorChanged(sender, e);
            // The flag is lowered before newToolStripMenuItem_Click, so the new layout is built as
            // a normal edit rather than as an undo/redo reload.
            undoRedoFlag = false;
            newToolStripMenuItem_Click(sender, e);
            // Reset after the new layout is created so the startup layout is not reported as
            // unsaved, and the exit prompt will not offer to save it; Save stays disabled until an
            // edit.
            changesMadeSinceSave = false;
            saveToolStripMenuItem.Enabled = false;

            // Add Tool Tips
            // The tips stay up as long as a tool tip can (32767 ms). A delay of 0 is no timer
            // interval at all, and the first tip shown throws.
            toolTip.AutoPopDelay = 32767;
            // A 50 ms delay for the first tip and between tips makes tips appear almost at once;
            // ShowAlways lets them show even when the form is not the active window.
            toolTip.InitialDelay = 50;
            toolTip.ReshowDelay = 50;
            toolTip.ShowAlways = true;

            // Page Options
            toolTip.SetToolTip(lblBackgroundColor, "Click to choose the background color.");
            toolTip.SetToolTip(btnBackground, "Click to paste the URL of the background image for your page.");
            toolTip.SetToolTip(pctBackgroundPreview, "A small preview of the current background image.");
            toolTip.SetToolTip(cmbBackgroundStyle, "Choose how the background image is displayed.");
            toolTip.SetToolTip(cmbBackgroundScrolling, "Choose whether the background moves when scrolling the page.");
            toolTip.SetToolTip(btnAppletBackground, "Click to paste the URL of the image to be used for your flash applet background.");
            toolTip.SetToolTip(btnProfileImage, "Click to paste the URL of your profile image.");
            toolTip.SetToolTip(btnFontFamily, "Click to choose the font to be used for your profile, friends, comments, etc.");
            toolTip.SetToolTip(lblFontColor, "Click to choose the font color to be used for your profile, friends, comments, etc.");
            toolTip.SetToolTip(lblLinkColor, "Click to choose the color to be used for hyperlink text.");

            // Text Bar
            toolTip.SetToolTip(txtTextX, "Horizontal location of the selected textbox.");
            toolTip.SetToolTip(txtTextY, "Vertical location of the selected textbox.");
            toolTip.SetToolTip(pctTextbox, "Add a new textbox to the page.");
            toolTip.SetToolTip(btnUpdateText, "Update the text for the selected textbox.");
            toolTip.SetToolTip(txtTextW, "Width of the selected textbox.");
            toolTip.SetToolTip(txtText, "Text to be displayed in the selected textbox.");

            // Image Bar
            toolTip.SetToolTip(txtImageX, "Horizontal position of the selected image.");
            toolTip.SetToolTip(txtImageY, "Vertical position of the selected image.");
            toolTip.SetToolTip(btnImageReplace, "Replace the selected image with a new one.");
            toolTip.SetToolTip(pctImage, "Select a new image to add to the page.");
            toolTip.SetToolTip(txtImageW, "Width of the selected image.");
            toolTip.SetToolTip(txtImageH, "Height of the selected image.");
            toolTip.SetToolTip(chkAspectRatio, "Maintain the aspect ratio when resizing.");
            toolTip.SetToolTip(pctImagePreview, "Preview of the selected image.");
            
            // Top Bar Icons
            toolTip.SetToolTip(pctUndo, "Undo the last operation. (Ctrl+Z)");
            toolTip.SetToolTip(pctRedo, "Redo the last operation that was undone. (Ctrl+R)");
            toolTip.SetToolTip(pctPreviewInBrowser, "Preview this layout in your default web browser.");
            toolTip.SetToolTip(pctYouTube, "Show/Hide www.youtube.com.");
            toolTip.SetToolTip(pctPhotoBucket, "Show/Hide www.photobucket.com.");
            toolTip.SetToolTip(pctPageOptions, "Show/Hide the Page Options panel.");
            toolTip.SetToolTip(pctMyPhotos, "Show/Hide the My Photos panel.");
            toolTip.SetToolTip(pctMyVideos, "Show/Hide the My Videos panel.");
            toolTip.SetToolTip(pctMyMusic, "Show/Hide the My Music panel.");
            toolTip.SetToolTip(pctMenu, "Perform common operations such as saving and opening layouts, previewing your layout in a web browser, and uploading your completed layout to the DesignSpace servers.");

            // Other Tips
            toolTip.SetToolTip(lstMyPhotos, "Right-Click to paste the URL of a photo.");
            toolTip.SetToolTip(lstMyMusic, "Right-Click to paste the URL of an mp3.");
            toolTip.SetToolTip(lstMyVideos, "Right-Click to paste the Embed Tag of a YouTube video.");

            // Closing here, after every step above has run, is what ends the splash.
            splash.Close();
		}

        private void frmMain_Shown(object sender, EventArgs e) {
            
        }

        /// <summary>
        /// Centers the background horizontally when the workspace is wider than it. With a 1200 px
        /// workspace and a 1000 px background the point passed is (-100, 0); integer division drops
        /// an odd pixel, so a 1201 px workspace gives (-100, 0) too. A narrower workspace leaves
        /// scrolling alone.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e) {
            if (pnlWorkspace.Width > pctBackground.Width) {
                pnlWorkspace.AutoScrollPosition = new Point((pnlWorkspace.Width - pctBackground.Width) / 2 * -1, 0);
            }
        }

        /// <summary>
        /// Ctrl+Z undoes, Ctrl+R redoes, Ctrl+S saves, Ctrl+O opens and Ctrl+B previews in the
        /// browser, each through the same handler as its button or menu item. Every match sets
        /// Handled first.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Z && e.Control) {
                e.Handled = true;
                pctUndo_Click(sender, e);
            } else if (e.KeyCode == Keys.R && e.Control) {
                e.Handled = true;
                pctRedo_Click(sender, e);
            } else if (e.KeyCode == Keys.S && e.Control) {
                e.Handled = true;
                saveToolStripMenuItem_Click(sender, e);
            } else if (e.KeyCode == Keys.O && e.Control) {
                e.Handled = true;
                openToolStripMenuItem_Click(sender, e);
            } else if (e.KeyCode == Keys.B && e.Control) {
                e.Handled = true;
                previewInBrowserToolStripMenuItem_Click(sender, e);
            } else if (e.KeyCode == Keys.Escape) {
                e.Handled = true;
                // Escape builds a synthetic single left click at (0, 0) with no wheel delta and
                // passes it to the content panel's click handler, with the form rather than the
                // panel as sender.
                pnlContent_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        // Form Editing
        private void txtLocation_KeyUp(object sender, KeyEventArgs e) {
            // The header fields share one pattern: clicking the label shows a text box prefilled
            // with its text, and Return copies the edited text back and hides the box. Leaving the
            // box without Return keeps the old label text.
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;
                lblLocation.Text = txtLocation.Text;
                txtLocation.Visible = false;
            }
        }

        private void txtMood_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;
                lblMood.Text = txtMood.Text;
                txtMood.Visible = false;
            }
        }

        private void txtHeadline_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;
                lblHeadline.Text = txtHeadline.Text;
                txtHeadline.Visible = false;
            }
        }

        private void lblLocation_Click(object sender, EventArgs e) {
            
            // The Visible check keeps a second click on the label from overwriting text already
            // being typed in the open box.
            if (!txtLocation.Visible) {
                txtLocation.Text = lblLocation.Text;
                txtLocation.Visible = true;
                txtLocation.BringToFront();
                
            }
        }

        private void lblMood_Click(object sender, EventArgs e) {
            if (!txtMood.Visible) {
                txtMood.Text = lblMood.Text;
                txtMood.Visible = true;
                txtMood.BringToFront();
            }
        }

        private void lblHeadline_Click(object sender, EventArgs e) {
            if (!txtHeadline.Visible) {
                txtHeadline.Text = lblHeadline.Text;
                txtHeadline.Visible = true;
                txtHeadline.BringToFront();
            }
        }

        private void pctNavNext_Click(object sender, EventArgs e) {
            // The form's Controls are looked up by the name held in webNavFocus, which the YouTube
            // and PhotoBucket toggles set when a browser is opened; hiding a browser leaves it
            // unchanged.
            WebBrowser current = (WebBrowser)this.Controls[webNavFocus];
            current.GoForward();
        }

        private void pctNavBack_Click(object sender, EventArgs e) {
            WebBrowser current = (WebBrowser)this.Controls[webNavFocus];
            current.GoBack();
        }

        private void btnTableTile_Click(object sender, EventArgs e) {
            // Verify the string in the clipboard is indeed a URL First..
            string srcURL = Clipboard.GetText();
            // GetImageFromURL gives null when the clipboard text yields no image, and then nothing
            // changes. Only a successful load stores the URL, shows the tile preview and records
            // the change.
            Image image = GetImageFromURL(srcURL);

            if (image != null) {
                currentTableTilePath = srcURL;
                pctTableTilePreview.BackgroundImage = image;
                UpdateSaveState(sender, e);
            }

        }

        private void txtMySpaceCode_Click(object sender, EventArgs e) {
            // One click selects the whole code box and copies its text to the clipboard.
            txtMySpaceCode.SelectionStart = 0;
            txtMySpaceCode.SelectionLength = txtMySpaceCode.Text.Length;
            Clipboard.SetText(txtMySpaceCode.Text);
        }

        /// <summary>
        /// Settings are written on every close path, including the one that goes through pctClose.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e) {
            // Save our settings..
            Properties.Settings.Default.Save();
        }

        private void lstMyPhotos_KeyUp(object sender, KeyEventArgs e) {
            // Delete removes every selected item and then records the change through
            // UpdateSaveState; other keys are ignored.
            if (e.KeyCode == Keys.Delete) {
                // Handle it
                foreach (ListViewItem item in lstMyPhotos.SelectedItems) {
                    item.Remove();
                }
                UpdateSaveState(sender, e);
            }
        }

        private void pctMyPhotos_Click(object sender, EventArgs e) {
            // Hiding also sends the list behind other controls and showing brings it to the front,
            // so an open list is drawn over anything overlapping it.
            if (lstMyPhotos.Visible) {
                lstMyPhotos.Visible = false;
                lstMyPhotos.SendToBack();
            } else {
                lstMyPhotos.Visible = true;
                lstMyPhotos.BringToFront();
            }

            
        }

        private void pctMyPhotos_MouseLeave(object sender, EventArgs e) {
            // MouseEnter swaps in the _Hover image and MouseLeave restores the plain one; each
            // toolbar icon in this file uses the same pair.
            pctMyPhotos.Image = DesignSpace.Properties.Resources.ImageButton;
        }

        private void pctMyPhotos_MouseEnter(object sender, EventArgs e) {
            pctMyPhotos.Image = DesignSpace.Properties.Resources.ImageButton_Hover;
        }

        private void pctMyMusic_Click(object sender, EventArgs e) {
            if (lstMyMusic.Visible) {
                lstMyMusic.Visible = false;
                lstMyMusic.SendToBack();
            } else {
                lstMyMusic.Visible = true;
                lstMyMusic.BringToFront();
            }
        }

        private void pctMyMusic_MouseLeave(object sender, EventArgs e) {
            pctMyMusic.Image = DesignSpace.Properties.Resources.MyMusicButton;
        }

        private void pctMyMusic_MouseEnter(object sender, EventArgs e) {
            pctMyMusic.Image = DesignSpace.Properties.Resources.MyMusicButton_Hover;
        }
        private void lstMyMusic_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                // Handle it
                foreach (ListViewItem item in lstMyMusic.SelectedItems) {
                    item.Remove();
                }
                UpdateSaveState(sender, e);
            }
        }

        private void pctPreviewInBrowser_Click(object sender, EventArgs e) {
            // Shares the menu item's handler so the icon, the menu entry and Ctrl+B behave alike.
            previewInBrowserToolStripMenuItem_Click(sender, e);
        }

        private void pctPreviewInBrowser_MouseLeave(object sender, EventArgs e) {
            pctPreviewInBrowser.Image = DesignSpace.Properties.Resources.PreviewInBrowserButton;
        }

        private void pctPreviewInBrowser_MouseEnter(object sender, EventArgs e) {
            pctPreviewInBrowser.Image = DesignSpace.Properties.Resources.PreviewInBrowserButton_Hover;
        }

        private void lstMyVideos_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                // Handle it
                foreach (ListViewItem item in lstMyVideos.SelectedItems) {
                    item.Remove();
                }
                UpdateSaveState(sender, e);
            }
        }

        private void pctMyVideos_Click(object sender, EventArgs e) {
            if (lstMyVideos.Visible) {
                lstMyVideos.Visible = false;
                lstMyVideos.SendToBack();
            } else {
                lstMyVideos.Visible = true;
                lstMyVideos.BringToFront();
            }

        }

        private void pctMyVideos_MouseLeave(object sender, EventArgs e) {
            pctMyVideos.Image = DesignSpace.Properties.Resources.MyVideosButton;
        }

        private void pctMyVideos_MouseEnter(object sender, EventArgs e) {
            pctMyVideos.Image = DesignSpace.Properties.Resources.MyVideosButton_Hover;
        }

        private void pctYouTube_Click(object sender, EventArgs e) {
            // Opening brings the browser to the front, gives it the nav focus and shows the
            // back/forward panel. Closing hides only this browser; the nav panel stays up while
            // the PhotoBucket browser is still visible.
            if (!webBrowserYouTube.Visible) {
                webBrowserYouTube.Visible = true;
                webBrowserYouTube.BringToFront();
                webNavFocus = "webBrowserYouTube";
                pnlWebNav.Visible = true;
            } else {
                webBrowserYouTube.Visible = false;
                webBrowserYouTube.SendToBack();
                if (!webBrowserPhotoBucket.Visible) {
                    pnlWebNav.Visible = false;
                }
            }
        }

        private void pctYouTube_MouseLeave(object sender, EventArgs e) {
            pctYouTube.Image = DesignSpace.Properties.Resources.YouTube;
        }

        private void pctYouTube_MouseEnter(object sender, EventArgs e) {
            pctYouTube.Image = DesignSpace.Properties.Resources.YouTube_Hover;
        }

        private void btnProfileImage_Click(object sender, EventArgs e) {
            // Verify the string in the clipboard is indeed a URL First..
            string srcURL = Clipboard.GetText();
            Image image = GetImageFromURL(srcURL);

            // On success the URL goes into currentProfileImagePath and the image becomes the
            // profile picture's background; a failed load changes neither.
            if (image != null) {
                currentProfileImagePath = srcURL;
                pctProfileImage.BackgroundImage = image;
            }
        }

        private void pctPhotoBucket_Click(object sender, EventArgs e) {
            // Mirrors the YouTube toggle: the nav panel is hidden only when neither browser is
            // visible.
            if (!webBrowserPhotoBucket.Visible) {
                webBrowserPhotoBucket.Visible = true;
                webBrowserPhotoBucket.BringToFront();
                webNavFocus = "webBrowserPhotoBucket";
                pnlWebNav.Visible = true;
            } else {
                webBrowserPhotoBucket.Visible = false;
                webBrowserPhotoBucket.SendToBack();
                if (!webBrowserYouTube.Visible) {
                    pnlWebNav.Visible = false;
                }
            }
        }

        private void pctPhotoBucket_MouseLeave(object sender, EventArgs e) {
            pctPhotoBucket.Image = DesignSpace.Properties.Resources.PhotoBucket;
        }

        private void pctPhotoBucket_MouseEnter(object sender, EventArgs e) {
            pctPhotoBucket.Image = DesignSpace.Properties.Resources.PhotoBucket_Hover;
        }

        private void pctAboutMe_Click(object sender, EventArgs e) {
            // The tab picture slides left by the panel width when the panel opens and back by the
            // same amount when it closes, so it stays against the panel's edge. With the 567 px
            // width set in Load, a tab at Left 1030 moves to 463 and back.
            if (pnlAboutMe.Visible) {
                pctAboutMe.Left += pnlAboutMe.Width;
                pnlAboutMe.Visible = false;
            } else {
                pctAboutMe.Left -= pnlAboutMe.Width;
                pnlAboutMe.Visible = true;
                pnlAboutMe.BringToFront();
            }
        }

        private void pctInterests_Click(object sender, EventArgs e) {
            if (pnlInterests.Visible) {
                pctInterests.Left += pnlInterests.Width;
                pnlInterests.Visible = false;
            } else {
                pctInterests.Left -= pnlInterests.Width;
                pnlInterests.Visible = true;
                pnlInterests.BringToFront();
            }
        }

        


        private void pctDetails_Click(object sender, EventArgs e) {
            if (pnlDetails.Visible) {
                pctDetails.Left += pnlDetails.Width;
                pnlDetails.Visible = false;
            } else {
                pctDetails.Left -= pnlDetails.Width;
                pnlDetails.Visible = true;
                pnlDetails.BringToFront();
            }
        }

        private void txtURL_KeyUp(object sender, KeyEventArgs e) {
            // The URL label uses the same Return-to-commit inline edit as location, mood and
            // headline.
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;
                lblURL.Text = txtURL.Text;
                txtURL.Visible = false;
            }
        }

        private void lblURL_Click(object sender, EventArgs e) {
            if (!txtURL.Visible) {
                txtURL.Text = lblURL.Text;
                txtURL.Visible = true;
                txtURL.BringToFront();
                
            }
        }

        private void lblTabTintColor_Click(object sender, EventArgs e) {
            // OK only sets the swatch's BackColor; cancel leaves it as it was. Load tints the
            // panel tabs from this color and calls lblTabTintColor_BackColorChanged once itself.
            ColorDialog color = new ColorDialog();
            color.Color = lblTabTintColor.BackColor;
            if (color.ShowDialog() == DialogResult.OK) {
                lblTabTintColor.BackColor = color.Color;

            }
        }

        private void btnAppletBackground_Click(object sender, EventArgs e) {
            // Verify the string in the clipboard is indeed a URL First..
            string srcURL = Clipboard.GetText();
            Image image = GetImageFromURL(srcURL);

            // Stores the URL in currentAppletBackgroundImagePath and shows the image on
            // pctAppletBackground; a failed load leaves both unchanged.
            if (image != null) {
                currentAppletBackgroundImagePath = srcURL;
                pctAppletBackground.BackgroundImage = image;
            }
        }

        private void cmbImageTransition_SelectedIndexChanged(object sender, EventArgs e) {
            // Skipped while undoRedoFlag is set, so restoring a state that sets this combo does
            // not write into the image or record a new state. pctImagePreview.Tag holds the
            // selected image's PictureBox, whose own Tag is an ArrayList with the transition index
            // in slot 1.
            if (!undoRedoFlag) {
                PictureBox pctImg = (PictureBox)pctImagePreview.Tag;

                ArrayList imageInfo = (ArrayList)pctImg.Tag;
                imageInfo[1] = cmbImageTransition.SelectedIndex;
                UpdateSaveState(sender, e);
            }

        }

        private void btnTextboxFont_Click(object sender, EventArgs e) {
            // txtText.Tag holds the label of the selected textbox, and the dialog opens on that
            // label's font.
            Label current = (Label)txtText.Tag;
            FontDialog font = new FontDialog();
            font.Font = current.Font;
            if (font.ShowDialog() == DialogResult.OK) {
                // Convert from Point to Pixels
                current.Font = new System.Drawing.Font(font.Font.FontFamily, font.Font.Size, GraphicsUnit.Pixel);
                // The family and number are kept but the unit becomes pixels, so a 12-point choice
                // is drawn 12 pixels high; the edit box then shows the same font as the label.
                txtText.Font = current.Font;
            }
            // UpdateSaveState runs whether or not the dialog was confirmed.
            UpdateSaveState(sender, e);
        }

        private void pctTextbox_MouseLeave(object sender, EventArgs e) {
            pctTextbox.Image = DesignSpace.Properties.Resources.TextButton;
        }

        private void pctTextbox_MouseEnter(object sender, EventArgs e) {
            pctTextbox.Image = DesignSpace.Properties.Resources.TextButton_Hover;
        }

        private void pctImage_MouseLeave(object sender, EventArgs e) {
            pctImage.Image = DesignSpace.Properties.Resources.ImageButton;
        }

        private void pctImage_MouseEnter(object sender, EventArgs e) {
            pctImage.Image = DesignSpace.Properties.Resources.ImageButton_Hover;
        }

        private void pnlWorkspace_Resize(object sender, EventArgs e) {
            // Caps the workspace at 1043 px wide. Setting Width inside its own Resize handler
            // raises Resize again, and the check then passes.
            if (pnlWorkspace.Width > 1043) {
                pnlWorkspace.Width = 1043;
            }
        }

        private void pctRedo_Click(object sender, EventArgs e) {

            // With n child nodes in saveState the last index is n-1. For n = 5, index 2 moves to 3
            // and redo stays enabled, while index 3 moves to 4, the newest entry, and redo is
            // disabled; at index 4 nothing loads. Undo is enabled in every case.
            undoRedoFlag = true;

            // Pull from save state & load into the layout
            if (saveStateIndex < saveState.DocumentElement.ChildNodes.Count - 2) {
                saveStateIndex++;
                LoadSaveState();
            } else if (saveStateIndex == saveState.DocumentElement.ChildNodes.Count - 2) {
                saveStateIndex++;
                LoadSaveState();
                pctRedo.Enabled = false;
            }

            // Toggle
            pctUndo.Enabled = true;

            // Cleared only after LoadSaveState returns, so the whole reload runs with the flag up.
            undoRedoFlag = false;
        }

        private void pctRedo_MouseLeave(object sender, EventArgs e) {
            pctRedo.Image = DesignSpace.Properties.Resources.RedoButton;
        }

        private void pctRedo_MouseEnter(object sender, EventArgs e) {
            pctRedo.Image = DesignSpace.Properties.Resources.RedoButton_Hover;
        }

        private void pctUndo_Click(object sender, EventArgs e) {

            // Undo walks back toward index 0: index 3 becomes 2 and undo stays enabled, while
            // index 1 becomes 0, the oldest entry, and undo is disabled; at 0 nothing loads. Redo
            // is enabled in every case.
            undoRedoFlag = true;

            // Pull from save state & load into the layout
            if (saveStateIndex > 1) {
                saveStateIndex--;
                LoadSaveState();
            } else if (saveStateIndex == 1) {
                saveStateIndex--;
                LoadSaveState();
                pctUndo.Enabled = false;
            }

            // Toggle
            pctRedo.Enabled = true;

            undoRedoFlag = false;
        }

        private void pctUndo_MouseLeave(object sender, EventArgs e) {
            pctUndo.Image = DesignSpace.Properties.Resources.UndoButton;
        }

        private void pctUndo_MouseEnter(object sender, EventArgs e) {
            pctUndo.Image = DesignSpace.Properties.Resources.UndoButton_Hover;
        }

        private void pctPageOptions_Click(object sender, EventArgs e) {
            // Opening brings the options panel to the front; closing only hides it.
            if (pnlPageOptions.Visible) {
                pnlPageOptions.Visible = false;
            } else {
                pnlPageOptions.Visible = true;
                pnlPageOptions.BringToFront();
            }
        }

        private void pctPageOptions_MouseLeave(object sender, EventArgs e) {
            pctPageOptions.Image = DesignSpace.Properties.Resources.OptionsButton;
        }

        private void pctPageOptions_MouseEnter(object sender, EventArgs e) {
            pctPageOptions.Image = DesignSpace.Properties.Resources.OptionsButton_Hover;
        }

        private void pctMinimize_MouseLeave(object sender, EventArgs e) {
            pctMinimize.Image = DesignSpace.Properties.Resources.MinimizeButton;
        }

        private void pctMinimize_MouseEnter(object sender, EventArgs e) {
            pctMinimize.Image = DesignSpace.Properties.Resources.MinimizeButton_Hover;
        }

        private void pctClose_MouseLeave(object sender, EventArgs e) {
            pctClose.Image = DesignSpace.Properties.Resources.CloseButton;
        }

        private void pctClose_MouseEnter(object sender, EventArgs e) {
            pctClose.Image = DesignSpace.Properties.Resources.CloseButton_Hover;
        }

        private void pctClose_Click(object sender, EventArgs e) {
            // The exit prompt defaults to No (Button2) so a stray Enter does not quit, and the
            // save prompt defaults to Yes. With unsaved changes the window closes after the save
            // prompt whichever answer is given; FormClosing then saves the settings.
            if (MessageBox.Show("Are you sure you wish to exit?", "DesignSpace", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                if (changesMadeSinceSave) {
                    if (MessageBox.Show("Save changes made to the current project?", "Save Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                        saveToolStripMenuItem_Click(sender, e);
                    }
                    this.Close();
                } else {
                    this.Close();
                }
            }
        }

        private void pctMenu_Click(object sender, EventArgs e) {
            if (pnlMenu.Visible) {
                pnlMenu.Visible = false;
            } else {
                pnlMenu.Visible = true;
                pnlMenu.BringToFront();
            }
        }

        private void pctMenu_MouseLeave(object sender, EventArgs e) {
            pctMenu.Image = DesignSpace.Properties.Resources.Button_Small;
        }

        private void pctMenu_MouseEnter(object sender, EventArgs e) {
            pctMenu.Image = DesignSpace.Properties.Resources.Button_Small_Hover;
        }

        private void lblBackgroundColor_Click(object sender, EventArgs e) {
            // The swatch and the workspace background take the same chosen color; cancel changes
            // neither.
            ColorDialog color = new ColorDialog();
            color.Color = lblBackgroundColor.BackColor;
            if (color.ShowDialog() == DialogResult.OK) {
                lblBackgroundColor.BackColor = color.Color;
                pnlWorkspace.BackColor = color.Color;
            }
        }

        private void btnBackground_Click(object sender, EventArgs e) {
            // Verify the string in the clipboard is indeed a URL First..
            string srcURL = Clipboard.GetText();
            Image image = GetImageFromURL(srcURL);

            // On success the image goes to both the full background and its small preview, and the
            // URL is kept in currentBackgroundImagePath.
            if (image != null) {
                currentBackgroundImagePath = srcURL;
                pctBackground.BackgroundImage = image;
                pctBackgroundPreview.BackgroundImage = image;
            }
        }

        private void cmbBackgroundStyle_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 tiles and 1 centers the image on both background boxes. Index 2 removes the
            // image and clears the stored path, so picking Tile or Center afterwards changes only
            // the layout and the image has to be pasted again. Any other index, such as -1 with
            // nothing selected, changes nothing.
            switch (cmbBackgroundStyle.SelectedIndex) {
                case 0:
                    // Tile
                    pctBackground.BackgroundImageLayout = ImageLayout.Tile;
                    pctBackgroundPreview.BackgroundImageLayout = ImageLayout.Tile;
                    break;
                case 1:
                    // Center
                    pctBackground.BackgroundImageLayout = ImageLayout.Center;
                    pctBackgroundPreview.BackgroundImageLayout = ImageLayout.Center;
                    break;
                case 2:
                    // None
                    pctBackground.BackgroundImage = null;
                    pctBackgroundPreview.BackgroundImage = null;
                    currentBackgroundImagePath = "";
                    break;
            }
        }

        private void btnFontFamily_Click(object sender, EventArgs e) {
            // Only lblFontPreview changes here; Load gave the three profile text boxes this
            // label's font when it created them.
            FontDialog font = new FontDialog();
            font.Font = lblFontPreview.Font;
            if (font.ShowDialog() == DialogResult.OK) {
                lblFontPreview.Font = font.Font;
            }
        }

        private void lblFontColor_Click(object sender, EventArgs e) {
            // The swatch shows the chosen color and the preview label's text takes it; cancel
            // leaves both as they were.
            ColorDialog color = new ColorDialog();
            color.Color = lblFontColor.BackColor;
            if (color.ShowDialog() == DialogResult.OK) {
                lblFontColor.BackColor = color.Color;
                lblFontPreview.ForeColor = color.Color;
            }
        }
    }
}
