using System.Windows.Forms;

namespace DesignSpace
{
	/// <summary>
	/// A Panel that paints double-buffered, so the tinted tab backgrounds of the sliding text
	/// panels do not flicker when they open, close or change colour.
	/// </summary>
	public class DBPanel : System.Windows.Forms.Panel
	{
		public DBPanel()
		{
			SetStyle( ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true );
		}
	}
}
