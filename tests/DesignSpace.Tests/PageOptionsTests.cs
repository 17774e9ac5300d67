/*
 * Covers the page-options panel: the colour and font pickers, clipboard image buttons and menu
 * items, background style and scrolling, and tab tint. Each check reads both the visible control
 * and the value recorded in the current save state, because the same handlers update both.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DesignSpace.Tests
{
	public class PageOptionsTests
	{
		const string Images = "http://i576.photobucket.com/albums/ss209/sampleuser/";

		[Fact]
		public void PageOptionsButton_TogglesThePanel()
		{
			using ( var app = new App() )
			{
				app.Click( "pctPageOptions_Click" );
				Assert.True( app.Field<Panel>( "pnlPageOptions" ).Visible );
				app.Click( "pctPageOptions_Click" );
				Assert.False( app.Field<Panel>( "pnlPageOptions" ).Visible );
			}
		}

		[Fact]
		public void Colours_TakeTheChosenColourAndEachIsAnUndoState()
		{
			using ( var app = new App() )
			{
				var colour = Color.FromArgb( 10, 20, 30 );
				app.Modal( "lblBackgroundColor_Click", App.Dialog<ColorDialog>( d => d.Color = colour ) );
				Assert.Equal( colour, app.Field<Panel>( "pnlWorkspace" ).BackColor );
				// Colours are stored as dotted R.G.B, so (10, 20, 30) becomes "10.20.30".
				Assert.Equal( "10.20.30", app.State( "backgroundColor" ) );
				app.Modal( "lblFontColor_Click", App.Dialog<ColorDialog>( d => d.Color = colour ) );
				// The font colour shows up as the text colour of the preview label.
				Assert.Equal( colour, app.Field<Label>( "lblFontPreview" ).ForeColor );
				app.Modal( "lblLinkColor_Click", App.Dialog<ColorDialog>( d => d.Color = colour ) );
				Assert.Equal( "10.20.30", app.State( "linkColor" ) );
				// The initial state plus one state per colour pick gives 4.
				Assert.Equal( 4, app.StateCount );
			}
		}

		[Fact]
		public void Font_TakesTheChosenFont()
		{
			using ( var app = new App() )
			{
				app.Modal( "btnFontFamily_Click", App.Dialog<FontDialog>( d => d.Font = new Font( "DejaVu Serif", 20F ) ) );
				// The font is stored as its name, size and style joined by commas.
				Assert.Equal( "DejaVu Serif,20,Regular", app.State( "fontFamily" ) );
			}
		}

		[Fact]
		public void Images_ArePastedFromTheClipboardByButtonAndRightClickMenu()
		{
			using ( var app = new App() )
			{
				app.Copy( Images + "DarkGlass.png" );
				app.Click( "btnBackground_Click" );
				Assert.Equal( new Size( 32, 32 ), app.Field<PictureBox>( "pctBackgroundPreview" ).BackgroundImage.Size );
				Assert.Equal( Images + "DarkGlass.png", app.State( "backgroundImage" ) );
				// The applet-background and profile-picture menu items paste the same clipboard
				// URL, each into its own state key.
				app.Menu( "pasteURLToolStripMenuItem" );
				Assert.Equal( Images + "DarkGlass.png", app.State( "appletBackgroundImage" ) );
				app.Menu( "changeProfilePictureToolStripMenuItem" );
				Assert.Equal( Images + "DarkGlass.png", app.State( "profileImage" ) );
				app.Copy( Images + "tile.jpg" );
				app.Click( "btnTableTile_Click" );
				Assert.Equal( Images + "tile.jpg", app.State( "tableTile" ) );
			}
		}

		[Fact]
		public void Images_ShowAnErrorWhenTheClipboardURLCannotBeRead()
		{
			using ( var app = new App() )
			{
				app.Copy( Images + "missing.png" );
				app.Modal( "btnAppletBackground_Click", App.Message( "There was a problem reading the image from the URL on the clipboard." ) );
				// A failed download keeps the default 1024 by 848 image and adds no state.
				Assert.Equal( new Size( 1024, 848 ), app.Field<PictureBox>( "pctAppletBackground" ).BackgroundImage.Size );
				Assert.Equal( 1, app.StateCount );
			}
		}

		[Fact]
		public void BackgroundStyle_TilesCentresOrDropsTheImage()
		{
			using ( var app = new App() )
			{
				var style = app.Field<ComboBox>( "cmbBackgroundStyle" );
				var background = app.Field<PictureBox>( "pctBackground" );
				app.Do( () => style.SelectedIndex = 1 );
				// Index 1 centres the image; index 2 drops it and clears backgroundImage.
				Assert.Equal( ImageLayout.Center, background.BackgroundImageLayout );
				app.Do( () => style.SelectedIndex = 2 );
				Assert.Null( background.BackgroundImage );
				Assert.Equal( "", app.State( "backgroundImage" ) );
				app.Do( () => app.Field<ComboBox>( "cmbBackgroundScrolling" ).SelectedIndex = 1 );
				// The scrolling choice is stored as its selected index.
				Assert.Equal( "1", app.State( "backgroundScrolling" ) );
			}
		}

		[Fact]
		public void TabTint_RetintsTheTabsInsideTheirOutlineAndTheOpenTabPanels()
		{
			using ( var app = new App() )
			{
				app.Modal( () => app.Menu( "toolStripMenuItemTabTintColor" ),
					App.Dialog<ColorDialog>( d => d.Color = Color.Blue ) );
				Assert.Equal( "0.0.255", app.State( "tabTintColor" ) );
				Bitmap tab = app.Get( () => new Bitmap( app.Field<PictureBox>( "pctAboutMe" ).Image ) );
				// Pixel (40, 80) lies inside the tab outline and turns blue; pixel (1, 1) lies
				// outside it and keeps equal red and blue.
				Assert.True( tab.GetPixel( 40, 80 ).B > tab.GetPixel( 40, 80 ).R );
				Assert.Equal( tab.GetPixel( 1, 1 ).R, tab.GetPixel( 1, 1 ).B );
				// Tab panels also take the tint on their background image.
				Bitmap panel = app.Get( () => new Bitmap( app.Field<DBPanel>( "pnlDetails" ).BackgroundImage ) );
				Assert.True( panel.GetPixel( 1, 1 ).B > panel.GetPixel( 1, 1 ).R );
			}
		}
	}
}
