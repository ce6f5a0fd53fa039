/*
 * Static helpers convert text to colors, fonts, points, content alignment and the border and fill
 * enums, convert colors and fonts back to text, and write or read a date as six XML elements. Each
 * parser splits its input on a delimiter and assigns the pieces by position into local defaults,
 * so omitted pieces keep their defaults. It then builds the value at the end. ColorToString and
 * FontToString write text in the shapes that StringToColor and StringToFont parse, and DateToXML
 * writes elements that XMLToDate matches by name. No state is kept between calls, so the methods
 * can be called in any order.
 */
using System;
using System.Drawing;
using System.Xml;

namespace Zalvevik.Conversion
{
	/// <summary>
	/// Conversions between strings and drawing values, and between dates and XML.
	/// </summary>
	public sealed class zalvevikConvert
	{
		public zalvevikConvert () {}

		#region Converts
		/// <summary>
		/// Converts string to color.  Can convert a system color name such as
		/// "ActiveBorder".  Or, a color can be defined with a string containing
		/// four values comma delimited.  "127,0,0,0" returns
		/// Color.FromArgb(127, 0, 0, 0).  "Empty" returns an empty color.
		/// </summary>
		/// <param name="strValue">Incoming string.</param>
		/// <returns>Color color.</returns>
		public static Color StringToColor (string strValue)
		{
			// Channels that are not supplied stay 0, so "127,5" traces to Color.FromArgb(127, 5,
			// 0, 0).
			int intA = 0;
			int intR = 0;
			int intG = 0;
			int intB = 0;
			int intPointer;
			int intComma;
			string strLoc;
			Color clrColor = Color.Empty;
			// System color names must match exactly, including case. A null input throws
			// NullReferenceException at the ToUpper call below. "activeborder" misses every name
			// and falls into the numeric branch, where Convert.ToInt16 throws FormatException.
			if (strValue == "ActiveBorder") { clrColor = SystemColors.ActiveBorder; }
			else if (strValue == "ActiveCaption") { clrColor = SystemColors.ActiveCaption; }
			else if (strValue == "ActiveCaptionText") { clrColor = SystemColors.ActiveCaptionText; }
			else if (strValue == "AppWorkspace") { clrColor = SystemColors.AppWorkspace; }
			else if (strValue == "Control") { clrColor = SystemColors.Control; }
			else if (strValue == "ControlDark") { clrColor = SystemColors.ControlDark; }
			else if (strValue == "ControlDarkDark") { clrColor = SystemColors.ControlDarkDark; }
			else if (strValue == "ControlLight") { clrColor = SystemColors.ControlLight; }
			else if (strValue == "ControlLightLight") { clrColor = SystemColors.ControlLightLight; }
			else if (strValue == "ControlText") { clrColor = SystemColors.ControlText; }
			else if (strValue == "Desktop") { clrColor = SystemColors.Desktop; }
			else if (strValue == "GrayText") { clrColor = SystemColors.GrayText; }
			else if (strValue == "Highlight") { clrColor = SystemColors.Highlight; }
			else if (strValue == "HighlightText") { clrColor = SystemColors.HighlightText; }
			else if (strValue == "HotTrack") { clrColor = SystemColors.HotTrack; }
			else if (strValue == "InactiveBorder") { clrColor = SystemColors.InactiveBorder; }
			else if (strValue == "InactiveCaption") { clrColor = SystemColors.InactiveCaption; }
			else if (strValue == "InactiveCaptionText") { clrColor = SystemColors.InactiveCaptionText; }
			else if (strValue == "Info") { clrColor = SystemColors.Info; }
			else if (strValue == "InfoText") { clrColor = SystemColors.InfoText; }
			else if (strValue == "Menu") { clrColor = SystemColors.Menu; }
			else if (strValue == "MenuText") { clrColor = SystemColors.MenuText; }
			else if (strValue == "ScrollBar") { clrColor = SystemColors.ScrollBar; }
			else if (strValue == "Window") { clrColor = SystemColors.Window; }
			else if (strValue == "WindowFrame") { clrColor = SystemColors.WindowFrame; }
			else if (strValue == "WindowText") { clrColor = SystemColors.WindowText; }
			else if (strValue.ToUpper() != "EMPTY")
			{
				// At most four pieces are read, in A, R, G, B order, and anything after the fourth
				// comma is ignored. An empty input skips the loop and yields Color.FromArgb(0, 0,
				// 0, 0), which is not equal to Color.Empty.
				for (intPointer = 0; intPointer <= 3 && strValue.Length > 0; intPointer++)
				{
					// Each pass moves the text before the first comma into strLoc and keeps the
					// remainder for the next pass. The last piece has no comma, so it takes the
					// whole remainder and ends the loop.
					intComma = strValue.IndexOf(",", 0);
					if (intComma >= 0)
					{
						strLoc = strValue.Substring(0, intComma);
						strValue = strValue.Substring(intComma + 1);
					}
					else
					{
						strLoc = strValue;
						strValue = "";
					}
					// An empty piece still advances the position but leaves its channel at 0, so
					// "127,,9,0" sets A=127, R=0, G=9, B=0.
					if (strLoc.Length > 0)
					{
						// Convert.ToInt16 throws on non-numeric text or on values outside the
						// short range. A value such as 300 passes here, but Color.FromArgb then
						// throws ArgumentException because each channel must be 0 to 255.
						if (intPointer == 0) { intA = Convert.ToInt16(strLoc); }
						else if (intPointer == 1) { intR = Convert.ToInt16(strLoc); }
						else if (intPointer == 2) { intG = Convert.ToInt16(strLoc); }
						else if (intPointer == 3) { intB = Convert.ToInt16(strLoc); }
					}
				}
				clrColor = Color.FromArgb(intA, intR, intG, intB);
			}
			return (clrColor);
		}

