/*
 * Tests the photo, music and video lists: pasting from the clipboard through context-menu items,
 * prompting for captions or titles, deleting with the Delete key, and laying out videos in the
 * generated page code. Photo, Song and Embed are shared with the file, preview, undo and upload
 * tests as known clipboard contents.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DesignSpace.Tests
{
	public class ListTests
	{
		internal const string Photo = "http://i576.photobucket.com/albums/ss209/sampleuser/tile.jpg";
		internal const string Song = "http://music.example.test/song.mp3";

		/// <summary>
		/// Builds an object/embed tag whose two address attributes carry the given video id, which
		/// is the shape the paste-video item accepts.
		/// </summary>
		internal static string Embed( string id )
		{
			return "<object width=\"480\" height=\"385\"><param name=\"movie\" value=\"http://www.youtube.com/v/" + id
				+ "&hl=en&fs=1\"></param><embed src=\"http://www.youtube.com/v/" + id + "&hl=en&fs=1\" width=\"480\" height=\"385\"></embed></object>";
		}

		/// <summary>
		/// Selecting the first item before the KeyUp matters: Delete removes the selected item, and
		/// the list must end up empty.
		/// </summary>
		static void Delete( App app, string list )
		{
			app.Do( () => app.Field<ListView>( list ).Items[ 0 ].Selected = true );
			app.Key( list + "_KeyUp", Keys.Delete );
			Assert.Empty( app.Field<ListView>( list ).Items );
		}

		[Fact]
		public void Photos_PasteWithACaptionAndDelete()
		{
			using ( var app = new App() )
			{
				app.Click( "pctMyPhotos_Click" );
				Assert.True( app.Field<ListView>( "lstMyPhotos" ).Visible );
				app.Paste( Photo, "toolStripMenuItemPastePhotoURL", window =>
				{
					Assert.Equal( "Enter a caption for this photo:", window.Controls[ "lblPrompt" ].Text );
					App.Fill( "txtInput", "My tile" )( window );
				} );
				var item = app.Field<ListView>( "lstMyPhotos" ).Items[ 0 ];
				// Photo sub-items hold the caption and then the URL starting at index 1, whereas
				// music keeps the title as the item text and the URL at index 1.
				Assert.Equal( new[] { "My tile", Photo }, new[] { item.SubItems[ 1 ].Text, item.SubItems[ 2 ].Text } );
				Delete( app, "lstMyPhotos" );
				// There are three states: the initial one, the paste and the delete.
				Assert.Equal( 3, app.StateCount );
			}
		}

		[Fact]
		public void Music_PasteWithATitleAndDelete()
		{
			using ( var app = new App() )
			{
				app.Click( "pctMyMusic_Click" );
				Assert.True( app.Field<ListView>( "lstMyMusic" ).Visible );
				app.Paste( Song, "toolStripMenuItemPasteSongURL", App.Fill( "txtInput", "Song - Artist" ) );
				var item = app.Field<ListView>( "lstMyMusic" ).Items[ 0 ];
				Assert.Equal( new[] { "Song - Artist", Song }, new[] { item.Text, item.SubItems[ 1 ].Text } );
				Delete( app, "lstMyMusic" );
			}
		}

		[Fact]
		public void Videos_PasteAnEmbedTagWithItsThumbnailAndDelete()
		{
			using ( var app = new App() )
			{
				app.Click( "pctMyVideos_Click" );
				Assert.True( app.Field<ListView>( "lstMyVideos" ).Visible );
				app.Paste( Embed( "sampleVid01" ), "toolStripMenuItemPasteVideo" );
				Assert.Equal( Embed( "sampleVid01" ), app.Field<ListView>( "lstMyVideos" ).Items[ 0 ].SubItems[ 1 ].Text );
				// The test expects the sampled pixel of the fetched thumbnail to have more red
				// than blue.
				Color thumbnail = app.Get( () => ( (Bitmap)app.Field<ImageList>( "videoImages" ).Images[ 0 ] ).GetPixel( 60, 10 ) );
				Assert.True( thumbnail.R > thumbnail.B, thumbnail.ToString() );
				Delete( app, "lstMyVideos" );
			}
		}

		[Fact]
		public void Videos_RejectATagWithoutAYouTubeAddress()
		{
			using ( var app = new App() )
			{
				// With no video address in the tag, the paste shows the error and adds nothing.
				app.Paste( "<object></object>", "toolStripMenuItemPasteVideo",
					App.Message( "There was a problem reading the video data from the clipboard." ) );
				Assert.Empty( app.Field<ListView>( "lstMyVideos" ).Items );
			}
		}

		[Fact]
		public void PageCode_PutsAnOddVideoCountInRowsOfTwo()
		{
			using ( var app = new App() )
			{
				// Three videos make two table rows: the first pair, then the third on its own.
				foreach ( string id in new[] { "sampleVid01", "sampleVid02", "sampleVid01" } )
					app.Paste( Embed( id ), "toolStripMenuItemPasteVideo" );
				string code = (string)app.Call( "GenerateMySpaceCode" );
				Assert.Equal( 2, code.Split( new[] { "<tr>" }, System.StringSplitOptions.None ).Length - 1 );
				// The lone video's row is closed with an empty padded cell; the height, top and
				// size values pin the layout for three videos.
				Assert.Contains( "  <td>&nbsp;</td></tr>", code );
				Assert.Contains( "height: 748px;", code );
				Assert.Contains( "top: 1782px;", code );
				Assert.Contains( "width=\"425\" height=\"295\"", code );
			}
		}
	}
}
