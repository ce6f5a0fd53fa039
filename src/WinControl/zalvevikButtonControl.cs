/*
 * Holds the look of one button (colors, border, fill, arrow and visual style, text, image and
 * font) as a plain object that a hosting control follows through PropertyChanged. Each setter
 * stores its field and raises the event with the matching Property value, most of them only when
 * the value differs, so a listener learns which setting changed. XMLString writes every setting
 * except Image as a flat BUTTONCONTROL element. ReadXML reads such a node list back: it first
 * restores the defaults silently through SetDefaults, then assigns each recognised child tag
 * through the setters, which raise events. The date variant keeps a separate BackColorTo field
 * that defaults to Green.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security;
using System.Xml;
using Zalvevik.Conversion;

namespace Zalvevik.WinControl
{
	/// <summary>
	/// DefaultEvent names PropertyChanged as the event that designer tools treat as this type's
	/// default.
	/// </summary>
	[TypeConverter(typeof(zalvevikButtonConverter)), 
	DefaultEvent("PropertyChanged")]

	public class zalvevikButtonControl 
	{
		// this delegate is used to handle property changing events in the item 
		public delegate void PropChangeHandler(zalvevikButtonControl item, zalvevikButtonControl.Property prop);

		#region Event

		/// <summary>
		/// The public PropertyChanged event forwards subscriptions to this private field, so only
		/// code inside the class can test or invoke it, and OnPropertyChanged is the way to raise
		/// it.
		/// </summary>
		private event PropChangeHandler Changed;
		/// <summary>
		/// The Property Changed Event, updates the parent control when properies change
		/// </summary>
		public event PropChangeHandler PropertyChanged
		{
			add    { Changed += value; }
			remove { Changed -= value; }
		} 

		/// <summary>
		/// Every setter calls this after storing its field, so handlers that read the item see the
		/// new value. With no subscribers the call does nothing. Because it is public and virtual,
		/// a subclass can override it to react to changes before or instead of notifying handlers.
		/// </summary>
		public virtual void OnPropertyChanged(Property prop)
		{
			if (Changed != null) Changed(this, prop); 
		}

		#endregion

		#region Colours

		private Color m_clrBack = SystemColors.Control;
		[Category("Button"), Description("Determines the background color of the button."),
		DefaultValue(typeof(Color), "Control")]
		public virtual Color BackColor
		{
			get { return m_clrBack;  }
			set 
			{  
				// Color equality compares more than the ARGB value: Color.Red and
				// Color.FromArgb(255, 0, 0) are unequal, so swapping one for the other still
				// stores the new value and raises the event.
				if (m_clrBack != value)
				{
					m_clrBack = value;
					OnPropertyChanged(Property.BackColor);
				}
			}
		}

		/// <summary>
		/// The starting value Color.Empty matches the DefaultValue attribute and SetDefaults, so
		/// the designer writes nothing for this property until it is changed.
		/// </summary>
		private Color m_clrBackTo = Color.Empty;
		[Category("Button"), Description("Determines the secondary background color of the button."),
		DefaultValue(typeof(Color), "Empty")]
		public virtual Color BackColorTo
		{
			get { return m_clrBackTo;  }
			set 
			{  
				if (m_clrBackTo != value)
				{
					m_clrBackTo = value;
					OnPropertyChanged(Property.BackColorTo);
				}
			}
		}

		private Color m_clrFore = SystemColors.ControlText;
		[Category("Button"), Description("Determines the foreground color of the button."),
			DefaultValue(typeof(Color), "ControlText")]
		public virtual Color ForeColor
		{
			get { return m_clrFore;  }
			set 
			{  
				if (m_clrFore != value)
				{
					m_clrFore = value;
					OnPropertyChanged(Property.ForeColor);
				}
			}
		}

		private Color m_clrOver = Color.Empty;
		[Category("Button"), Description("Determines the background color of the button when the mouse moves over it."),
			DefaultValue(typeof(Color), "Empty")]
		public virtual Color OverColor
		{
			get { return m_clrOver;  }
			set 
			{  
				if (m_clrOver != value)
				{
					m_clrOver = value;
					OnPropertyChanged(Property.OverColor);
				}
			}
		}
		
		private Color m_clrOverTo = Color.Empty;
		[Category("Button"), Description("Determines the secondary background color of the button when the mouse moves over it."),
			DefaultValue(typeof(Color), "Empty")]
		public virtual Color OverColorTo
		{
			get { return m_clrOverTo;  }
			set 
			{  
				if (m_clrOverTo != value)
				{
					m_clrOverTo = value;
					OnPropertyChanged(Property.OverColorTo);
				}
			}
		}

		private Color m_clrBorder = SystemColors.ControlDark;
		[Category("Button"), Description("Determines the border color used by the button."),
		DefaultValue(typeof(Color), "ControlDark")]
		public virtual Color BorderColor
		{
			get { return m_clrBorder;  }
			set 
			{  
				if (m_clrBorder != value)
				{
					m_clrBorder = value;
					OnPropertyChanged(Property.BorderColor);
				}
			}
		}

		#endregion

		#region Types

		private enumArrowType m_enumArrowType = enumArrowType.Solid;
		[Category("Button"), Description("Determines the arrow type used in the button."), 
		DefaultValue(enumArrowType.Solid)]
		public virtual enumArrowType ArrowType
		{
			get { return m_enumArrowType;  }
			set 
			{  
				if (m_enumArrowType != value)
				{
					m_enumArrowType = value;
					OnPropertyChanged(Property.ArrowType);
				}
			}
		}

		private enumBorderType m_enumBorderType = enumBorderType.RaisedThin;
		[Category("Button"), Description("Determines the main border used for the button."),
		DefaultValue(enumBorderType.RaisedThin)]
		public virtual enumBorderType BorderType
		{
			get { return m_enumBorderType;  }
			set 
			{  
				if (m_enumBorderType != value)
				{
					m_enumBorderType = value;
					OnPropertyChanged(Property.BorderType);
				}
			}
		}

		private enumFillType m_enumFillType = enumFillType.Solid;
		[Category("Button"), Description("Determines the fill type used for the button."),
		DefaultValue(enumFillType.Solid)]
		public virtual enumFillType FillType
		{
			get { return m_enumFillType;  }
			set 
			{  
				// Default is never stored and is mapped to Solid. The inequality test runs on the
				// incoming value, so assigning Default while the field is already Solid still
				// passes the test, writes Solid again and raises FillType with no visible change.
				if (m_enumFillType != value)
				{
					// no fill type
					if (value == enumFillType.Default)
						m_enumFillType = enumFillType.Solid;
					else
						m_enumFillType = value;

					OnPropertyChanged(Property.FillType);
				}
			}
		}

		private enumVisualStyle m_enumVisualStyle = enumVisualStyle.Standard;
		[Category("Button"), Description("Determines the visual style for the button."),
		DefaultValue(enumVisualStyle.Standard)]
		public virtual enumVisualStyle VisualStyle
		{
			get { return m_enumVisualStyle;  }
			set 
			{  
				if (m_enumVisualStyle != value)
				{
					m_enumVisualStyle = value;
					OnPropertyChanged(Property.VisualStyle);
				}
			}
		}

		#endregion

		#region Text

		private ContentAlignment m_enumTextAlign = ContentAlignment.MiddleCenter;
		[Category("Button"), Description("Determines the text alignment for the button."),
		DefaultValue(ContentAlignment.MiddleCenter)]
		public virtual ContentAlignment TextAlign
		{
			get { return m_enumTextAlign;  }
			set 
			{  
				if (m_enumTextAlign != value)
				{
					m_enumTextAlign = value;

					OnPropertyChanged(Property.TextAlign);
				}
			}
		}

		private ContentAlignment m_enumImageAlign = ContentAlignment.MiddleCenter;
		[Category("Button"), Description("Determines the image alignment for the button."),
		DefaultValue(ContentAlignment.MiddleCenter)]
		public virtual ContentAlignment ImageAlign
		{
			get { return m_enumImageAlign;  }
			set 
			{  
				if (m_enumImageAlign != value)
				{
					m_enumImageAlign = value;
					OnPropertyChanged(Property.ImageAlign);
				}
			}
		}

		/// <summary>
		/// The setter has no range check, so any int is stored and reported. -1 is the value kept
		/// by SetDefaults and written to XML as "-1".
		/// </summary>
		private int m_nImageIndex = -1;
		[Category("Button"), Description("Determines the image clip from an image list for the button."),
		DefaultValue(-1)]
		public virtual int ImageIndex
		{
			get { return m_nImageIndex;  }
			set 
			{  
				if (m_nImageIndex != value)
				{
					m_nImageIndex = value;
					OnPropertyChanged(Property.ImageIndex);
				}
			}
		}

		private String m_strText = "";
		[Category("Button"), Description("Determines the text for the button."),
		DefaultValue("")]
		public virtual string Text
		{
			get { return m_strText;  }
			set 
			{  
				// String != compares contents, so assigning an equal string taken from another
				// source raises nothing.
				if (m_strText != value)
				{
					m_strText = value;
					OnPropertyChanged(Property.Text);
				}
			}
		}

		private Image m_imgImage = null;
		[Category("Button"), Description("Determines the image for the button."),
		DefaultValue(null)]
		public virtual Image Image
		{
			get { return m_imgImage;  }
			set 
			{  
				// Unlike the other setters this one has no equality test, so every assignment
				// raises Property.Image, even the same Image again or null twice.
				m_imgImage = value;
				OnPropertyChanged(Property.Image);
			}
		}

		private Point m_ptImageOffset = Point.Empty;
		[Category("Button"), Description("Determines the offset value to calculate the position of the image in a button.")]
		public virtual Point ImageOffset
		{
			get {return m_ptImageOffset;}
			set 
			{  
				if (m_ptImageOffset != value)
				{
					m_ptImageOffset = value;
					OnPropertyChanged(Property.ImageOffset);
				}
			}
		}
		/// <summary>
		/// Designer serialization finds ShouldSerializeImageOffset and ResetImageOffset by name.
		/// Here they take the place of a DefaultValue attribute: the offset is persisted only when
		/// it differs from Point.Empty, that is (0,0).
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Localizable(true),
		EditorBrowsable(EditorBrowsableState.Never),
		Bindable(false)]
		public bool ShouldSerializeImageOffset() 
		{
			return (m_ptImageOffset != Point.Empty);
		}

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Localizable(true),
		EditorBrowsable(EditorBrowsableState.Never),
		Bindable(false)]
		public void ResetImageOffset() 
		{
			// This goes through the property rather than the field, so a reset that actually
			// changes the offset raises ImageOffset.
			ImageOffset = Point.Empty;
		}

		#endregion

		#region Font

		private Font m_fntFont = null;
		/// <summary>
		/// font to use in the draw string on the button.
		/// </summary>
		[Category("Button"), Description("Determines the default font for the text in the button.")]
		public virtual Font Font
		{
			get 
			{ 
				// With no font set the getter returns Control.DefaultFont, so callers never get
				// null from Font.
				if (m_fntFont == null) 
					return Control.DefaultFont; 
				return m_fntFont; 
			}
			set
			{
				if (m_fntFont != value)
				{
					m_fntFont = value;
					OnPropertyChanged(Property.Font);
				}
			}
		}

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Localizable(true),
		EditorBrowsable(EditorBrowsableState.Never),
		Bindable(false)]
		public bool ShouldSerializeFont() 
		{
			// Tests the field, because the getter falls back to Control.DefaultFont when no font
			// was set.
			return (m_fntFont != null);
		}
		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Localizable(true),
		EditorBrowsable(EditorBrowsableState.Never),
		Bindable(false)]
		public void ResetFont() 
		{
			// Assigning null clears the field and the getter falls back to Control.DefaultFont.
			// PropertyChanged reports Font only if a font had been set before.
			Font = null;
		}

		#endregion

		#region XML

		[Category("XML"), Browsable(false), 
		Description("Determines the XML based description of the class."), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Localizable(true),
		Bindable(false)]
		public virtual string XMLString
		{
			get 
			{
				// Text is escaped, so a value holding '<' or '&' reads back the same through ReadXML.
				string strXML = "";
				// Each element sits on its own line. ReadXML matches the root and the child names
				// by their upper-cased form, so this output reads back through its switch in any
				// order.
				strXML += "<BUTTONCONTROL>\r\n";
				strXML += "<ArrowType>" + ArrowType.ToString() + "</ArrowType>\r\n";
				strXML += "<BackColor>" + zalvevikConvert.ColorToString(BackColor) + "</BackColor>\r\n";
				strXML += "<BackColorTo>" + zalvevikConvert.ColorToString(BackColorTo) +"</BackColorTo>\r\n";
				strXML += "<BorderColor>" + zalvevikConvert.ColorToString(BorderColor) + "</BorderColor>\r\n";
				strXML += "<BorderType>" + BorderType.ToString() + "</BorderType>\r\n";
				// Font's getter falls back to Control.DefaultFont, so a button with no font set
				// writes the default font's text here.
				if (Font != null)
					strXML += "<Font>" + zalvevikConvert.FontToString(Font) + "</Font>\r\n";
				else
					strXML += "<Font>" + "Null"+ "</Font>\r\n";
				strXML += "<FillType>" + FillType.ToString() + "</FillType>\r\n";
				strXML += "<ForeColor>" + zalvevikConvert.ColorToString(ForeColor) + "</ForeColor>\r\n";
				strXML += "<ImageAlign>" + ImageAlign.ToString() + "</ImageAlign>\r\n";
				strXML += "<ImageIndex>" + ImageIndex.ToString() + "</ImageIndex>\r\n";
				// Written as "X,Y", for example "3,-2". Image itself is not written, so it is not
				// restored by ReadXML.
				strXML += "<ImageOffset>" + ImageOffset.X.ToString() + "," + ImageOffset.Y.ToString() + "</ImageOffset>\r\n";
				strXML += "<OverColor>" + zalvevikConvert.ColorToString(OverColor) + "</OverColor>\r\n";
				strXML += "<OverColorTo>" + zalvevikConvert.ColorToString(OverColorTo) + "</OverColorTo>\r\n";
				strXML += "<Text>" + SecurityElement.Escape(Text) + "</Text>\r\n";
				strXML += "<TextAlign>" + TextAlign.ToString() + "</TextAlign>\r\n";
				strXML += "<VisualStyle>" + VisualStyle.ToString() + "</VisualStyle>\r\n";
				strXML += "</BUTTONCONTROL>\r\n";
				
				return strXML; 
			}
			set
			{
			}
		}

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Localizable(true),
		EditorBrowsable(EditorBrowsableState.Never),
		Bindable(false)]
		public virtual void SetDefaults()
		{
			// Writes the fields directly, so no PropertyChanged events are raised. The date
			// variant overrides this to reset its own BackColorTo as well.
			m_clrBack = SystemColors.Control;
			m_clrBackTo = Color.Empty;
			m_clrFore = SystemColors.ControlText;
			m_clrOver = Color.Empty;
			m_clrOverTo = Color.Empty;
			m_clrBorder = SystemColors.ControlDark;
			m_enumArrowType = enumArrowType.Solid;
			m_enumBorderType = enumBorderType.RaisedThin;
			m_enumFillType = enumFillType.Solid;
			m_enumVisualStyle = enumVisualStyle.Standard;
			m_enumTextAlign = ContentAlignment.MiddleCenter;
			m_enumImageAlign= ContentAlignment.MiddleCenter;
			m_nImageIndex = -1;
			m_strText = "";
			m_imgImage = null;
			m_ptImageOffset = Point.Empty;
			m_fntFont = null;
		}

		public void ReadXML(XmlNodeList xmlNodes)
		{
			int      i, c;
			string   strTag,  strVal;
			XmlNode  node = null;

			// first check if we have a valid node.
			if (xmlNodes.Count > 0 &&
				xmlNodes[0].Name.ToUpperInvariant() ==  "BUTTONCONTROL")
			{
				// Defaults are restored only once the root is known to be BUTTONCONTROL, so a list
				// whose first node is anything else leaves the button untouched. SetDefaults
				// writes fields directly, so tags missing from the XML revert silently, while tags
				// that are present raise events through the setters below.
				SetDefaults();
				// Only the first node of the list is examined; any sibling after it is ignored.
				xmlNodes = xmlNodes[0].ChildNodes;
			}
			else return;

			// An empty BUTTONCONTROL element leaves the button at its defaults with no events
			// raised.
			if (xmlNodes.Count <= 0)
				return; // no children? Get out now.
			
			#region Parsing XML
			for(i = 0, c = xmlNodes.Count; i < c; i++) 
			{
				node   = xmlNodes[i];
				// Upper-casing makes tag names case-insensitive, so <backcolor> and <BackColor>
				// both match. Tags the switch does not list, such as an Image element, are
				// skipped. A tag that appears twice is applied twice and the later value wins.
				strTag = node.Name.ToUpperInvariant();
				strVal = node.InnerText;
				
				switch(strTag)
				{
					case "BACKCOLOR":
						BackColor = zalvevikConvert.StringToColor(strVal);
						break;
					case "BACKCOLORTO":
						BackColorTo = zalvevikConvert.StringToColor(strVal);
						break;
					case "FORECOLOR":
						ForeColor = zalvevikConvert.StringToColor(strVal);
						break;
					case "OVERCOLOR":
						OverColor = zalvevikConvert.StringToColor(strVal);
						break;
					case "OVERCOLORTO":
						OverColorTo = zalvevikConvert.StringToColor(strVal);
						break;
					case "ARROWTYPE":
						// Enum.Parse here is case-sensitive and throws ArgumentException for a
						// name that is not in the enum. The tags read before it stay applied, and
						// those after it stay at their defaults.
						ArrowType =  (enumArrowType) Enum.Parse(typeof(enumArrowType), strVal);
						break;
					case "BORDERCOLOR":
						BorderColor = zalvevikConvert.StringToColor(strVal);
						break;
					case "BORDERTYPE":
						BorderType = (enumBorderType) Enum.Parse( typeof(enumBorderType), strVal);
						break;
					case "FILLTYPE":
						FillType = (enumFillType) Enum.Parse( typeof(enumFillType), strVal);
						break;
					case "VISUALSTYLE":
						VisualStyle = (enumVisualStyle) Enum.Parse( typeof(enumVisualStyle), strVal);
						break;
					case "TEXTALIGN":
						TextAlign = (ContentAlignment) Enum.Parse( typeof(ContentAlignment), strVal);
						break;
					case "IMAGEALIGN":
						ImageAlign = (ContentAlignment) Enum.Parse( typeof(ContentAlignment), strVal);
						break;
					case "TEXT":
						Text = strVal;
						break;
					case "IMAGEINDEX":
						// Convert.ToInt32 throws FormatException for non-numeric text, including
						// an empty element.
						ImageIndex = Convert.ToInt32(strVal);
						break;
					case "IMAGEOFFSET":
						ImageOffset = zalvevikConvert.StringToPoint(strVal);
						break;
					case "FONT":
						// Whatever StringToFont returns goes through the Font setter. A null
						// result clears the field, so the getter then reports Control.DefaultFont.
						Font = zalvevikConvert.StringToFont(strVal);
						break;
				}
				
			}// end the for loop.
			#endregion
		}
	
		#endregion
		
		#region Structures
		// the properties reported by the property changed event.
		public enum Property 
		{
			/// <summary>
			/// There is one member per public setting, listed alphabetically. Handlers receive one
			/// of these together with the item to tell which setting changed.
			/// </summary>
			ArrowType,
			BackColor,	
			BackColorTo,
			BorderColor,
			BorderType,
			FillType,
			Font,
			ForeColor,
			Image,
			ImageAlign,
			ImageIndex,
			ImageOffset,
			OverColor,
			OverColorTo,
			Text,
			TextAlign,
			VisualStyle,
		};
		#endregion

	}// end the class zalvevikButtonControl 

	#region Date Classes

	// this class is the same as the button control, however its secondary 
	// background color defaults to green.
	[TypeConverterAttribute(typeof(zalvevikButtonConverter))]
	public class zalvevikDateButtonControl : zalvevikButtonControl 
	{
		#region colours

		/// <summary>
		/// This separate field hides the base field, so the base class's own m_clrBackTo does
		/// not affect the value returned here; SetDefaults below resets it to Green.
		/// </summary>
		private Color m_clrBackTo = Color.Green;
		[Category("Button"), Description("Determines the secondary background color of the button."),
			DefaultValue(typeof(Color), "Green")]
		public override Color BackColorTo
		{
			// This reads the derived field, and the base class's m_clrBackTo keeps its own value.
			// Base XMLString and ReadXML use the virtual property, so they read and write this
			// field instead.
			get { return m_clrBackTo;  }	
			set 
			{  
				// There is no equality test here, so assigning the current color still raises
				// BackColorTo.
				m_clrBackTo = value;
				OnPropertyChanged(Property.BackColorTo);
			}
		}
		#endregion

		public override void SetDefaults()
		{
			// The base defaults run first, then the hidden field is reset. The base call resets
			// only the base field, which this class never reads.
			base.SetDefaults();
			m_clrBackTo = Color.Green;
		}

	}// end the class zalvevikDateButtonControl
	#endregion
}
