/*
 * Defines six plain parameter holders for drawing routines: background fill, clipped picture,
 * foreground text, border, arrow and opacity image. Each class is a set of fields with
 * pass-through get/set properties and a constructor that sets defaults. None of them validates or
 * computes anything, so the code that reads them decides what an empty colour, empty rectangle or
 * null Graphics means. Every class carries a Graphics (DC) and a Rectangle, so a caller fills one
 * object with the target surface, area and style values and hands it over as a single argument.
 * The classes hold references to Graphics, Image and Font objects without disposing them.
 */
namespace Zalvevik.Drawing
{
    using System.Drawing;

    /// <summary>
    /// Summary description for BackGndArgs.
    /// </summary>
    public class BackGndArgs
    {
        #region Private
        /// <summary>
        /// Starts as Color.Empty, whose IsEmpty is true and whose ARGB value is zero. A reader can
        /// use that to tell an unset colour from an explicit black.
        /// </summary>
        Color				m_clrFrom;
        Color				m_clrTo;
        /// <summary>
        /// Defaults to enumFillType.Solid.
        /// </summary>
        enumFillType		m_enumFillType;
        Image				m_picBack;
        Rectangle           m_rcBack;
        /// <summary>
        /// Holds a managed Graphics object despite the device-context style name. It starts null.
        /// </summary>
        Graphics			m_hDC;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public BackGndArgs()
        {
            // Every field gets an explicit default, so an untouched instance describes an
            // empty-colour Solid fill over Rectangle.Empty with no image and no Graphics.
            m_clrFrom		= Color.Empty;
            m_clrTo			= Color.Empty;
            m_enumFillType	= enumFillType.Solid;
            m_rcBack		= Rectangle.Empty;
            m_picBack		= null;
            m_hDC			= null;
        }

        /// <summary>
        /// Color From
        /// </summary>
        public Color ColorFrom
        {
            get
            {
                return m_clrFrom;
            }
            // Stored as given, with no check for Color.Empty.
            set
            {
                m_clrFrom = value;
            }
        }

        /// <summary>
        /// Color To (optional)
        /// </summary>
        public Color ColorTo
        {
            get
            {
                return m_clrTo;
            }
            // Stored independently of ColorFrom. Setting one never changes the other.
            set
            {
                m_clrTo = value;
            }
        }

        /// <summary>
        /// FillType Property
        /// </summary>
        public enumFillType FillType
        {
            get
            {
                return m_enumFillType;
            }
            set
            {
                m_enumFillType = value;
            }
        }

