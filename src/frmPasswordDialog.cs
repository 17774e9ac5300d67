namespace DesignSpace
{
	/// <summary>
	/// The login asked for by File > Upload: the change-password fields and the MySpace ID. The
	/// upload reads the Settings after OK, so OK stores all three there.
	/// </summary>
	public class frmPasswordDialog : frmChangePasswordDialog
	{
		private System.Windows.Forms.TextBox txtMySpaceID;

		public frmPasswordDialog()
		{
			txtMySpaceID = AddField( "MySpace ID:", "txtMySpaceID" );
			this.Text = "Upload to DesignSpace Servers";
		}

		protected override void StoreSettings()
		{
			base.StoreSettings();
			Properties.Settings.Default.MySpaceID = txtMySpaceID.Text;
		}
	}
}
