using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;
using Zalvevik;
using Zalvevik.Printing;

namespace Zalvevik.Tests
{
	public class PrintingTests
	{
		static readonly Font TitleFont = new Font(FontFamily.GenericSansSerif, 20f);

		static PropertiesPrint Settings()
		{
			PropertiesPrint pp = new PropertiesPrint();
			pp.PrintTitle = "Title";
			pp.PrintTitleFont = TitleFont;
			pp.PrintSubTitle = "Subtitle";
			pp.PrintSubTitleFont = new Font(FontFamily.GenericSansSerif, 12f);
			pp.PrintFooter = "Footer";
			pp.PrintFooterFont = new Font(FontFamily.GenericSansSerif, 8f);
			return pp;
		}

		// prints one page through a preview controller and hands its PrintPage to check
		static void PrintPage(zalvevikPrintDocument doc, Action<PrintPageEventArgs> check)
		{
			int pages = 0;
			doc.PrintController = new PreviewPrintController();
			doc.PrintPage += (s, e) => { pages++; check(e); };
			doc.Print();
			Assert.Equal(1, pages);
		}

		[Fact]
		public void PageIsLaidOutInsideTheMargins()
		{
			zalvevikPrintDocument doc = new zalvevikPrintDocument(Settings());
			PrintPage(doc, e =>
			{
				Rectangle page = e.PageBounds;
				Rectangle title = doc.GetTitleRect(e);
				Rectangle sub = doc.GetSubTitleRect(e);
				Rectangle footer = doc.GetFooterRect(e);
				Rectangle data = doc.GetDataRect(e);
				int titleHeight = (int)e.Graphics.MeasureString("Title", TitleFont).Height + 10;
				Assert.Equal(new Rectangle(100, 100, page.Width - 200, titleHeight), title);
				Assert.Equal(title.Bottom, sub.Y);
				Assert.True(sub.Height > 10);
				Assert.Equal(page.Height - 100, footer.Bottom);
				Assert.True(footer.Height > 10);
				Assert.Equal(Rectangle.FromLTRB(100, sub.Bottom, page.Width - 100, footer.Y), data);
			});
		}

		[Fact]
		public void MarginBelowTheUnprintableGapIsRaisedToIt()
		{
			PropertiesPrint pp = Settings();
			pp.PrintUnit = enumPrintUnit.Mm;
			pp.PrintMarginTop = 1;
			pp.PrintMarginLeft = 2;
			pp.PrintMarginBottom = 0;
			zalvevikPrintDocument doc = new zalvevikPrintDocument(pp);
			PrintPage(doc, e =>
			{
				Rectangle title = doc.GetTitleRect(e);
				Assert.Equal(new Point(25, 12), title.Location);
				Assert.Equal(e.PageBounds.Height - 24, doc.GetFooterRect(e).Bottom);
			});
		}

		[Fact]
		public void OverloadsMeasureAPlaceholderAndPutTheSettingsBack()
		{
			PropertiesPrint pp = new PropertiesPrint();
			Font own = new Font(FontFamily.GenericSansSerif, 9f);
			pp.PrintTitleFont = own;
			pp.OffsetTitle = 3;
			pp.OffsetSubTitle = 4;
			pp.OffsetFooter = 5;
			zalvevikPrintDocument doc = new zalvevikPrintDocument(pp);
			PrintPage(doc, e =>
			{
				using(Font font = new Font(FontFamily.GenericSansSerif, 16f))
				{
					int line = (int)e.Graphics.MeasureString("Zalvevik", font).Height + 10;
					Assert.Equal(20 + line, doc.GetTitleRect(e, font, 20).Height);
					Assert.Equal(30 + line, doc.GetSubTitleRect(e, font, 30).Height);
					Assert.Equal(40 + line, doc.GetFooterRect(e, font, 40).Height);
				}
				// without text a section is only its offset high
				Assert.Equal(3, doc.GetTitleRect(e).Height);
			});
			Assert.Equal(string.Empty, pp.PrintTitle);
			Assert.Equal(string.Empty, pp.PrintSubTitle);
			Assert.Equal(string.Empty, pp.PrintFooter);
			Assert.Same(own, pp.PrintTitleFont);
			Assert.Null(pp.PrintSubTitleFont);
			Assert.Null(pp.PrintFooterFont);
			Assert.Equal(new double[] { 3, 4, 5 }, new[] { pp.OffsetTitle, pp.OffsetSubTitle, pp.OffsetFooter });
		}

		[Fact]
		public void ChangePrintUnitConvertsMarginsAndOffsets()
		{
			PropertiesPrint pp = new PropertiesPrint();
			pp.OffsetTitle = 1; pp.OffsetSubTitle = 1; pp.OffsetFooter = 1;
			Func<double[]> values = () => new[] { pp.PrintMarginLeft, pp.PrintMarginRight, pp.PrintMarginTop, pp.PrintMarginBottom, pp.OffsetTitle, pp.OffsetSubTitle, pp.OffsetFooter };
			zalvevikPrintDocument.ChangePrintUnit(pp, enumPrintUnit.Inch, enumPrintUnit.Inch);
			Assert.All(values(), v => Assert.Equal(1.0, v));
			zalvevikPrintDocument.ChangePrintUnit(pp, enumPrintUnit.Inch, enumPrintUnit.Cm);
			Assert.All(values(), v => Assert.Equal(2.54, v, 9));
			zalvevikPrintDocument.ChangePrintUnit(pp, enumPrintUnit.Cm, enumPrintUnit.Mm);
			Assert.All(values(), v => Assert.Equal(25.4, v, 9));
			zalvevikPrintDocument.ChangePrintUnit(pp, enumPrintUnit.Mm, enumPrintUnit.Inch);
			Assert.All(values(), v => Assert.Equal(1.0, v, 9));
		}

		[Fact]
		public void PreviewShowsTheDocumentsPage()
		{
			zalvevikPrintDocument doc = new zalvevikPrintDocument(Settings());
			int pages = 0;
			doc.PrintPage += (s, e) => { pages++; e.Graphics.DrawRectangle(Pens.Black, doc.GetTitleRect(e)); };
			using(ZalvevikPrintPreview preview = new ZalvevikPrintPreview("Preview caption"))
			{
				Assert.Equal("Preview caption", preview.Text);
				Assert.Equal(FormBorderStyle.Fixed3D, preview.FormBorderStyle);
				Assert.Equal(FormWindowState.Maximized, preview.WindowState);
				preview.Document = doc;
				preview.Show();
				DateTime end = DateTime.Now.AddSeconds(10);
				while(pages == 0 && DateTime.Now < end)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				Assert.True(pages > 0);
				preview.Close();
			}
		}
	}
}
