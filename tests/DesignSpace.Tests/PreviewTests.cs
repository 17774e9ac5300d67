/*
 * Runs Preview in Browser end to end and checks the files written into the per-user Preview
 * folder. The test clears that folder, provides the bundled ad image the program copies, and puts
 * an xdg-open script first on PATH so it can see what would be opened. PATH and the temp folders
 * are restored in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DesignSpace.Tests
{
	public class PreviewTests
	{
		[Fact]
		public void Preview_WritesThePageIntoThePerUserFolderAndHandsItToXdgOpen()
		{
			string preview = Path.Combine( Application.LocalUserAppDataPath, "Preview" );
			// Deleting the folder first ensures every file checked later came from this run.
			if ( Directory.Exists( preview ) )
				Directory.Delete( preview, true );
			// The program looks for its bundled Preview folder beside the running executable, which
			// under dotnet test is the SDK's test host: the build's copy is put there for the run.
			string bundled = Path.Combine( Application.StartupPath, "Preview" );
			// provided records whether the test made the folder, so cleanup removes only what the
			// test created.
			bool provided = !Directory.Exists( bundled );
			if ( provided )
				Directory.CreateDirectory( bundled );
			File.Copy( Path.Combine( App.Root, "src/Preview/ad.png" ), Path.Combine( bundled, "ad.png" ), true );
			// The last step hands preview.html to xdg-open: a stand-in first on PATH writes down
			// what it was given.
			string opener = Path.Combine( Path.GetTempPath(), "designspace-xdg-open-" + Process.GetCurrentProcess().Id );
			Directory.CreateDirectory( opener );
			string opened = Path.Combine( opener, "opened" );
			// The script writes to a .tmp file and then renames it, so the polling loop never
			// reads a half-written path.
			File.WriteAllText( Path.Combine( opener, "xdg-open" ), "#!/bin/sh\nprintf %s \"$1\" > \"$0.tmp\" && mv \"$0.tmp\" " + opened + "\n" );
			Process.Start( "chmod", "+x " + Path.Combine( opener, "xdg-open" ) ).WaitForExit();
			string path = Environment.GetEnvironmentVariable( "PATH" );
			Environment.SetEnvironmentVariable( "PATH", opener + ":" + path );
			try
			{
				using ( var app = new App() )
				{
					app.Paste( ListTests.Song, "toolStripMenuItemPasteSongURL", App.Fill( "txtInput", "Tom & Jerry" ) );
					app.Menu( "previewInBrowserToolStripMenuItem" );
				}
				// Polls up to 100 times, 100 ms apart, which is about ten seconds.
				for ( int i = 0; !File.Exists( opened ); i++ )
				{
					Assert.True( i < 100, "xdg-open was not started" );
					Thread.Sleep( 100 );
				}
				Assert.Equal( Path.Combine( preview, "preview.html" ), File.ReadAllText( opened ) );
			}
			finally
			{
				Environment.SetEnvironmentVariable( "PATH", path );
				Directory.Delete( opener, true );
				if ( provided )
					Directory.Delete( bundled, true );
			}
			foreach ( string file in new[] { "ad.png", "pi", "bg", "abg" } )
				Assert.True( File.Exists( Path.Combine( preview, file ) ), file );
			Assert.Contains( "&trackCount=1&", File.ReadAllText( Path.Combine( preview, "vars.txt" ) ) );
			// An ampersand in the song title is written as [.amp.] so it cannot split the
			// &-separated vars.
			Assert.Contains( "&track0Title=Tom [.amp.] Jerry&", File.ReadAllText( Path.Combine( preview, "vars.txt" ) ) );
			Assert.Contains( "tabTintTransform=150,100,50&", File.ReadAllText( Path.Combine( preview, "vars.txt" ) ) );
			string html = File.ReadAllText( Path.Combine( preview, "preview.html" ) );
			Assert.Contains( "<body bgcolor=\"#825826\" style=\"background-image: url(bg); background-repeat: repeat;\">", html );
			Assert.Contains( "top: 1032px;", html );
		}
	}
}
