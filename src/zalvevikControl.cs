using System.ComponentModel;
using System.ComponentModel.Design ;
using System.Drawing;
using System.Windows.Forms;
using Zalvevik.Drawing;

namespace Zalvevik
{
	///	<summary>
	///	Base control type for all Zalvevik controls
	///	</summary>
	public abstract class ZalvevikControl : Control
	{

		PntControl      m_pntCaptured;
		
		///	<summary>
		///	Constructor for Zalvevik controls
		///	</summary>
		public ZalvevikControl()
		{
			//Set the control styles for better performance
			SetStyle(ControlStyles.DoubleBuffer,true);
			SetStyle(ControlStyles.UserPaint,true);
			SetStyle(ControlStyles.ResizeRedraw , true);
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			SetStyle(ControlStyles.Selectable,true);
			SetStyle(ControlStyles.ContainerControl,true);
			m_pntCaptured = null;
		}


		///	<summary>
		///	Returns the size of the border for the control based on an enumBorderType
		///	</summary>
		public byte BorderSize( enumBorderType enumBorder )
		{
			switch( enumBorder )
			{
				case enumBorderType.Raised:
				case enumBorderType.Lowered:
					return(2);

				case enumBorderType.Regular:
				case enumBorderType.RaisedThin:
				case enumBorderType.LoweredThin:
				case enumBorderType.RoundedEdge:
					return(1);
			}

			return(0);
		}


		///	<summary>
		///	Creates a windows cursor from a bitmap
		///	</summary>
		protected Cursor CustomCursor(System.Drawing.Image Image)
		{
		
			if(Image == null)
				return(null);

			Bitmap bmp = new Bitmap(Image , new System.Drawing.Size(32 , 32 ));
		
			Cursor cur = new Cursor(bmp.GetHicon());
			
			bmp.Dispose();
		
			return(cur);
		
		}

		///	<summary>
		///	OnPaint override from base Control
		///	</summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			//Call the base function
			base.OnPaint(pe);
		}
		
		///	<summary>
		///	OnMouseMove override from base Control
		///	</summary>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
		
			// A captured child gets the move before the base handlers run.
			if(m_pntCaptured != null)
				m_pntCaptured.OnMouseMove(e);
		
			base.OnMouseMove(e);
		}

		///	<summary>
		///	OnMouseUp override from base Control
		///	</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Mouse up ends the capture after the captured child has handled the release.
			if(m_pntCaptured != null)
			{
				m_pntCaptured.OnMouseUp(e);
				SetCapture(null);
			}				

			base.OnMouseUp(e);
		}

		///	<summary>
		///	Method used to set the currently captured control
		///	not intended for users of the library.	
		///	</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetCapture(object sender)
		{
			if(sender is PntControl)
			{
				m_pntCaptured = (PntControl) sender;
			}
			else
			{
				m_pntCaptured = null;
				
			}


		}
		
		///	<summary>
		///	Method used to get the currently captured control
		///	not intended for users of the library.
		///	</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object GetCapture()
		{
			return(m_pntCaptured);
		}

	}
}
