/*
 * Declares the main editor window's controls and state, and its constructor arranges those
 * controls and subscribes every event handler the window uses. After InitializeComponent creates
 * the controls, the constructor turns on double buffering for the form and gives the undo XML
 * document an empty AppStates root. It then reparents the controls. The page preview becomes a
 * chain from the workspace panel down through the page background and applet background to the
 * profile image, tabs, gradient strips and contact buttons, while tool buttons and panels sit on
 * the form's background picture. Handlers are attached last, so values set during
 * InitializeComponent or reparenting never reach UpdateSaveState; only later changes to colors,
 * images, fonts, combo selections and caption text do.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Collections;

namespace DesignSpace
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 message code for a left-button press in a window's non-client area; sent with
		/// wParam set to HT_CAPTION, it makes Windows treat the press as a grab of the title bar
		/// and start moving the window.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 161;
		/// <summary>
		/// Hit-test code for the caption area, passed as wParam alongside WM_NCLBUTTONDOWN.
		/// </summary>
		public const int HT_CAPTION = 2;

		/// <summary>
		/// Declared with int wParam and lParam, so callers pass small codes such as HT_CAPTION
		/// rather than pointers or handles.
		/// </summary>
		[ DllImport( "user32.dll" ) ]
		public static extern int SendMessage( IntPtr hWnd, int Msg, int wParam, int lParam );

		/// <summary>
		/// Releases the mouse capture that a control takes during a button press; it is released
		/// before a synthetic caption press is sent so that Windows can run its own move loop.
		/// </summary>
		[ DllImport( "user32.dll" ) ]
		public static extern bool ReleaseCapture();

		/// <summary>
		/// Container the designer uses to hold components so they are disposed together with the
		/// form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the page preview; after the constructor it sits on pctFormBackground and is the
		/// parent of pctBackground, and its own Resize is routed to pnlWorkspace_Resize, separate
		/// from the form's Resize handler.
		/// </summary>
		private System.Windows.Forms.Panel pnlWorkspace;
		private System.Windows.Forms.PictureBox pctBackground;
		private System.Windows.Forms.Label lblLabelBackgroundColor;
		private System.Windows.Forms.Label lblLabelBackgroundImage;
		private System.Windows.Forms.Label lblLabelBackgroundStyle;
		private System.Windows.Forms.Label lblLabelBackgroundScrolling;
		private System.Windows.Forms.Label lblLabelFontFamily;
		private System.Windows.Forms.Label lblLabelFontColor;
		private System.Windows.Forms.Label lblLabelLinkColor;
		private System.Windows.Forms.Label lblBackgroundColor;
		private System.Windows.Forms.Label lblFontColor;
		private System.Windows.Forms.Label lblLinkColor;
		private System.Windows.Forms.Button btnBackground;
		private System.Windows.Forms.ComboBox cmbBackgroundStyle;
		private System.Windows.Forms.ComboBox cmbBackgroundScrolling;
		private System.Windows.Forms.Button btnFontFamily;
		private System.Windows.Forms.Label lblFontPreview;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.PictureBox pctClose;
		private System.Windows.Forms.PictureBox pctMinimize;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblPointerX;
		private System.Windows.Forms.Label lblPointerY;
		private System.Windows.Forms.TextBox txtTextY;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtTextX;
		private System.Windows.Forms.TextBox txtTextW;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.PictureBox pctImagePreview;
		private System.Windows.Forms.TextBox txtImageY;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox txtImageX;
		private System.Windows.Forms.Button btnImageReplace;
		private System.Windows.Forms.TextBox txtImageH;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txtImageW;
		private System.Windows.Forms.CheckBox chkAspectRatio;
		private System.Windows.Forms.PictureBox pctFormBackground;
		private System.Windows.Forms.Button btnUpdateText;
		private System.Windows.Forms.PictureBox pctMenu;
		private System.Windows.Forms.PictureBox pctPageOptions;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Panel pnlPageOptions;
		private System.Windows.Forms.Label lblLabelPageOptions;
		private System.Windows.Forms.Panel pnlImageProperties;
		private System.Windows.Forms.Panel pnlTextboxProperties;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pctUndo;
		private System.Windows.Forms.PictureBox pctRedo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtTextH;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblLabelImage;
		private System.Windows.Forms.PictureBox pctImage;
		private System.Windows.Forms.Label lblLabelTextbox;
		private System.Windows.Forms.PictureBox pctTextbox;
		/// <summary>
		/// These three panels are created by field initializers, before the constructor body and
		/// InitializeComponent run, unlike the designer fields above, which stay null until
		/// InitializeComponent assigns them; the constructor later parents them to
		/// pctAppletBackground.
		/// </summary>
		private DBPanel pnlAboutMe = new DBPanel();
		private DBPanel pnlInterests = new DBPanel();
		private DBPanel pnlDetails = new DBPanel();
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnTextboxFont;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox cmbImageTransition;
		private System.Windows.Forms.Panel pnlMenu;
		private System.Windows.Forms.MenuStrip menuStripDS;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem spaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem previewInBrowserToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uploadToDesignSpaceServersToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripSelectedObject;
		private System.Windows.Forms.ToolStripMenuItem bringToFrontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sendToBackToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem centerHorizontalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem centerVerticalToolStripMenuItem;
		private System.Windows.Forms.PictureBox pctAboutMe;
		private System.Windows.Forms.PictureBox pctInterests;
		private System.Windows.Forms.PictureBox pctDetails;
		private System.Windows.Forms.PictureBox pctImages;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.PictureBox pctProfileImage;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripProfileImage;
		private System.Windows.Forms.ToolStripMenuItem changeProfilePictureToolStripMenuItem;
		private System.Windows.Forms.PictureBox pctAppletBackground;
		private System.Windows.Forms.Label lblLabelAppletBackgroundImage;
		private System.Windows.Forms.Button btnAppletBackground;
		private System.Windows.Forms.Label lblLabelTabTintColor;
		private System.Windows.Forms.Label lblTabTintColor;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.PictureBox pctSendMessage;
		private System.Windows.Forms.PictureBox pctAddToFriends;
		private System.Windows.Forms.PictureBox pctInstantMessage;
		private System.Windows.Forms.PictureBox pctAddToGroup;
		private System.Windows.Forms.PictureBox pctForwardToFriend;
		private System.Windows.Forms.PictureBox pctAddToFavorites;
		private System.Windows.Forms.PictureBox pctBlockUser;
		private System.Windows.Forms.PictureBox pctRankUser;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripPhotoTab;
		private System.Windows.Forms.ToolStripMenuItem insertImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insertTextboxToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAppletBackground;
		private System.Windows.Forms.ToolStripMenuItem appletBackgroundToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripTabTintColor;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTabTintColor;
		private System.Windows.Forms.ToolStripMenuItem pasteURLToolStripMenuItem;
		private string currentFile = "";
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.PictureBox pctPhotoBucket;
		private System.Windows.Forms.ToolStripMenuItem pasteURLOfProfilePictureToolStripMenuItem;
		private System.Windows.Forms.Label lblLabelProfileImage;
		private System.Windows.Forms.Button btnProfileImage;
		private System.Windows.Forms.Panel pnlLoadingImage;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label lblPastedURL;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripVideos;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPasteVideo;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.PictureBox pctYouTube;
		private System.Windows.Forms.WebBrowser webBrowserYouTube;
		private System.Windows.Forms.PictureBox pctGradientURL;
		private System.Windows.Forms.PictureBox pctGradientContactOptions;
		private System.Windows.Forms.Label lblLabelContactOptions;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.PictureBox pctMyVideos;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.PictureBox pctMyMusic;
		private System.Windows.Forms.ListView lstMyVideos;
		private System.Windows.Forms.ColumnHeader columnHeaderThumbnail;
		private System.Windows.Forms.ColumnHeader columnHeaderEmbedTag;
		private System.Windows.Forms.Label label31;
		/// <summary>
		/// Created by a field initializer, so it exists before InitializeComponent; a ListView only
		/// draws images from an ImageList once that list is assigned to its SmallImageList or
		/// LargeImageList.
		/// </summary>
		private System.Windows.Forms.ImageList videoImages = new ImageList();
		private System.Windows.Forms.PictureBox pctPreviewInBrowser;
		private System.Windows.Forms.ListView lstMyMusic;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripMusic;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPasteSongURL;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListView lstMyPhotos;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.PictureBox pctMyPhotos;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripPhotos;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPastePhotoURL;
		/// <summary>
		/// Built the same way as videoImages, by a field initializer ahead of the constructor.
		/// </summary>
		private System.Windows.Forms.ImageList photoImages = new ImageList();
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.PictureBox pctBackgroundPreview;
		private System.Windows.Forms.Label lblLabelBackgroundImagePreview;
		private System.Windows.Forms.TextBox txtMySpaceCode;
		private System.Windows.Forms.Label lblLabelMySpaceInstructions;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
		private System.Windows.Forms.Label lblLabelMySpaceCode;
		private System.Windows.Forms.Panel pnlMySpaceCode;
		private System.Windows.Forms.Panel pnlVersion;
		private System.Windows.Forms.Label lblLabelTableTileImagePreview;
		private System.Windows.Forms.PictureBox pctTableTilePreview;
		private System.Windows.Forms.Label lblLabelTableTileImage;
		private System.Windows.Forms.Button btnTableTile;
		private System.Windows.Forms.Panel pnlWebNav;
		private System.Windows.Forms.PictureBox pctNavBack;
		private System.Windows.Forms.PictureBox pctNavNext;
		private System.Windows.Forms.WebBrowser webBrowserPhotoBucket;
		private System.Windows.Forms.Label lblHeadline;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblMood;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.TextBox txtMood;
		private System.Windows.Forms.TextBox txtHeadline;
		private System.Windows.Forms.PictureBox pctGradientLocation;
		private System.Windows.Forms.PictureBox pctGradientMood;
		private System.Windows.Forms.PictureBox pctGradientHeadline;
		private string webNavFocus = "";
		/// <summary>
		/// Application.StartupPath is the folder holding the running executable, so a program in
		/// folder X yields X\Templates, whatever the current working directory is.
		/// </summary>
		private string templateDirectory = Application.StartupPath + "\\Templates";
		/// <summary>
		/// Initial remote locations for the page background, applet background, profile picture and
		/// table tile. Each is a plain string, so assigning a new value raises no event and does
		/// not by itself reach UpdateSaveState.
		/// </summary>
		private string currentBackgroundImagePath = "http://i576.photobucket.com/albums/ss209/exampleuser/tile.jpg";
		private string currentAppletBackgroundImagePath = "http://i576.photobucket.com/albums/ss209/exampleuser/Default-Background.png";
		private string currentProfileImagePath = "http://i576.photobucket.com/albums/ss209/exampleuser/Default-Profile-Image.png";
		private string currentTableTilePath = "http://i576.photobucket.com/albums/ss209/exampleuser/DarkGlass.png";

		/// <summary>
		/// Order inside matters: InitializeComponent must run first because every designer field
		/// used below is null until it returns, and all reparenting happens before any handler is
		/// attached.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();

			// Double-buffers only the form's own painting, routing it all through WM_PAINT into an
			// off-screen buffer to cut flicker when the background redraws; child controls keep
			// their own paint settings. AllPaintingInWmPaint is meant to be used only together
			// with UserPaint, which is why both are set in one call.
			SetStyle( ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true );

			// saveState already exists because C# runs field initializers before the constructor
			// body, even though the field is declared further down; the empty root matches
			// saveStateIndex starting at -1.
			saveState.LoadXml( "<AppStates></AppStates>" );

			// Reparenting keeps each control's Location numbers but reads them relative to the new
			// parent's client area, so positions from the designer become offsets inside
			// pctFormBackground. A control whose BackColor is Transparent shows its parent's
			// background, not the form's, through it.
			pnlWorkspace.Parent = pctFormBackground;

			// The loading panel sits beside the workspace rather than inside it, so it is not
			// clipped to the preview's bounds.
			pnlLoadingImage.Parent = pctFormBackground;

			// Builds the preview chain pnlWorkspace, pctBackground, pctAppletBackground,
			// pctProfileImage; hiding, moving or disposing a control in this chain does the same
			// to everything parented below it.
			pctBackground.Parent = pnlWorkspace;
			pctAppletBackground.Parent = pctBackground;
			pctProfileImage.Parent = pctAppletBackground;
			
			// The gradient strips sit on the applet background, and each caption label below is
			// placed one level deeper, inside its own strip.
			pctGradientURL.Parent = pctAppletBackground;
			pctGradientContactOptions.Parent = pctAppletBackground;
			pctGradientHeadline.Parent = pctAppletBackground;
			pctGradientMood.Parent = pctAppletBackground;
			pctGradientLocation.Parent = pctAppletBackground;
			
			// Each label's Location is now measured from its strip's top-left corner, so it moves
			// with the strip and is clipped to it.
			lblURL.Parent = pctGradientURL;
			lblHeadline.Parent = pctGradientHeadline;
			lblMood.Parent = pctGradientMood;
			lblLocation.Parent = pctGradientLocation;
			lblLabelContactOptions.Parent = pctGradientContactOptions;



			// Tabs, content panels and contact buttons all share pctAppletBackground as parent, so
			// which one covers another is decided by z-order within that parent.
			pctAboutMe.Parent = pctAppletBackground;
			pctInterests.Parent = pctAppletBackground;
			pctDetails.Parent = pctAppletBackground;
			pctImages.Parent = pctAppletBackground;
			pnlAboutMe.Parent = pctAppletBackground;
			pnlInterests.Parent = pctAppletBackground;
			pnlDetails.Parent = pctAppletBackground;
			pctSendMessage.Parent = pctAppletBackground;
			pctAddToFriends.Parent = pctAppletBackground;
			pctInstantMessage.Parent = pctAppletBackground;
			pctAddToGroup.Parent = pctAppletBackground;
			pctForwardToFriend.Parent = pctAppletBackground;
			pctAddToFavorites.Parent = pctAppletBackground;
			pctBlockUser.Parent = pctAppletBackground;
			pctRankUser.Parent = pctAppletBackground;
			// From here down, everything is tool chrome placed on pctFormBackground, outside the
			// page preview, so none of it descends from pnlWorkspace.
			pctMenu.Parent = pctFormBackground;
			pctPreviewInBrowser.Parent = pctFormBackground;
			
			pctPageOptions.Parent = pctFormBackground;
			pnlPageOptions.Parent = pctFormBackground;

			pctPhotoBucket.Parent = pctFormBackground;
			pctYouTube.Parent = pctFormBackground;
			pctMyPhotos.Parent = pctFormBackground;
			pctMyVideos.Parent = pctFormBackground;
			pctMyMusic.Parent = pctFormBackground;

			pnlTextboxProperties.Parent = pctFormBackground;
			pnlImageProperties.Parent = pctFormBackground;

			pctImage.Parent = pctFormBackground;
			pctTextbox.Parent = pctFormBackground;
			
			pnlMenu.Parent = pctFormBackground;
			
			lblLabelImage.Parent = pctFormBackground;
			lblLabelTextbox.Parent = pctFormBackground;

			pnlMySpaceCode.Parent = pctFormBackground;

			pnlVersion.Parent = pctFormBackground;

			label3.Parent = pctFormBackground;
			label4.Parent = pctFormBackground;
			label7.Parent = pctFormBackground;
			label8.Parent = pctFormBackground;
			label9.Parent = pctFormBackground;
			label11.Parent = pctFormBackground;
			label12.Parent = pctFormBackground;
			label25.Parent = pctFormBackground;
			label28.Parent = pctFormBackground;
			label29.Parent = pctFormBackground;
			label30.Parent = pctFormBackground;

			label31.Parent = pctFormBackground;
			label32.Parent = pctFormBackground;

			lblPointerX.Parent = pctFormBackground;
			lblPointerY.Parent = pctFormBackground;

			pctMinimize.Parent = pctFormBackground;
			pctClose.Parent = pctFormBackground;

			pctUndo.Parent = pctFormBackground;
			pctRedo.Parent = pctFormBackground;

			// Load fires once before the form is first shown, Shown fires once after it first
			// appears, and FormClosing fires before the window closes, where setting e.Cancel
			// keeps it open.
			this.Load += new System.EventHandler( this.frmMain_Load );
			this.Shown += new EventHandler( frmMain_Shown );
			this.FormClosing += new FormClosingEventHandler( frmMain_FormClosing );

			// Picture-box buttons get MouseEnter and MouseLeave handlers for hover plus a Click
			// handler; pctImage and pctTextbox get only hover handlers here, and pctClose and
			// pctMinimize get their Click handlers further down.
			pctMenu.MouseEnter += new System.EventHandler( this.pctMenu_MouseEnter );
			pctMenu.MouseLeave += new System.EventHandler( this.pctMenu_MouseLeave );
			pctMenu.Click += new System.EventHandler( this.pctMenu_Click );

			pctPreviewInBrowser.MouseEnter += new System.EventHandler( this.pctPreviewInBrowser_MouseEnter );
			pctPreviewInBrowser.MouseLeave += new System.EventHandler( this.pctPreviewInBrowser_MouseLeave );
			pctPreviewInBrowser.Click += new System.EventHandler( this.pctPreviewInBrowser_Click );

			pctPageOptions.MouseEnter += new System.EventHandler( this.pctPageOptions_MouseEnter );
			pctPageOptions.MouseLeave += new System.EventHandler( this.pctPageOptions_MouseLeave );
			pctPageOptions.Click += new System.EventHandler( this.pctPageOptions_Click );

			pctPhotoBucket.MouseEnter += new System.EventHandler( this.pctPhotoBucket_MouseEnter );
			pctPhotoBucket.MouseLeave += new System.EventHandler( this.pctPhotoBucket_MouseLeave );
			pctPhotoBucket.Click += new System.EventHandler( this.pctPhotoBucket_Click );

			pctYouTube.MouseEnter += new System.EventHandler( this.pctYouTube_MouseEnter );
			pctYouTube.MouseLeave += new System.EventHandler( this.pctYouTube_MouseLeave );
			pctYouTube.Click += new System.EventHandler( this.pctYouTube_Click );

			pctMyPhotos.MouseEnter += new System.EventHandler( this.pctMyPhotos_MouseEnter );
			pctMyPhotos.MouseLeave += new System.EventHandler( this.pctMyPhotos_MouseLeave );
			pctMyPhotos.Click += new System.EventHandler( this.pctMyPhotos_Click );

			pctMyVideos.MouseEnter += new System.EventHandler( this.pctMyVideos_MouseEnter );
			pctMyVideos.MouseLeave += new System.EventHandler( this.pctMyVideos_MouseLeave );
			pctMyVideos.Click += new System.EventHandler( this.pctMyVideos_Click );

			pctMyMusic.MouseEnter += new System.EventHandler( this.pctMyMusic_MouseEnter );
			pctMyMusic.MouseLeave += new System.EventHandler( this.pctMyMusic_MouseLeave );
			pctMyMusic.Click += new System.EventHandler( this.pctMyMusic_Click );

			pctUndo.MouseEnter += new System.EventHandler( this.pctUndo_MouseEnter );
			pctUndo.MouseLeave += new System.EventHandler( this.pctUndo_MouseLeave );
			pctUndo.Click += new System.EventHandler( this.pctUndo_Click );

			pctRedo.MouseEnter += new System.EventHandler( this.pctRedo_MouseEnter );
			pctRedo.MouseLeave += new System.EventHandler( this.pctRedo_MouseLeave );
			pctRedo.Click += new System.EventHandler( this.pctRedo_Click );

			pctImage.MouseEnter += new System.EventHandler( this.pctImage_MouseEnter );
			pctImage.MouseLeave += new System.EventHandler( this.pctImage_MouseLeave );

			pctTextbox.MouseEnter += new System.EventHandler( this.pctTextbox_MouseEnter );
			pctTextbox.MouseLeave += new System.EventHandler( this.pctTextbox_MouseLeave );

			pctClose.MouseEnter += new System.EventHandler( this.pctClose_MouseEnter );
			pctClose.MouseLeave += new System.EventHandler( this.pctClose_MouseLeave );

			pctMinimize.MouseEnter += new System.EventHandler( this.pctMinimize_MouseEnter );
			pctMinimize.MouseLeave += new System.EventHandler( this.pctMinimize_MouseLeave );

			this.Resize += new System.EventHandler( this.frmMain_Resize );
			// A form's KeyDown sees keys pressed while a child control has focus only when
			// KeyPreview is true; otherwise the focused control receives them.
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.frmMain_KeyDown );

			lblBackgroundColor.Click += new System.EventHandler( lblBackgroundColor_Click );
			btnBackground.Click += new System.EventHandler( this.btnBackground_Click );

			// This handler is subscribed before UpdateSaveState on the same event, and multicast
			// delegates run in subscription order, so cmbBackgroundStyle_SelectedIndexChanged runs
			// first on each selection change.
			cmbBackgroundStyle.SelectedIndexChanged += new System.EventHandler( this.cmbBackgroundStyle_SelectedIndexChanged );

			btnTableTile.Click += new System.EventHandler( this.btnTableTile_Click );


			btnFontFamily.Click += new System.EventHandler( btnFontFamily_Click );
			lblFontColor.Click += new System.EventHandler( lblFontColor_Click );
			lblLinkColor.Click += new System.EventHandler( lblLinkColor_Click );

			// Mouse presses go to the topmost control under the pointer, so only uncovered areas
			// of the background picture reach pctFormBackground_MouseDown.
			pctFormBackground.MouseDown += new MouseEventHandler( pctFormBackground_MouseDown );

			pctMinimize.Click += new System.EventHandler( this.pctMinimize_Click );
			pctClose.Click += new System.EventHandler( this.pctClose_Click );



			// From here on, each change to these properties calls UpdateSaveState with the changed
			// control as sender; the designer's initial values were set before this subscription
			// and do not trigger it.
			lblBackgroundColor.BackColorChanged += new System.EventHandler( UpdateSaveState );

			pctBackground.BackgroundImageChanged += new System.EventHandler( UpdateSaveState );

			pctAppletBackground.BackgroundImageChanged += new System.EventHandler( UpdateSaveState );

			pctProfileImage.BackgroundImageChanged += new System.EventHandler( UpdateSaveState );

			// Both backgrounds share pnlContent_MouseClick, so the handler must tell them apart by
			// sender. MouseClick is raised only on the control directly under the pointer, so
			// clicks on a tab, panel or button lying over them never reach it.
			pctBackground.MouseClick += new System.Windows.Forms.MouseEventHandler( this.pnlContent_MouseClick );

			pctAppletBackground.MouseClick += new System.Windows.Forms.MouseEventHandler( this.pnlContent_MouseClick );

			// Second handler on this event; it runs after cmbBackgroundStyle_SelectedIndexChanged.
			cmbBackgroundStyle.SelectedIndexChanged += new System.EventHandler( UpdateSaveState );

			cmbBackgroundScrolling.SelectedIndexChanged += new System.EventHandler( UpdateSaveState );

			// Font choices reach UpdateSaveState only when lblFontPreview.Font is assigned; a font
			// held anywhere else raises nothing here.
			lblFontPreview.FontChanged += new System.EventHandler( UpdateSaveState );

			lblFontColor.BackColorChanged += new System.EventHandler( UpdateSaveState );

			lblLinkColor.BackColorChanged += new System.EventHandler( UpdateSaveState );

			pnlWorkspace.Resize += new System.EventHandler( this.pnlWorkspace_Resize );

			btnTextboxFont.Click += new System.EventHandler( btnTextboxFont_Click );

			cmbImageTransition.SelectedIndexChanged += new System.EventHandler( cmbImageTransition_SelectedIndexChanged );

			pctAboutMe.Click += new System.EventHandler( this.pctAboutMe_Click );
			pctInterests.Click += new System.EventHandler( this.pctInterests_Click );
			pctDetails.Click += new System.EventHandler( this.pctDetails_Click );

			btnAppletBackground.Click += new EventHandler( this.btnAppletBackground_Click );
			btnProfileImage.Click += new EventHandler( btnProfileImage_Click );

			lblTabTintColor.Click += new System.EventHandler( lblTabTintColor_Click );
			// lblTabTintColor.BackColorChanged gets two handlers: UpdateSaveState, subscribed
			// here, runs before lblTabTintColor_BackColorChanged, subscribed a few lines below.
			lblTabTintColor.BackColorChanged += new System.EventHandler( UpdateSaveState );

			// Each editable caption (URL, headline, mood, location) follows one pattern: a Click
			// handler on the label, a TextChanged subscription to UpdateSaveState on the label,
			// and a KeyUp handler on its text box. Only label text changes are recorded, so typing
			// into a text box records nothing until the label's Text is set.
			lblURL.Click += new System.EventHandler( lblURL_Click );
			lblURL.TextChanged += new System.EventHandler( UpdateSaveState );
			txtURL.KeyUp += new KeyEventHandler( txtURL_KeyUp );

			lblTabTintColor.BackColorChanged += new EventHandler( lblTabTintColor_BackColorChanged );

			// KeyUp is raised on each list only while that list has focus.
			lstMyVideos.KeyUp += new KeyEventHandler( lstMyVideos_KeyUp );
			lstMyMusic.KeyUp += new KeyEventHandler( lstMyMusic_KeyUp );
			lstMyPhotos.KeyUp += new KeyEventHandler( lstMyPhotos_KeyUp );

			txtMySpaceCode.Click += new EventHandler( txtMySpaceCode_Click );

			pctNavBack.Click += new EventHandler( pctNavBack_Click );
			pctNavNext.Click += new EventHandler( pctNavNext_Click );
			lblHeadline.Click += new EventHandler( lblHeadline_Click );
			lblHeadline.TextChanged += new System.EventHandler( UpdateSaveState );
			txtHeadline.KeyUp += new KeyEventHandler( txtHeadline_KeyUp );
			lblMood.Click += new EventHandler( lblMood_Click );
			lblMood.TextChanged += new System.EventHandler( UpdateSaveState );
			txtMood.KeyUp += new KeyEventHandler( txtMood_KeyUp );
			lblLocation.Click += new EventHandler( lblLocation_Click );
			lblLocation.TextChanged += new System.EventHandler( UpdateSaveState );
			txtLocation.KeyUp += new KeyEventHandler( txtLocation_KeyUp );
		}

		/// <summary>
		/// Running counters kept apart from imageList and textList; nothing in the language ties
		/// them to those lists' Count.
		/// </summary>
		private int imageCount = 0;
		private int textCount = 0;
		/// <summary>
		/// -1 sits one before the first valid index, consistent with a history that starts with an
		/// empty root.
		/// </summary>
		private int saveStateIndex = -1;
		private System.Xml.XmlDocument saveState = new XmlDocument();
		/// <summary>
		/// Untyped ArrayList: items are stored as object, so code reading them must cast back to
		/// the element type, and a wrong cast fails only at run time.
		/// </summary>
		private ArrayList imageList = new ArrayList();
		private ArrayList textList = new ArrayList();
		/// <summary>
		/// Nothing in the constructor sets it, so reparenting and handler wiring leave the document
		/// counted as unchanged.
		/// </summary>
		private bool changesMadeSinceSave = false;

		private bool undoRedoFlag = false;

		/// <summary>
		/// One ToolTip instance shared by the whole form; a single ToolTip holds separate tip text
		/// for each control through SetToolTip.
		/// </summary>
		ToolTip toolTip = new ToolTip();
	}
}
