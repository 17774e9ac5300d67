using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DesignSpace.Tests
{
	public class PreviewTests
	{
		[Fact]
		public void Preview_WritesThePageImagesAndVariablesIntoThePerUserFolder()
		{
			string preview = Path.Combine( Application.LocalUserAppDataPath, "Preview" );
			if ( Directory.Exists( preview ) )
				Directory.Delete( preview, true );
			// The program looks for its bundled Preview folder beside the running executable, which
			// under dotnet test is the SDK's test host: the build's copy is put there for the run.
			string bundled = Path.Combine( Application.StartupPath, "Preview" );
			bool provided = !Directory.Exists( bundled );
			if ( provided )
				Directory.CreateDirectory( bundled );
			File.Copy( Path.Combine( App.Root, "src/Preview/ad.png" ), Path.Combine( bundled, "ad.png" ), true );
			try
			{
				using ( var app = new App() )
				{
					// The last step hands preview.html to the shell; Mono's shell execute raises
					// Win32Exception here, after every file is written.
					var handOff = Record.Exception( () => app.Menu( "previewInBrowserToolStripMenuItem" ) );
					Assert.True( handOff == null || handOff is Win32Exception, handOff?.ToString() );
				}
			}
			finally
			{
				if ( provided )
					Directory.Delete( bundled, true );
			}
			foreach ( string file in new[] { "ad.png", "pi", "bg", "abg" } )
				Assert.True( File.Exists( Path.Combine( preview, file ) ), file );
			Assert.Contains( "&trackCount=0&", File.ReadAllText( Path.Combine( preview, "vars.txt" ) ) );
			Assert.Contains( "tabTintTransform=150,100,50&", File.ReadAllText( Path.Combine( preview, "vars.txt" ) ) );
			string html = File.ReadAllText( Path.Combine( preview, "preview.html" ) );
			Assert.Contains( "<body bgcolor=\"#825826\" style=\"background-image: url(bg); background-repeat: repeat;\">", html );
			Assert.Contains( "top: 1032px;", html );
		}
	}
}
