using System.Drawing;
using System.Windows.Forms;

namespace DesignSpace
{
	/// <summary>
	/// Asks for one line of text: a song title or a photo caption. frmMain sets the prompt and
	/// reads the answer through Controls["lblPrompt"] and Controls["txtInput"], so both are
	/// direct children of the form under those Names.
	/// </summary>
	public class frmInputDialog : System.Windows.Forms.Form
	{
		public frmInputDialog()
		{
			Label lblPrompt = new Label();
			lblPrompt.Name = "lblPrompt";
			lblPrompt.Location = new Point( 12, 12 );
			lblPrompt.Size = new Size( 376, 30 );

			TextBox txtInput = new TextBox();
			txtInput.Name = "txtInput";
			txtInput.Location = new Point( 12, 46 );
			txtInput.Size = new Size( 376, 20 );

			this.ClientSize = new Size( 400, 78 );
			this.Controls.Add( lblPrompt );
			this.Controls.Add( txtInput );
			AddOKCancel( this );
			this.Text = "DesignSpace";
		}

		/// <summary>
		/// Gives a dialog its OK and Cancel buttons under what it holds, anchored to its bottom
		/// edge, and makes it a fixed dialog. OK closes it with DialogResult.OK, also on Enter;
		/// Cancel and Escape close it with DialogResult.Cancel.
		/// </summary>
		internal static void AddOKCancel( Form dialog )
		{
			dialog.ClientSize = new Size( dialog.ClientSize.Width, dialog.ClientSize.Height + 40 );

			Button btnOK = new Button();
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point( dialog.ClientSize.Width - 174, dialog.ClientSize.Height - 36 );

			Button btnCancel = new Button();
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Location = new Point( dialog.ClientSize.Width - 87, dialog.ClientSize.Height - 36 );

			dialog.Controls.Add( btnOK );
			dialog.Controls.Add( btnCancel );
			dialog.AcceptButton = btnOK;
			dialog.CancelButton = btnCancel;
			dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
			dialog.StartPosition = FormStartPosition.CenterScreen;
			dialog.MaximizeBox = false;
			dialog.MinimizeBox = false;
			dialog.ShowInTaskbar = false;
		}
	}
}