        /// <summary>
        /// Rectangle Property
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                return m_rcBack;
            }
            // Rectangle is a struct, so the getter returns a copy. A call such as
            // args.Rectangle.Inflate(2, 2) changes only that copy and leaves the stored area as it
            // was. Assign a whole new Rectangle to change it.
            set
            {
                m_rcBack = value;
            }
        }

        /// <summary>
        /// Image Property
        /// </summary>
        public Image BackImage
        {
            get
            {
                return m_picBack;
            }
            // Only the reference is kept. The image is not cloned or disposed here, so its owner
            // must keep it alive while the args are in use.
            set
            {
                m_picBack = value;
            }
        }

        /// <summary>
        /// DC Property
        /// </summary>
        public Graphics DC
        {
            get
            {
                return m_hDC;
            }
            // Replaces the stored Graphics reference. The previous one is not disposed.
            set
            {
                m_hDC = value;
            }
        }
    }

    /// <summary>
    /// Summary description for PicClipArgs.
    /// </summary>
    public class PicClipArgs
    {
        #region Private
        /// <summary>
        /// The picture to draw from. It starts null.
        /// </summary>
        Image				        	m_picClip;
        /// <summary>
        /// Starts at Point.Empty, which is (0, 0).
        /// </summary>
        Point					        m_pntOffset;
        Rectangle				        m_rcRect;
        /// <summary>
        /// Defaults to TopCenter, unlike ForeGndArgs, whose text alignment starts at MiddleLeft.
        /// </summary>
        ContentAlignment				m_enumAlignment;
        Graphics				        m_hDC;

        /// <summary>
        /// Both colours start as Color.Empty, so a reader can detect that neither was set.
        /// </summary>
        Color					        m_clrMaskColor;
        Color					        m_clrDisabledColor;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PicClipArgs()
        {
            // All references start null and all values empty, except the alignment, which gets
            // TopCenter.
            m_picClip					= null;
            m_pntOffset					= Point.Empty;
            m_rcRect					= Rectangle.Empty;
            m_enumAlignment				= ContentAlignment.TopCenter;
            m_hDC						= null;
            m_clrMaskColor				= Color.Empty;
            m_clrDisabledColor			= Color.Empty;
        }

        /// <summary>
        /// PicClip Image
        /// </summary>
        public Image PicClip
        {
            get
            {
                return m_picClip;
            }
            set
            {
                m_picClip = value;
            }
        }

        /// <summary>
        /// Offset Property
        /// </summary>
        public Point Offset
        {
            get
            {
                return m_pntOffset;
            }
            // Point is a struct, so setting X on the value the getter returns would change only a
            // copy. Assign a new Point instead.
            set
            {
                m_pntOffset = value;
            }
        }

        /// <summary>
        /// Rectangle Property
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                return m_rcRect;
            }
            set
            {
                m_rcRect = value;
            }
        }

        /// <summary>
        /// Alignment Property
        /// </summary>
        public ContentAlignment Aligment
        {
            // The property is spelled Aligment. Code that reads or writes the alignment uses that
            // name.
            get
            {
                return m_enumAlignment;
            }
            set
            {
                m_enumAlignment = value;
            }
        }

        /// <summary>
        /// DC Property
        /// </summary>
        public Graphics DC
        {
            get
            {
                return m_hDC;
            }
            set
            {
                m_hDC = value;
            }
        }

        /// <summary>
        /// No default beyond Color.Empty. The value is stored as given.
        /// </summary>
        public Color MaskColor
        {
            get
            {
                return m_clrMaskColor;
            }
            set
            {
                m_clrMaskColor = value;
            }
        }
        /// <summary>
        /// Also starts as Color.Empty and is stored unchanged.
        /// </summary>
        public Color DisabledColor
        {
            get
            {
                return m_clrDisabledColor;
            }
            set
            {
                m_clrDisabledColor = value;
            }
        }

    }

    /// <summary>
    /// Summary description for ForeGndArgs.
    /// </summary>
    public class ForeGndArgs
    {
        #region Private
        /// <summary>
        /// The constructor never assigns this field, so it stays null, the field default, until
        /// Font is set.
        /// </summary>
        Font					        m_fntFont;
        ContentAlignment		        m_enumTextAlign;
        Color						    m_clrForeColor;
        Graphics				        m_hDC;
        Point					        m_pntOffset;
        Rectangle				        m_rcRect;
        /// <summary>
        /// Starts null rather than an empty string, so a reader can tell "no text set" apart from
        /// "".
        /// </summary>
        string					        m_strText;
        /// <summary>
        /// A flags value. Zero, the constructor default, means no StringFormatFlags are set.
        /// </summary>
        StringFormatFlags		        m_flgFormat;
        StringTrimming			        m_enumTrimming;
        /// <summary>
        /// Both booleans start false, so the defaults are enabled text with no hot-key prefix
        /// handling.
        /// </summary>
        bool					        m_bDisable;
        bool					        m_bHotKeyPrefix;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ForeGndArgs()
        {
            // Sets defaults for every field except the font: MiddleLeft alignment, empty colour
            // and geometry, null text, no format flags and no trimming.
            m_enumTextAlign				= ContentAlignment.MiddleLeft;
            m_clrForeColor				= Color.Empty;
            m_hDC						= null;
            m_pntOffset					= Point.Empty;
            m_rcRect					= Rectangle.Empty;
            m_strText					= null;
            m_flgFormat					= 0;
            m_enumTrimming				= StringTrimming.None;
            m_bDisable					= false;
            m_bHotKeyPrefix				= false;
        }

        /// <summary>
        /// Font Property
        /// </summary>
        public Font Font
        {
            get
            {
                return m_fntFont;
            }
            set
            {
                m_fntFont = value;
            }
        }

        /// <summary>
        /// TextAlign Property
        /// </summary>
        public ContentAlignment TextAlign
        {
            get
            {
                return m_enumTextAlign;
            }
            set
            {
                m_enumTextAlign = value;
            }
        }

        /// <summary>
        /// ForeColor Property
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return m_clrForeColor;
            }
            set
            {
                m_clrForeColor = value;
            }
        }

        /// <summary>
        /// DC Property
        /// </summary>
        public Graphics DC
        {
            get
            {
                return m_hDC;
            }
            set
            {
                m_hDC = value;
            }
        }

        /// <summary>
        /// Offset Property
        /// </summary>
        public Point Offset
        {
            get
            {
                return m_pntOffset;
            }
            set
            {
                m_pntOffset = value;
            }
        }

        /// <summary>
        /// Rectangle Property
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                return m_rcRect;
            }
            set
            {
                m_rcRect = value;
            }
        }

        /// <summary>
        /// Text Property
        /// </summary>
        public string Text
        {
            get
            {
                return m_strText;
            }
            // Stored as given. Null and "" are both accepted.
            set
            {
                m_strText = value;
            }
        }

        /// <summary>
        /// Format Property
        /// </summary>
        public StringFormatFlags Format
        {
            // Values combine with |, for example StringFormatFlags.NoWrap |
            // StringFormatFlags.LineLimit. Assigning replaces the whole set rather than adding to
            // it.
            get
            {
                return m_flgFormat;
            }
            set
            {
                m_flgFormat = value;
            }
        }

        /// <summary>
        /// Trimming Property
        /// </summary>
        public StringTrimming Trimming
        {
            // Starts at StringTrimming.None.
            get
            {
                return m_enumTrimming;
            }
            set
            {
                m_enumTrimming = value;
            }
        }

        /// <summary>
        /// Disable Property
        /// </summary>
        public bool Disable
        {
            get
            {
                return m_bDisable;
            }
            // A plain flag with no side effects. Setting it does not alter ForeColor or any other
            // field.
            set
            {
                m_bDisable = value;
            }
        }

        /// <summary>
        /// HotKeyPrefix Property
        /// </summary>
        public bool HotKeyPrefix
        {
            get
            {
                return m_bHotKeyPrefix;
            }
            // A plain flag. Nothing here changes Text when it is set.
            set
            {
                m_bHotKeyPrefix = value;
            }
        }
    }

    /// <summary>
    /// Summary description for BorderArgs.
    /// </summary>
    public class BorderArgs
    {
        #region Private
        Graphics			m_hDC;
        Rectangle			m_rcRect;

        /// <summary>
        /// The four shade colours and the border colour default to the matching SystemColors 3D
        /// control colours. BorderColor and DarkDark both start as ControlDarkDark.
        /// </summary>
        Color				m_clrBorderColor;
        Color				m_clrLight;
        Color				m_clrLightLight;
        Color				m_clrDark;
        Color				m_clrDarkDark;
        /// <summary>
        /// Defaults to enumBorderType.None.
        /// </summary>
        enumBorderType		m_enumBorderType;
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public BorderArgs()
        {
            // Unlike the other args classes, this constructor fills the colours with system
            // colours instead of Color.Empty.
            m_hDC				= null;
            m_rcRect			= Rectangle.Empty;
            m_clrBorderColor	= SystemColors.ControlDarkDark;
            m_clrLight			= SystemColors.ControlLight;
            m_clrLightLight	    = SystemColors.ControlLightLight;
            m_clrDark			= SystemColors.ControlDark;
            m_clrDarkDark		= SystemColors.ControlDarkDark;
            m_enumBorderType	= enumBorderType.None;
        }


        /// <summary>
        /// Light Property
        /// </summary>
        public Color Light
        {
            get
            {
                return m_clrLight;
            }
            // Each shade is stored independently. Changing one never adjusts the others.
            set
            {
                m_clrLight = value;
            }
        }

        /// <summary>
        /// LightLightProperty
        /// </summary>
        public Color LightLight
        {
            get
            {
                return m_clrLightLight;
            }
            set
            {
                m_clrLightLight = value;
            }
        }

        /// <summary>
        /// Dark Property
        /// </summary>
        public Color Dark
        {
            get
            {
                return m_clrDark;
            }
            set
            {
                m_clrDark = value;
            }
        }

        /// <summary>
        /// DarkDark property
        /// </summary>
        public Color DarkDark
        {
            get
            {
                return m_clrDarkDark;
            }
            set
            {
                m_clrDarkDark = value;
            }
        }

        /// <summary>
        /// BorderType Property
        /// </summary>
        public enumBorderType BorderType
        {
            get
            {
                return m_enumBorderType;
            }
            set
            {
                m_enumBorderType = value;
            }
        }

        /// <summary>
        /// DC Property
        /// </summary>
        public Graphics DC
        {
            get
            {
                return m_hDC;
            }
            set
            {
                m_hDC = value;
            }
        }

        /// <summary>
        /// Rectangle Property
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                return m_rcRect;
            }
            set
            {
                m_rcRect = value;
            }
        }

        /// <summary>
        /// BorderColor Property
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return m_clrBorderColor;
            }
            // Independent of DarkDark even though both start equal. Changing one leaves the other
            // as it was.
            set
            {
                m_clrBorderColor = value;
            }
        }
    }

    /// <summary>
    /// Summary description for ArrowArgs.
    /// </summary>
    public class ArrowArgs
    {
        #region Private
        /// <summary>
        /// Starts null, like the DC field in every other class here.
        /// </summary>
        Graphics			m_hDC;
        Rectangle			m_rcRect;
        enumArrowType		m_enumArrowType;
        enumArrowDirection	m_enumArrowDirection;
        Color				m_clrColor;
        bool				m_bExpanded;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ArrowArgs()
        {
            m_hDC				= null;
            m_rcRect			= Rectangle.Empty;
            // The defaults are type None, direction Up, an empty colour and not expanded.
            m_enumArrowType		= enumArrowType.None;
            m_enumArrowDirection = enumArrowDirection.Up;
            m_clrColor			= Color.Empty;
            m_bExpanded			= false;
        }

        /// <summary>
        /// DC Property
        /// </summary>
        public Graphics DC
        {
            get
            {
                return m_hDC;
            }
            set
            {
                m_hDC = value;
            }
        }

        /// <summary>
        /// Rectangle Property
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                return m_rcRect;
            }
            set
            {
                m_rcRect = value;
            }
        }

        /// <summary>
        /// ArrowType Property
        /// </summary>
        public enumArrowType ArrowType
        {
            get
            {
                return m_enumArrowType;
            }
            // Stored as given, with no check against the arrow direction.
            set
            {
                m_enumArrowType = value;
            }
        }

        /// <summary>
        /// ArrowDirection Property
        /// </summary>
        public enumArrowDirection ArrowDirection
        {
            get
            {
                return m_enumArrowDirection;
            }
            set
            {
                m_enumArrowDirection = value;
            }
        }

        /// <summary>
        /// Color Property
        /// </summary>
        public Color Color
        {
            get
            {
                return m_clrColor;
            }
            set
            {
                m_clrColor = value;
            }
        }

        /// <summary>
        /// Expanded Property
        /// </summary>
        public bool Expanded
        {
            get
            {
                return m_bExpanded;
            }
            // A plain flag that starts false.
            set
            {
                m_bExpanded = value;
            }
        }
    }

    /// <summary>
    /// Summary description for OpacityImageArgs.
    /// </summary>
    public class OpacityImageArgs
    {
        #region Private
        /// <summary>
        /// Starts null.
        /// </summary>
        Graphics			m_hDC;
        Image				m_picImage;
        Rectangle			m_rcRect;
        enumImageStyle		m_enumImageStyle;
        double				m_dOpacity;
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public OpacityImageArgs()
        {
            m_hDC				= null;
            m_picImage			= null;
            m_rcRect			= Rectangle.Empty;
            // Defaults to enumImageStyle.Centered.
            m_enumImageStyle	= enumImageStyle.Centered;
            // Starts at 100.0.
            m_dOpacity			= 100.0;
        }

        /// <summary>
        /// DC Property
        /// </summary>
        public Graphics DC
        {
            get
            {
                return m_hDC;
            }
            set
            {
                m_hDC = value;
            }
        }

        /// <summary>
        /// Image Property
        /// </summary>
        public Image PicImage
        {
            get
            {
                return m_picImage;
            }
            set
            {
                m_picImage = value;
            }
        }

        /// <summary>
        /// Rectangle Property
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                return m_rcRect;
            }
            set
            {
                m_rcRect = value;
            }
        }

        /// <summary>
        /// ImageStyle Property
        /// </summary>
        public enumImageStyle ImageStyle
        {
            get
            {
                return m_enumImageStyle;
            }
            set
            {
                m_enumImageStyle = value;
            }
        }

        /// <summary>
        /// Opacity Property
        /// </summary>
        public double Opacity
        {
            get
            {
                return m_dOpacity;
            }
            // Stores any double unchanged, including negative values or NaN. No clamping is done
            // here.
            set
            {
                m_dOpacity = value;
            }
        }
    }
}
