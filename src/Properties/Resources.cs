/*
 * Serves the application's embedded PNG images to the form code, each through a static property
 * that reads the image out of the assembly by name on every access. All properties go through
 * Load, so one rule governs them: the string passed must match an embedded resource name under the
 * namespace of the Resources type. Plain and _Hover names come in pairs, and the designer code
 * assigns the plain ones as the initial button images.
 */
using System.Drawing;

namespace DesignSpace.Properties
{
	/// <summary>
	/// The images built into the assembly (src/Resources, embedded under this namespace by
	/// DesignSpace.csproj). Each property returns a new Bitmap, so a caller may change or
	/// dispose what it gets.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Builds the full resource name from the namespace of the Resources type, the given name
		/// and a ".png" suffix, and decodes it into a fresh Bitmap.
		/// </summary>
		private static Bitmap Load( string name )
		{
			// For example, Load("UndoButton") looks up DesignSpace.Properties.UndoButton.png; the
			// match is case-sensitive, and a name with no embedded file makes the Bitmap
			// constructor throw an ArgumentException instead of returning null.
			return new Bitmap( typeof( Resources ), name + ".png" );
		}

		/// <summary>
		/// Every read decodes the file again, so a caller that swaps between an image and its
		/// _Hover form gets a new object each time; holding one shared instance here would break
		/// the promise that callers may dispose what they get.
		/// </summary>
		internal static Bitmap About_Me_No_DS { get { return Load( "About_Me_No_DS" ); } }
		internal static Bitmap Interests_Tab_No_DS { get { return Load( "Interests_Tab_No_DS" ); } }
		internal static Bitmap Details_Tab_No_DS { get { return Load( "Details_Tab_No_DS" ); } }
		internal static Bitmap Images_Tab_No_DS { get { return Load( "Images_Tab_No_DS" ); } }
		internal static Bitmap Open_Tab { get { return Load( "Open_Tab" ); } }
		internal static Bitmap YouTube { get { return Load( "YouTube" ); } }
		internal static Bitmap YouTube_Hover { get { return Load( "YouTube_Hover" ); } }
		internal static Bitmap PhotoBucket { get { return Load( "PhotoBucket" ); } }
		internal static Bitmap PhotoBucket_Hover { get { return Load( "PhotoBucket_Hover" ); } }
		internal static Bitmap TextButton { get { return Load( "TextButton" ); } }
		internal static Bitmap TextButton_Hover { get { return Load( "TextButton_Hover" ); } }
		internal static Bitmap ImageButton { get { return Load( "ImageButton" ); } }
		internal static Bitmap ImageButton_Hover { get { return Load( "ImageButton_Hover" ); } }
		internal static Bitmap RedoButton { get { return Load( "RedoButton" ); } }
		internal static Bitmap RedoButton_Hover { get { return Load( "RedoButton_Hover" ); } }
		internal static Bitmap UndoButton { get { return Load( "UndoButton" ); } }
		internal static Bitmap UndoButton_Hover { get { return Load( "UndoButton_Hover" ); } }
		internal static Bitmap OptionsButton { get { return Load( "OptionsButton" ); } }
		internal static Bitmap OptionsButton_Hover { get { return Load( "OptionsButton_Hover" ); } }
		internal static Bitmap MinimizeButton { get { return Load( "MinimizeButton" ); } }
		internal static Bitmap MinimizeButton_Hover { get { return Load( "MinimizeButton_Hover" ); } }
		internal static Bitmap CloseButton { get { return Load( "CloseButton" ); } }
		internal static Bitmap CloseButton_Hover { get { return Load( "CloseButton_Hover" ); } }
		internal static Bitmap Button_Small { get { return Load( "Button_Small" ); } }
		internal static Bitmap Button_Small_Hover { get { return Load( "Button_Small_Hover" ); } }
		internal static Bitmap MyMusicButton { get { return Load( "MyMusicButton" ); } }
		internal static Bitmap MyMusicButton_Hover { get { return Load( "MyMusicButton_Hover" ); } }
		internal static Bitmap PreviewInBrowserButton { get { return Load( "PreviewInBrowserButton" ); } }
		internal static Bitmap PreviewInBrowserButton_Hover { get { return Load( "PreviewInBrowserButton_Hover" ); } }
		internal static Bitmap MyVideosButton { get { return Load( "MyVideosButton" ); } }
		internal static Bitmap MyVideosButton_Hover { get { return Load( "MyVideosButton_Hover" ); } }
	}
}
