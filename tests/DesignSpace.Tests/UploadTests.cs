/*
 * Tests uploading the layout through the login dialog, and the settings that upload keeps. Login
 * fills in the username, password and ID, then appends whatever dialogs the test expects next. A
 * successful upload shows and copies the page code, and the server's stored copy is read back from
 * the uploads folder. Settings.Default is shared by all tests, so values set here carry over
 * between them.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using DesignSpace.Properties;
using Xunit;

namespace DesignSpace.Tests
{
	public class UploadTests
	{
		static void Login( App app, string password, params System.Action<Form>[] then )
		{
			var answers = new System.Collections.Generic.List<System.Action<Form>>
			{
				App.Fill( "txtUsername", "demo", "txtPassword", password, "txtMySpaceID", "4242" )
			};
			answers.AddRange( then );
			app.Modal( () => app.Menu( "uploadToDesignSpaceServersToolStripMenuItem" ), answers.ToArray() );
		}

		[Fact]
		public void Upload_ShowsAndCopiesThePageCodeAndTheServerKeepsTheLayout()
		{
			// The file is deleted first so the one read later is the file this upload wrote.
			string stored = Path.Combine( App.Uploads, "demo.txt" );
			File.Delete( stored );
			using ( var app = new App() )
			{
				app.Do( () => app.Field<Label>( "lblHeadline" ).Text = "He said \"hi\" & it's me" );
				app.Paste( ListTests.Song, "toolStripMenuItemPasteSongURL", App.Fill( "txtInput", "Tom & Jerry" ) );
				Login( app, "demo123", App.Message( "Server Response: Layout uploaded successfully!" ) );
				string code = app.Field<TextBox>( "txtMySpaceCode" ).Text;
				Assert.Contains( "fuseaction=mail.message&friendID=4242", code );
				Assert.Contains( "flashvars=\"user=demo\"", code );
				Assert.True( app.Field<Panel>( "pnlMySpaceCode" ).Visible );
				Assert.Equal( code, app.Get( () => Clipboard.GetText() ) );
			}
			// The ID entered at login is kept in the settings.
			Assert.Equal( "4242", Settings.Default.MySpaceID );
			string layout = File.ReadAllText( stored );
			// In the stored layout, quotes, ampersands and apostrophes are written as [.qt.],
			// [.amp.] and [.aps.].
			Assert.Contains( "&headlineText=He said [.qt.]hi[.qt.] [.amp.] it[.aps.]s me&\n", layout );
			Assert.Contains( "&track0Title=Tom [.amp.] Jerry&\n", layout );
			Assert.Contains( "&piURL=http://i576.photobucket.com/albums/ss209/sampleuser/Default-Profile-Image.png&\n", layout );
		}

		[Fact]
		public void Upload_ReportsAWrongLogin()
		{
			using ( var app = new App() )
			{
				Login( app, "wrong", App.Message( "Server Response: Invalid username/password." ) );
				Assert.False( app.Field<Panel>( "pnlMySpaceCode" ).Visible );
			}
		}

		[Fact]
		public void Upload_ReportsAnyOtherFailure()
		{
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			using ( var app = new App() )
			{
				// Sending requests through a proxy at this local address makes the upload fail;
				// the proxy setting is process-wide, so it is restored in finally.
				WebRequest.DefaultWebProxy = new WebProxy( "http://127.0.0.1:9" );
				try
				{
					Login( app, "demo123", App.Message( "There was a problem uploading your layout." ) );
				}
				finally
				{
					WebRequest.DefaultWebProxy = proxy;
				}
				Assert.False( app.Field<Panel>( "pnlMySpaceCode" ).Visible );
			}
		}

		[Fact]
		public void ChangePassword_ShowsTheStoredLoginAndStoresWhatIsConfirmed()
		{
			// The stored login is seeded first so the dialog can be checked for showing it.
			Settings.Default.Username = "demo";
			Settings.Default.Password = "old";
			using ( var app = new App() )
			{
				app.Modal( () => app.Menu( "changePasswordToolStripMenuItem" ), window =>
				{
					Assert.Equal( "demo", window.Controls[ "txtUsername" ].Text );
					Assert.Equal( "old", window.Controls[ "txtPassword" ].Text );
					App.Fill( "txtPassword", "new" )( window );
				} );
			}
			// The confirmed password replaces the stored one.
			Assert.Equal( "new", Settings.Default.Password );
		}

		[Fact]
		public void Close_SavesTheSettings()
		{
			using ( var app = new App() )
			{
				Settings.Default.MySpaceID = "777";
			}
			// A fresh Settings instance reads what was saved, so this passes only if closing the
			// app saved the settings.
			Assert.Equal( "777", new Settings().MySpaceID );
		}
	}
}
