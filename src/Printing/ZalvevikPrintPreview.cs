/*
 * Print preview dialog that opens maximized with a fixed 3D border and the given caption.
 */
using System.Windows.Forms;

namespace Zalvevik.Printing
{
	public  class ZalvevikPrintPreview : 
		System.Windows.Forms.PrintPreviewDialog
	{

		public ZalvevikPrintPreview(string strText)
		{
			Text = strText;
			FormBorderStyle = FormBorderStyle.Fixed3D ;
			WindowState = FormWindowState.Maximized ;
		}
	}
}
