/*
 * Walks the undo history: Ctrl+Z, Ctrl+R and the undo/redo buttons, the cap of 25 states, redo
 * being cut off by a new change, redo of list items whose images fail to load, and the text
 * formats used to store colours and fonts. Every change here is an edit to the URL label, which
 * adds one state.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DesignSpace.Tests
{
	public class UndoTests
	{
		static void SetURL( App app, int n )
		{
			FileTests.SetURL( app, "http://example.test/" + n );
		}

		[Fact]
		public void UndoAndRedo_StepThroughTheChanges()
		{
			using ( var app = new App() )
			{
				SetURL( app, 1 );
				SetURL( app, 2 );
				// The states are default, 1 and 2; Ctrl+Z returns to 1 and the undo button to the
				// default, which leaves nothing to undo.
				app.Key( "frmMain_KeyDown", Keys.Control | Keys.Z );
				Assert.Equal( "http://example.test/1", app.Field<Label>( "lblURL" ).Text );
				app.Click( "pctUndo_Click" );
				Assert.Equal( "http://www.myspace.com/[your_page]", app.Field<Label>( "lblURL" ).Text );
				Assert.False( app.Field<PictureBox>( "pctUndo" ).Enabled );
				app.Click( "pctRedo_Click" );
				// One redo by button and one by Ctrl+R reach the last state, so redo turns off.
				app.Key( "frmMain_KeyDown", Keys.Control | Keys.R );
				Assert.Equal( "http://example.test/2", app.Field<Label>( "lblURL" ).Text );
				Assert.False( app.Field<PictureBox>( "pctRedo" ).Enabled );
			}
		}

		[Fact]
		public void Redo_KeepsAPhotoAndAVideoWhoseImagesCanNoLongerBeRead()
		{
			using ( var app = new App() )
			{
				SetURL( app, 1 );
				app.Do( () =>
				{
					// The photo and video are appended straight into the current state XML, so
					// they exist only in history and must be rebuilt when that state is replayed.
					var state = (System.Xml.XmlElement)app.Field<System.Xml.XmlDocument>( "saveState" ).DocumentElement.LastChild;
					var photo = state.OwnerDocument.CreateElement( "Image" );
					photo.SetAttribute( "caption", "gone" );
					photo.SetAttribute( "url", "http://i576.photobucket.com/albums/ss209/sampleuser/gone.png" );
					var video = state.OwnerDocument.CreateElement( "Video" );
					video.SetAttribute( "embed", ListTests.Embed( "goneVid" ) );
					state.AppendChild( photo );
					state.AppendChild( video );
				} );
				app.Click( "pctUndo_Click" );
				var unreadable = App.Message( "There was a problem reading the image from the URL on the clipboard." );
				// Redo reports one unreadable image for the photo and one for the video, yet keeps
				// both list items.
				app.Modal( "pctRedo_Click", unreadable, unreadable );
				Assert.Equal( "gone", app.Field<ListView>( "lstMyPhotos" ).Items[ 0 ].SubItems[ 1 ].Text );
				Assert.Single( app.Field<ListView>( "lstMyVideos" ).Items );
				SetURL( app, 2 );
				// Default, the redone state and URL 2 give 3 states.
				Assert.Equal( 3, app.StateCount );
			}
		}

		[Fact]
		public void History_KeepsTheLast25States()
		{
			using ( var app = new App() )
			{
				for ( int n = 1; n <= 30; n++ )
					SetURL( app, n );
				// Default plus 30 edits is 31 states; only the last 25 are kept, and index 24 is
				// the newest.
				Assert.Equal( 25, app.StateCount );
				Assert.Equal( 24, app.Field<int>( "saveStateIndex" ) );
				for ( int n = 0; n < 24; n++ )
					app.Click( "pctUndo_Click" );
				// The oldest kept state is edit 6, since edits 6 to 30 are the 25 that survive.
				Assert.Equal( "http://example.test/6", app.Field<Label>( "lblURL" ).Text );
				Assert.False( app.Field<PictureBox>( "pctUndo" ).Enabled );
			}
		}

		[Fact]
		public void NewChange_CutsOffRedo()
		{
			using ( var app = new App() )
			{
				for ( int n = 1; n <= 3; n++ )
					SetURL( app, n );
				app.Click( "pctUndo_Click" );
				app.Click( "pctUndo_Click" );
				SetURL( app, 9 );
				// After two undos the form is at URL 1, so the new edit drops states 2 and 3,
				// leaving default, 1 and 9.
				Assert.Equal( 3, app.StateCount );
				Assert.Equal( "http://example.test/9", app.State( "urlText" ) );
				Assert.False( app.Field<PictureBox>( "pctRedo" ).Enabled );
			}
		}

		[Fact]
		public void SavedState_HoldsColoursAsDottedRGBAndTheFontAsNameSizeStyle()
		{
			using ( var app = new App() )
			{
				Assert.Equal( "130.88.38", app.State( "backgroundColor" ) );
				app.Do( () => app.Field<Label>( "lblFontPreview" ).Font = new Font( "DejaVu Serif", 12F, FontStyle.Bold | FontStyle.Italic ) );
				app.Do( () => app.Field<Label>( "lblLinkColor" ).BackColor = Color.FromArgb( 1, 2, 3 ) );
				// When there are several styles, they appear as FontStyle names joined by ", ".
				Assert.Equal( "DejaVu Serif,12,Bold, Italic", app.State( "fontFamily" ) );
				Assert.Equal( "1.2.3", app.State( "linkColor" ) );
				app.Click( "pctUndo_Click" );
				app.Click( "pctRedo_Click" );
				Font font = app.Field<Label>( "lblFontPreview" ).Font;
				// After undo and redo, the font is rebuilt in pixel units.
				Assert.Equal( new object[] { "DejaVu Serif", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel }, new object[] { font.FontFamily.Name, font.Size, font.Style, font.Unit } );
				Assert.Equal( Color.FromArgb( 1, 2, 3 ), app.Field<Label>( "lblLinkColor" ).BackColor );
			}
		}
	}
}
