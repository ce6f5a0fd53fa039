/*
 * UI tests for the zalvevikToolTips popup. They cover showing it at a point, where it sizes itself
 * to the text, and showing it in a given rectangle, then its painting, hiding on empty text and
 * hiding once AutoPopDelay ends. Each test disposes the tip through using.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zalvevik;

namespace Zalvevik.Tests
{
	public class ToolTipsTests
	{
		[Fact]
		public void ShowAtPointIsSizedToTheTextAndPaintsBackgroundAndBorder()
		{
			using(zalvevikToolTips tip = new zalvevikToolTips())
			{
				tip.Text = "Hello tooltip";
				tip.BackColor = Color.Yellow;
				tip.BackColorTo = Color.Red;
				tip.BackFillType = enumFillType.Vertical;
				tip.BorderColor = Color.Blue;
				tip.Show(new Point(20, 30));
				Assert.True(tip.Visible);
				SizeF sz;
				using(Graphics g = tip.CreateGraphics())
					sz = g.MeasureString(tip.Text, tip.Font);
				// The size is the measured text plus 3, truncated: a measure of 80.6 by 13.2 gives
				// 83 by 16.
				Assert.Equal(new Rectangle(20, 30, (int)(sz.Width + 3), (int)(sz.Height + 3)), tip.Bounds);

				// read back from the screen, where the popup must have been painted
				for(int i = 0; i < 10; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				using(Bitmap bmp = new Bitmap(tip.Width, tip.Height))
				{
					using(Graphics g = Graphics.FromImage(bmp))
						g.CopyFromScreen(tip.Location, Point.Empty, tip.Size);
					Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
					Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(tip.Width - 1, tip.Height - 1).ToArgb());
					// a vertical gradient from BackColor (yellow) to BackColorTo (red)
					Color top = bmp.GetPixel(1, 1), bottom = bmp.GetPixel(1, tip.Height - 2);
					// Loose limits allow for the gradient's blending: the top must be near yellow
					// (high red and green) and the bottom near red (low green).
					Assert.True(top.R > 240 && top.G > 180 && bottom.R > 240 && bottom.G < 75, top + " " + bottom);
				}
			}
		}

		[Fact]
		public void ShowWithEmptyTextHides()
		{
			using(zalvevikToolTips tip = new zalvevikToolTips())
			{
				tip.Text = "x";
				tip.Show(new Rectangle(5, 6, 70, 20));
				Assert.True(tip.Visible);
				tip.Text = string.Empty;
				// An empty text must hide a tip that is already visible, not show an empty box.
				tip.Show(new Point(1, 1));
				Assert.False(tip.Visible);
			}
		}

		[Fact]
		public void ShowInRectangleTakesThatRectangleAndHidesAfterAutoPopDelay()
		{
			using(zalvevikToolTips tip = new zalvevikToolTips())
			{
				tip.Text = "Tip";
				tip.AutoPopDelay = 200;
				tip.Show(new Rectangle(15, 25, 120, 40));
				Assert.True(tip.Visible);
				Assert.Equal(new Rectangle(15, 25, 120, 40), tip.Bounds);
				DateTime end = DateTime.Now.AddSeconds(5);
				// The five-second limit makes the test fail rather than hang, and pumping messages
				// lets the hide run on this thread.
				while(tip.Visible && DateTime.Now < end)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				Assert.False(tip.Visible);
			}
		}
	}
}
