using System.Drawing;
using System.Windows.Forms;
namespace TestScrapingLauncher.Forms.Controlli
{
	public static class ControlExtensions
	{
		/// <summary>
		/// Returns the control's position relative to the form's outer bounds, including title bar
		/// and border.
		/// </summary>
		public static Point GetPositionInForm(this Control ctrl)
		{
			Point pos = ctrl.Location;  // Position in parent 
			Control parent = ctrl.Parent;
			var form = ctrl.FindForm();
			Rectangle clientRectangleScreen = form.RectangleToScreen(form.ClientRectangle);
			// Example: client area top at screen 130 and form top at 100 gives a title height of
			// 30.
			int titleHeight = clientRectangleScreen.Top - form.Top; // Height of the "clientRectangle area" in the entire form
			int borderWidth = clientRectangleScreen.Left - form.Left; // Width of the left form border

			pos.Offset(borderWidth, titleHeight);

			// Until we reach the parent form: 
			while (!(parent is Form))
			{
				pos.Offset(parent.Location.X, parent.Location.Y);   // add parent location 
				parent = parent.Parent;
			}
			return pos;
		}
	}
}