		/// <summary>
		/// Converts a color to a string.  Returns a system color name such as
		/// "ActiveBorder".  If it's an empty color, it returns "Empty".  Otherwise,
		/// it gets the alpha, r, g, and b values from the color and returns the
		/// four values separated by commas without spaces.  "127,0,0,0".
		/// </summary>
		public static string ColorToString (Color clrColor)
		{
			string strReturn = "";
			// System colors are tested first, so a color taken from SystemColors comes back as its
			// name. A color built with the same ARGB values does not compare equal to it and is
			// written as numbers instead.
			if (clrColor == SystemColors.ActiveBorder) { strReturn = "ActiveBorder"; }
			else if (clrColor == SystemColors.ActiveCaption) { strReturn = "ActiveCaption"; }
			else if (clrColor == SystemColors.ActiveCaptionText) { strReturn = "ActiveCaptionText"; }
			else if (clrColor == SystemColors.AppWorkspace) { strReturn = "AppWorkspace"; }
			else if (clrColor == SystemColors.Control) { strReturn = "Control"; }
			else if (clrColor == SystemColors.ControlDark) { strReturn = "ControlDark"; }
			else if (clrColor == SystemColors.ControlDarkDark) { strReturn = "ControlDarkDark"; }
			else if (clrColor == SystemColors.ControlLight) { strReturn = "ControlLight"; }
			else if (clrColor == SystemColors.ControlLightLight) { strReturn = "ControlLightLight"; }
			else if (clrColor == SystemColors.ControlText) { strReturn = "ControlText"; }
			else if (clrColor == SystemColors.Desktop) { strReturn = "Desktop"; }
			else if (clrColor == SystemColors.GrayText) { strReturn = "GrayText"; }
			else if (clrColor == SystemColors.Highlight) { strReturn = "Highlight"; }
			else if (clrColor == SystemColors.HighlightText) { strReturn = "HighlightText"; }
			else if (clrColor == SystemColors.HotTrack) { strReturn = "HotTrack"; }
			else if (clrColor == SystemColors.InactiveBorder) { strReturn = "InactiveBorder"; }
			else if (clrColor == SystemColors.InactiveCaption) { strReturn = "InactiveCaption"; }
			else if (clrColor == SystemColors.InactiveCaptionText) { strReturn = "InactiveCaptionText"; }
			else if (clrColor == SystemColors.Info) { strReturn = "Info"; }
			else if (clrColor == SystemColors.InfoText) { strReturn = "InfoText"; }
			else if (clrColor == SystemColors.Menu) { strReturn = "Menu"; }
			else if (clrColor == SystemColors.MenuText) { strReturn = "MenuText"; }
			else if (clrColor == SystemColors.ScrollBar) { strReturn = "ScrollBar"; }
			else if (clrColor == SystemColors.Window) { strReturn = "Window"; }
			else if (clrColor == SystemColors.WindowFrame) { strReturn = "WindowFrame"; }
			else if (clrColor == SystemColors.WindowText) { strReturn = "WindowText"; }
			else if (clrColor == Color.Empty) { strReturn = "Empty"; }
			else
			{
				// Produces "A,R,G,B" with no spaces in the order StringToColor reads. For example,
				// Color.FromArgb(127, 255, 0, 0) gives "127,255,0,0".
				strReturn = clrColor.A.ToString()+","+clrColor.R.ToString()+","+clrColor.G.ToString()+","+clrColor.B;
			}
			return (strReturn);
		}

