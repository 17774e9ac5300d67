using System;
using System.Drawing;
using System.Windows.Forms;

namespace DesignSpace
{
	/// <summary>
	/// Shows the stored login for the layout upload server. frmMain fills txtUsername and
	/// txtPassword through Controls[...] by Name, so they are direct children of the form; OK
	/// stores what they hold into the Settings.
	/// </summary>
	public class frmChangePasswordDialog : System.Windows.Forms.Form
	{
		protected TextBox txtUsername;
		protected TextBox txtPassword;

		public frmChangePasswordDialog()
		{
			this.ClientSize = new Size( 312, 12 );
			frmInputDialog.AddOKCancel( this );
			txtUsername = AddField( "Username:", "txtUsername" );
			txtPassword = AddField( "Password:", "txtPassword" );
			txtPassword.PasswordChar = '*';
			this.Text = "Change Password";
		}

		/// <summary>
		/// Adds a captioned text box in a new row between the rows already there and the
		/// buttons, which move down with the bottom edge.
		/// </summary>
		protected TextBox AddField( string caption, string name )
		{
			int top = this.ClientSize.Height - 40;

			Label label = new Label();
			label.Text = caption;
			label.Location = new Point( 12, top + 3 );
			label.Size = new Size( 84, 20 );

			TextBox field = new TextBox();
			field.Name = name;
			field.Location = new Point( 100, top );
			field.Size = new Size( 200, 20 );

			this.Controls.Add( label );
			this.Controls.Add( field );
			this.ClientSize = new Size( this.ClientSize.Width, this.ClientSize.Height + 28 );
			return field;
		}

		protected override void OnFormClosed( FormClosedEventArgs e )
		{
			if ( this.DialogResult == DialogResult.OK )
			{
				StoreSettings();
			}
			base.OnFormClosed( e );
		}

		protected virtual void StoreSettings()
		{
			Properties.Settings.Default.Username = txtUsername.Text;
			Properties.Settings.Default.Password = txtPassword.Text;
		}
	}
}
