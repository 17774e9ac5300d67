using System.Drawing;
using System.Windows.Forms;
using DesignSpace.Properties;

namespace DesignSpace
{
	partial class frmMain
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pctFormBackground = new PictureBox();
			this.pnlWorkspace = new Panel();
			this.pctBackground = new PictureBox();
			this.pctAppletBackground = new PictureBox();
			this.pctProfileImage = new PictureBox();
			this.pctGradientHeadline = new PictureBox();
			this.pctGradientMood = new PictureBox();
			this.pctGradientLocation = new PictureBox();
			this.pctGradientURL = new PictureBox();
			this.pctGradientContactOptions = new PictureBox();
			this.lblURL = new Label();
			this.txtURL = new TextBox();
			this.lblHeadline = new Label();
			this.txtHeadline = new TextBox();
			this.lblMood = new Label();
			this.txtMood = new TextBox();
			this.lblLocation = new Label();
			this.txtLocation = new TextBox();
			this.lblLabelContactOptions = new Label();
			this.pctAboutMe = new PictureBox();
			this.pctInterests = new PictureBox();
			this.pctDetails = new PictureBox();
			this.pctImages = new PictureBox();
			this.pctSendMessage = new PictureBox();
			this.pctAddToFriends = new PictureBox();
			this.pctInstantMessage = new PictureBox();
			this.pctAddToGroup = new PictureBox();
			this.pctForwardToFriend = new PictureBox();
			this.pctAddToFavorites = new PictureBox();
			this.pctBlockUser = new PictureBox();
			this.pctRankUser = new PictureBox();
			this.pctMenu = new PictureBox();
			this.label8 = new Label();
			this.pctUndo = new PictureBox();
			this.label3 = new Label();
			this.pctRedo = new PictureBox();
			this.label4 = new Label();
			this.pctPageOptions = new PictureBox();
			this.label25 = new Label();
			this.pctPreviewInBrowser = new PictureBox();
			this.label31 = new Label();
			this.pctPhotoBucket = new PictureBox();
			this.label7 = new Label();
			this.pctYouTube = new PictureBox();
			this.label28 = new Label();
			this.pctMyPhotos = new PictureBox();
			this.label32 = new Label();
			this.pctMyMusic = new PictureBox();
			this.label30 = new Label();
			this.pctMyVideos = new PictureBox();
			this.label29 = new Label();
			this.pctImage = new PictureBox();
			this.lblLabelImage = new Label();
			this.pctTextbox = new PictureBox();
			this.lblLabelTextbox = new Label();
			this.pnlWebNav = new Panel();
			this.pctNavBack = new PictureBox();
			this.pctNavNext = new PictureBox();
			this.label9 = new Label();
			this.pnlVersion = new Panel();
			this.lblVersion = new Label();
			this.label11 = new Label();
			this.lblPointerX = new Label();
			this.label12 = new Label();
			this.lblPointerY = new Label();
			this.pctMinimize = new PictureBox();
			this.pctClose = new PictureBox();
			this.pnlMenu = new Panel();
			this.menuStripDS = new MenuStrip();
			this.pnlPageOptions = new Panel();
			this.lblLabelPageOptions = new Label();
			this.lblLabelBackgroundColor = new Label();
			this.lblBackgroundColor = new Label();
			this.lblLabelBackgroundImage = new Label();
			this.btnBackground = new Button();
			this.lblLabelBackgroundImagePreview = new Label();
			this.pctBackgroundPreview = new PictureBox();
			this.lblLabelBackgroundStyle = new Label();
			this.cmbBackgroundStyle = new ComboBox();
			this.lblLabelBackgroundScrolling = new Label();
			this.cmbBackgroundScrolling = new ComboBox();
			this.lblLabelAppletBackgroundImage = new Label();
			this.btnAppletBackground = new Button();
			this.lblLabelProfileImage = new Label();
			this.btnProfileImage = new Button();
			this.lblLabelTableTileImage = new Label();
			this.btnTableTile = new Button();
			this.lblLabelTableTileImagePreview = new Label();
			this.pctTableTilePreview = new PictureBox();
			this.lblLabelFontFamily = new Label();
			this.btnFontFamily = new Button();
			this.lblFontPreview = new Label();
			this.lblLabelFontColor = new Label();
			this.lblFontColor = new Label();
			this.lblLabelLinkColor = new Label();
			this.lblLinkColor = new Label();
			this.lblLabelTabTintColor = new Label();
			this.lblTabTintColor = new Label();
			this.pnlMySpaceCode = new Panel();
			this.lblLabelMySpaceCode = new Label();
			this.lblLabelMySpaceInstructions = new Label();
			this.txtMySpaceCode = new TextBox();
			this.pnlTextboxProperties = new Panel();
			this.label15 = new Label();
			this.label1 = new Label();
			this.txtTextX = new TextBox();
			this.label2 = new Label();
			this.txtTextY = new TextBox();
			this.label13 = new Label();
			this.txtTextW = new TextBox();
			this.label5 = new Label();
			this.txtTextH = new TextBox();
			this.label14 = new Label();
			this.txtText = new TextBox();
			this.label10 = new Label();
			this.btnTextboxFont = new Button();
			this.btnUpdateText = new Button();
			this.pnlImageProperties = new Panel();
			this.label22 = new Label();
			this.txtImageX = new TextBox();
			this.label23 = new Label();
			this.txtImageY = new TextBox();
			this.label16 = new Label();
			this.txtImageW = new TextBox();
			this.label24 = new Label();
			this.txtImageH = new TextBox();
			this.chkAspectRatio = new CheckBox();
			this.pctImagePreview = new PictureBox();
			this.btnImageReplace = new Button();
			this.label26 = new Label();
			this.cmbImageTransition = new ComboBox();
			this.pnlLoadingImage = new Panel();
			this.label27 = new Label();
			this.lblPastedURL = new Label();
			this.lstMyPhotos = new ListView();
			this.columnHeader5 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.lstMyMusic = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.lstMyVideos = new ListView();
			this.columnHeaderThumbnail = new ColumnHeader();
			this.columnHeaderEmbedTag = new ColumnHeader();
			this.webBrowserPhotoBucket = new WebBrowser();
			this.webBrowserYouTube = new WebBrowser();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.spaceToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStripSelectedObject = new ContextMenuStrip(this.components);
			this.contextMenuStripProfileImage = new ContextMenuStrip(this.components);
			this.contextMenuStripPhotoTab = new ContextMenuStrip(this.components);
			this.contextMenuStripAppletBackground = new ContextMenuStrip(this.components);
			this.contextMenuStripTabTintColor = new ContextMenuStrip(this.components);
			this.contextMenuStripVideos = new ContextMenuStrip(this.components);
			this.contextMenuStripMusic = new ContextMenuStrip(this.components);
			this.contextMenuStripPhotos = new ContextMenuStrip(this.components);
			this.newToolStripMenuItem = new ToolStripMenuItem();
			this.openToolStripMenuItem = new ToolStripMenuItem();
			this.saveToolStripMenuItem = new ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new ToolStripMenuItem();
			this.previewInBrowserToolStripMenuItem = new ToolStripMenuItem();
			this.uploadToDesignSpaceServersToolStripMenuItem = new ToolStripMenuItem();
			this.changePasswordToolStripMenuItem = new ToolStripMenuItem();
			this.bringToFrontToolStripMenuItem = new ToolStripMenuItem();
			this.sendToBackToolStripMenuItem = new ToolStripMenuItem();
			this.centerHorizontalToolStripMenuItem = new ToolStripMenuItem();
			this.centerVerticalToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.deleteToolStripMenuItem = new ToolStripMenuItem();
			this.changeProfilePictureToolStripMenuItem = new ToolStripMenuItem();
			this.pasteURLOfProfilePictureToolStripMenuItem = new ToolStripMenuItem();
			this.insertImageToolStripMenuItem = new ToolStripMenuItem();
			this.insertTextboxToolStripMenuItem = new ToolStripMenuItem();
			this.appletBackgroundToolStripMenuItem = new ToolStripMenuItem();
			this.pasteURLToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItemTabTintColor = new ToolStripMenuItem();
			this.toolStripMenuItemPasteVideo = new ToolStripMenuItem();
			this.toolStripMenuItemPasteSongURL = new ToolStripMenuItem();
			this.toolStripMenuItemPastePhotoURL = new ToolStripMenuItem();
			this.menuStripDS.SuspendLayout();
			this.contextMenuStripSelectedObject.SuspendLayout();
			this.contextMenuStripProfileImage.SuspendLayout();
			this.contextMenuStripPhotoTab.SuspendLayout();
			this.contextMenuStripAppletBackground.SuspendLayout();
			this.contextMenuStripTabTintColor.SuspendLayout();
			this.contextMenuStripVideos.SuspendLayout();
			this.contextMenuStripMusic.SuspendLayout();
			this.contextMenuStripPhotos.SuspendLayout();
			this.SuspendLayout();
			// pctFormBackground
			this.pctFormBackground.BackColor = Color.FromArgb(36, 40, 48);
			this.pctFormBackground.Dock = DockStyle.Fill;
			this.pctFormBackground.Location = new Point(0, 0);
			this.pctFormBackground.Size = new Size(1270, 960);
			// pnlWorkspace
			this.pnlWorkspace.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left));
			this.pnlWorkspace.AutoScroll = true;
			this.pnlWorkspace.Location = new Point(10, 72);
			this.pnlWorkspace.Size = new Size(1043, 878);
			// pctBackground
			this.pctBackground.AllowDrop = true;
			this.pctBackground.BackgroundImageLayout = ImageLayout.Tile;
			this.pctBackground.Location = new Point(0, 0);
			this.pctBackground.Size = new Size(1024, 900);
			this.pctBackground.DragEnter += new DragEventHandler(this.pnlContent_DragEnter);
			this.pctBackground.MouseLeave += new System.EventHandler(this.pnlContent_MouseLeave);
			// pctAppletBackground
			this.pctAppletBackground.AllowDrop = true;
			this.pctAppletBackground.BackColor = Color.Transparent;
			this.pctAppletBackground.BackgroundImageLayout = ImageLayout.None;
			this.pctAppletBackground.ContextMenuStrip = this.contextMenuStripAppletBackground;
			this.pctAppletBackground.Location = new Point(0, 26);
			this.pctAppletBackground.Size = new Size(1024, 848);
			this.pctAppletBackground.DragEnter += new DragEventHandler(this.pnlContent_DragEnter);
			this.pctAppletBackground.MouseLeave += new System.EventHandler(this.pnlContent_MouseLeave);
			// pctProfileImage
			this.pctProfileImage.BackColor = Color.Transparent;
			this.pctProfileImage.BackgroundImageLayout = ImageLayout.Stretch;
			this.pctProfileImage.ContextMenuStrip = this.contextMenuStripProfileImage;
			this.pctProfileImage.Location = new Point(40, 42);
			this.pctProfileImage.Size = new Size(162, 215);
			// pctGradientHeadline
			this.pctGradientHeadline.Controls.Add(this.txtHeadline);
			this.pctGradientHeadline.BackColor = Color.FromArgb(112, 0, 0, 0);
			this.pctGradientHeadline.Location = new Point(215, 42);
			this.pctGradientHeadline.Size = new Size(170, 26);
			// pctGradientMood
			this.pctGradientMood.Controls.Add(this.txtMood);
			this.pctGradientMood.BackColor = Color.FromArgb(112, 0, 0, 0);
			this.pctGradientMood.Location = new Point(215, 72);
			this.pctGradientMood.Size = new Size(170, 26);
			// pctGradientLocation
			this.pctGradientLocation.Controls.Add(this.txtLocation);
			this.pctGradientLocation.BackColor = Color.FromArgb(112, 0, 0, 0);
			this.pctGradientLocation.Location = new Point(215, 102);
			this.pctGradientLocation.Size = new Size(170, 26);
			// pctGradientURL
			this.pctGradientURL.Controls.Add(this.txtURL);
			this.pctGradientURL.BackColor = Color.FromArgb(112, 0, 0, 0);
			this.pctGradientURL.Location = new Point(40, 270);
			this.pctGradientURL.Size = new Size(345, 26);
			// pctGradientContactOptions
			this.pctGradientContactOptions.BackColor = Color.FromArgb(112, 0, 0, 0);
			this.pctGradientContactOptions.Location = new Point(40, 365);
			this.pctGradientContactOptions.Size = new Size(280, 24);
			// lblURL
			this.lblURL.BackColor = Color.Transparent;
			this.lblURL.Cursor = Cursors.IBeam;
			this.lblURL.ForeColor = Color.White;
			this.lblURL.Location = new Point(4, 5);
			this.lblURL.Size = new Size(337, 16);
			this.lblURL.Text = "http://www.myspace.com/[your_page]";
			// txtURL
			this.txtURL.Location = new Point(2, 3);
			this.txtURL.Size = new Size(341, 20);
			this.txtURL.Visible = false;
			// lblHeadline
			this.lblHeadline.BackColor = Color.Transparent;
			this.lblHeadline.Cursor = Cursors.IBeam;
			this.lblHeadline.ForeColor = Color.White;
			this.lblHeadline.Location = new Point(4, 5);
			this.lblHeadline.Size = new Size(162, 16);
			this.lblHeadline.Text = "{Insert Headline}";
			// txtHeadline
			this.txtHeadline.Location = new Point(2, 3);
			this.txtHeadline.Size = new Size(166, 20);
			this.txtHeadline.Visible = false;
			// lblMood
			this.lblMood.BackColor = Color.Transparent;
			this.lblMood.Cursor = Cursors.IBeam;
			this.lblMood.ForeColor = Color.White;
			this.lblMood.Location = new Point(4, 5);
			this.lblMood.Size = new Size(162, 16);
			this.lblMood.Text = "{Insert Mood}";
			// txtMood
			this.txtMood.Location = new Point(2, 3);
			this.txtMood.Size = new Size(166, 20);
			this.txtMood.Visible = false;
			// lblLocation
			this.lblLocation.BackColor = Color.Transparent;
			this.lblLocation.Cursor = Cursors.IBeam;
			this.lblLocation.ForeColor = Color.White;
			this.lblLocation.Location = new Point(4, 5);
			this.lblLocation.Size = new Size(162, 16);
			this.lblLocation.Text = "{Insert Location}";
			// txtLocation
			this.txtLocation.Location = new Point(2, 3);
			this.txtLocation.Size = new Size(166, 20);
			this.txtLocation.Visible = false;
			// lblLabelContactOptions
			this.lblLabelContactOptions.BackColor = Color.Transparent;
			this.lblLabelContactOptions.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			this.lblLabelContactOptions.ForeColor = Color.White;
			this.lblLabelContactOptions.Location = new Point(4, 5);
			this.lblLabelContactOptions.Size = new Size(272, 16);
			this.lblLabelContactOptions.Text = "Contacting Me";
			// pctAboutMe
			this.pctAboutMe.BackColor = Color.Transparent;
			this.pctAboutMe.ContextMenuStrip = this.contextMenuStripTabTintColor;
			this.pctAboutMe.Cursor = Cursors.Hand;
			this.pctAboutMe.Location = new Point(959, 77);
			this.pctAboutMe.Size = new Size(65, 156);
			// pctInterests
			this.pctInterests.BackColor = Color.Transparent;
			this.pctInterests.ContextMenuStrip = this.contextMenuStripTabTintColor;
			this.pctInterests.Cursor = Cursors.Hand;
			this.pctInterests.Location = new Point(959, 233);
			this.pctInterests.Size = new Size(65, 156);
			// pctDetails
			this.pctDetails.BackColor = Color.Transparent;
			this.pctDetails.ContextMenuStrip = this.contextMenuStripTabTintColor;
			this.pctDetails.Cursor = Cursors.Hand;
			this.pctDetails.Location = new Point(959, 389);
			this.pctDetails.Size = new Size(65, 156);
			// pctImages
			this.pctImages.BackColor = Color.Transparent;
			this.pctImages.ContextMenuStrip = this.contextMenuStripPhotoTab;
			this.pctImages.Cursor = Cursors.Hand;
			this.pctImages.Location = new Point(959, 545);
			this.pctImages.Size = new Size(65, 156);
			// pctSendMessage
			this.pctSendMessage.BackColor = Color.FromArgb(64, 255, 255, 255);
			this.pctSendMessage.Location = new Point(40, 393);
			this.pctSendMessage.Size = new Size(138, 22);
			// pctAddToFriends
			this.pctAddToFriends.BackColor = Color.FromArgb(64, 255, 255, 255);
			this.pctAddToFriends.Location = new Point(40, 417);
			this.pctAddToFriends.Size = new Size(138, 22);
			// pctInstantMessage
			this.pctInstantMessage.BackColor = Color.FromArgb(64, 255, 255, 255);
			this.pctInstantMessage.Location = new Point(40, 441);
			this.pctInstantMessage.Size = new Size(138, 22);
			// pctAddToGroup
			this.pctAddToGroup.BackColor = Color.FromArgb(64, 255, 255, 255);
			this.pctAddToGroup.Location = new Point(40, 465);
			this.pctAddToGroup.Size = new Size(138, 22);
			// pctForwardToFriend
			this.pctForwardToFriend.BackColor = Color.FromArgb(64, 255, 255, 255);
			this.pctForwardToFriend.Location = new Point(180, 393);
			this.pctForwardToFriend.Size = new Size(138, 22);
			// pctAddToFavorites
			this.pctAddToFavorites.BackColor = Color.FromArgb(64, 255, 255, 255);
			this.pctAddToFavorites.Location = new Point(180, 417);
			this.pctAddToFavorites.Size = new Size(138, 22);
			// pctBlockUser
			this.pctBlockUser.BackColor = Color.FromArgb(64, 255, 255, 255);
			this.pctBlockUser.Location = new Point(180, 441);
			this.pctBlockUser.Size = new Size(138, 22);
			// pctRankUser
			this.pctRankUser.BackColor = Color.FromArgb(64, 255, 255, 255);
			this.pctRankUser.Location = new Point(180, 465);
			this.pctRankUser.Size = new Size(138, 22);
			// pctMenu
			this.pctMenu.BackColor = Color.Transparent;
			this.pctMenu.Cursor = Cursors.Hand;
			this.pctMenu.Image = Resources.Button_Small;
			this.pctMenu.Location = new Point(10, 8);
			this.pctMenu.Size = new Size(50, 40);
			// label8
			this.label8.BackColor = Color.Transparent;
			this.label8.Font = new Font("Microsoft Sans Serif", 7F);
			this.label8.ForeColor = Color.White;
			this.label8.Location = new Point(5, 50);
			this.label8.Size = new Size(60, 16);
			this.label8.Text = "Menu";
			this.label8.TextAlign = ContentAlignment.TopCenter;
			// pctUndo
			this.pctUndo.BackColor = Color.Transparent;
			this.pctUndo.Cursor = Cursors.Hand;
			this.pctUndo.Enabled = false;
			this.pctUndo.Image = Resources.UndoButton;
			this.pctUndo.Location = new Point(70, 8);
			this.pctUndo.Size = new Size(50, 40);
			// label3
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new Font("Microsoft Sans Serif", 7F);
			this.label3.ForeColor = Color.White;
			this.label3.Location = new Point(65, 50);
			this.label3.Size = new Size(60, 16);
			this.label3.Text = "Undo";
			this.label3.TextAlign = ContentAlignment.TopCenter;
			// pctRedo
			this.pctRedo.BackColor = Color.Transparent;
			this.pctRedo.Cursor = Cursors.Hand;
			this.pctRedo.Enabled = false;
			this.pctRedo.Image = Resources.RedoButton;
			this.pctRedo.Location = new Point(130, 8);
			this.pctRedo.Size = new Size(50, 40);
			// label4
			this.label4.BackColor = Color.Transparent;
			this.label4.Font = new Font("Microsoft Sans Serif", 7F);
			this.label4.ForeColor = Color.White;
			this.label4.Location = new Point(125, 50);
			this.label4.Size = new Size(60, 16);
			this.label4.Text = "Redo";
			this.label4.TextAlign = ContentAlignment.TopCenter;
			// pctPageOptions
			this.pctPageOptions.BackColor = Color.Transparent;
			this.pctPageOptions.Cursor = Cursors.Hand;
			this.pctPageOptions.Image = Resources.OptionsButton;
			this.pctPageOptions.Location = new Point(190, 8);
			this.pctPageOptions.Size = new Size(50, 40);
			// label25
			this.label25.BackColor = Color.Transparent;
			this.label25.Font = new Font("Microsoft Sans Serif", 7F);
			this.label25.ForeColor = Color.White;
			this.label25.Location = new Point(185, 50);
			this.label25.Size = new Size(60, 16);
			this.label25.Text = "Options";
			this.label25.TextAlign = ContentAlignment.TopCenter;
			// pctPreviewInBrowser
			this.pctPreviewInBrowser.BackColor = Color.Transparent;
			this.pctPreviewInBrowser.Cursor = Cursors.Hand;
			this.pctPreviewInBrowser.Image = Resources.PreviewInBrowserButton;
			this.pctPreviewInBrowser.Location = new Point(250, 8);
			this.pctPreviewInBrowser.Size = new Size(50, 40);
			// label31
			this.label31.BackColor = Color.Transparent;
			this.label31.Font = new Font("Microsoft Sans Serif", 7F);
			this.label31.ForeColor = Color.White;
			this.label31.Location = new Point(245, 50);
			this.label31.Size = new Size(60, 16);
			this.label31.Text = "Preview";
			this.label31.TextAlign = ContentAlignment.TopCenter;
			// pctPhotoBucket
			this.pctPhotoBucket.BackColor = Color.Transparent;
			this.pctPhotoBucket.Cursor = Cursors.Hand;
			this.pctPhotoBucket.Image = Resources.PhotoBucket;
			this.pctPhotoBucket.Location = new Point(310, 8);
			this.pctPhotoBucket.Size = new Size(50, 40);
			// label7
			this.label7.BackColor = Color.Transparent;
			this.label7.Font = new Font("Microsoft Sans Serif", 7F);
			this.label7.ForeColor = Color.White;
			this.label7.Location = new Point(305, 50);
			this.label7.Size = new Size(60, 16);
			this.label7.Text = "PhotoBucket";
			this.label7.TextAlign = ContentAlignment.TopCenter;
			// pctYouTube
			this.pctYouTube.BackColor = Color.Transparent;
			this.pctYouTube.Cursor = Cursors.Hand;
			this.pctYouTube.Image = Resources.YouTube;
			this.pctYouTube.Location = new Point(370, 8);
			this.pctYouTube.Size = new Size(50, 40);
			// label28
			this.label28.BackColor = Color.Transparent;
			this.label28.Font = new Font("Microsoft Sans Serif", 7F);
			this.label28.ForeColor = Color.White;
			this.label28.Location = new Point(365, 50);
			this.label28.Size = new Size(60, 16);
			this.label28.Text = "YouTube";
			this.label28.TextAlign = ContentAlignment.TopCenter;
			// pctMyPhotos
			this.pctMyPhotos.BackColor = Color.Transparent;
			this.pctMyPhotos.Cursor = Cursors.Hand;
			this.pctMyPhotos.Image = Resources.ImageButton;
			this.pctMyPhotos.Location = new Point(430, 8);
			this.pctMyPhotos.Size = new Size(50, 40);
			// label32
			this.label32.BackColor = Color.Transparent;
			this.label32.Font = new Font("Microsoft Sans Serif", 7F);
			this.label32.ForeColor = Color.White;
			this.label32.Location = new Point(425, 50);
			this.label32.Size = new Size(60, 16);
			this.label32.Text = "My Photos";
			this.label32.TextAlign = ContentAlignment.TopCenter;
			// pctMyMusic
			this.pctMyMusic.BackColor = Color.Transparent;
			this.pctMyMusic.Cursor = Cursors.Hand;
			this.pctMyMusic.Image = Resources.MyMusicButton;
			this.pctMyMusic.Location = new Point(490, 8);
			this.pctMyMusic.Size = new Size(50, 40);
			// label30
			this.label30.BackColor = Color.Transparent;
			this.label30.Font = new Font("Microsoft Sans Serif", 7F);
			this.label30.ForeColor = Color.White;
			this.label30.Location = new Point(485, 50);
			this.label30.Size = new Size(60, 16);
			this.label30.Text = "My Music";
			this.label30.TextAlign = ContentAlignment.TopCenter;
			// pctMyVideos
			this.pctMyVideos.BackColor = Color.Transparent;
			this.pctMyVideos.Cursor = Cursors.Hand;
			this.pctMyVideos.Image = Resources.MyVideosButton;
			this.pctMyVideos.Location = new Point(550, 8);
			this.pctMyVideos.Size = new Size(50, 40);
			// label29
			this.label29.BackColor = Color.Transparent;
			this.label29.Font = new Font("Microsoft Sans Serif", 7F);
			this.label29.ForeColor = Color.White;
			this.label29.Location = new Point(545, 50);
			this.label29.Size = new Size(60, 16);
			this.label29.Text = "My Videos";
			this.label29.TextAlign = ContentAlignment.TopCenter;
			// pctImage
			this.pctImage.BackColor = Color.Transparent;
			this.pctImage.Cursor = Cursors.Hand;
			this.pctImage.Image = Resources.ImageButton;
			this.pctImage.Location = new Point(610, 8);
			this.pctImage.Size = new Size(50, 40);
			// lblLabelImage
			this.lblLabelImage.BackColor = Color.Transparent;
			this.lblLabelImage.Font = new Font("Microsoft Sans Serif", 7F);
			this.lblLabelImage.ForeColor = Color.White;
			this.lblLabelImage.Location = new Point(605, 50);
			this.lblLabelImage.Size = new Size(60, 16);
			this.lblLabelImage.Text = "Image";
			this.lblLabelImage.TextAlign = ContentAlignment.TopCenter;
			// pctTextbox
			this.pctTextbox.BackColor = Color.Transparent;
			this.pctTextbox.Cursor = Cursors.Hand;
			this.pctTextbox.Image = Resources.TextButton;
			this.pctTextbox.Location = new Point(670, 8);
			this.pctTextbox.Size = new Size(50, 40);
			// lblLabelTextbox
			this.lblLabelTextbox.BackColor = Color.Transparent;
			this.lblLabelTextbox.Font = new Font("Microsoft Sans Serif", 7F);
			this.lblLabelTextbox.ForeColor = Color.White;
			this.lblLabelTextbox.Location = new Point(665, 50);
			this.lblLabelTextbox.Size = new Size(60, 16);
			this.lblLabelTextbox.Text = "Textbox";
			this.lblLabelTextbox.TextAlign = ContentAlignment.TopCenter;
			// pnlWebNav
			this.pnlWebNav.Controls.Add(this.pctNavBack);
			this.pnlWebNav.Controls.Add(this.pctNavNext);
			this.pnlWebNav.BackColor = Color.FromArgb(36, 40, 48);
			this.pnlWebNav.Location = new Point(740, 8);
			this.pnlWebNav.Size = new Size(110, 40);
			this.pnlWebNav.Visible = false;
			// pctNavBack
			this.pctNavBack.BackColor = Color.FromArgb(74, 90, 112);
			this.pctNavBack.Cursor = Cursors.Hand;
			this.pctNavBack.Location = new Point(0, 0);
			this.pctNavBack.Size = new Size(50, 40);
			// pctNavNext
			this.pctNavNext.BackColor = Color.FromArgb(74, 90, 112);
			this.pctNavNext.Cursor = Cursors.Hand;
			this.pctNavNext.Location = new Point(60, 0);
			this.pctNavNext.Size = new Size(50, 40);
			// label9
			this.label9.BackColor = Color.Transparent;
			this.label9.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
			this.label9.ForeColor = Color.White;
			this.label9.Location = new Point(870, 8);
			this.label9.Size = new Size(200, 34);
			this.label9.Text = "DesignSpace";
			// pnlVersion
			this.pnlVersion.Controls.Add(this.lblVersion);
			this.pnlVersion.BackColor = Color.Transparent;
			this.pnlVersion.Location = new Point(872, 46);
			this.pnlVersion.Size = new Size(170, 18);
			// lblVersion
			this.lblVersion.Dock = DockStyle.Fill;
			this.lblVersion.ForeColor = Color.Silver;
			this.lblVersion.Location = new Point(0, 0);
			this.lblVersion.Size = new Size(170, 18);
			// label11
			this.label11.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.label11.BackColor = Color.Transparent;
			this.label11.ForeColor = Color.White;
			this.label11.Location = new Point(1100, 12);
			this.label11.Size = new Size(20, 16);
			this.label11.Text = "X:";
			// lblPointerX
			this.lblPointerX.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.lblPointerX.BackColor = Color.Transparent;
			this.lblPointerX.ForeColor = Color.White;
			this.lblPointerX.Location = new Point(1120, 12);
			this.lblPointerX.Size = new Size(50, 16);
			// label12
			this.label12.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.label12.BackColor = Color.Transparent;
			this.label12.ForeColor = Color.White;
			this.label12.Location = new Point(1100, 30);
			this.label12.Size = new Size(20, 16);
			this.label12.Text = "Y:";
			// lblPointerY
			this.lblPointerY.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.lblPointerY.BackColor = Color.Transparent;
			this.lblPointerY.ForeColor = Color.White;
			this.lblPointerY.Location = new Point(1120, 30);
			this.lblPointerY.Size = new Size(50, 16);
			// pctMinimize
			this.pctMinimize.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.pctMinimize.BackColor = Color.Transparent;
			this.pctMinimize.Image = Resources.MinimizeButton;
			this.pctMinimize.Location = new Point(1212, 8);
			this.pctMinimize.Size = new Size(22, 22);
			// pctClose
			this.pctClose.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.pctClose.BackColor = Color.Transparent;
			this.pctClose.Image = Resources.CloseButton;
			this.pctClose.Location = new Point(1240, 8);
			this.pctClose.Size = new Size(22, 22);
			// pnlMenu
			this.pnlMenu.Controls.Add(this.menuStripDS);
			this.pnlMenu.Location = new Point(10, 72);
			this.pnlMenu.Size = new Size(220, 24);
			this.pnlMenu.Visible = false;
			// menuStripDS
			this.menuStripDS.Items.AddRange(new ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.spaceToolStripMenuItem});
			this.menuStripDS.Dock = DockStyle.Fill;
			this.menuStripDS.Location = new Point(0, 0);
			this.menuStripDS.Size = new Size(220, 24);
			// pnlPageOptions
			this.pnlPageOptions.Controls.Add(this.lblLabelPageOptions);
			this.pnlPageOptions.Controls.Add(this.lblLabelBackgroundColor);
			this.pnlPageOptions.Controls.Add(this.lblBackgroundColor);
			this.pnlPageOptions.Controls.Add(this.lblLabelBackgroundImage);
			this.pnlPageOptions.Controls.Add(this.btnBackground);
			this.pnlPageOptions.Controls.Add(this.lblLabelBackgroundImagePreview);
			this.pnlPageOptions.Controls.Add(this.pctBackgroundPreview);
			this.pnlPageOptions.Controls.Add(this.lblLabelBackgroundStyle);
			this.pnlPageOptions.Controls.Add(this.cmbBackgroundStyle);
			this.pnlPageOptions.Controls.Add(this.lblLabelBackgroundScrolling);
			this.pnlPageOptions.Controls.Add(this.cmbBackgroundScrolling);
			this.pnlPageOptions.Controls.Add(this.lblLabelAppletBackgroundImage);
			this.pnlPageOptions.Controls.Add(this.btnAppletBackground);
			this.pnlPageOptions.Controls.Add(this.lblLabelProfileImage);
			this.pnlPageOptions.Controls.Add(this.btnProfileImage);
			this.pnlPageOptions.Controls.Add(this.lblLabelTableTileImage);
			this.pnlPageOptions.Controls.Add(this.btnTableTile);
			this.pnlPageOptions.Controls.Add(this.lblLabelTableTileImagePreview);
			this.pnlPageOptions.Controls.Add(this.pctTableTilePreview);
			this.pnlPageOptions.Controls.Add(this.lblLabelFontFamily);
			this.pnlPageOptions.Controls.Add(this.btnFontFamily);
			this.pnlPageOptions.Controls.Add(this.lblFontPreview);
			this.pnlPageOptions.Controls.Add(this.lblLabelFontColor);
			this.pnlPageOptions.Controls.Add(this.lblFontColor);
			this.pnlPageOptions.Controls.Add(this.lblLabelLinkColor);
			this.pnlPageOptions.Controls.Add(this.lblLinkColor);
			this.pnlPageOptions.Controls.Add(this.lblLabelTabTintColor);
			this.pnlPageOptions.Controls.Add(this.lblTabTintColor);
			this.pnlPageOptions.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.pnlPageOptions.BackColor = Color.FromArgb(52, 58, 68);
			this.pnlPageOptions.BorderStyle = BorderStyle.FixedSingle;
			this.pnlPageOptions.Location = new Point(1060, 72);
			this.pnlPageOptions.Size = new Size(202, 484);
			this.pnlPageOptions.Visible = false;
			// lblLabelPageOptions
			this.lblLabelPageOptions.BackColor = Color.Transparent;
			this.lblLabelPageOptions.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
			this.lblLabelPageOptions.ForeColor = Color.White;
			this.lblLabelPageOptions.Location = new Point(5, 5);
			this.lblLabelPageOptions.Size = new Size(190, 20);
			this.lblLabelPageOptions.Text = "Page Options";
			// lblLabelBackgroundColor
			this.lblLabelBackgroundColor.BackColor = Color.Transparent;
			this.lblLabelBackgroundColor.ForeColor = Color.White;
			this.lblLabelBackgroundColor.Location = new Point(5, 35);
			this.lblLabelBackgroundColor.Size = new Size(120, 16);
			this.lblLabelBackgroundColor.Text = "Background Color:";
			// lblBackgroundColor
			this.lblBackgroundColor.BorderStyle = BorderStyle.FixedSingle;
			this.lblBackgroundColor.Cursor = Cursors.Hand;
			this.lblBackgroundColor.Location = new Point(128, 32);
			this.lblBackgroundColor.Size = new Size(66, 20);
			// lblLabelBackgroundImage
			this.lblLabelBackgroundImage.BackColor = Color.Transparent;
			this.lblLabelBackgroundImage.ForeColor = Color.White;
			this.lblLabelBackgroundImage.Location = new Point(5, 61);
			this.lblLabelBackgroundImage.Size = new Size(120, 16);
			this.lblLabelBackgroundImage.Text = "Background Image:";
			// btnBackground
			this.btnBackground.Location = new Point(128, 57);
			this.btnBackground.Size = new Size(66, 23);
			this.btnBackground.Text = "Paste URL";
			// lblLabelBackgroundImagePreview
			this.lblLabelBackgroundImagePreview.BackColor = Color.Transparent;
			this.lblLabelBackgroundImagePreview.ForeColor = Color.White;
			this.lblLabelBackgroundImagePreview.Location = new Point(5, 87);
			this.lblLabelBackgroundImagePreview.Size = new Size(120, 16);
			this.lblLabelBackgroundImagePreview.Text = "Preview:";
			// pctBackgroundPreview
			this.pctBackgroundPreview.BorderStyle = BorderStyle.FixedSingle;
			this.pctBackgroundPreview.Location = new Point(128, 84);
			this.pctBackgroundPreview.Size = new Size(66, 44);
			// lblLabelBackgroundStyle
			this.lblLabelBackgroundStyle.BackColor = Color.Transparent;
			this.lblLabelBackgroundStyle.ForeColor = Color.White;
			this.lblLabelBackgroundStyle.Location = new Point(5, 137);
			this.lblLabelBackgroundStyle.Size = new Size(86, 16);
			this.lblLabelBackgroundStyle.Text = "Style:";
			// cmbBackgroundStyle
			this.cmbBackgroundStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBackgroundStyle.Items.AddRange(new object[] {
			"Tile",
			"Center",
			"None"});
			this.cmbBackgroundStyle.Location = new Point(94, 134);
			this.cmbBackgroundStyle.Size = new Size(100, 21);
			// lblLabelBackgroundScrolling
			this.lblLabelBackgroundScrolling.BackColor = Color.Transparent;
			this.lblLabelBackgroundScrolling.ForeColor = Color.White;
			this.lblLabelBackgroundScrolling.Location = new Point(5, 164);
			this.lblLabelBackgroundScrolling.Size = new Size(86, 16);
			this.lblLabelBackgroundScrolling.Text = "Scrolling:";
			// cmbBackgroundScrolling
			this.cmbBackgroundScrolling.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBackgroundScrolling.Items.AddRange(new object[] {
			"Scroll",
			"Fixed"});
			this.cmbBackgroundScrolling.Location = new Point(94, 161);
			this.cmbBackgroundScrolling.Size = new Size(100, 21);
			// lblLabelAppletBackgroundImage
			this.lblLabelAppletBackgroundImage.BackColor = Color.Transparent;
			this.lblLabelAppletBackgroundImage.ForeColor = Color.White;
			this.lblLabelAppletBackgroundImage.Location = new Point(5, 192);
			this.lblLabelAppletBackgroundImage.Size = new Size(120, 16);
			this.lblLabelAppletBackgroundImage.Text = "Applet Background:";
			// btnAppletBackground
			this.btnAppletBackground.Location = new Point(128, 188);
			this.btnAppletBackground.Size = new Size(66, 23);
			this.btnAppletBackground.Text = "Paste URL";
			// lblLabelProfileImage
			this.lblLabelProfileImage.BackColor = Color.Transparent;
			this.lblLabelProfileImage.ForeColor = Color.White;
			this.lblLabelProfileImage.Location = new Point(5, 219);
			this.lblLabelProfileImage.Size = new Size(120, 16);
			this.lblLabelProfileImage.Text = "Profile Image:";
			// btnProfileImage
			this.btnProfileImage.Location = new Point(128, 215);
			this.btnProfileImage.Size = new Size(66, 23);
			this.btnProfileImage.Text = "Paste URL";
			// lblLabelTableTileImage
			this.lblLabelTableTileImage.BackColor = Color.Transparent;
			this.lblLabelTableTileImage.ForeColor = Color.White;
			this.lblLabelTableTileImage.Location = new Point(5, 246);
			this.lblLabelTableTileImage.Size = new Size(120, 16);
			this.lblLabelTableTileImage.Text = "Table Tile:";
			// btnTableTile
			this.btnTableTile.Location = new Point(128, 242);
			this.btnTableTile.Size = new Size(66, 23);
			this.btnTableTile.Text = "Paste URL";
			// lblLabelTableTileImagePreview
			this.lblLabelTableTileImagePreview.BackColor = Color.Transparent;
			this.lblLabelTableTileImagePreview.ForeColor = Color.White;
			this.lblLabelTableTileImagePreview.Location = new Point(5, 272);
			this.lblLabelTableTileImagePreview.Size = new Size(120, 16);
			this.lblLabelTableTileImagePreview.Text = "Preview:";
			// pctTableTilePreview
			this.pctTableTilePreview.BorderStyle = BorderStyle.FixedSingle;
			this.pctTableTilePreview.Location = new Point(128, 269);
			this.pctTableTilePreview.Size = new Size(66, 44);
			// lblLabelFontFamily
			this.lblLabelFontFamily.BackColor = Color.Transparent;
			this.lblLabelFontFamily.ForeColor = Color.White;
			this.lblLabelFontFamily.Location = new Point(5, 323);
			this.lblLabelFontFamily.Size = new Size(120, 16);
			this.lblLabelFontFamily.Text = "Font:";
			// btnFontFamily
			this.btnFontFamily.Location = new Point(128, 319);
			this.btnFontFamily.Size = new Size(66, 23);
			this.btnFontFamily.Text = "Choose...";
			// lblFontPreview
			this.lblFontPreview.BackColor = Color.Transparent;
			this.lblFontPreview.ForeColor = Color.White;
			this.lblFontPreview.Location = new Point(5, 346);
			this.lblFontPreview.Size = new Size(190, 48);
			this.lblFontPreview.Text = "Font Preview";
			// lblLabelFontColor
			this.lblLabelFontColor.BackColor = Color.Transparent;
			this.lblLabelFontColor.ForeColor = Color.White;
			this.lblLabelFontColor.Location = new Point(5, 403);
			this.lblLabelFontColor.Size = new Size(120, 16);
			this.lblLabelFontColor.Text = "Font Color:";
			// lblFontColor
			this.lblFontColor.BorderStyle = BorderStyle.FixedSingle;
			this.lblFontColor.Cursor = Cursors.Hand;
			this.lblFontColor.Location = new Point(128, 400);
			this.lblFontColor.Size = new Size(66, 20);
			// lblLabelLinkColor
			this.lblLabelLinkColor.BackColor = Color.Transparent;
			this.lblLabelLinkColor.ForeColor = Color.White;
			this.lblLabelLinkColor.Location = new Point(5, 429);
			this.lblLabelLinkColor.Size = new Size(120, 16);
			this.lblLabelLinkColor.Text = "Link Color:";
			// lblLinkColor
			this.lblLinkColor.BorderStyle = BorderStyle.FixedSingle;
			this.lblLinkColor.Cursor = Cursors.Hand;
			this.lblLinkColor.Location = new Point(128, 426);
			this.lblLinkColor.Size = new Size(66, 20);
			// lblLabelTabTintColor
			this.lblLabelTabTintColor.BackColor = Color.Transparent;
			this.lblLabelTabTintColor.ForeColor = Color.White;
			this.lblLabelTabTintColor.Location = new Point(5, 455);
			this.lblLabelTabTintColor.Size = new Size(120, 16);
			this.lblLabelTabTintColor.Text = "Tab Tint Color:";
			// lblTabTintColor
			this.lblTabTintColor.BorderStyle = BorderStyle.FixedSingle;
			this.lblTabTintColor.Cursor = Cursors.Hand;
			this.lblTabTintColor.ContextMenuStrip = this.contextMenuStripTabTintColor;
			this.lblTabTintColor.Location = new Point(128, 452);
			this.lblTabTintColor.Size = new Size(66, 20);
			// pnlMySpaceCode
			this.pnlMySpaceCode.Controls.Add(this.lblLabelMySpaceCode);
			this.pnlMySpaceCode.Controls.Add(this.lblLabelMySpaceInstructions);
			this.pnlMySpaceCode.Controls.Add(this.txtMySpaceCode);
			this.pnlMySpaceCode.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.pnlMySpaceCode.BackColor = Color.FromArgb(52, 58, 68);
			this.pnlMySpaceCode.BorderStyle = BorderStyle.FixedSingle;
			this.pnlMySpaceCode.Location = new Point(1060, 566);
			this.pnlMySpaceCode.Size = new Size(202, 330);
			this.pnlMySpaceCode.Visible = false;
			// lblLabelMySpaceCode
			this.lblLabelMySpaceCode.BackColor = Color.Transparent;
			this.lblLabelMySpaceCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
			this.lblLabelMySpaceCode.ForeColor = Color.White;
			this.lblLabelMySpaceCode.Location = new Point(5, 5);
			this.lblLabelMySpaceCode.Size = new Size(190, 20);
			this.lblLabelMySpaceCode.Text = "Your Page Code";
			// lblLabelMySpaceInstructions
			this.lblLabelMySpaceInstructions.BackColor = Color.Transparent;
			this.lblLabelMySpaceInstructions.ForeColor = Color.White;
			this.lblLabelMySpaceInstructions.Location = new Point(5, 28);
			this.lblLabelMySpaceInstructions.Size = new Size(190, 56);
			this.lblLabelMySpaceInstructions.Text = "Click the code to copy it again, then paste it into the About Me section of your profile.";
			// txtMySpaceCode
			this.txtMySpaceCode.Location = new Point(5, 88);
			this.txtMySpaceCode.Multiline = true;
			this.txtMySpaceCode.ReadOnly = true;
			this.txtMySpaceCode.ScrollBars = ScrollBars.Vertical;
			this.txtMySpaceCode.Size = new Size(190, 234);
			// pnlTextboxProperties
			this.pnlTextboxProperties.Controls.Add(this.label15);
			this.pnlTextboxProperties.Controls.Add(this.label1);
			this.pnlTextboxProperties.Controls.Add(this.txtTextX);
			this.pnlTextboxProperties.Controls.Add(this.label2);
			this.pnlTextboxProperties.Controls.Add(this.txtTextY);
			this.pnlTextboxProperties.Controls.Add(this.label13);
			this.pnlTextboxProperties.Controls.Add(this.txtTextW);
			this.pnlTextboxProperties.Controls.Add(this.label5);
			this.pnlTextboxProperties.Controls.Add(this.txtTextH);
			this.pnlTextboxProperties.Controls.Add(this.label14);
			this.pnlTextboxProperties.Controls.Add(this.txtText);
			this.pnlTextboxProperties.Controls.Add(this.label10);
			this.pnlTextboxProperties.Controls.Add(this.btnTextboxFont);
			this.pnlTextboxProperties.Controls.Add(this.btnUpdateText);
			this.pnlTextboxProperties.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.pnlTextboxProperties.BackColor = Color.FromArgb(52, 58, 68);
			this.pnlTextboxProperties.Location = new Point(1060, 566);
			this.pnlTextboxProperties.Size = new Size(202, 176);
			this.pnlTextboxProperties.Visible = false;
			// label15
			this.label15.ForeColor = Color.White;
			this.label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			this.label15.Location = new Point(5, 5);
			this.label15.Size = new Size(190, 16);
			this.label15.Text = "Textbox";
			// label1
			this.label1.ForeColor = Color.White;
			this.label1.Location = new Point(5, 31);
			this.label1.Size = new Size(22, 16);
			this.label1.Text = "X:";
			// txtTextX
			this.txtTextX.Location = new Point(29, 28);
			this.txtTextX.Size = new Size(60, 20);
			// label2
			this.label2.ForeColor = Color.White;
			this.label2.Location = new Point(100, 31);
			this.label2.Size = new Size(22, 16);
			this.label2.Text = "Y:";
			// txtTextY
			this.txtTextY.Location = new Point(124, 28);
			this.txtTextY.Size = new Size(60, 20);
			// label13
			this.label13.ForeColor = Color.White;
			this.label13.Location = new Point(5, 57);
			this.label13.Size = new Size(22, 16);
			this.label13.Text = "W:";
			// txtTextW
			this.txtTextW.Location = new Point(29, 54);
			this.txtTextW.Size = new Size(60, 20);
			// label5
			this.label5.ForeColor = Color.White;
			this.label5.Location = new Point(100, 57);
			this.label5.Size = new Size(22, 16);
			this.label5.Text = "H:";
			// txtTextH
			this.txtTextH.Location = new Point(124, 54);
			this.txtTextH.Size = new Size(60, 20);
			// label14
			this.label14.ForeColor = Color.White;
			this.label14.Location = new Point(5, 80);
			this.label14.Size = new Size(190, 16);
			this.label14.Text = "Text:";
			// txtText
			this.txtText.Location = new Point(5, 98);
			this.txtText.Multiline = true;
			this.txtText.Size = new Size(190, 40);
			// label10
			this.label10.ForeColor = Color.White;
			this.label10.Location = new Point(5, 148);
			this.label10.Size = new Size(34, 16);
			this.label10.Text = "Font:";
			// btnTextboxFont
			this.btnTextboxFont.Location = new Point(40, 144);
			this.btnTextboxFont.Size = new Size(70, 23);
			this.btnTextboxFont.Text = "Choose...";
			// btnUpdateText
			this.btnUpdateText.Location = new Point(125, 144);
			this.btnUpdateText.Size = new Size(70, 23);
			this.btnUpdateText.Text = "Update";
			// pnlImageProperties
			this.pnlImageProperties.Controls.Add(this.label22);
			this.pnlImageProperties.Controls.Add(this.txtImageX);
			this.pnlImageProperties.Controls.Add(this.label23);
			this.pnlImageProperties.Controls.Add(this.txtImageY);
			this.pnlImageProperties.Controls.Add(this.label16);
			this.pnlImageProperties.Controls.Add(this.txtImageW);
			this.pnlImageProperties.Controls.Add(this.label24);
			this.pnlImageProperties.Controls.Add(this.txtImageH);
			this.pnlImageProperties.Controls.Add(this.chkAspectRatio);
			this.pnlImageProperties.Controls.Add(this.pctImagePreview);
			this.pnlImageProperties.Controls.Add(this.btnImageReplace);
			this.pnlImageProperties.Controls.Add(this.label26);
			this.pnlImageProperties.Controls.Add(this.cmbImageTransition);
			this.pnlImageProperties.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.pnlImageProperties.BackColor = Color.FromArgb(52, 58, 68);
			this.pnlImageProperties.Location = new Point(1060, 566);
			this.pnlImageProperties.Size = new Size(202, 204);
			this.pnlImageProperties.Visible = false;
			// label22
			this.label22.ForeColor = Color.White;
			this.label22.Location = new Point(5, 11);
			this.label22.Size = new Size(22, 16);
			this.label22.Text = "X:";
			// txtImageX
			this.txtImageX.Location = new Point(29, 8);
			this.txtImageX.Size = new Size(60, 20);
			// label23
			this.label23.ForeColor = Color.White;
			this.label23.Location = new Point(100, 11);
			this.label23.Size = new Size(22, 16);
			this.label23.Text = "Y:";
			// txtImageY
			this.txtImageY.Location = new Point(124, 8);
			this.txtImageY.Size = new Size(60, 20);
			// label16
			this.label16.ForeColor = Color.White;
			this.label16.Location = new Point(5, 37);
			this.label16.Size = new Size(22, 16);
			this.label16.Text = "W:";
			// txtImageW
			this.txtImageW.Location = new Point(29, 34);
			this.txtImageW.Size = new Size(60, 20);
			// label24
			this.label24.ForeColor = Color.White;
			this.label24.Location = new Point(100, 37);
			this.label24.Size = new Size(22, 16);
			this.label24.Text = "H:";
			// txtImageH
			this.txtImageH.Location = new Point(124, 34);
			this.txtImageH.Size = new Size(60, 20);
			// chkAspectRatio
			this.chkAspectRatio.ForeColor = Color.White;
			this.chkAspectRatio.Location = new Point(5, 60);
			this.chkAspectRatio.Size = new Size(190, 20);
			this.chkAspectRatio.Text = "Keep aspect ratio";
			// pctImagePreview
			this.pctImagePreview.BorderStyle = BorderStyle.FixedSingle;
			this.pctImagePreview.Location = new Point(5, 86);
			this.pctImagePreview.Size = new Size(90, 68);
			// btnImageReplace
			this.btnImageReplace.Location = new Point(105, 86);
			this.btnImageReplace.Size = new Size(90, 23);
			this.btnImageReplace.Text = "Replace...";
			// label26
			this.label26.ForeColor = Color.White;
			this.label26.Location = new Point(5, 168);
			this.label26.Size = new Size(64, 16);
			this.label26.Text = "Transition:";
			// cmbImageTransition
			this.cmbImageTransition.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbImageTransition.Items.AddRange(new object[] {
			"None",
			"Fade",
			"Slide"});
			this.cmbImageTransition.Location = new Point(70, 165);
			this.cmbImageTransition.Size = new Size(125, 21);
			// pnlLoadingImage
			this.pnlLoadingImage.Controls.Add(this.label27);
			this.pnlLoadingImage.Controls.Add(this.lblPastedURL);
			this.pnlLoadingImage.BackColor = Color.FromArgb(52, 58, 68);
			this.pnlLoadingImage.BorderStyle = BorderStyle.FixedSingle;
			this.pnlLoadingImage.Location = new Point(300, 420);
			this.pnlLoadingImage.Size = new Size(460, 56);
			this.pnlLoadingImage.Visible = false;
			// label27
			this.label27.ForeColor = Color.White;
			this.label27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			this.label27.Location = new Point(8, 8);
			this.label27.Size = new Size(440, 16);
			this.label27.Text = "Loading image from:";
			// lblPastedURL
			this.lblPastedURL.ForeColor = Color.White;
			this.lblPastedURL.Location = new Point(8, 30);
			this.lblPastedURL.Size = new Size(440, 16);
			// lstMyPhotos
			this.lstMyPhotos.Columns.AddRange(new ColumnHeader[] {
			this.columnHeader5,
			this.columnHeader3,
			this.columnHeader4});
			this.lstMyPhotos.ContextMenuStrip = this.contextMenuStripPhotos;
			this.lstMyPhotos.FullRowSelect = true;
			this.lstMyPhotos.HideSelection = false;
			this.lstMyPhotos.Location = new Point(20, 82);
			this.lstMyPhotos.Size = new Size(620, 420);
			this.lstMyPhotos.View = View.Details;
			this.lstMyPhotos.Visible = false;
			// columnHeader5
			this.columnHeader5.Text = "Photo";
			this.columnHeader5.Width = 130;
			// columnHeader3
			this.columnHeader3.Text = "Caption";
			this.columnHeader3.Width = 200;
			// columnHeader4
			this.columnHeader4.Text = "URL";
			this.columnHeader4.Width = 270;
			// lstMyMusic
			this.lstMyMusic.Columns.AddRange(new ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2});
			this.lstMyMusic.ContextMenuStrip = this.contextMenuStripMusic;
			this.lstMyMusic.FullRowSelect = true;
			this.lstMyMusic.HideSelection = false;
			this.lstMyMusic.Location = new Point(20, 82);
			this.lstMyMusic.Size = new Size(620, 420);
			this.lstMyMusic.View = View.Details;
			this.lstMyMusic.Visible = false;
			// columnHeader1
			this.columnHeader1.Text = "Title";
			this.columnHeader1.Width = 250;
			// columnHeader2
			this.columnHeader2.Text = "URL";
			this.columnHeader2.Width = 350;
			// lstMyVideos
			this.lstMyVideos.Columns.AddRange(new ColumnHeader[] {
			this.columnHeaderThumbnail,
			this.columnHeaderEmbedTag});
			this.lstMyVideos.ContextMenuStrip = this.contextMenuStripVideos;
			this.lstMyVideos.FullRowSelect = true;
			this.lstMyVideos.HideSelection = false;
			this.lstMyVideos.Location = new Point(20, 82);
			this.lstMyVideos.Size = new Size(620, 420);
			this.lstMyVideos.View = View.Details;
			this.lstMyVideos.Visible = false;
			// columnHeaderThumbnail
			this.columnHeaderThumbnail.Text = "Video";
			this.columnHeaderThumbnail.Width = 130;
			// columnHeaderEmbedTag
			this.columnHeaderEmbedTag.Text = "Embed Tag";
			this.columnHeaderEmbedTag.Width = 470;
			// webBrowserPhotoBucket
			this.webBrowserPhotoBucket.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left));
			this.webBrowserPhotoBucket.Location = new Point(10, 72);
			this.webBrowserPhotoBucket.Size = new Size(1043, 878);
			this.webBrowserPhotoBucket.Url = new System.Uri("http://www.photobucket.com/", System.UriKind.Absolute);
			this.webBrowserPhotoBucket.Visible = false;
			this.webBrowserPhotoBucket.Name = "webBrowserPhotoBucket";
			// webBrowserYouTube
			this.webBrowserYouTube.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left));
			this.webBrowserYouTube.Location = new Point(10, 72);
			this.webBrowserYouTube.Size = new Size(1043, 878);
			this.webBrowserYouTube.Url = new System.Uri("http://www.youtube.com/", System.UriKind.Absolute);
			this.webBrowserYouTube.Visible = false;
			this.webBrowserYouTube.Name = "webBrowserYouTube";
			// contextMenuStripSelectedObject
			this.contextMenuStripSelectedObject.Items.AddRange(new ToolStripItem[] {
			this.bringToFrontToolStripMenuItem,
			this.sendToBackToolStripMenuItem,
			this.centerHorizontalToolStripMenuItem,
			this.centerVerticalToolStripMenuItem,
			this.toolStripSeparator1,
			this.deleteToolStripMenuItem});
			this.contextMenuStripSelectedObject.Size = new Size(220, 136);
			// contextMenuStripProfileImage
			this.contextMenuStripProfileImage.Items.AddRange(new ToolStripItem[] {
			this.changeProfilePictureToolStripMenuItem,
			this.pasteURLOfProfilePictureToolStripMenuItem});
			this.contextMenuStripProfileImage.Size = new Size(220, 48);
			// contextMenuStripPhotoTab
			this.contextMenuStripPhotoTab.Items.AddRange(new ToolStripItem[] {
			this.insertImageToolStripMenuItem,
			this.insertTextboxToolStripMenuItem});
			this.contextMenuStripPhotoTab.Size = new Size(220, 48);
			// contextMenuStripAppletBackground
			this.contextMenuStripAppletBackground.Items.AddRange(new ToolStripItem[] {
			this.appletBackgroundToolStripMenuItem,
			this.pasteURLToolStripMenuItem});
			this.contextMenuStripAppletBackground.Size = new Size(220, 48);
			// contextMenuStripTabTintColor
			this.contextMenuStripTabTintColor.Items.AddRange(new ToolStripItem[] {
			this.toolStripMenuItemTabTintColor});
			this.contextMenuStripTabTintColor.Size = new Size(220, 26);
			// contextMenuStripVideos
			this.contextMenuStripVideos.Items.AddRange(new ToolStripItem[] {
			this.toolStripMenuItemPasteVideo});
			this.contextMenuStripVideos.Size = new Size(220, 26);
			// contextMenuStripMusic
			this.contextMenuStripMusic.Items.AddRange(new ToolStripItem[] {
			this.toolStripMenuItemPasteSongURL});
			this.contextMenuStripMusic.Size = new Size(220, 26);
			// contextMenuStripPhotos
			this.contextMenuStripPhotos.Items.AddRange(new ToolStripItem[] {
			this.toolStripMenuItemPastePhotoURL});
			this.contextMenuStripPhotos.Size = new Size(220, 26);
			// fileToolStripMenuItem
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.newToolStripMenuItem,
			this.openToolStripMenuItem,
			this.saveToolStripMenuItem,
			this.saveAsToolStripMenuItem,
			this.previewInBrowserToolStripMenuItem});
			this.fileToolStripMenuItem.Text = "&File";
			// spaceToolStripMenuItem
			this.spaceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.uploadToDesignSpaceServersToolStripMenuItem,
			this.changePasswordToolStripMenuItem});
			this.spaceToolStripMenuItem.Text = "&DesignSpace";
			// newToolStripMenuItem
			this.newToolStripMenuItem.Text = "&New";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// openToolStripMenuItem
			this.openToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+O";
			this.openToolStripMenuItem.Text = "&Open...";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// saveToolStripMenuItem
			this.saveToolStripMenuItem.Enabled = false;
			this.saveToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
			this.saveToolStripMenuItem.Text = "&Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// saveAsToolStripMenuItem
			this.saveAsToolStripMenuItem.Text = "Save &As...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// previewInBrowserToolStripMenuItem
			this.previewInBrowserToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+B";
			this.previewInBrowserToolStripMenuItem.Text = "&Preview in Browser";
			this.previewInBrowserToolStripMenuItem.Click += new System.EventHandler(this.previewInBrowserToolStripMenuItem_Click);
			// uploadToDesignSpaceServersToolStripMenuItem
			this.uploadToDesignSpaceServersToolStripMenuItem.Text = "&Upload to DesignSpace Servers...";
			this.uploadToDesignSpaceServersToolStripMenuItem.Click += new System.EventHandler(this.uploadToDesignSpaceServersToolStripMenuItem_Click);
			// changePasswordToolStripMenuItem
			this.changePasswordToolStripMenuItem.Text = "&Change Password...";
			this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
			// bringToFrontToolStripMenuItem
			this.bringToFrontToolStripMenuItem.Text = "Bring to Front";
			// sendToBackToolStripMenuItem
			this.sendToBackToolStripMenuItem.Text = "Send to Back";
			// centerHorizontalToolStripMenuItem
			this.centerHorizontalToolStripMenuItem.Text = "Center Horizontally";
			// centerVerticalToolStripMenuItem
			this.centerVerticalToolStripMenuItem.Text = "Center Vertically";
			// toolStripSeparator1
			this.toolStripSeparator1.Size = new Size(200, 6);
			// deleteToolStripMenuItem
			this.deleteToolStripMenuItem.Text = "Delete";
			// changeProfilePictureToolStripMenuItem
			this.changeProfilePictureToolStripMenuItem.Text = "Change Profile Picture";
			this.changeProfilePictureToolStripMenuItem.Click += new System.EventHandler(this.changeProfilePictureToolStripMenuItem_Click);
			// pasteURLOfProfilePictureToolStripMenuItem
			this.pasteURLOfProfilePictureToolStripMenuItem.Text = "Paste URL of Profile Picture";
			this.pasteURLOfProfilePictureToolStripMenuItem.Click += new System.EventHandler(this.pasteURLOfProfilePictureToolStripMenuItem_Click);
			// insertImageToolStripMenuItem
			this.insertImageToolStripMenuItem.Text = "Insert Image";
			// insertTextboxToolStripMenuItem
			this.insertTextboxToolStripMenuItem.Text = "Insert Textbox";
			// appletBackgroundToolStripMenuItem
			this.appletBackgroundToolStripMenuItem.Text = "Change Applet Background";
			this.appletBackgroundToolStripMenuItem.Click += new System.EventHandler(this.appletBackgroundToolStripMenuItem_Click);
			// pasteURLToolStripMenuItem
			this.pasteURLToolStripMenuItem.Text = "Paste URL of Applet Background";
			this.pasteURLToolStripMenuItem.Click += new System.EventHandler(this.pasteURLToolStripMenuItem_Click);
			// toolStripMenuItemTabTintColor
			this.toolStripMenuItemTabTintColor.Text = "Change Tab Tint Color...";
			this.toolStripMenuItemTabTintColor.Click += new System.EventHandler(this.toolStripMenuItemTabTintColor_Click);
			// toolStripMenuItemPasteVideo
			this.toolStripMenuItemPasteVideo.Text = "Paste YouTube Embed Tag";
			this.toolStripMenuItemPasteVideo.Click += new System.EventHandler(this.toolStripMenuItemPasteVideo_Click);
			// toolStripMenuItemPasteSongURL
			this.toolStripMenuItemPasteSongURL.Text = "Paste Song URL";
			this.toolStripMenuItemPasteSongURL.Click += new System.EventHandler(this.toolStripMenuItemPasteSongURL_Click);
			// toolStripMenuItemPastePhotoURL
			this.toolStripMenuItemPastePhotoURL.Text = "Paste Photo URL";
			this.toolStripMenuItemPastePhotoURL.Click += new System.EventHandler(this.toolStripMenuItemPastePhotoURL_Click);
			// frmMain
			this.BackColor = Color.FromArgb(36, 40, 48);
			this.ClientSize = new Size(1270, 960);
			this.Controls.Add(this.webBrowserPhotoBucket);
			this.Controls.Add(this.webBrowserYouTube);
			this.Controls.Add(this.lstMyPhotos);
			this.Controls.Add(this.lstMyMusic);
			this.Controls.Add(this.lstMyVideos);
			this.Controls.Add(this.pnlWebNav);
			this.Controls.Add(this.pnlWorkspace);
			this.Controls.Add(this.pctBackground);
			this.Controls.Add(this.pctAppletBackground);
			this.Controls.Add(this.pctProfileImage);
			this.Controls.Add(this.pctGradientHeadline);
			this.Controls.Add(this.pctGradientMood);
			this.Controls.Add(this.pctGradientLocation);
			this.Controls.Add(this.pctGradientURL);
			this.Controls.Add(this.pctGradientContactOptions);
			this.Controls.Add(this.lblURL);
			this.Controls.Add(this.lblHeadline);
			this.Controls.Add(this.lblMood);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblLabelContactOptions);
			this.Controls.Add(this.pctAboutMe);
			this.Controls.Add(this.pctInterests);
			this.Controls.Add(this.pctDetails);
			this.Controls.Add(this.pctImages);
			this.Controls.Add(this.pctSendMessage);
			this.Controls.Add(this.pctAddToFriends);
			this.Controls.Add(this.pctInstantMessage);
			this.Controls.Add(this.pctAddToGroup);
			this.Controls.Add(this.pctForwardToFriend);
			this.Controls.Add(this.pctAddToFavorites);
			this.Controls.Add(this.pctBlockUser);
			this.Controls.Add(this.pctRankUser);
			this.Controls.Add(this.pctMenu);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.pctUndo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.pctRedo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.pctPageOptions);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.pctPreviewInBrowser);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.pctPhotoBucket);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.pctYouTube);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.pctMyPhotos);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.pctMyMusic);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.pctMyVideos);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.pctImage);
			this.Controls.Add(this.lblLabelImage);
			this.Controls.Add(this.pctTextbox);
			this.Controls.Add(this.lblLabelTextbox);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.pnlVersion);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.lblPointerX);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lblPointerY);
			this.Controls.Add(this.pctMinimize);
			this.Controls.Add(this.pctClose);
			this.Controls.Add(this.pnlMenu);
			this.Controls.Add(this.pnlPageOptions);
			this.Controls.Add(this.pnlMySpaceCode);
			this.Controls.Add(this.pnlTextboxProperties);
			this.Controls.Add(this.pnlImageProperties);
			this.Controls.Add(this.pnlLoadingImage);
			this.Controls.Add(this.pctFormBackground);
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStripDS;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "DesignSpace";
			this.menuStripDS.ResumeLayout(false);
			this.menuStripDS.PerformLayout();
			this.contextMenuStripSelectedObject.ResumeLayout(false);
			this.contextMenuStripProfileImage.ResumeLayout(false);
			this.contextMenuStripPhotoTab.ResumeLayout(false);
			this.contextMenuStripAppletBackground.ResumeLayout(false);
			this.contextMenuStripTabTintColor.ResumeLayout(false);
			this.contextMenuStripVideos.ResumeLayout(false);
			this.contextMenuStripMusic.ResumeLayout(false);
			this.contextMenuStripPhotos.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
