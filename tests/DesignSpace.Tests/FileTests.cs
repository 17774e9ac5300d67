/*
 * Exercises New, Save, Save As and Open by answering their dialogs and message boxes, then checks
 * both the form and the saved project XML. Save state lives in an XmlDocument whose last child is
 * the current state and whose saveStateIndex attribute records the position. The tests compare
 * that XML before and after a round trip. SetURL is shared with the undo tests as the one-line way
 * to make a change that counts as a new state.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DesignSpace.Tests
{
	public class FileTests
	{
		/// <summary>
		/// A single temp folder is shared by all the file tests, and each test names its own file
		/// inside it.
		/// </summary>
		static readonly string Dir = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), "designspace-files" ) ).FullName;
		const string DefaultURL = "http://www.myspace.com/[your_page]";

		/// <summary>
		/// Setting the label text alone is enough to add an undo state, as the undo tests' counts
		/// show.
		/// </summary>
		internal static void SetURL( App app, string text )
		{
			app.Do( () => app.Field<Label>( "lblURL" ).Text = text );
		}

		[Fact]
		public void New_AsksToSaveChangesThenLoadsTheDefaults()
		{
			using ( var app = new App() )
			{
				SetURL( app, "http://example.test/me" );
				// Answering No drops the change; New then resets the label, leaves a single state
				// and disables undo.
				app.Modal( () => app.Menu( "newToolStripMenuItem" ), App.Message( "Save changes made to the current project?", DialogResult.No ) );
				Assert.Equal( DefaultURL, app.Field<Label>( "lblURL" ).Text );
				Assert.Equal( 1, app.StateCount );
				Assert.False( app.Field<PictureBox>( "pctUndo" ).Enabled );
			}
		}

		[Fact]
		public void Save_WritesTheProjectAndCtrlSSavesItAgain()
		{
			string file = Path.Combine( Dir, "My.Page.dpf" );
			File.Delete( file );
			using ( var app = new App() )
			{
				SetURL( app, "http://example.test/first" );
				app.Modal( () => app.Menu( "saveToolStripMenuItem" ), App.Dialog<SaveFileDialog>( d => d.FileName = file ), App.Message( "Project saved successfully!" ) );
				// Right after the first save the project is unchanged, so Save stays disabled
				// until the next edit.
				Assert.False( app.Field<ToolStripMenuItem>( "saveToolStripMenuItem" ).Enabled );
				SetURL( app, "http://example.test/second" );
				// Ctrl+S reuses the remembered file: only the success message appears, with no
				// save dialog.
				app.Modal( () => app.Key( "frmMain_KeyDown", Keys.Control | Keys.S ), App.Message( "Project saved successfully!" ) );
			}
			var saved = new XmlDocument();
			saved.Load( file );
			// The states are default, first and second, so the saved index is 2 and the last child
			// holds the second URL.
			Assert.Equal( "2", saved.DocumentElement.GetAttribute( "saveStateIndex" ) );
			Assert.Equal( "http://example.test/second", ( (XmlElement)saved.DocumentElement.LastChild ).GetAttribute( "urlText" ) );
		}

		[Fact]
		public void Save_ShowsAMessageWhenTheFileCannotBeWritten()
		{
			using ( var app = new App() )
			{
				// The "missing" folder is never created, so the write fails; currentFile staying
				// empty shows that a failed save does not take on the new path.
				app.Modal( "saveToolStripMenuItem_Click", App.Dialog<SaveFileDialog>( d => d.FileName = Path.Combine( Dir, "missing", "x.dpf" ) ),
					App.Message( "There was an error attempting to save the file." ) );
				Assert.Equal( "", app.Field<string>( "currentFile" ) );
			}
		}

		[Fact]
		public void Open_StartsInTemplatesAndRestoresTheProject()
		{
			string file = Path.Combine( Dir, "open.dpf" );
			using ( var app = new App() )
			{
				SetURL( app, "http://example.test/saved" );
				app.Modal( "saveAsToolStripMenuItem_Click", App.Dialog<SaveFileDialog>( d => d.FileName = file ), App.Message( "Project saved successfully!" ) );
				// Undo leaves redo enabled: the opened project, at its last state, turns it off.
				app.Click( "pctUndo_Click" );
				// The open dialog only starts in the templates folder when that folder exists, so
				// the test creates it and removes it afterwards whatever happens.
				string templates = app.Field<string>( "templateDirectory" );
				Directory.CreateDirectory( templates );
				try
				{
					app.Modal( () => app.Key( "frmMain_KeyDown", Keys.Control | Keys.O ), App.Dialog<OpenFileDialog>( d =>
					{
						Assert.Equal( templates, d.InitialDirectory );
						d.FileName = file;
					} ) );
				}
				finally
				{
					Directory.Delete( templates );
				}
				Assert.Equal( "http://example.test/saved", app.Field<Label>( "lblURL" ).Text );
				// The opened project comes back at its last state, with earlier states to undo to
				// and nothing to redo.
				Assert.True( app.Field<PictureBox>( "pctUndo" ).Enabled );
				Assert.False( app.Field<PictureBox>( "pctRedo" ).Enabled );
			}
		}

		[Fact]
		public void Open_RestoresEveryFieldAndTheThreeLists()
		{
			string file = Path.Combine( Dir, "full.dpf" );
			using ( var app = new App() )
			{
				app.Do( () =>
				{
					app.Field<Label>( "lblBackgroundColor" ).BackColor = Color.FromArgb( 1, 2, 3 );
					app.Field<ComboBox>( "cmbBackgroundStyle" ).SelectedIndex = 1;
					app.Field<ComboBox>( "cmbBackgroundScrolling" ).SelectedIndex = 1;
					foreach ( string name in new[] { "URL", "Headline", "Mood", "Location" } )
						app.Field<Label>( "lbl" + name ).Text = name + " text";
					foreach ( string name in new[] { "AboutMe", "Interests", "Details" } )
						app.Field<DBPanel>( "pnl" + name ).Controls[ "txt" + name ].Text = name + "\r\ntext";
					app.Field<Label>( "lblTabTintColor" ).BackColor = Color.FromArgb( 4, 5, 6 );
					app.Field<Label>( "lblFontPreview" ).Font = new Font( "DejaVu Serif", 11F, FontStyle.Italic );
					app.Field<Label>( "lblFontColor" ).BackColor = Color.FromArgb( 7, 8, 9 );
					app.Field<Label>( "lblLinkColor" ).BackColor = Color.FromArgb( 10, 11, 12 );
				} );
				// The same photo URL on the clipboard feeds all four image buttons, so every image
				// slot has a value to round-trip.
				app.Copy( ListTests.Photo );
				foreach ( string button in new[] { "btnBackground_Click", "btnAppletBackground_Click", "btnProfileImage_Click", "btnTableTile_Click" } )
					app.Click( button );
				app.Paste( ListTests.Photo, "toolStripMenuItemPastePhotoURL", App.Fill( "txtInput", "caption" ) );
				app.Paste( ListTests.Song, "toolStripMenuItemPasteSongURL", App.Fill( "txtInput", "title" ) );
				app.Paste( ListTests.Embed( "sampleVid02" ), "toolStripMenuItemPasteVideo" );
				// UpdateSaveState is called directly to snapshot every field, so the comparison
				// after reopening covers the whole state and not only what earlier handlers
				// stored.
				app.Click( "UpdateSaveState" );
				string saved = app.Get( () => app.Field<XmlDocument>( "saveState" ).DocumentElement.LastChild.OuterXml );
				app.Modal( () => app.Menu( "saveAsToolStripMenuItem" ), App.Dialog<SaveFileDialog>( d => d.FileName = file ), App.Message( "Project saved successfully!" ) );
				// New clears the form before the file is opened, so matching XML can only have
				// come from the file.
				app.Click( "newToolStripMenuItem_Click" );
				app.Modal( () => app.Menu( "openToolStripMenuItem" ), App.Dialog<OpenFileDialog>( d => d.FileName = file ) );
				app.Click( "UpdateSaveState" );
				Assert.Equal( saved, app.Get( () => app.Field<XmlDocument>( "saveState" ).DocumentElement.LastChild.OuterXml ) );
				Assert.Equal( "caption", app.Field<ListView>( "lstMyPhotos" ).Items[ 0 ].SubItems[ 1 ].Text );
			}
		}
	}
}
