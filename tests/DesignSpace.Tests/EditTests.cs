/*
 * Drives the main form's inline editing and its slide-out profile tabs through their event
 * handlers, then checks the save state that results. Each label click swaps in a text box, and the
 * tests show which events close that box and when a change becomes an undo state.
 */
using System.Windows.Forms;
using Xunit;

namespace DesignSpace.Tests
{
	public class EditTests
	{
		/// <summary>
		/// Clicking lbl&lt;name&gt; must show txt&lt;name&gt; before the text is set, so the typed
		/// value only lands in a box the form has opened for editing.
		/// </summary>
		static void Edit( App app, string name, string text )
		{
			app.Click( "lbl" + name + "_Click" );
			Assert.True( app.Field<TextBox>( "txt" + name ).Visible );
			app.Do( () => app.Field<TextBox>( "txt" + name ).Text = text );
		}

		[Fact]
		public void InlineEdit_CommitsOnEnterLeftClickOrEscape()
		{
			using ( var app = new App() )
			{
				Edit( app, "URL", "http://example.test/me" );
				app.Key( "txtURL_KeyUp", Keys.Return );
				Edit( app, "Headline", "Hello" );
				// A right click on the content panel leaves the Headline box open; only the left
				// click that follows commits it.
				app.Call( "pnlContent_MouseClick", app.Form, new MouseEventArgs( MouseButtons.Right, 1, 5, 5, 0 ) );
				Assert.True( app.Field<TextBox>( "txtHeadline" ).Visible );
				app.Call( "pnlContent_MouseClick", app.Form, new MouseEventArgs( MouseButtons.Left, 1, 5, 5, 0 ) );
				Edit( app, "Mood", "Fine" );
				// Escape arrives through the form's KeyDown rather than the box's KeyUp, and it
				// still commits the Mood text instead of dropping it.
				app.Key( "frmMain_KeyDown", Keys.Escape );
				Edit( app, "Location", "Here" );
				app.Key( "txtLocation_KeyUp", Keys.Return );
				foreach ( string name in new[] { "URL", "Headline", "Mood", "Location" } )
					Assert.False( app.Field<TextBox>( "txt" + name ).Visible, name );
				// The state keys are listed in the same order the four fields were edited.
				Assert.Equal( new[] { "http://example.test/me", "Hello", "Fine", "Here" },
					new[] { app.State( "urlText" ), app.State( "headlineText" ), app.State( "moodText" ), app.State( "locationText" ) } );
			}
		}

		[Fact]
		public void Tabs_SlideTheirPanelsAndChangedTextIsAnUndoState()
		{
			using ( var app = new App() )
			{
				var tab = app.Field<PictureBox>( "pctInterests" );
				var panel = app.Field<DBPanel>( "pnlInterests" );
				// The tab's starting Left is kept so the test can check that the tab slides 567
				// pixels left when opened and returns when closed.
				int left = tab.Left;
				app.Click( "pctInterests_Click" );
				Assert.True( panel.Visible );
				Assert.Equal( left - 567, tab.Left );
				TextBox text = (TextBox)panel.Controls[ "txtInterests" ];
				app.Call( "ProfileTextBox_GotFocus", text, System.EventArgs.Empty );
				app.Call( "ProfileTextBox_LostFocus", text, System.EventArgs.Empty );
				// Moving focus into the box and out again without changing its text adds no state.
				Assert.Equal( 1, app.StateCount );
				app.Call( "ProfileTextBox_GotFocus", text, System.EventArgs.Empty );
				app.Do( () => text.Text = "Music: loud" );
				app.Call( "ProfileTextBox_LostFocus", text, System.EventArgs.Empty );
				Assert.Equal( "Music: loud", app.State( "interestsText" ) );
				app.Click( "pctInterests_Click" );
				Assert.False( panel.Visible );
				Assert.Equal( left, tab.Left );
			}
		}
	}
}
