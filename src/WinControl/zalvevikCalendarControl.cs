using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design ;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Globalization;
using System.Security;
using Zalvevik;
using Zalvevik.Conversion;
using System.Xml;


namespace Zalvevik.WinControl
{
	/// <summary>
	/// Holds the appearance settings of a calendar.
	/// </summary>
	[DefaultEvent("PropertyChanged"), TypeConverter(typeof(zalvevikCalendarConverter)) ]
	public class zalvevikCalendarControl
	{
		/// <summary>
		/// Each member names one setting; listeners receive it with PropertyChanged so they can
		/// tell which value moved without comparing every field.
		/// </summary>
		public enum Property {BackColor, BorderColor, HeaderColor, FillColor, WeekendColor, TitleColor, HeaderLineColor
							  , TodayColor, SelectBackColor, SelectForeColor, BorderType, TitleAlign, FirstDay, DateBorder
							  , SelectType, ButtonType, TodayFormat, FillDates, HeaderLine, TodayText, Font
							  , ForeColor, TitleFont, DayHeader};
		
		/// <summary>
		/// Backing delegate for the PropertyChanged event; it stays null until the first handler is
		/// added.
		/// </summary>
		private PropChangeHandler m_propChangeHandler;
		private Color m_clrBackColor, m_clrForeColor, m_clrBorderColor, m_clrHeaderColor,
					  m_clrFillColor, m_clrWeekendColor, m_clrTitleColor, m_clrHeaderLineColor,
					  m_clrTodayColor, m_clrSelectBackColor, m_clrSelectForeColor;
		private enumTitleTextType m_enumTodayFormat ;
		private enumBorderType m_enumBorderType, m_enumDateBorder;
		private ContentAlignment m_enumTitleAlign;
		private DayOfWeek m_enumFirstDayOfWeek;
		private enumSelectType m_enumSelectType;
		private enumButtonType m_enumButtonType;
		private bool m_bFillDates, m_bHeaderLine;
		private string m_strTodayText;
		private Font m_fntFont, m_fntTitleFont;
		private string[] m_collDayHeader;
		/// <summary>
		/// Signature of a change listener: the settings object that changed and the setting that
		/// changed.
		/// </summary>
		public delegate void PropChangeHandler(zalvevikCalendarControl item, Property prop);
		/// <summary>
		/// Explicit add and remove let OnPropertyChanged raise the event through the backing field.
		/// </summary>
		public event PropChangeHandler PropertyChanged
		{
			add {m_propChangeHandler += value;}
			remove {m_propChangeHandler -= value;}
		}

		#region Constructor
		/// <summary>
		/// These starting values must match the DefaultValue attributes on the properties and the
		/// values in SetDefaults, or the designer will treat defaults as changes.
		/// </summary>
		public zalvevikCalendarControl()
		{
			m_clrBackColor = SystemColors.Window;
			m_clrForeColor = SystemColors.WindowText;
			m_clrBorderColor = SystemColors.ControlDark;
			m_clrHeaderColor = SystemColors.Highlight;
			m_clrFillColor = SystemColors.InactiveCaptionText;
			// Color.Empty here means no weekend background is set.
			m_clrWeekendColor = Color.Empty;
			m_clrTitleColor = SystemColors.Window;
			m_clrHeaderLineColor = SystemColors.ControlDark;
			m_clrTodayColor = Color.Red;
			m_clrSelectBackColor = SystemColors.Highlight;
			m_clrSelectForeColor = SystemColors.HighlightText;
			m_enumBorderType = enumBorderType.Regular;
			m_enumTitleAlign = ContentAlignment.TopCenter;
			m_enumFirstDayOfWeek = DayOfWeek.Sunday;
			m_enumDateBorder = enumBorderType.None;
			m_enumSelectType = enumSelectType.Round;
			m_enumButtonType = enumButtonType.Both;
			m_enumTodayFormat = enumTitleTextType.Text;
			m_bFillDates = true;
			m_bHeaderLine = true;
			m_strTodayText = String.Empty;
			m_fntFont = Control.DefaultFont;
			m_fntTitleFont = Control.DefaultFont;
			// Null means no custom headers; the DayHeader getter then returns the current
			// culture's abbreviated day names.
			m_collDayHeader = null;

		}
		#endregion

