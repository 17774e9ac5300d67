/*
 * Checks the main form right after start-up: it is borderless, the default images are loaded at
 * their known sizes, the background colour is the default, Save is disabled and no splash screen
 * is left open.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DesignSpace.Tests
{
	public class StartTests
	{
		[Fact]
		public void Start_ShowsTheDefaultLayoutWithItsImages()
		{
			using ( var app = new App() )
			{
				Assert.Equal( FormBorderStyle.None, app.Form.FormBorderStyle );
				Assert.Equal( new Size( 1024, 848 ), app.Get( () => app.Field<PictureBox>( "pctAppletBackground" ).BackgroundImage.Size ) );
				Assert.Equal( new Size( 162, 215 ), app.Get( () => app.Field<PictureBox>( "pctProfileImage" ).BackgroundImage.Size ) );
				Assert.NotNull( app.Get( () => app.Field<PictureBox>( "pctBackground" ).BackgroundImage ) );
				Assert.NotNull( app.Get( () => app.Field<PictureBox>( "pctTableTilePreview" ).BackgroundImage ) );
				Assert.Equal( Color.FromArgb( 130, 88, 38 ), app.Get( () => app.Field<Label>( "lblBackgroundColor" ).BackColor ) );
				Assert.False( app.Get( () => app.Field<ToolStripMenuItem>( "saveToolStripMenuItem" ).Enabled ) );
				// An empty list of open SplashScreen forms shows the splash has closed once the
				// main form is up.
				Assert.Empty( app.Get( () => System.Linq.Enumerable.ToList( System.Linq.Enumerable.OfType<SplashScreen>( Application.OpenForms ) ) ) );
			}
		}
	}
}