		/// <summary>
		/// Converts a font to a string in the form read by StringToFont:
		/// name, size, style, unit, GdiCharSet and GdiVerticalFont separated by ":".
		/// </summary>
		public static string FontToString (Font fntFont)
		{
			string strReturn = "";
			strReturn = fntFont.Name+":"+fntFont.Size.ToString()+":"+fntFont.Style.ToString()+":"+fntFont.Unit.ToString()+":"+fntFont.GdiCharSet.ToString()+":"+fntFont.GdiVerticalFont.ToString();
			return (strReturn);
		}

		/// <summary>
		/// Converts a string to a Font class.  Looks for the Font name, face name,
		/// Size of font as a single.  The Style by looking for the words
		/// Bold, Italic, Strikeout and Underline.  Unit by looking for the words
		/// Display, Document, Inch, Millimeter, Pixel, World.  GdiCharSet is a byte
		/// value.  GdiVerticalFont is a bool.  These are separated by a ":" so a
		/// string would be:
		/// 
		/// "Microsoft Sans Serif:8.25:Bold:Point:0:False"
		/// </summary>
		public static Font StringToFont (string strValue)
		{
			Font fntReturn;
			int intPointer;
			int intColon;
			string strLoc;
			// These defaults apply to every field the input omits, so "Arial:12" gives a 12-point
			// Arial font that is Regular, measured in points, with charset 0 and not vertical.
			string strFaceName = "Microsoft Sans Serif";
			float fltSize = 8.25f;
			FontStyle fntStyle = FontStyle.Regular;
			GraphicsUnit unit = GraphicsUnit.Point;
			byte gdiCharset = 0;
			bool gdiVerticalFont = false;

			// A default font is created before the loop, so an empty input returns it without
			// entering the loop.
			fntReturn = new Font (strFaceName, fltSize);

			// Up to six ":"-separated fields are read by position: face name, size, style, unit,
			// charset and vertical flag.
			for (intPointer = 0; intPointer <= 5 && strValue.Length>0; intPointer++)
			{
				intColon = strValue.IndexOf(":", 0);
				if (intColon >= 0)
				{
					strLoc = strValue.Substring(0, intColon);
					strValue = strValue.Substring(intColon + 1);
				}
				else
				{
					strLoc = strValue;
					strValue = "";
				}
				if (strLoc.Length > 0)
				{
					if (intPointer == 0)
					{
						strFaceName = strLoc;
					}
					else if (intPointer == 1)
					{
						fltSize = (float)Convert.ToDouble (strLoc);
					}
					else if (intPointer == 2)
					{
						// Style matching uses case-sensitive substrings, so "Bold, Italic" sets
						// both flags while "bold" sets none. Flags are OR-ed onto Regular.
						if (strLoc.IndexOf ("Bold") >= 0) { fntStyle |= FontStyle.Bold; }
						if (strLoc.IndexOf ("Italic") >= 0) { fntStyle |= FontStyle.Italic; }
						if (strLoc.IndexOf ("Strikeout") >= 0) { fntStyle |= FontStyle.Strikeout; }
						if (strLoc.IndexOf ("Underline") >= 0) { fntStyle |= FontStyle.Underline; }
					}
					else if (intPointer == 3)
					{
						// Unit matching ignores case. Any other word, including "Point", leaves
						// the Point default in place.
						if (strLoc.ToUpperInvariant() == "DISPLAY") { unit = GraphicsUnit.Display; }
						if (strLoc.ToUpperInvariant() == "DOCUMENT") { unit = GraphicsUnit.Document; }
						if (strLoc.ToUpperInvariant() == "INCH") { unit = GraphicsUnit.Inch; }
						if (strLoc.ToUpperInvariant() == "MILLIMETER") { unit = GraphicsUnit.Millimeter; }
						if (strLoc.ToUpperInvariant() == "PIXEL") { unit = GraphicsUnit.Pixel; }
						if (strLoc.ToUpperInvariant() == "WORLD") { unit = GraphicsUnit.World; }
					}
					else if (intPointer == 4)
					{
						// Convert.ToByte throws OverflowException for values outside 0 to 255 and
						// FormatException for non-numeric text.
						gdiCharset = Convert.ToByte (strLoc);
					}
					else if (intPointer == 5)
					{
						// Convert.ToBoolean accepts "True" or "False" in any case and throws
						// FormatException otherwise.
						gdiVerticalFont = Convert.ToBoolean (strLoc);
					}
				}
				// The font is rebuilt after every field, even an empty one, so the returned Font
				// reflects all fields read so far. The previous font is disposed first so that its
				// GDI+ handle is released before it is replaced.
				fntReturn.Dispose();
				fntReturn = new Font (strFaceName, fltSize, fntStyle, unit, gdiCharset, gdiVerticalFont );
			}
			return (fntReturn);
		}

