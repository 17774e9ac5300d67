/*
 * Drives frmMain through the test project's App helper, calling private handlers by name and
 * reading private fields, to check the window chrome. The checks cover the two web panes and their
 * shared navigation, the menu, minimise, dragging, the close prompts and the click-to-copy code
 * box. Modal dialogs are answered in order, each given as its message text and the button to
 * press.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DesignSpace.Tests
{
	public class ChromeTests
	{
		[Fact]
		public void WebPanes_ShowAndHideAndNavigationActsOnTheLastShown()
		{
			using ( var app = new App() )
			{
				app.Click( "pctPhotoBucket_Click" );
				app.Click( "pctYouTube_Click" );
				// Showing the second pane leaves the first one visible. webNavFocus names the last
				// pane shown, and that name is a key in the form's Controls.
				Assert.True( app.Field<WebBrowser>( "webBrowserPhotoBucket" ).Visible );
				Assert.Equal( "webBrowserYouTube", app.Field<string>( "webNavFocus" ) );
				Assert.Same( app.Field<WebBrowser>( "webBrowserYouTube" ), app.Form.Controls[ app.Field<string>( "webNavFocus" ) ] );
				app.Click( "pctNavBack_Click" );
				app.Click( "pctNavNext_Click" );
				app.Click( "pctYouTube_Click" );
				Assert.True( app.Field<Panel>( "pnlWebNav" ).Visible );
				// After these clicks, the PhotoBucket button hides its pane and the navigation
				// panel along with it.
				app.Click( "pctPhotoBucket_Click" );
				Assert.False( app.Field<WebBrowser>( "webBrowserPhotoBucket" ).Visible );
				Assert.False( app.Field<Panel>( "pnlWebNav" ).Visible );
			}
		}

		[Fact]
		public void Chrome_MenuMinimizeDragAndCloseWithTheSavePrompt()
		{
			using ( var app = new App() )
			{
				app.Click( "pctMenu_Click" );
				Assert.True( app.Field<Panel>( "pnlMenu" ).Visible );
				app.Call( "pctFormBackground_MouseDown", app.Form, new MouseEventArgs( MouseButtons.Left, 1, 5, 5, 0 ) );
				app.Click( "pctMinimize_Click" );
				// Xvfb has no window manager to iconify the window: the state that was asked for is read.
				Assert.Equal( FormWindowState.Minimized, typeof( Form ).GetField( "window_state", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( app.Form ) );
				// Answering No to the exit question keeps the form open. After a change, Yes
				// brings a second question about saving, and answering No to it closes the form.
				app.Modal( "pctClose_Click", App.Message( "Are you sure you wish to exit?", DialogResult.No ) );
				Assert.True( app.Form.Visible );
				app.Do( () => app.Field<Label>( "lblMood" ).Text = "changed" );
				app.Modal( "pctClose_Click", App.Message( "Are you sure you wish to exit?", DialogResult.Yes ),
					App.Message( "Save changes made to the current project?", DialogResult.No ) );
				Assert.True( app.Form.IsDisposed || !app.Form.Visible );
			}
		}

		[Fact]
		public void CodePanel_ClickSelectsAndCopiesTheCode()
		{
			using ( var app = new App() )
			{
				var code = app.Field<TextBox>( "txtMySpaceCode" );
				app.Do( () => code.Text = "<style>page code</style>" );
				app.Click( "txtMySpaceCode_Click" );
				Assert.Equal( code.Text.Length, code.SelectionLength );
				Assert.Equal( "<style>page code</style>", app.Get( () => Clipboard.GetText() ) );
			}
		}
	}
}
