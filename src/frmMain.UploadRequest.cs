/*
 * Serializes the profile shown on the main form into one string of &name=value& entries: image
 * paths, the music and photo lists, label texts, the about/interests/details text wrapped in font
 * tags, and a tab tint transform. Delimiters, quotes and whitespace are then replaced with
 * bracketed tokens so the payload has no quotes, spaces or line breaks. GetMD5Hash turns any
 * string into a lowercase hex MD5 digest; the two methods share no state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace DesignSpace
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private string GenerateRequestVars()
		{
			// Each entry is wrapped in & on both sides and followed by a newline, so the final
			// pass turns every boundary into [%amp%] and [%nl%] tokens.
			string variableString = "";

			variableString = variableString + "&abgURL=" + EncodeSpecialCharacters(currentAppletBackgroundImagePath) + "&" + Environment.NewLine;
			variableString = variableString + "&piURL=" + EncodeSpecialCharacters(currentProfileImagePath) + "&" + Environment.NewLine;

			// The count precedes the entries so a reader can loop indexes 0 to count-1;
			// ListViewItem.Index is zero-based, giving track0Title, track0URL and so on.
			variableString = variableString + "&trackCount=" + lstMyMusic.Items.Count + "&" + Environment.NewLine;

			foreach (ListViewItem li in lstMyMusic.Items)
			{
				string index = li.Index.ToString();

				variableString = variableString + "&track" + index + "Title=" + EncodeSpecialCharacters(li.Text) + "&" + Environment.NewLine;
				variableString = variableString + "&track" + index + "URL=" + EncodeSpecialCharacters(li.SubItems[1].Text) + "&" + Environment.NewLine;
			}

			variableString = variableString + "&photoCount=" + lstMyPhotos.Items.Count + "&" + Environment.NewLine;

			foreach (ListViewItem li in lstMyPhotos.Items)
			{
				string index = li.Index.ToString();

				// Photos take the caption from subitem 1 and the URL from subitem 2, while tracks
				// use the item text and subitem 1; an item without those subitems throws here.
				variableString = variableString + "&photo" + index + "Caption=" + EncodeSpecialCharacters(li.SubItems[1].Text) + "&" + Environment.NewLine;
				variableString = variableString + "&photo" + index + "URL=" + EncodeSpecialCharacters(li.SubItems[2].Text) + "&" + Environment.NewLine;
			}

			variableString = variableString + "&urlText=URL:  " + EncodeSpecialCharacters(lblURL.Text) + "&" + Environment.NewLine;
			variableString = variableString + "&headlineText=" + EncodeSpecialCharacters(lblHeadline.Text) + "&" + Environment.NewLine;
			variableString = variableString + "&moodText=Mood:  " + EncodeSpecialCharacters(lblMood.Text) + "&" + Environment.NewLine;
			variableString = variableString + "&locationText=Location:" + Environment.NewLine +  
				EncodeSpecialCharacters(lblLocation.Text) + "&" + Environment.NewLine;

			string outputAbout = EncodeSpecialCharacters(pnlAboutMe.Controls["txtAboutMe"].Text);
			string outputInterests = EncodeSpecialCharacters(pnlInterests.Controls["txtInterests"].Text);
			string outputDetails = EncodeSpecialCharacters(pnlDetails.Controls["txtDetails"].Text);

			// The color drops the first two hex digits (alpha) of the ARGB value, so opaque red
			// FFFF0000 gives #FF0000; size is rounded to whole points.
			variableString = variableString + "&aboutMeText=<font face='" + lblFontPreview.Font.FontFamily.Name + 
				"' size='" + Math.Round(lblFontPreview.Font.Size) +
				"' color='#" + lblFontPreview.ForeColor.ToArgb().ToString("X").Substring(2, 6) + "'>" +
				outputAbout + "</font>&" + Environment.NewLine;

			variableString = variableString + "&interestsText=<font face='" + lblFontPreview.Font.FontFamily.Name + 
				"' size='" + Math.Round(lblFontPreview.Font.Size) +
				"' color='#" + lblFontPreview.ForeColor.ToArgb().ToString("X").Substring(2, 6) + "'>" +
				outputInterests + "</font>&" + Environment.NewLine;

			variableString = variableString + "&detailsText=<font face='" + lblFontPreview.Font.FontFamily.Name + 
				"' size='" + Math.Round(lblFontPreview.Font.Size) +
				"' color='#" + lblFontPreview.ForeColor.ToArgb().ToString("X").Substring(2, 6) + "'>" +
				outputDetails + "</font>&" + Environment.NewLine;

			// Each channel maps 0–255 onto 50–150: 0 gives 50, 255 gives 150, 128 gives 100.
			string r = Math.Round(lblTabTintColor.BackColor.R/255f *100f + 50f).ToString();
			string g = Math.Round(lblTabTintColor.BackColor.G/255f *100f + 50f).ToString();
			string b = Math.Round(lblTabTintColor.BackColor.B/255f *100f + 50f).ToString();

			// Last entry, so no trailing newline.
			variableString = variableString + "&tabTintTransform=" + r + "," + g + "," + b + "&";

			// These replacements also hit characters inside the values, so the apostrophes around
			// the font attributes become [%aps%] as well.
			variableString = variableString.Replace("&", "[%amp%]");
			variableString = variableString.Replace("\"", "[%qt%]");
			variableString = variableString.Replace("'", "[%aps%]");
			variableString = variableString.Replace(" ", "[%sp%]");
			variableString = variableString.Replace(Environment.NewLine, "[%nl%]");

			return variableString;
		}

		private string GetMD5Hash(string input)
		{
			System.Security.Cryptography.MD5CryptoServiceProvider md5 = 
				new System.Security.Cryptography.MD5CryptoServiceProvider();

			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(input);
			// The 16-byte digest becomes 32 characters, two hex digits per byte.
			bytes = md5.ComputeHash(bytes);
			System.Text.StringBuilder hex = new System.Text.StringBuilder();
			foreach (byte b in bytes)
			{
				hex.Append(b.ToString("x2").ToLower());
			}

			return hex.ToString();
		}
	}
}