		/// <summary>
		/// Converts a string to a point.  The point is separated by a comma.
		/// "5,2".
		/// </summary>
		public static Point StringToPoint (string strValue)
		{
			int intPointer;
			int intX = 0;
			int intY = 0;
			int intComma;
			string strLoc;
			// Only the first two pieces become X and Y. Missing or empty pieces stay 0, so "5"
			// gives (5, 0) and ",2" gives (0, 2).
			for (intPointer = 0; intPointer <= 3 && strValue.Length > 0; intPointer++)
			{
				intComma = strValue.IndexOf (",", 0);
				if (intComma >= 0)
				{
					strLoc = strValue.Substring (0, intComma);
					strValue = strValue.Substring (intComma + 1);
				}
				else
				{
					strLoc = strValue;
					strValue = "";
				}
				if (strLoc.Length > 0)
				{
					// Convert.ToInt16 limits each coordinate to -32768 through 32767 and throws on
					// values outside that range or on non-numeric text.
					if (intPointer == 0) { intX = Convert.ToInt16 (strLoc); }
					else if (intPointer == 1) { intY = Convert.ToInt16 (strLoc); }
				}
			}
			Point pntReturn = new Point( intX, intY );
			return (pntReturn);
		}

		/// <summary>
		/// Converts a string to an fill type enum value.
		/// </summary>
		public static enumFillType StringToFillType (string strValue)
		{
			// Matching ignores case. Unrecognised or empty text returns Solid, and "Solid" itself
			// reaches that result through the default rather than through a branch.
			enumFillType fltReturn = enumFillType.Solid;
			if (strValue.ToUpper() == "CIRCLE") { fltReturn = enumFillType.Circle; }
			else if (strValue.ToUpper() == "DIAGONAL") { fltReturn = enumFillType.Diagonal; }
			else if (strValue.ToUpper() == "DIAMOND") { fltReturn = enumFillType.Diamond; }
			else if (strValue.ToUpper() == "ELLIPSE") { fltReturn = enumFillType.Ellipse; }
			else if (strValue.ToUpper() == "HORIZONTAL") { fltReturn = enumFillType.Horizontal; }
			else if (strValue.ToUpper() == "HORIZONTALBUMP") { fltReturn = enumFillType.HorizontalBump; }
			else if (strValue.ToUpper() == "PYRAMID") { fltReturn = enumFillType.Pyramid; }
			else if (strValue.ToUpper() == "REVERSEDIAGONAL") { fltReturn = enumFillType.ReverseDiagonal; }
			else if (strValue.ToUpper() == "VERTICAL") { fltReturn = enumFillType.Vertical; }
			else if (strValue.ToUpper() == "VERTICALBUMP") { fltReturn = enumFillType.VerticalBump; }
			else if (strValue.ToUpper() == "DEFAULT") { fltReturn = enumFillType.Default; }
			return (fltReturn);
		}

		/// <summary>
		/// Converts a string to an border type enum value.
		/// </summary>
		public static enumBorderType StringToBorder (string strValue)
		{
			// Matching ignores case. Unrecognised text returns Regular, and "Regular" has no
			// branch of its own.
			enumBorderType borReturn = enumBorderType.Regular;
			if (strValue.ToUpper() == "DEFAULT") { borReturn = enumBorderType.Default; }
			else if (strValue.ToUpper() == "LOWERED") { borReturn = enumBorderType.Lowered; }
			else if (strValue.ToUpper() == "LOWEREDTHIN") { borReturn = enumBorderType.LoweredThin; }
			else if (strValue.ToUpper() == "NONE") { borReturn = enumBorderType.None; }
			else if (strValue.ToUpper() == "RAISED") { borReturn = enumBorderType.Raised; }
			else if (strValue.ToUpper() == "RAISEDTHIN") { borReturn = enumBorderType.RaisedThin; }
			else if (strValue.ToUpper() == "ROUNDEDEDGE") { borReturn = enumBorderType.RoundedEdge; }
			return (borReturn);
		}

