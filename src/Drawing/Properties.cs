/*
 * Holds the shared visual style for painted elements: colors, font, background image, border,
 * fill, arrow and opacity. Each setter stores its value, raises its own specific event, then
 * raises the general Changed event, so Changed always fires after the specific one. Elements such
 * as PntControl listen to Changed to repaint, which lets one instance restyle every element that
 * shares it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvevik.Drawing
{
	//-----------------------------------------------------------------
	#region Events declaration
	public   class Properties
	{
		public event EventHandler   Changed;
		public event EventHandler   ForeColorChanged;
		public event EventHandler   BackColorChanged;
		public event EventHandler   BorderColorChanged;
		public event EventHandler   BackColorToChanged;
		public event EventHandler   FontChanged;
		public event EventHandler   BackgroundImageChanged;

		public event EventHandler   FillTypeChanged;
		public event EventHandler   OpacityChanged;
		public event EventHandler   ArrowTypeChanged;
		public event EventHandler   BorderTypeChanged;

		#endregion
		//-----------------------------------------------------------------
		#region Declaration
		private  Color m_clrBackColor;
		private  Color m_clrBackColorTo;
		private  Color m_clrBorderColor;
		private  Color m_clrForeColor ;
		private  enumArrowType m_enumArrowType ;
		private  enumBorderType m_enumBorderType ;
		private  enumFillType m_enumFillType ;
		private  float m_nOpacity ;
		private  Font m_font ;
		private  Image m_imgBackground;
		#endregion
		//-----------------------------------------------------------------
		#region Constructor
		public Properties()
		{
			// Defaults follow the current system colors and the standard control font, with a
			// Regular border, Solid fill, no arrow and opacity 0.
			m_clrForeColor = SystemColors.ControlText;
			m_clrBackColor=SystemColors.Control;
			m_clrBackColorTo=SystemColors.Window;
			m_clrBorderColor =SystemColors.ControlDark;
			m_font	= Control.DefaultFont;
			m_imgBackground	=null;
			m_enumArrowType = enumArrowType.None;
			m_enumBorderType = enumBorderType.Regular;
			m_enumFillType = enumFillType.Solid;
			m_nOpacity=0;
		}
		#endregion
		//-----------------------------------------------------------------
		#region Properties
		public Color ForeColor
		{
			set
			{
				// Assigning the color already held returns before any event, which avoids
				// redundant repaints in subscribers.
				if (m_clrForeColor==value) return;
				m_clrForeColor = value;
				if(ForeColorChanged!=null)
					ForeColorChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);
				}
			get
			{ return m_clrForeColor ;}
		}

		public Color BackColor
		{
			set
			{
				if (m_clrBackColor==value) return;
				m_clrBackColor =value;
				if(BackColorChanged!=null)
					BackColorChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);

			}
			get
			{ return m_clrBackColor ;}
		}
		public Color BorderColor
		{
			set
			{
				if (m_clrBorderColor==value) return;
				m_clrBorderColor=value;

				if(BorderColorChanged!=null)
					BorderColorChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);
				}
			get
			{ return m_clrBorderColor ;}			
		}
		public Color BackColorTo
		{
			set
			{
				if(m_clrBackColorTo==value) return;
				m_clrBackColorTo =value; 
				if(BackColorToChanged!=null)
								BackColorToChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);
				}
			get
			{ return m_clrBackColorTo ;}			
		}
		public Font Font
		{
			set
			{
				// A null font is ignored and the previous one is kept. Any non-null font raises
				// both events even if it equals the current font, because no comparison is made.
				if (value==null) return; 
				m_font= value;
				if(FontChanged!=null)
							FontChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);
				}
			get
			{ return m_font ;}						
		}
		public Image BackgroundImage
		{
			set
			{
				// There is no equality or null check here, so every assignment, including null,
				// raises BackgroundImageChanged and Changed.
				m_imgBackground =value;
				if(BackgroundImageChanged!=null)
								BackgroundImageChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);
				}
			get
			{ return m_imgBackground ;}			
		}
		public enumBorderType BorderType
		{
			set
			{				
				if (m_enumBorderType == value) return; 
				m_enumBorderType =value;
				if(BorderTypeChanged!=null)
							BorderTypeChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);
				}
			get
			{ return m_enumBorderType ;}						
		}		
		public enumFillType FillType
		{
			set
			{
				if(m_enumFillType == value) return; 
				m_enumFillType = value;
				if(FillTypeChanged!=null)
										FillTypeChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);			
				}
			get
			{ return m_enumFillType ;}			
		}
		public float Opacity
		{
			set
			{
				if(m_nOpacity ==value)return;
				// The valid range is 0 to 100 inclusive. Values outside it are dropped silently
				// with no event, so callers cannot tell the assignment was ignored. For example,
				// 150 leaves the old opacity and 100 is accepted.
				if((value<0)||(value >100))return;
				m_nOpacity=value;

				if(OpacityChanged!=null)
								OpacityChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);
				}
			get
			{ return m_nOpacity ;}			
		}		
		public enumArrowType ArrowType
		{
			set
			{

				if(m_enumArrowType == value) return; 
				m_enumArrowType = value;
				if(ArrowTypeChanged!=null)
							ArrowTypeChanged(this,EventArgs.Empty);
				OnChanged(EventArgs.Empty);
			}
			get
			{ return m_enumArrowType ;}						
		}
		#endregion
		//-----------------------------------------------------------------
		#region Protected functions

		protected virtual void OnChanged(EventArgs e)
		{
			// Protected and virtual so a subclass can add work around the general notification.
			// The null check skips raising when nobody is subscribed.
			if(Changed!=null) Changed(this,e);
		}
		#endregion
		 
	}
 
}
