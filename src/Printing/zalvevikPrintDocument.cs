/*
 * Computes the title, subtitle, data and footer rectangles of a printed page from PropertiesPrint
 * settings, in hundredths of an inch. Margins are converted from the configured unit and raised to
 * fixed minimum gaps, then each text band is measured with Graphics.MeasureString. Band heights
 * are cached in fields between calls. GetTitleRect, GetSubTitleRect and GetFooterRect must run
 * before GetDataRect for their heights to be subtracted, and the title must come before the
 * subtitle, which sits below it. ResetPrintArea clears the cache.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Zalvevik.Printing
{
	public class zalvevikPrintDocument :   PrintDocument
	{

		//-----------------------------------------------------------------
		#region Declaration
		private			  int   m_nTitleHeight          = 0;
		private			  int   m_nSubTitleHeight       = 0;
		private			  int   m_nFooterHeight         = 0;

		private const double  CM_PER_INCH             = 2.54;
		private const double  MM_PER_INCH             = 25.4;
		/// <summary>
		/// Scale from inches to hundredths of an inch, the unit of PrintPageEventArgs.PageBounds.
		/// </summary>
		protected const double  INCH_TO_ULOGICAL        = 100.0;

		protected		  bool  m_bModePreview;
		protected		  bool  m_bFirstPage;
		protected		  bool  m_bPressButtonPrint;

		protected		 int    m_nCurPage;
		/// <summary>
		/// Subtracted from every band rectangle. The constructor sets both to zero, which leaves
		/// the rectangles unshifted.
		/// </summary>
		protected		 int    m_nMinMarginLeft;
		protected		 int    m_nMinMarginTop;
		protected PropertiesPrint m_properties			= null ;
		#endregion
		//-----------------------------------------------------------------
		#region Constructor
		public zalvevikPrintDocument(PropertiesPrint properties)
		{
			m_properties = properties;
			m_bModePreview = false;
			m_bFirstPage = true;
			m_bPressButtonPrint = true;
			m_nCurPage = 0;
			m_nMinMarginLeft = 0;
			m_nMinMarginTop = 0;
		}
		#endregion
		//-----------------------------------------------------------------
		#region Properties
		public bool ModePreview 
		{ 
			get{return m_bModePreview;}
			set{m_bModePreview = value;}
		}
		#endregion

		//-----------------------------------------------------------------
		#region Methods
		public static void ChangePrintUnit(PropertiesPrint print, enumPrintUnit oldUnit, enumPrintUnit newUnit)
		{
			// Each value is converted from oldUnit to inches, then multiplied by the
			// inches-to-newUnit ratio, which stays 1.0 for Inch. For example, a 2.54 cm margin
			// becomes 1.0 inch, then 25.4 when newUnit is Mm. Equal units skip all work, and
			// print.PrintUnit itself is not updated.
			double dUnitRatio = 1.0;
			if(oldUnit!=newUnit)
			{
				if(newUnit == enumPrintUnit.Cm) 
					dUnitRatio = CM_PER_INCH ;
				else if(newUnit == enumPrintUnit.Mm) 
					dUnitRatio = MM_PER_INCH ;

				print.PrintMarginBottom	=convertToInch(print.PrintMarginBottom,	oldUnit) * dUnitRatio;
				print.OffsetFooter		=convertToInch(print.OffsetFooter,		oldUnit) * dUnitRatio;
				print.OffsetTitle		=convertToInch(print.OffsetTitle,		oldUnit) * dUnitRatio;
				print.OffsetSubTitle	   =convertToInch(print.OffsetSubTitle,		oldUnit) * dUnitRatio;
				print.PrintMarginLeft	=convertToInch(print.PrintMarginLeft,	oldUnit) * dUnitRatio;
				print.PrintMarginRight	=convertToInch(print.PrintMarginRight,	oldUnit) * dUnitRatio;
				print.PrintMarginTop	=convertToInch(print.PrintMarginTop,		oldUnit) * dUnitRatio;
			}
		}
		private static double convertToInch(double nNumber, enumPrintUnit enumUnit)
		{
			double nResult = 0;
			// Any unit other than Cm or Mm is treated as already in inches.
			if(enumUnit == enumPrintUnit.Cm) 
				nResult= nNumber/CM_PER_INCH ;
			else if(enumUnit == enumPrintUnit.Mm) 
				nResult= nNumber/MM_PER_INCH ;
			else 
				nResult = nNumber;
			return nResult;
		}

		#endregion
		//-----------------------------------------------------------------
		#region Private functions
		private int convertToULogicals(double nNumber)
		{				//0.01
			// convert print units (from Zalvevik print dialog) into units 1/100 inch 
			return Convert.ToInt32(convertToInch(nNumber,m_properties.PrintUnit)*INCH_TO_ULOGICAL);
		}
		private int getOffTop(PrintPageEventArgs pdc)
		{
			return 12;		// small gap for pages we cannot print on, are  unprintable
		}
		private int getOffLeft(PrintPageEventArgs pdc)
		{	
			return 25;		// small gap for pages we cannot print on, are  unprintable
		}
		private int getOffBottom(PrintPageEventArgs pdc)
		{
			// getMaxPrintHeight is the page height minus three top gaps, so this always works out
			// to 24 (36 minus 12), whatever the page size.
			int nHeight = pdc.PageBounds.Height;
			int nMaxPrintHeight  = getMaxPrintHeight(pdc);
			int nOffTop = getOffTop(pdc);
			return nHeight - nMaxPrintHeight - nOffTop;
		}
		private int getOffRight(PrintPageEventArgs pdc)
		{
			// This always yields 0: the width, minus the width less 25, minus 25.
			int nWidth = pdc.PageBounds.Width;
			int nMaxPrintWidth  = getMaxPrintWidth(pdc);
			int nOffLeft = getOffLeft(pdc);
			return nWidth - nMaxPrintWidth - nOffLeft;
		}
		private int getMaxPrintHeight(PrintPageEventArgs pdc)
		{
			int nHeightPagination = 0;
			return pdc.PageBounds.Height - getOffTop(pdc)*3 - nHeightPagination;
		}
		private int getMaxPrintWidth(PrintPageEventArgs pdc)
		{
			int nWidthPagination = 0;
			return pdc.PageBounds.Width - getOffLeft(pdc) - nWidthPagination;
		}
		private int getAdjustWidth()
		{
			return  0;
		}
		private int getAdjustHeight()
		{
			return  0;
		}
		private int GetHeightTitle(PrintPageEventArgs pdc)
		{
			// The offset is truncated to an int. When the title is not empty, the measured text
			// height plus a 10-unit gap is added. An empty title gives just the offset.
			int nHeight = (int)m_properties.OffsetTitle; 
			if(m_properties.PrintTitle!=string.Empty)
				nHeight += (int)pdc.Graphics.MeasureString(m_properties.PrintTitle,m_properties.PrintTitleFont).Height +10;
			return nHeight;
		}
		private int GetHeightSubTitle(PrintPageEventArgs pdc)
		{
			int nHeight = (int)m_properties.OffsetSubTitle; 
			if(m_properties.PrintSubTitle!=string.Empty)
				nHeight += (int)pdc.Graphics.MeasureString(m_properties.PrintSubTitle,m_properties.PrintSubTitleFont).Height +10;
			return nHeight;
		}
		private int GetHeightFooter(PrintPageEventArgs pdc)
		{
			int nHeight = (int)m_properties.OffsetFooter; 
			if(m_properties.PrintFooter!=string.Empty)
				nHeight += (int)pdc.Graphics.MeasureString(m_properties.PrintFooter,m_properties.PrintFooterFont).Height +10;
			return nHeight;
		}
		private int getTopMargin(PrintPageEventArgs pdc)
		{
			// check for minNumbers against margin bounds
			double dPrintMarginTop	   = Math.Max(m_properties.PrintMarginTop, 0);
			// Negative margins were clamped to zero above, and the result is at least the 12-unit
			// top gap. For example, 1.0 inch gives 100, while 0.05 inch gives 5 and is raised to
			// 12.
			int nTopMargin		   = convertToULogicals(dPrintMarginTop);
			return Math.Max(getOffTop(pdc), nTopMargin);
		}
		private int getBottomMargin(PrintPageEventArgs pdc)
		{
			double dPrintMarginBottom  = Math.Max(m_properties.PrintMarginBottom, 0);
			int nBottomMargin	   = convertToULogicals(dPrintMarginBottom);
			// The floor is getOffBottom, which is always 24, so a zero bottom margin still leaves
			// 24 hundredths of an inch.
			return Math.Max(getOffBottom(pdc), nBottomMargin);
		}
		private int getPrintMarginLeft(PrintPageEventArgs pdc)
		{
			int nLeftMargin		= convertToULogicals(m_properties.PrintMarginLeft );
			// The subtracted term is multiplied by zero, so the result is the larger of 25 and the
			// converted left margin.
			return Math.Max(getOffLeft(pdc), nLeftMargin - getOffLeft(pdc)*0);
		}
		private int getPrintMarginRight(PrintPageEventArgs pdc)
		{
			int nRightMargin		= convertToULogicals(m_properties.PrintMarginRight);
			// Both getOffRight terms are multiplied by zero, so the result is the converted right
			// margin clamped at zero.
			return Math.Max(getOffRight(pdc)*0, nRightMargin - getOffRight(pdc)*0);
		}
		private void AdjustRect(Rectangle rcBounds,  ref Rectangle rcRect)
		{
			// Clamps rcRect into rcBounds edge by edge, then empties it if it still does not fit.
			// With bounds 0,0,850,1100, a rectangle at Y 1050 with Height 100 is cut to Height 50.
			// A negative X or Y is not clamped, so Contains fails and the result becomes Empty.
			if(rcRect.Y> rcBounds.Y+ rcBounds.Height)
				rcRect.Y= rcBounds.Y+ rcBounds.Height;
			if((rcRect.Y+rcRect.Height)> (rcBounds.Y+ rcBounds.Height))
				rcRect.Height= rcBounds.Height- rcRect.Y;
			if(rcRect.X > rcBounds.X+rcBounds.Width)
				rcRect.X= rcBounds.X + rcBounds.Width;
			if((rcRect.X +rcRect.Width) >  (rcBounds.X+rcBounds.Width))
				rcRect.Width = rcBounds.Width - rcRect.X;
			if(!rcBounds.Contains(rcRect))
				rcRect =Rectangle.Empty;
		}
		#endregion
		//-----------------------------------------------------------------
		#region Public functions
		public void ResetPrintArea()
		{
			m_nTitleHeight =0;
			m_nSubTitleHeight =0;
			m_nFooterHeight =0;
		}
		public Rectangle GetTitleRect(PrintPageEventArgs pdc)
		{
			Rectangle rcTitle = Rectangle.Empty ;
			// Stores the height so that GetSubTitleRect and GetDataRect can place themselves below
			// the title.
			m_nTitleHeight = GetHeightTitle(pdc);

			rcTitle.Y = getTopMargin(pdc);
			rcTitle.Height =m_nTitleHeight;
			rcTitle.X = getPrintMarginLeft(pdc);
			// On an 850 by 1100 page with 1 inch margins, X and Y are 100 and the width is 850
			// minus 100 minus 100, which is 650. The width is clamped at zero when the margins
			// exceed the page.
			rcTitle.Width =System.Math.Max(pdc.PageBounds.Width - rcTitle.X - getPrintMarginRight(pdc)-getAdjustWidth(),0);

			rcTitle.Offset(-m_nMinMarginLeft, -m_nMinMarginTop);

			if(!pdc.PageBounds.Contains(rcTitle))
				AdjustRect(pdc.PageBounds,ref rcTitle);
			return rcTitle;
		}
		public Rectangle GetSubTitleRect(PrintPageEventArgs pdc)
		{
			Rectangle rcTitle= Rectangle.Empty ;
			m_nSubTitleHeight = GetHeightSubTitle(pdc);

			rcTitle.Y = getTopMargin(pdc);
			rcTitle.Height =m_nSubTitleHeight;
			rcTitle.X = getPrintMarginLeft(pdc);
			rcTitle.Width =System.Math.Max(pdc.PageBounds.Width - rcTitle.X - getPrintMarginRight(pdc)-getAdjustWidth(),0);

			rcTitle.Offset(-m_nMinMarginLeft, -m_nMinMarginTop);
			// The subtitle sits directly under the title using the cached title height, which is
			// zero if GetTitleRect has not run since the last reset.
			rcTitle.Offset(0,m_nTitleHeight);

			if(!pdc.PageBounds.Contains(rcTitle))
				AdjustRect(pdc.PageBounds,ref rcTitle);
			return rcTitle;
		}
		public Rectangle GetDataRect(PrintPageEventArgs pdc)
		{
			Rectangle rcData = Rectangle.Empty ;
			rcData.Y= getTopMargin(pdc);
			rcData.Height = System.Math.Max(pdc.PageBounds.Height - rcData.Y-getBottomMargin(pdc),0);
			rcData.X = getPrintMarginLeft(pdc);
			rcData.Width =System.Math.Max(pdc.PageBounds.Width - rcData.X - getPrintMarginRight(pdc)-getAdjustWidth(),0);

			rcData.Offset(-m_nMinMarginLeft, -m_nMinMarginTop);
			// Removes the cached footer height and moves the top down past title and subtitle. On
			// an 850 by 1100 page with 1 inch margins, a 40 title, a 30 subtitle and a 20 footer,
			// Y becomes 170 and the height is 900 minus 90, which is 810.
			rcData.Height -=m_nFooterHeight;
			rcData.Y+=m_nTitleHeight;
			rcData.Height -=m_nTitleHeight;
			rcData.Y+=m_nSubTitleHeight;
			rcData.Height -=m_nSubTitleHeight;

			if(!pdc.PageBounds.Contains(rcData))
				AdjustRect(pdc.PageBounds,ref rcData);
			return rcData;
		}
		public Rectangle GetFooterRect(PrintPageEventArgs pdc)
		{
			Rectangle rcFooter= Rectangle.Empty ;
			m_nFooterHeight = GetHeightFooter(pdc);
			// The footer sits just above the bottom margin. On a 1100-high page with a 100 bottom
			// margin and a 20 footer, Y is 980.
			int nBottomMargin = getBottomMargin(pdc) + m_nFooterHeight;

			rcFooter.Y = System.Math.Max(pdc.PageBounds.Height - nBottomMargin,0);
			rcFooter.Height =m_nFooterHeight;
			rcFooter.X = getPrintMarginLeft(pdc);
			rcFooter.Width =System.Math.Max(pdc.PageBounds.Width - rcFooter.X - getPrintMarginRight(pdc)-getAdjustWidth(),0);

			rcFooter.Offset(-m_nMinMarginLeft, -m_nMinMarginTop);
			if(!pdc.PageBounds.Contains(rcFooter))
				AdjustRect(pdc.PageBounds,ref rcFooter);
			return rcFooter;
		}
		public Rectangle GetTitleRect(PrintPageEventArgs pdc, Font fntTitle, int nTitleOffset)
		{
			Rectangle rcTitle= Rectangle.Empty ;
			Font fntProperties = m_properties.PrintTitleFont;
			double nProperties = m_properties.OffsetTitle;
			string strTitle = m_properties.PrintTitle;

			// An empty title is replaced by a placeholder so that a height is measured with the
			// given font. The caller's title, font and offset are restored afterwards, but
			// m_nTitleHeight keeps the height measured with the substitutes.
			if(m_properties.PrintTitle==string.Empty)
				m_properties.PrintTitle = "Zalvevik";
			m_properties.PrintTitleFont = fntTitle;
			m_properties.OffsetTitle  = nTitleOffset;
			rcTitle = GetTitleRect(pdc);
			m_properties.PrintTitle = strTitle;
			m_properties.PrintTitleFont = fntProperties;
			m_properties.OffsetTitle	= nProperties;
			return rcTitle;
		}
		public Rectangle GetSubTitleRect(PrintPageEventArgs pdc, Font fntSubTitle, int nSubTitleOffset)
		{
			Rectangle rcTitle= Rectangle.Empty ;
			Font fntProperties = m_properties.PrintSubTitleFont;
			double nProperties = m_properties.OffsetSubTitle;
			string strTitle = m_properties.PrintSubTitle;
			// Same temporary substitution as the title overload, applied to the subtitle band.
			if(m_properties.PrintSubTitle==string.Empty)
				m_properties.PrintSubTitle = "Zalvevik";
			m_properties.PrintSubTitleFont = fntSubTitle;
			m_properties.OffsetSubTitle = nSubTitleOffset;
			rcTitle = GetSubTitleRect(pdc);
			m_properties.PrintSubTitle =strTitle;
			m_properties.PrintSubTitleFont  = fntProperties;
			m_properties.OffsetSubTitle = nProperties;
			return rcTitle;
		}
		public Rectangle GetFooterRect(PrintPageEventArgs pdc, Font fntFooter, int nFooterOffset)
		{
			Rectangle rcFooter= Rectangle.Empty ;
			Font fntProperties = m_properties.PrintFooterFont;
			double nProperties = m_properties.OffsetFooter;
			string strFooter = m_properties.PrintFooter;

			// Same temporary substitution, for the footer. m_nFooterHeight keeps the substituted
			// measurement for GetDataRect.
			if(m_properties.PrintFooter==string.Empty)
				m_properties.PrintFooter = "Zalvevik";
			m_properties.PrintFooterFont=fntFooter;
			m_properties.OffsetFooter = nFooterOffset;
			rcFooter = GetFooterRect(pdc);

			m_properties.PrintFooter =strFooter;
			m_properties.PrintFooterFont = fntProperties;
			m_properties.OffsetFooter = nProperties;
			return rcFooter;
		}
		#endregion
		//-----------------------------------------------------------------
		#region Overrides
 
		protected override  void OnBeginPrint(PrintEventArgs ev)
		{
			base.OnBeginPrint (ev);
		}
 
		protected override  void OnPrintPage(PrintPageEventArgs ev)
		{
			// The base handler raises PrintPage, so subscribers draw into the rectangles computed
			// above.
			base.OnPrintPage (ev);
		}

		#endregion
	}
}
