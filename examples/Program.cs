// A short Windows Forms program that uses the library as a caller would.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Zalvevik;
using Zalvevik.Design;
using Zalvevik.Drawing;
using Zalvevik.Printing;

namespace Zalvevik.Example
{
	// A painted element: background, border, arrow and text from the shared Properties.
	class ArrowElement : PntControl
	{
		public ArrowElement(Properties properties) : base(properties) { }

		public override void OnPaint(PaintEventArgs pe)
		{
			BackGndArgs back = new BackGndArgs();
			back.DC = pe.Graphics; back.Rectangle = Bounds;
			back.ColorFrom = Properties.BackColor; back.ColorTo = Properties.BackColorTo; back.FillType = Properties.FillType;
			ZalvevikControlPaint.DrawBackground(back);

			ArrowArgs arrow = new ArrowArgs();
			arrow.DC = pe.Graphics; arrow.Rectangle = new Rectangle(Bounds.Right - Bounds.Height, Bounds.Y, Bounds.Height, Bounds.Height);
			arrow.ArrowType = Properties.ArrowType; arrow.ArrowDirection = enumArrowDirection.Down; arrow.Color = Properties.ForeColor;
			ZalvevikControlPaint.DrawArrow(arrow);

			ForeGndArgs text = new ForeGndArgs();
			text.DC = pe.Graphics; text.Rectangle = Bounds; text.Font = Properties.Font; text.ForeColor = Properties.ForeColor;
			text.Text = Text; text.TextAlign = ContentAlignment.MiddleCenter; text.Disable = !Enabled;
			ZalvevikControlPaint.DrawForeGround(text);

			BorderArgs border = new BorderArgs();
			border.DC = pe.Graphics; border.Rectangle = Bounds; border.BorderType = Properties.BorderType; border.BorderColor = Properties.BorderColor;
			ZalvevikControlPaint.DrawBorder(border);
		}

		// A click moves the shared fill type on, which repaints every element that shares it.
		public override void OnMouseDown(MouseEventArgs e)
		{
			Properties.FillType = Properties.FillType == enumFillType.Ellipse ? enumFillType.Solid : Properties.FillType + 1;
		}
	}

	// The host control: it paints its elements and hands them the mouse.
	class ElementHost : ZalvevikControl
	{
		readonly Properties m_properties = new Properties();
		readonly ArrowElement[] m_elements = new ArrowElement[2];

		public ElementHost()
		{
			m_properties.BackColor = Color.LightSteelBlue;
			m_properties.BackColorTo = Color.White;
			m_properties.FillType = enumFillType.Vertical;
			m_properties.ArrowType = enumArrowType.Solid;
			m_properties.BorderType = enumBorderType.Raised;
			for(int i = 0; i < m_elements.Length; i++)
			{
				m_elements[i] = new ArrowElement(m_properties);
				m_elements[i].Parent = this;
				m_elements[i].Text = "Element " + (i + 1);
				m_elements[i].Bounds = new Rectangle(10, 10 + i * 40, 200, 30);
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			foreach(ArrowElement element in m_elements)
				element.OnPaint(pe);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			foreach(ArrowElement element in m_elements)
				if(element.Bounds.Contains(e.Location))
				{
					SetCapture(element);
					element.OnMouseDown(e);
				}
			base.OnMouseDown(e);
		}
	}

	class MainForm : Form
	{
		readonly zalvevikToolTips m_tip = new zalvevikToolTips();

		public MainForm()
		{
			Text = "Zalvevik example";
			ClientSize = new Size(360, 180);
			ElementHost host = new ElementHost();
			host.Bounds = new Rectangle(10, 10, 220, 100);
			host.MouseHover += (s, e) => { m_tip.Text = "Click an element to change the shared fill"; m_tip.Show(Cursor.Position + new Size(12, 12)); };
			host.MouseLeave += (s, e) => m_tip.Hide();
			Controls.Add(host);
			AddButton("About...", 10, (s, e) =>
			{
				using(Bitmap image = new Bitmap(400, 96))
				{
					using(Graphics g = Graphics.FromImage(image))
						g.Clear(Color.SteelBlue);
					using(AboutDialog about = new AboutDialog("About the example", "Home page: http://localhost/", "Version 1.0", "A short example of the library.", image))
						about.ShowDialog(this);
				}
			});
			AddButton("Demo notice...", 45, (s, e) => new DemoDialog().Show(this));
			AddButton("Print preview...", 80, (s, e) => Preview());
		}

		void AddButton(string text, int top, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Bounds = new Rectangle(240, 10 + top, 110, 28);
			button.Click += click;
			Controls.Add(button);
		}

		void Preview()
		{
			PropertiesPrint settings = new PropertiesPrint();
			settings.PrintTitle = "Example report";
			settings.PrintTitleFont = new Font(FontFamily.GenericSansSerif, 20f, FontStyle.Bold);
			settings.PrintSubTitle = DateTime.Today.ToLongDateString();
			settings.PrintSubTitleFont = new Font(FontFamily.GenericSansSerif, 12f);
			settings.PrintFooter = "Page 1";
			settings.PrintFooterFont = new Font(FontFamily.GenericSansSerif, 8f);
			zalvevikPrintDocument doc = new zalvevikPrintDocument(settings);
			doc.PrintPage += (s, e) =>
			{
				e.Graphics.DrawString(settings.PrintTitle, settings.PrintTitleFont, Brushes.Black, doc.GetTitleRect(e));
				e.Graphics.DrawString(settings.PrintSubTitle, settings.PrintSubTitleFont, Brushes.Black, doc.GetSubTitleRect(e));
				e.Graphics.DrawString(settings.PrintFooter, settings.PrintFooterFont, Brushes.Black, doc.GetFooterRect(e));
				e.Graphics.DrawRectangle(Pens.Gray, doc.GetDataRect(e));
			};
			using(ZalvevikPrintPreview preview = new ZalvevikPrintPreview("Example print preview"))
			{
				preview.Document = doc;
				preview.ShowDialog(this);
			}
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
