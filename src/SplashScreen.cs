using System.Drawing;
using System.Windows.Forms;

namespace DesignSpace
{
	/// <summary>
	/// The borderless start-up window that frmMain_Load shows while it sets up the layout and
	/// closes when it is done.
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
		public SplashScreen()
		{
			Label lblName = new Label();
			lblName.Text = "DesignSpace";
			lblName.Font = new Font( FontFamily.GenericSansSerif, 28F, FontStyle.Bold );
			lblName.ForeColor = Color.White;
			lblName.TextAlign = ContentAlignment.MiddleCenter;
			lblName.Dock = DockStyle.Fill;

			this.Controls.Add( lblName );
			this.BackColor = Color.FromArgb( 40, 40, 40 );
			this.ClientSize = new Size( 400, 160 );
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.Text = "DesignSpace";
		}
	}
}
