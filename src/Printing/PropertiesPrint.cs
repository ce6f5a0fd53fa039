/*
 * Plain holder for the page layout settings that zalvevikPrintDocument reads: title, subtitle and
 * footer text, fonts, colors, alignment, offsets, and four page margins in a selectable unit.
 * Setters store values without validation or events, so changes take effect only at the next
 * layout calculation. Margins and the three vertical offsets are expressed in PrintUnit. Changing
 * PrintUnit alone does not rescale them; zalvevikPrintDocument.ChangePrintUnit does that when
 * given the old and new unit.
 */
using System.Drawing;

namespace Zalvevik.Printing
{
	public class PropertiesPrint
	{
		//-----------------------------------------------------------------
		#region Declaration
		private string					m_strPrintTitle                = string.Empty;
		/// <summary>
		/// Fonts start null. One must be assigned before the matching non-empty title, subtitle or
		/// footer is measured for layout.
		/// </summary>
		private Font					m_fntPrintTitleFont            = null;
		private ContentAlignment		m_enumPrintTitleAlign          = ContentAlignment.MiddleCenter;
		private Point					m_pntPrintTitleOffset          = Point.Empty;
		private Color					m_clrPrintTitleColor           = Color.Black;

		private string					m_strPrintSubTitle             = string.Empty;
		private Font					m_fntPrintSubTitleFont         = null;
		private Point					m_pntPrintSubTitleOffset       = Point.Empty;

		/// <summary>
		/// The default is inches with 1.0 margins on every side. The document converts these to
		/// hundredths of an inch, so 1.0 becomes 100.
		/// </summary>
		private enumPrintUnit			m_enumPrintUnit                = enumPrintUnit.Inch;
		private double					m_dPrintMarginLeft             = 1.0;
		private double					m_dPrintMarginRight            = 1.0;
		private double					m_dPrintMarginTop              = 1.0;
		private double					m_dPrintMarginBottom           = 1.0;
		/// <summary>
		/// Extra vertical space added ahead of the measured text height. The document truncates it
		/// to an int and adds it without unit conversion.
		/// </summary>
		private double					m_dOffsetTitle		           = 0;
		private double					m_dOffsetSubTitle              = 0;
		private double					m_dOffsetFooter	               = 0;

		/// <summary>
		/// An empty footer makes the footer band only as tall as its offset.
		/// </summary>
		private string					m_strPrintFooter               = string.Empty;
		private Font					m_fntPrintFooterFont           = null;
		private ContentAlignment		m_enumPrintFooterAlign         = ContentAlignment.MiddleLeft;
		private Color					m_clrPrintFooterColor          = Color.Black;

		#endregion
		//-----------------------------------------------------------------
		#region Constructor
		public PropertiesPrint()
		{

		}
		#endregion
		//-----------------------------------------------------------------
	
		#region Properties
		public string  PrintTitle
		{
			set
			{
				m_strPrintTitle = value;
			}
			get
			{
				return m_strPrintTitle;
			}
		}
		public string  PrintSubTitle
		{
			set
			{
				m_strPrintSubTitle = value;
			}
			get
			{
				return m_strPrintSubTitle;
			}
		}
		public Font PrintTitleFont
		{
			set
			{
				m_fntPrintTitleFont = value;
			}
			get
			{
				return m_fntPrintTitleFont;
			}
		}
		public Font PrintSubTitleFont
		{
			set
			{
				m_fntPrintSubTitleFont = value;
			}
			get
			{
				return m_fntPrintSubTitleFont;
			}
		}
		public ContentAlignment PrintTitleAlign
		{
			set
			{
				m_enumPrintTitleAlign= value;
			}
			get
			{
				return m_enumPrintTitleAlign;
			}
		}
		public Point PrintTitleOffset
		{
			set
			{
				m_pntPrintTitleOffset = value;
			}
			get
			{
				return m_pntPrintTitleOffset;
			}
		}
		public Point PrintSubTitleOffset
		{
			set
			{
				m_pntPrintSubTitleOffset = value;
			}
			get
			{
				return m_pntPrintSubTitleOffset;
			}
		}
		public Color PrintTitleColor
		{
			set
			{
				m_clrPrintTitleColor = value;
			}
			get
			{
				return m_clrPrintTitleColor;
			}
		}
		public enumPrintUnit PrintUnit
		{
				// Changing the unit here leaves the stored margins and offsets untouched, so
				// ChangePrintUnit must also be called to keep the same physical size. Without it,
				// 1.0 inch margins switched to Cm would be read as 1.0 cm.
				set
				{
						m_enumPrintUnit =value;
				}
				get
				{
						return m_enumPrintUnit ;
				}
		}	
		public  double PrintMarginLeft
		{
			set
			{
				m_dPrintMarginLeft = value;
			}
			get
			{
				return m_dPrintMarginLeft;
			}
		}	
		public  double PrintMarginRight
		{
			set
			{
				m_dPrintMarginRight = value;
			}
			get
			{
				return m_dPrintMarginRight;
			}
		}	
		public  double PrintMarginTop
		{
			set
			{
				m_dPrintMarginTop = value;
			}
			get
			{
				return m_dPrintMarginTop;
			}
		}	
		public  double PrintMarginBottom
		{
			set
			{
				m_dPrintMarginBottom = value;
			}
			get
			{
				return m_dPrintMarginBottom;
			}
		}	
		public  double OffsetTitle
		{
			set
			{
				m_dOffsetTitle = value;
			}
			get
			{
				return m_dOffsetTitle;
			}
		}
		public  double OffsetSubTitle
		{
			set
			{
				m_dOffsetSubTitle = value;
			}
			get
			{
				return m_dOffsetSubTitle;
			}
		}
		public  double OffsetFooter
		{
			set
			{
				m_dOffsetFooter = value;
			}
			get
			{
				return m_dOffsetFooter;
			}
		}
		public Font PrintFooterFont
		{
			set
			{
				m_fntPrintFooterFont = value;
			}
			get
			{
				return m_fntPrintFooterFont;
			}
		}
		public ContentAlignment PrintFooterAlign
		{
			set
			{
				m_enumPrintFooterAlign = value;
			}
			get
			{
				return m_enumPrintFooterAlign;
			}
		}
		public Color PrintFooterColor
		{
			set
			{
				m_clrPrintFooterColor = value;
			}
			get
			{
				return m_clrPrintFooterColor;
			}
		}
		public string PrintFooter
		{
			set
			{
				m_strPrintFooter = value;
			}
			get
			{
				return m_strPrintFooter;
			}
		}

		#endregion
	}
}