		#region Methods

		#region Internal Methods
		/// <summary>
		/// Raised by every property setter after the new value is stored. It fires even when the
		/// value is unchanged. It does nothing when no listener is attached.
		/// </summary>
		public virtual void OnPropertyChanged(Property prop)
		{
			// The null check covers the case where no handler was ever added, or all handlers were
			// removed.
			if (m_propChangeHandler != null)
				m_propChangeHandler(this, prop);
		}

		#endregion

		#region Implementation

		#region Properties
		/// <summary>
		/// Determine the color used to paint the background of the calendar.
		/// </summary>
		[DescriptionAttribute("Determine the color used to paint the background of the calendar."),
		DefaultValue(typeof(Color), "Window"), 
		CategoryAttribute("Calendar") ]
		public Color BackColor
		{
			get {return m_clrBackColor;}
			set 
			{
				m_clrBackColor = value;
				OnPropertyChanged(Property.BackColor);
			}
		}

		/// <summary>
		/// Determines the color used to paint the text of the numbers in the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the color used to paint the text of the numbers in the calendar."),
		DefaultValue(typeof(Color), "WindowText"), 
		CategoryAttribute("Calendar") ]
		public Color ForeColor
		{
			get {return m_clrForeColor;}
			set 
			{
				m_clrForeColor = value;
				OnPropertyChanged(Property.ForeColor);
			}
		}

