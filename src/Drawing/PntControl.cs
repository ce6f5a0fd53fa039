/*
 * Base for painted sub-elements that draw inside a host control and repaint through it. The
 * constructor subscribes to the shared Properties object's Changed event, so any style change, and
 * any change to Enabled or Text, invalidates this element's Bounds on the parent. Input, drag and
 * paint callbacks are empty virtual hooks for subclasses. Invalidate has no effect until Parent is
 * set. Dispose detaches the Changed handler.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Zalvevik.Drawing
{
	/// <summary>
	/// Base for a painted sub-element hosted by an ZalvevikControl. It has no window of its own, so
	/// repaints go through the parent and the Properties object is shared, not owned.
	/// </summary>
	public abstract class  PntControl :  IDisposable
	{

		#region Declaration
		private  bool m_bCausesValidation;
		private  bool m_bEnabled ;
		private  Rectangle m_rcBounds;
		private  string m_strText;
		private  ZalvevikControl m_parent;
		private  Properties m_properties;
		#endregion
		//-----------------------------------------------------------------
		#region Constructor - Finalize
		public PntControl(Properties properties)
		{
			 m_bCausesValidation= true;
			 m_bEnabled = true;
			 m_rcBounds= Rectangle.Empty;
			 m_strText= String.Empty;
			 m_parent = null;
			 m_properties = properties;
			 // Passing null properties throws here. The delegate keeps this element reachable from
			 // the shared Properties until Dispose removes it.
			 properties.Changed += new EventHandler(OnPropertiesChanged);
		}
		#endregion
		//-----------------------------------------------------------------
		#region Event overrides

		protected virtual  void  OnPropertiesChanged(object sender, EventArgs e)
		{
			// When CausesValidation is false, style changes queue no repaint, and new values
			// appear only on the next paint that something else causes.
			if(!m_bCausesValidation) return;
			Invalidate();
		}

		protected virtual  void OnResize(EventArgs e)
		{
		}
		public virtual  void OnMouseDown(MouseEventArgs e)
		{
		}
		public virtual  void OnMouseMove(MouseEventArgs e)
		{
		}
		public virtual  void OnMouseUp(MouseEventArgs e)
		{
		}
		public virtual  void OnMouseEnter(EventArgs e)
		{
		}
		public virtual  void OnMouseHover(EventArgs e)
		{
		}
		public virtual  void OnMouseLeave(EventArgs e)
		{
		}
		public virtual  void OnMouseWheel(MouseEventArgs e)
		{
		}
		public virtual  void OnDoubleClick(EventArgs e)
		{
		}
		public virtual  void OnKeyDown(KeyEventArgs e)
		{
		}
		public virtual  void OnKeyPress(KeyPressEventArgs e)
		{
		}
		public virtual  void OnDragEnter(DragEventArgs drgevent) 
		{ 
		}
		public virtual  void OnDragLeave(EventArgs e) 
		{ 
		}
		public virtual  void OnDragOver(DragEventArgs drgevent) 
		{ 
		}
		public virtual  void OnDragDrop(DragEventArgs drgevent) 
		{ 
		}
		public virtual  void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent) 
		{ 
		}
		public virtual  void OnPaint(PaintEventArgs pe)
		{}
		protected virtual  void OnParentChanged(EventArgs e)
		{ }
		protected virtual  void Dispose(bool bReleaseAll)
		{
			// Removing a freshly built delegate works because delegate equality compares target
			// and method. The flag is not consulted, so both paths only unsubscribe.
			m_properties.Changed-=new EventHandler(OnPropertiesChanged);
		}
		#endregion
		//-----------------------------------------------------------------
		#region Properties

		public bool Enabled
		{
			set
			{
				
				// Assigning the current value returns early, so no repaint is queued.
				if(m_bEnabled == value) return;
				m_bEnabled = value;
				Invalidate();
			}
			get
			{ return  m_bEnabled ;}
		}
		public bool CausesValidation
		{
			set
			{
				m_bCausesValidation=value;
			}
			get
			{ return    m_bCausesValidation; } 
		}
		public Rectangle Bounds
		{
			set
			{
				// Only a real change calls OnResize, and no repaint is requested here, so a
				// subclass that needs one must invalidate from OnResize.
				if(m_rcBounds == value) return;
				m_rcBounds = value;
				OnResize(EventArgs.Empty);
			}
			get
			{ return    m_rcBounds; } 
		}
		public string   Text
		{
			set
			{
				// Unlike Enabled, Text repaints even when the value is unchanged.
				m_strText = value;
				Invalidate();
			}
			get
			{ return    m_strText; } 
		}
		public ZalvevikControl Parent
		{
			set
			{
				// OnParentChanged runs on every assignment, including null or the same parent.
				m_parent =value;
				OnParentChanged(EventArgs.Empty);
			}
			get
			{ return m_parent; }
		}
		public Properties Properties
		{
			get
			{ return m_properties; }
		}
		#endregion
		//-----------------------------------------------------------------
		#region Methods
		public void Invalidate()
		{
			// Only this element's Bounds are invalidated on the host, so other elements keep their
			// pixels. With no parent, or a disposed one, the call does nothing.
			if(m_parent == null) return;
			if(m_parent.IsDisposed) return ;
			m_parent.Invalidate(m_rcBounds);
		}
		public void Invalidate(Rectangle rcBounds)
		{
			if(m_parent == null) return;
			if(m_parent.IsDisposed) return ;
			m_parent.Invalidate(rcBounds);
		}
		public virtual   void PrintPreview()
		{
		}
		public  static  short BorderSize(enumBorderType enumBorder)
		{
			// Raised and Lowered give 2. Regular, the two thin styles and RoundedEdge give 1. None
			// and any unlisted value give 0.
			switch(enumBorder)
			{
				case enumBorderType.Raised:
				case enumBorderType.Lowered:
					return 2;
				case enumBorderType.Regular:
				case enumBorderType.RaisedThin:
				case enumBorderType.LoweredThin:
				case enumBorderType.RoundedEdge:
					return 1;
				case enumBorderType.None:
				default:
					return 0;
			}
		}
		#endregion
		//-----------------------------------------------------------------
		#region Private functions
		#endregion
		//-----------------------------------------------------------------
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
		}

		#endregion
	}
}
