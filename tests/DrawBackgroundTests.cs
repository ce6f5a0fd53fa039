using System.Drawing;
using Xunit;
using Zalvevik;
using Zalvevik.Drawing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalvevik.Tests
{
	public class DrawBackgroundTests
	{
		static readonly Color From = Color.FromArgb(255, 0, 0, 255);
		static readonly Color To = Color.FromArgb(255, 255, 0, 0);

		internal static Bitmap Fill(enumFillType type, Color to, Image back = null)
		{
			Bitmap bmp = new Bitmap(100, 60);
			using(Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				BackGndArgs args = new BackGndArgs();
				args.DC = g;
				args.Rectangle = new Rectangle(0, 0, 100, 60);
				args.ColorFrom = From;
				args.ColorTo = to;
				args.FillType = type;
				args.BackImage = back;
				ZalvevikControlPaint.DrawBackground(args);
			}
			return bmp;
		}

		internal static void Near(Color want, Color got)
		{
			Assert.True(System.Math.Abs(want.R - got.R) < 20 && System.Math.Abs(want.G - got.G) < 20 && System.Math.Abs(want.B - got.B) < 20, "want " + want + " got " + got);
		}

		[Theory]
		[InlineData(enumFillType.Horizontal, 0, 30, 99, 30)]
		[InlineData(enumFillType.Vertical, 50, 0, 50, 59)]
		[InlineData(enumFillType.Diagonal, 0, 0, 99, 59)]
		[InlineData(enumFillType.ReverseDiagonal, 99, 0, 0, 59)]
		public void LinearGradientRunsFromColorFromToColorTo(enumFillType type, int x0, int y0, int x1, int y1)
		{
			using(Bitmap bmp = Fill(type, To))
			{
				Near(From, bmp.GetPixel(x0, y0));
				Near(To, bmp.GetPixel(x1, y1));
			}
		}

		[Theory]
		[InlineData(enumFillType.HorizontalBump, 0, 30, 50, 30, 99, 30)]
		[InlineData(enumFillType.VerticalBump, 50, 0, 50, 30, 50, 59)]
		public void BumpHasColorToInTheMiddle(enumFillType type, int x0, int y0, int xm, int ym, int x1, int y1)
		{
			using(Bitmap bmp = Fill(type, To))
			{
				Near(From, bmp.GetPixel(x0, y0));
				Near(To, bmp.GetPixel(xm, ym));
				Near(From, bmp.GetPixel(x1, y1));
			}
		}

		[Theory]
		[InlineData(enumFillType.Diamond)]
		[InlineData(enumFillType.Pyramid)]
		[InlineData(enumFillType.Circle)]
		[InlineData(enumFillType.Ellipse)]
		public void PathGradientHasColorToAtTheCentreAndColorFromAtTheCorner(enumFillType type)
		{
			using(Bitmap bmp = Fill(type, To))
			{
				// libgdiplus blends a path gradient's centre only close to ColorTo.
				Color centre = bmp.GetPixel(50, 30);
				Assert.True(centre.R > 190 && centre.B < 65, centre.ToString());
				Near(From, bmp.GetPixel(0, 0));
			}
		}

		[Theory]
		[InlineData(enumFillType.Solid)]
		[InlineData(enumFillType.Circle)]
		public void SolidWhenColorToIsEmptyOrTypeIsSolid(enumFillType type)
		{
			using(Bitmap bmp = Fill(type, type == enumFillType.Circle ? Color.Empty : To))
			{
				Assert.Equal(From.ToArgb(), bmp.GetPixel(50, 30).ToArgb());
				Assert.Equal(From.ToArgb(), bmp.GetPixel(99, 59).ToArgb());
			}
		}

		[Fact]
		public void BackImageIsTiledOverTheFill()
		{
			using(Bitmap tile = new Bitmap(10, 10))
			{
				tile.SetPixel(0, 0, Color.Lime);
				using(Bitmap bmp = Fill(enumFillType.Solid, Color.Empty, tile))
				{
					Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
					Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(40, 20).ToArgb());
					Assert.Equal(From.ToArgb(), bmp.GetPixel(45, 25).ToArgb());
				}
			}
		}
	}
}
