/*
 * A parentless popup that shows Text as a tooltip. The caller sets Text and calls Show with a
 * mouse point or a rectangle; Show sizes, shows and repaints the window and starts a timer that
 * hides it after AutoPopDelay milliseconds. OnPaint fills reused argument objects and passes them
 * to the shared drawing helpers. WndProc keeps the window from taking activation, and a change of
 * mouse capture hides it.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using Zalvevik.Drawing;
using Zalvevik.WinControl.Win32;

namespace Zalvevik
{

	[ToolboxItem(false), Browsable(false)] 
	public class zalvevikToolTips : Control
	{
		private const int	WA_INACTIVE = 0;

		// section: Control functions

		public zalvevikToolTips()
		{
			//
			// To enable flicker-free and transparent painting
			// we're using a couple of styles here...see MSDN for
			// more information on these
			//
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// UserPaint with AllPaintingInWmPaint and DoubleBuffer means OnPaint draws everything
			// into a buffer; ResizeRedraw repaints after SetBounds changes the size, and
			// Selectable false keeps focus away.
			SetStyle(ControlStyles.CacheText, true);
			SetStyle(ControlStyles.ContainerControl, false);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.EnableNotifyMessage, false);
			SetStyle(ControlStyles.FixedHeight, false);
			SetStyle(ControlStyles.FixedWidth, false);
			SetStyle(ControlStyles.Opaque, false);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.StandardClick, true);
			SetStyle(ControlStyles.StandardDoubleClick, false);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UserMouse, false);
			SetStyle(ControlStyles.UserPaint, true);

			m_clrBackColorTo			= Color.Empty;
			this.BackColor				= System.Drawing.SystemColors.Info;
			this.ForeColor				= System.Drawing.SystemColors.InfoText;
			this.BorderColor			= System.Drawing.SystemColors.ControlDarkDark;
			m_enumBackFillType			= enumFillType.Solid;
			m_enumTextAlign				= ContentAlignment.MiddleCenter;
			m_nAutoPopDelay				= 5000;
			m_zalvevikForeArgs				= new ForeGndArgs();
			m_zalvevikBorderArgs				= new BorderArgs();
			m_zalvevikBackArgs				= new BackGndArgs();

			// timer for tooltip event
			m_timerToolTip				= new Timer();
			m_timerToolTip.Tick			+= new EventHandler(OnToolTipTimer);
			m_timerToolTip.Enabled		= false;
			m_timerToolTip.Interval		= m_nAutoPopDelay;

			// The popup's window is created hidden (see CreateParams), so it starts hidden here
			// too, or the first Show would find nothing to change and never show it.
			this.Visible				= false;
		}

		protected override void Dispose( bool disposing )
		{
			// The timer is the only owned resource; it is disposed and cleared on the disposing
			// path.
			if( disposing )
			{
				m_timerToolTip.Dispose();
				m_timerToolTip = null;
			}
			base.Dispose(disposing);
		}

		protected override CreateParams CreateParams{
			get {
				CreateParams cp = base.CreateParams;
				cp.Style |=  unchecked((int)0x80000000);	// WS_POPUP
				cp.Style &= ~0x40000000;					// ~WS_CHILD
				cp.Style &= ~0x00010000;					// ~WS_SYSMENU
				cp.Style &= ~0x10000000;					// ~WS_VISIBLE
				cp.ExStyle |= 0x0800008C;					// WS_EX_NOACTIVATE | WS_EX_TOOLWINDOW | WS_EX_TOPMOST | WS_EX_NOPARENTNOTIFY
				// No parent handle, so the popup is top-level and not clipped to any form.
				cp.Parent	= IntPtr.Zero;
				return cp;
			}
		}

		// section: Properties

		// Data and Properties for "BackColorTo" property
		private Color m_clrBackColorTo;
		public Color BackColorTo
		{
			get {return m_clrBackColorTo;}
			set {m_clrBackColorTo=value;}
		}

		// Data and Properties for "BackFillType" property
		private enumFillType m_enumBackFillType;
		public enumFillType BackFillType
		{
			get {return m_enumBackFillType;}
			set {m_enumBackFillType=value;}
		}

		private ContentAlignment m_enumTextAlign;
		public ContentAlignment  TextAlign
		{
			get {return m_enumTextAlign;}
			set {m_enumTextAlign =value;}
		}

		// Data and Properties for "BorderColor" property
		private Color m_clrBorderColor;
		public Color BorderColor
		{
			get {return m_clrBorderColor;}
			set {m_clrBorderColor=value;}
		}

		private int m_nAutoPopDelay;
		/// <summary>
		/// Milliseconds a shown tooltip stays up; the setter also updates the timer, so 3000 hides
		/// it three seconds after Show starts the timer.
		/// </summary>
		public int AutoPopDelay
		{
			get {return m_nAutoPopDelay;}
			set 
			{
				m_nAutoPopDelay=value;
				m_timerToolTip.Interval	= m_nAutoPopDelay;
			}
		}

		// section: private functions
		private void DrawBackGround(PaintEventArgs e)
		{
			m_zalvevikBackArgs.DC			= e.Graphics;
			m_zalvevikBackArgs.ColorFrom		= BackColor;
			m_zalvevikBackArgs.ColorTo		= BackColorTo;
			m_zalvevikBackArgs.FillType		= BackFillType;
			m_zalvevikBackArgs.Rectangle		= ClientRectangle;
			m_zalvevikBackArgs.BackImage		= BackgroundImage;
			Zalvevik.Drawing.ZalvevikControlPaint.DrawBackground(m_zalvevikBackArgs);
		}

		private void DrawForeGround(PaintEventArgs e)
		{
			m_zalvevikForeArgs.DC			= e.Graphics;
			m_zalvevikForeArgs.Font			= Font;
			m_zalvevikForeArgs.ForeColor		= ForeColor;
			m_zalvevikForeArgs.Offset		= Point.Empty;
			m_zalvevikForeArgs.Rectangle		= ClientRectangle;
			m_zalvevikForeArgs.Text			= Text;
			m_zalvevikForeArgs.TextAlign		= TextAlign;
			m_zalvevikForeArgs.Trimming		= StringTrimming.None;
			m_zalvevikForeArgs.Format		= StringFormat.GenericDefault.FormatFlags | StringFormatFlags.NoFontFallback;
			Zalvevik.Drawing.ZalvevikControlPaint.DrawForeGround(m_zalvevikForeArgs);
		}

		private void DrawBorder(PaintEventArgs e)
		{
			m_zalvevikBorderArgs.BorderColor	= BorderColor;
			m_zalvevikBorderArgs.BorderType	= enumBorderType.Regular;
			m_zalvevikBorderArgs.DC			= e.Graphics;
			m_zalvevikBorderArgs.Rectangle	= ClientRectangle;
			Zalvevik.Drawing.ZalvevikControlPaint.DrawBorder(m_zalvevikBorderArgs);
		}

		/// <summary>
		/// Background first, then text over it, and the border last so nothing overdraws it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			DrawBackGround(e);
			DrawForeGround(e);
			DrawBorder(e);
		}		

		/// <summary>
		/// Stops the timer before hiding, so a pending tick cannot fire later.
		/// </summary>
		public new void Hide()
		{
			m_timerToolTip.Stop();
			base.Hide();
		}

		/// <summary>
		/// Sizes the popup to the measured text plus 3 pixels each way, puts its top-left at
		/// ptMouse and clamps the size to the screen working area; text measuring 120.4 by 15.2
		/// becomes 123 by 18 after the int cast.
		/// </summary>
		public void Show(Point ptMouse)
		{
			m_timerToolTip.Stop();

			// Empty text hides the popup instead of showing an empty box.
			if(Text==string.Empty){
				Hide();
				return;
			}

			Graphics gx	= CreateGraphics();
			SizeF	 sz	= gx.MeasureString(Text,Font);
			gx.Dispose();

			sz.Height += 3;
			sz.Width  += 3;

			SetBounds(
						  ptMouse.X,
						  ptMouse.Y,
						  (int) Math.Min(sz.Width, Screen.FromControl(this).WorkingArea.Width),
						  (int) Math.Min(sz.Height, Screen.FromControl(this).WorkingArea.Height)
					  );
			// Invalidate followed by Update repaints at the new size at once rather than waiting
			// for a queued paint.
			Show();
			Invalidate();
			Update();

			m_timerToolTip.Start();
		}

		/// <summary>
		/// Same as the point overload, but the size comes from the rectangle, clamped to the
		/// working area, and the text is not measured.
		/// </summary>
		public void Show(Rectangle rcToolTip)
		{
			m_timerToolTip.Stop();

			if(Text==string.Empty){
				Hide();
				return;
			}

			SetBounds(
						  rcToolTip.X,
						  rcToolTip.Y,
						  Math.Min(rcToolTip.Width, Screen.FromControl(this).WorkingArea.Width),
						  Math.Min(rcToolTip.Height, Screen.FromControl(this).WorkingArea.Height)
					  );
			Show();
			Invalidate();
			Update();

			m_timerToolTip.Start();
		}

		/// <summary>
		/// Reused on every paint, so OnPaint only refills fields instead of allocating.
		/// </summary>
		ForeGndArgs		m_zalvevikForeArgs	= null;
		BorderArgs		m_zalvevikBorderArgs	= null;
		BackGndArgs		m_zalvevikBackArgs	= null;
		Point			m_ptLastMouse	= Point.Empty;

		protected override void WndProc(ref Message m) 
		{
			const int WM_MOUSEACTIVATE	= 0x0021;		
			const int WM_ACTIVATE		= 0x0006;		
			const int WM_CAPTURECHANGED	= 0x0215;		

			// MA_NOACTIVATE lets the popup take a click without stealing activation from the
			// window in use.
			if(m.Msg == WM_MOUSEACTIVATE){
				// this windows is a toplevel popup, inactive and no activation
				m.Result = (IntPtr)(int) MouseActivateFlags.MA_NOACTIVATE;
				return;
			}

			if(m.Msg == WM_ACTIVATE){
				m.Result = new IntPtr(WA_INACTIVE);
				return;
			}

			// Any change of mouse capture hides the tooltip and is not passed to the base handler.
			if(m.Msg == WM_CAPTURECHANGED){	
				Hide();
				m.Result = IntPtr.Zero;
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// The first tick after Show hides the tooltip, and Hide stops the timer so it does not
		/// repeat.
		/// </summary>
		public void OnToolTipTimer(object source, EventArgs e)
		{
			Hide();
		}
		private Timer	m_timerToolTip;
	}
}