		/// <summary>
		/// Determines the color of the border painted around the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the color of the border painted around the calendar."),
		DefaultValue(typeof(Color), "ControlDark"), 
		CategoryAttribute("Calendar") ]
		public Color BorderColor
		{
			get {return m_clrBorderColor;}
			set 
			{
				m_clrBorderColor = value;
				OnPropertyChanged(Property.BorderColor);
			}
		}

		/// <summary>
		/// Determines the color used to paint the text of the day headers in the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the color used to paint the text of the day headers in the calendar."),
		DefaultValue(typeof(Color), "Highlight"), 
		CategoryAttribute("Calendar") ]
		public Color HeaderColor
		{
			get {return m_clrHeaderColor;}
			set 
			{
				m_clrHeaderColor = value;
				OnPropertyChanged(Property.HeaderColor);
			}
		}

		/// <summary>
		/// Determines the color used to paint the text of calendar dates that are not 
		/// part of the current month.
		/// </summary>
		[DescriptionAttribute("Determines the color used to paint the text of calendar dates that are not " +
							  "part of the current month."),
		DefaultValue(typeof(Color), "InactiveCaptionText"), 
		CategoryAttribute("Calendar") ]
		public Color FillColor
		{
			get {return m_clrFillColor;}
			set 
			{
				m_clrFillColor = value;
				OnPropertyChanged(Property.FillColor);
			}
		}

		/// <summary>
		/// Determines the background color of each weekend date in the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the background color of each weekend date in the calendar."),
		DefaultValue(typeof(Color), "Empty"), 
		CategoryAttribute("Calendar") ]
		public Color WeekendColor
		{
			get {return m_clrWeekendColor;}
			set 
			{
				m_clrWeekendColor = value;
				OnPropertyChanged(Property.WeekendColor);
			}
		}

		/// <summary>
		/// Specifies the color used to paint the title text and monthly text and navigation 
		/// buttons of the calendar.
		/// </summary>
		[DescriptionAttribute("Specifies the color used to paint the title text and monthly text and navigation " +
							  "buttons of the calendar."),
		DefaultValue(typeof(Color), "Window"), 
		CategoryAttribute("Calendar") ]
		public Color TitleColor
		{
			get {return m_clrTitleColor;}
			set 
			{
				m_clrTitleColor = value;
				OnPropertyChanged(Property.TitleColor);
			}
		}

		/// <summary>
		/// Determines the color used to paint the header line.
		/// </summary>
		[DescriptionAttribute("Determines the color used to paint the header line."),
		DefaultValue(typeof(Color), "ControlDark"), 
		CategoryAttribute("Calendar") ]
		public Color HeaderLineColor
		{
			get {return m_clrHeaderLineColor;}
			set 
			{
				m_clrHeaderLineColor = value;
				OnPropertyChanged(Property.HeaderLineColor);
			}
		}

		/// <summary>
		/// Determines the background color of the current calendar date (today). 
		/// </summary>
		[DescriptionAttribute("Determines the background color of the current calendar date (today). "),
		DefaultValue(typeof(Color), "Red"), 
		CategoryAttribute("Calendar") ]
		public Color TodayColor
		{
			get {return m_clrTodayColor;}
			set 
			{
				m_clrTodayColor = value;
				OnPropertyChanged(Property.TodayColor);
			}
		}

		/// <summary>
		/// Determines the color used to paint the background of a selected date in the 
		/// calendar.
		/// </summary>
		[DescriptionAttribute("Determines the color used to paint the background of a selected date in the " +
							  "calendar."),
		DefaultValue(typeof(Color), "Highlight"), 
		CategoryAttribute("Calendar") ]
		public Color SelectBackColor
		{
			get {return m_clrSelectBackColor;}
			set 
			{
				m_clrSelectBackColor = value;
				OnPropertyChanged(Property.SelectBackColor);
			}
		}

		/// <summary>
		/// Determines the color used to paint the text of a selected date in the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the color used to paint the text of a selected date in the calendar."),
		DefaultValue(typeof(Color), "HighlightText"), 
		CategoryAttribute("Calendar") ]
		public Color SelectForeColor
		{
			get {return m_clrSelectForeColor;}
			set 
			{
				m_clrSelectForeColor = value;
				OnPropertyChanged(Property.SelectForeColor);
			}
		}

		/// <summary>
		/// Determines the type of border to place around the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the type of border to place around the calendar."),
		DefaultValue(enumBorderType.Regular), 
		CategoryAttribute("Calendar") ]
		public enumBorderType BorderType
		{
			get {return m_enumBorderType;}
			set 
			{
				m_enumBorderType = value;
				OnPropertyChanged(Property.BorderType);
			}
		}

		/// <summary>
		/// Determines the alignment for the title text within the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the alignment for the title text within the calendar."),
		DefaultValue(ContentAlignment.TopCenter), 
		CategoryAttribute("Calendar") ]
		public ContentAlignment TitleAlign
		{
			get {return m_enumTitleAlign;}
			set 
			{
				m_enumTitleAlign = value;
				OnPropertyChanged(Property.TitleAlign);
			}
		}

		/// <summary>
		/// Determines the starting day for the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the starting day for the calendar."),
		DefaultValue(DayOfWeek.Sunday), 
		CategoryAttribute("Calendar") ]
		public DayOfWeek FirstDay
		{
			get {return m_enumFirstDayOfWeek;}
			set 
			{
				m_enumFirstDayOfWeek = value;
				OnPropertyChanged(Property.FirstDay);
			}
		}

		/// <summary>
		/// Determines the type of border to place around the each date in the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the type of border to place around the each date in the calendar."),
		DefaultValue(enumBorderType.None), 
		CategoryAttribute("Calendar") ]
		public enumBorderType DateBorder
		{
			get {return m_enumDateBorder;}
			set 
			{
				m_enumDateBorder = value;
				OnPropertyChanged(Property.DateBorder);
			}
		}

		/// <summary>
		/// Determines the border type used to place around the selected date in the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the border type used to place around the selected date in the calendar."),
		DefaultValue(enumSelectType.Round), 
		CategoryAttribute("Calendar") ]
		public enumSelectType SelectType
		{
			get {return m_enumSelectType;}
			set 
			{
				m_enumSelectType = value;
				OnPropertyChanged(Property.SelectType);
			}
		}

		/// <summary>
		/// Determines how the monthly navigation buttons in the calendar will be drawn.
		/// </summary>
		[DescriptionAttribute("Determines how the monthly navigation buttons in the calendar will be drawn."),
		DefaultValue(enumButtonType.Both), 
		CategoryAttribute("Calendar") ]
		public enumButtonType ButtonType
		{
			get {return m_enumButtonType;}
			set 
			{
				m_enumButtonType = value;
				OnPropertyChanged(Property.ButtonType);
			}
		}

		/// <summary>
		/// Determines the text used to describe "Today".
		/// </summary>
		[DescriptionAttribute("Determines the text used to describe \"Today\"."),
		DefaultValue(enumTitleTextType.Text), 
		CategoryAttribute("Calendar") ]
		public enumTitleTextType TodayFormat
		{
			get {return m_enumTodayFormat;}
			set 
			{
				m_enumTodayFormat = value;
				OnPropertyChanged(Property.TodayFormat);
			}
		}

		/// <summary>
		/// Specifies whether or not only dates from the current month will be displayed on 
		/// the calendar.
		/// </summary>
		[DescriptionAttribute("Specifies whether or not only dates from the current month will be displayed on " +
							  "the calendar."),
		DefaultValue(true), 
		CategoryAttribute("Calendar") ]
		public bool FillDates
		{
			get {return m_bFillDates;}
			set 
			{
				m_bFillDates = value;
				OnPropertyChanged(Property.FillDates);
			}
		}

		/// <summary>
		/// Determines whether a header line will be drawn between the day headers and the 
		/// dates in the calendar.
		/// </summary>
		[DescriptionAttribute("Determines whether a header line will be drawn between the day headers and the " +
							  "dates in the calendar."),
		DefaultValue(true), 
		CategoryAttribute("Calendar") ]
		public bool HeaderLine
		{
			get {return m_bHeaderLine;}
			set 
			{
				m_bHeaderLine = value;
				OnPropertyChanged(Property.HeaderLine);
			}
		}

		/// <summary>
		/// Determines the text used to describe "Today".
		/// </summary>
		[DescriptionAttribute("Determines the text used to describe \"Today\"."),
		CategoryAttribute("Calendar") ]
		public string TodayText
		{
			get {return m_strTodayText;}
			set 
			{
				m_strTodayText = value;
				OnPropertyChanged(Property.TodayText);
			}
		}

		/// <summary>
		/// Determines the font used for all numbers within the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the font used for all numbers within the calendar."),
		CategoryAttribute("Calendar") ]
		public Font Font
		{
			get {return m_fntFont;}
			set 
			{
				m_fntFont = value;
				OnPropertyChanged(Property.Font);
			}
		}
		/// <summary>
		/// The font is serialized only when one is set; after ResetFont the property is null until
		/// it is assigned again.
		/// </summary>
		protected bool ShouldSerializeFont() {return(m_fntFont!=null);}
		/// <summary>
		/// Goes through the property setter so listeners hear about the reset.
		/// </summary>
		protected void ResetFont() {Font = null;}

		/// <summary>
		/// Determines the font used for title and header within the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the font used for title and header within the calendar."),
		CategoryAttribute("Calendar") ]
		public Font TitleFont
		{
			get {return m_fntTitleFont;}
			set 
			{
				m_fntTitleFont = value;
				OnPropertyChanged(Property.TitleFont);
			}
		}
		/// <summary>
		/// Same rule as for Font: a null title font is not serialized.
		/// </summary>
		protected bool ShouldSerializeTitleFont() {return(m_fntTitleFont!=null);}
		protected void ResetTitleFont() {TitleFont = null;}

		/// <summary>
		/// Determines the headers to be placed above each day of the week in the calendar.
		/// </summary>
		[DescriptionAttribute("Determines the headers to be placed above each day of the week in the calendar."),
		CategoryAttribute("Calendar") ]
		public string[] DayHeader
		{
			// A null field falls back to the current culture's abbreviated day names, so callers
			// never see null. That fallback is not stored, so a later culture change changes the
			// headers.
			get {return (m_collDayHeader==null) ? CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames : m_collDayHeader;}
			set 
			{
				m_collDayHeader = value;
				OnPropertyChanged(Property.DayHeader);
			}
		}

		/// <summary>
		/// Only a list assigned by the caller is written out; the culture fallback is not.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeDayHeader() { return(m_collDayHeader != null);}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDayHeader(){ DayHeader = null;}


		/// <summary>
		/// Determines the XML based description of the class.
		/// </summary>
		[BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		LocalizableAttribute(true),
		BindableAttribute(false),
		CategoryAttribute("XML"), 
		DescriptionAttribute("Determines the XML based description of the class.")]
		public virtual string XMLString
		{
			set
			{

			}			

			// Builds the element by string concatenation. TodayText and the day headers are
			// escaped, so a '<' or '&' in them reads back the same.
			get
			{
				//Build the return string.
				string s = "";
				s += "<CALENDARCONTROL>\r\n";
				s += "<BackColor>" + zalvevikConvert.ColorToString(BackColor) + "</BackColor>\r\n";
				s += "<BorderColor>" + zalvevikConvert.ColorToString(BorderColor) + "</BorderColor>\r\n";
				s += "<BorderType>" + BorderType.ToString() + "</BorderType>\r\n";
				s += "<ButtonType>" + ButtonType.ToString() + "</ButtonType>\r\n";
				s += "<DateBorder>" + DateBorder.ToString() + "</DateBorder>\r\n";
				// Day names are joined with commas; ReadXML splits on commas, so a header that
				// contains a comma comes back as two entries. For example "Mo,Tu" read back gives
				// {"Mo","Tu"}.
				s += "<DayHeader>" + SecurityElement.Escape(String.Join(",", DayHeader)) + "</DayHeader>\r\n";
				s += "<FillColor>" + zalvevikConvert.ColorToString(FillColor) + "</FillColor>\r\n";
				s += "<FillDates>" + FillDates.ToString() + "</FillDates>\r\n";
				s += "<FirstDay>" + FirstDay.ToString() + "</FirstDay>\r\n";
				s += "<Font>" + zalvevikConvert.FontToString(Font) + "</Font>\r\n";
				s += "<ForeColor>" + zalvevikConvert.ColorToString(ForeColor) + "</ForeColor>\r\n";
				s += "<HeaderColor>" + zalvevikConvert.ColorToString(HeaderColor) + "</HeaderColor>\r\n";
				s += "<HeaderLine>" + HeaderLine.ToString() + "</HeaderLine>\r\n";
				s += "<HeaderLineColor>" + zalvevikConvert.ColorToString(HeaderLineColor) + "</HeaderLineColor>\r\n";
				s += "<SelectBackColor>" + zalvevikConvert.ColorToString(SelectBackColor) + "</SelectBackColor>\r\n";
				s += "<SelectForeColor>" + zalvevikConvert.ColorToString(SelectForeColor) + "</SelectForeColor>\r\n";
				s += "<SelectType>" + SelectType.ToString() + "</SelectType>\r\n";
				s += "<TitleAlign>" + TitleAlign.ToString() + "</TitleAlign>\r\n";
				s += "<TitleColor>" + zalvevikConvert.ColorToString(TitleColor) + "</TitleColor>\r\n";
				s += "<TitleFont>" + zalvevikConvert.FontToString(TitleFont) + "</TitleFont>\r\n";
				s += "<TodayColor>" + zalvevikConvert.ColorToString(TodayColor) + "</TodayColor>\r\n";
				s += "<TodayFormat>" + TodayFormat.ToString() + "</TodayFormat>\r\n";
				// A null TodayText is written as an empty element.
				s += "<TodayText>" + SecurityElement.Escape(TodayText) + "</TodayText>\r\n";
				s += "<WeekendColor>" + zalvevikConvert.ColorToString(WeekendColor) + "</WeekendColor>\r\n";
				s += "</CALENDARCONTROL>\r\n"; 
				return(s);	
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never),
		Bindable(false),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]

		public void SetDefaults()
		{
			m_clrBackColor = SystemColors.Window;
			m_clrForeColor = SystemColors.WindowText;
			m_clrBorderColor = SystemColors.ControlDark;
			m_clrHeaderColor = SystemColors.Highlight;
			m_clrFillColor = SystemColors.InactiveCaptionText;
			m_clrWeekendColor = Color.Empty;
			m_clrTitleColor = SystemColors.Window;
			m_clrHeaderLineColor = SystemColors.ControlDark;
			m_clrTodayColor = Color.Red;
			m_clrSelectBackColor = SystemColors.Highlight;
			m_clrSelectForeColor = SystemColors.HighlightText;
			m_enumBorderType = enumBorderType.Regular;
			m_enumTitleAlign = ContentAlignment.TopCenter;
			m_enumFirstDayOfWeek = DayOfWeek.Sunday;
			m_enumDateBorder = enumBorderType.None;
			m_enumSelectType = enumSelectType.Round;
			m_enumButtonType = enumButtonType.Both;
			m_enumTodayFormat = enumTitleTextType.Text;
			m_bFillDates = true;
			m_bHeaderLine = true;
			m_strTodayText = String.Empty;
			m_fntFont = Control.DefaultFont;
			m_fntTitleFont = Control.DefaultFont;
			m_collDayHeader = null;
		}

		//************************************************************ 
		// Returns:    void 
		//
		// Description: This method will take the XmlNodeList parameter and parse it for the zalvevikCalendar
		// class members.  
		//************************************************************
		public void ReadXML(XmlNodeList xmlNodes)
		{
			int intCount, intIndex;
			string strNodeName, strNodeValue;
			XmlNode xmlNode =  null;

			//Set the class members to the defaults.
			SetDefaults();

			//Loop through the nodes in the list.
			for(intCount = xmlNodes.Count , intIndex = 0 ; intIndex < intCount ; intIndex++)
			{
				//Get the next node.
				xmlNode = xmlNodes[intIndex];									

				// Element names are upper-cased, so matching ignores case. Unknown elements fall
				// through the switch and are skipped.
				strNodeName = xmlNode.Name.ToUpperInvariant();				
				strNodeValue = xmlNode.InnerText;			

				switch(strNodeName)
				{
					case "BACKCOLOR": this.BackColor = zalvevikConvert.StringToColor(strNodeValue); break;
					case "BORDERCOLOR": this.BorderColor = zalvevikConvert.StringToColor(strNodeValue); break;
					// Enum.Parse is case-sensitive here and throws on an unknown name; the read
					// stops at that element, and settings already applied stay set.
					case "BORDERTYPE": this.BorderType = (enumBorderType)Enum.Parse(typeof(enumBorderType), strNodeValue); break;
					case "BUTTONTYPE": this.ButtonType = (enumButtonType)Enum.Parse(typeof(enumButtonType), strNodeValue); break;
					case "DATEBORDER": this.DateBorder = (enumBorderType)Enum.Parse(typeof(enumBorderType), strNodeValue); break;
					// An empty element yields a one-item array holding an empty string, not the
					// culture fallback.
					case "DAYHEADER": this.DayHeader = strNodeValue.Split(','); break;
					case "FILLCOLOR": this.FillColor = zalvevikConvert.StringToColor(strNodeValue); break;
					// Convert.ToBoolean accepts "True" and "False" in any case and throws on any
					// other text.
					case "FILLDATES": this.FillDates = Convert.ToBoolean(strNodeValue); break;
					case "FIRSTDAY": this.FirstDay = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), strNodeValue); break;
					case "FONT": this.Font = zalvevikConvert.StringToFont(strNodeValue); break;
					case "FORECOLOR": this.ForeColor = zalvevikConvert.StringToColor(strNodeValue); break;
					case "HEADERCOLOR": this.HeaderColor = zalvevikConvert.StringToColor(strNodeValue); break;
					case "HEADERLINE": this.HeaderLine = Convert.ToBoolean(strNodeValue); break;
					case "HEADERLINECOLOR": this.HeaderLineColor = zalvevikConvert.StringToColor(strNodeValue); break;
					case "SELECTBACKCOLOR": this.SelectBackColor = zalvevikConvert.StringToColor(strNodeValue); break;
					case "SELECTFORECOLOR": this.SelectForeColor = zalvevikConvert.StringToColor(strNodeValue); break;
					case "SELECTTYPE": this.SelectType = (enumSelectType)Enum.Parse(typeof(enumSelectType), strNodeValue); break;
					case "TITLEALIGN": this.TitleAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), strNodeValue); break;
					case "TITLECOLOR": this.TitleColor = zalvevikConvert.StringToColor(strNodeValue); break;
					case "TITLEFONT": this.TitleFont = zalvevikConvert.StringToFont(strNodeValue); break;
					case "TODAYCOLOR": this.TodayColor = zalvevikConvert.StringToColor(strNodeValue); break;
					case "TODAYFORMAT": this.TodayFormat = (enumTitleTextType)Enum.Parse(typeof(enumTitleTextType), strNodeValue); break;
					case "TODAYTEXT": this.TodayText = strNodeValue; break;
					case "WEEKENDCOLOR": this.WeekendColor = zalvevikConvert.StringToColor(strNodeValue); break;
				}
			}
		}

#endregion

#endregion

#endregion
	}
}