		/// <summary>
		/// Converts a string to a content alignment enum value.
		/// </summary>
		public static ContentAlignment StringToAlign (string strValue)
		{
			// Matching ignores case. Unrecognised text returns MiddleCenter, and "MiddleCenter"
			// has no branch of its own.
			ContentAlignment cnaReturn = ContentAlignment.MiddleCenter;
			if (strValue.ToUpper() == "BOTTOMLEFT") { cnaReturn = ContentAlignment.BottomLeft; }
			else if (strValue.ToUpper() == "BOTTOMRIGHT") { cnaReturn = ContentAlignment.BottomRight; }
			else if (strValue.ToUpper() == "BOTTOMCENTER") { cnaReturn = ContentAlignment.BottomCenter; }
			else if (strValue.ToUpper() == "MIDDLELEFT") { cnaReturn = ContentAlignment.MiddleLeft; }
			else if (strValue.ToUpper() == "MIDDLERIGHT") { cnaReturn = ContentAlignment.MiddleRight; }
			else if (strValue.ToUpper() == "TOPLEFT") { cnaReturn = ContentAlignment.TopLeft; }
			else if (strValue.ToUpper() == "TOPRIGHT") { cnaReturn = ContentAlignment.TopRight; }
			else if (strValue.ToUpper() == "TOPCENTER") { cnaReturn = ContentAlignment.TopCenter; }
			return (cnaReturn);
		}

		/// <summary>
		/// Returns a string representing a DateTime.
		/// </summary>
		public static string DateToXML( DateTime dtDate )
		{
			// The result is six sibling elements separated by CRLF, with no root element and no
			// zero padding, so month 3 is written as <Month>3</Month>. Milliseconds and
			// DateTime.Kind are not written.
			string strReturn = "<Year>" + dtDate.Year.ToString() + "</Year>\r\n";
			strReturn += "<Month>" + dtDate.Month.ToString() + "</Month>\r\n";
			strReturn += "<Day>" + dtDate.Day.ToString() + "</Day>\r\n";
			strReturn += "<Hour>" + dtDate.Hour.ToString() + "</Hour>\r\n";
			strReturn += "<Minute>" + dtDate.Minute.ToString() + "</Minute>\r\n";
			strReturn += "<Second>" + dtDate.Second.ToString() + "</Second>\r\n";
			return (strReturn);
		}

		/// <summary>
		/// Returns a DateTime from a list of XML nodes.
		/// </summary>
		public static DateTime XMLToDate( XmlNodeList xmlNodes )
		{
			DateTime dtReturn;
			// Each field falls back to the matching part of the current local time. A list holding
			// only <Year> therefore gives that year combined with today's month, day and time.
			int intYear = DateTime.Now.Year;
			int intMonth = DateTime.Now.Month;
			int intDay = DateTime.Now.Day;
			int intHour = DateTime.Now.Hour;
			int intMinute = DateTime.Now.Minute;
			int intSecond = DateTime.Now.Second;
			int intCount;
			int intPtr;
			string strName;
			string strValue;
			XmlNode xmlNode = null;
			for (intCount = xmlNodes.Count, intPtr = 0; intPtr<intCount; intPtr++)
			{
				xmlNode = xmlNodes[intPtr];
				// Names are compared without regard to case, and nodes with other names are
				// skipped. If a name appears twice, the later node's value wins.
				strName = xmlNode.Name.ToUpperInvariant();
				strValue = xmlNode.InnerText;
				// Convert.ToInt16 throws FormatException on non-numeric inner text.
				if (strName == "YEAR") { intYear = Convert.ToInt16( strValue ); }
				if (strName == "MONTH") { intMonth = Convert.ToInt16( strValue ); }
				if (strName == "DAY") { intDay = Convert.ToInt16( strValue ); }
				if (strName == "HOUR") { intHour = Convert.ToInt16( strValue ); }
				if (strName == "MINUTE") { intMinute = Convert.ToInt16( strValue ); }
				if (strName == "SECOND") { intSecond = Convert.ToInt16( strValue ); }
			}
			// The constructor throws ArgumentOutOfRangeException for impossible combinations, such
			// as day 31 with month 4. The result has DateTimeKind.Unspecified.
			dtReturn = new DateTime (intYear, intMonth, intDay, intHour, intMinute, intSecond );
			return (dtReturn);
		}
		#endregion

	}
}
