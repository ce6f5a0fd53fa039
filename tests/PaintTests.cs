using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Xunit;
using Zalvevik;
using Zalvevik.Drawing;

namespace Zalvevik.Tests
{
	public class PaintTests
	{
		// the bounding box of every pixel that is not white
		internal static Rectangle Ink(Bitmap bmp)
		{
			int l = int.MaxValue, t = int.MaxValue, r = -1, b = -1;
			for(int y = 0; y < bmp.Height; y++)
				for(int x = 0; x < bmp.Width; x++)
					if(bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
					{
						l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x); b = Math.Max(b, y);
					}
			return r < 0 ? Rectangle.Empty : Rectangle.FromLTRB(l, t, r + 1, b + 1);
		}

		static Bitmap Draw(int w, int h, Action<Graphics> draw)
		{
			Bitmap bmp = new Bitmap(w, h);
			using(Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				draw(g);
			}
			return bmp;
		}

		static Rectangle TextInk(bool clipped, ContentAlignment align, Point offset, Rectangle rc, string text = "Wg", bool disable = false, bool hotKey = false)
		{
			using(Font font = new Font(FontFamily.GenericSansSerif, 10f))
			using(Bitmap bmp = Draw(200, 100, g =>
			{
				ForeGndArgs args = new ForeGndArgs();
				args.DC = g; args.Font = font; args.ForeColor = Color.Blue; args.Text = text;
				args.Format = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
				args.Rectangle = rc; args.TextAlign = align; args.Offset = offset; args.Disable = disable; args.HotKeyPrefix = hotKey;
				if(clipped) ZalvevikControlPaint.DrawForeGround(args);
				else ZalvevikControlPaint.DrawText(args);
			}))
			{
				// ForeColor draws blue shades on white; the disabled look adds a darker copy
				bool darker = false;
				for(int y = 0; y < bmp.Height; y++)
					for(int x = 0; x < bmp.Width; x++)
						darker |= bmp.GetPixel(x, y).B < 200;
				Assert.Equal(disable, darker);
				return Ink(bmp);
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void TextIsPlacedByAlignmentAndOffset(bool clipped)
		{
			Rectangle rc = new Rectangle(50, 25, 100, 50);
			Rectangle topLeft = TextInk(clipped, ContentAlignment.TopLeft, Point.Empty, rc);
			Rectangle bottomRight = TextInk(clipped, ContentAlignment.BottomRight, Point.Empty, rc);
			Rectangle centre = TextInk(clipped, ContentAlignment.MiddleCenter, Point.Empty, rc);
			Assert.True(topLeft.Left < 56 && topLeft.Top < 35, topLeft.ToString());
			Assert.True(bottomRight.Right > 144 && bottomRight.Bottom > 65, bottomRight.ToString());
			Assert.True(Math.Abs(centre.Left + centre.Width / 2 - 100) < 4 && Math.Abs(centre.Top + centre.Height / 2 - 50) < 6, centre.ToString());
			Rectangle moved = TextInk(clipped, ContentAlignment.TopLeft, new Point(7, 5), rc);
			Assert.Equal(new Point(topLeft.X + 7, topLeft.Y + 5), moved.Location);
		}

		[Fact]
		public void DrawForeGroundClipsToTheRectangleAndDrawTextDoesNot()
		{
			Rectangle rc = new Rectangle(80, 40, 30, 20);
			string text = "A much longer line of text";
			Rectangle clipped = TextInk(true, ContentAlignment.MiddleCenter, Point.Empty, rc, text);
			Assert.True(rc.Contains(clipped) && !clipped.IsEmpty, clipped.ToString());
			Rectangle free = TextInk(false, ContentAlignment.MiddleCenter, Point.Empty, rc, text);
			Assert.False(rc.Contains(free), free.ToString());
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void HotKeyPrefixHidesTheAmpersand(bool clipped)
		{
			Rectangle rc = new Rectangle(50, 25, 100, 50);
			Rectangle plain = TextInk(clipped, ContentAlignment.TopLeft, Point.Empty, rc, "&W");
			Rectangle prefixed = TextInk(clipped, ContentAlignment.TopLeft, Point.Empty, rc, "&W", false, true);
			Assert.True(prefixed.Width < plain.Width, plain + " " + prefixed);
			// the prefix does not stay with later calls
			Assert.Equal(plain, TextInk(clipped, ContentAlignment.TopLeft, Point.Empty, rc, "&W"));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void DisableDrawsTheDisabledLook(bool clipped)
		{
			Assert.False(TextInk(clipped, ContentAlignment.MiddleCenter, Point.Empty, new Rectangle(50, 25, 100, 50), "Wg", true).IsEmpty);
		}

		[Theory]
		// outer left/top, outer right/bottom, inner left/top, inner right/bottom ("" is white)
		[InlineData(enumBorderType.None, "", "", "", "")]
		[InlineData(enumBorderType.Regular, "Red", "Red", "", "")]
		[InlineData(enumBorderType.RoundedEdge, "Red", "Red", "", "")]
		[InlineData(enumBorderType.Raised, "Blue", "Magenta", "Lime", "Yellow")]
		[InlineData(enumBorderType.Lowered, "Yellow", "Blue", "Magenta", "Lime")]
		[InlineData(enumBorderType.RaisedThin, "Blue", "Yellow", "", "")]
		[InlineData(enumBorderType.LoweredThin, "Yellow", "Blue", "", "")]
		public void BorderPaintsEachEdgeInItsColour(enumBorderType type, string outerLT, string outerRB, string innerLT, string innerRB)
		{
			using(Bitmap bmp = Draw(40, 40, g =>
			{
				BorderArgs args = new BorderArgs();
				args.DC = g; args.Rectangle = new Rectangle(10, 10, 20, 20); args.BorderType = type;
				args.BorderColor = Color.Red; args.Light = Color.Lime; args.LightLight = Color.Blue;
				args.Dark = Color.Yellow; args.DarkDark = Color.Magenta;
				ZalvevikControlPaint.DrawBorder(args);
			}))
			{
				Func<string, int> argb = name => (name == "" ? Color.White : Color.FromName(name)).ToArgb();
				Assert.Equal(argb(outerLT), bmp.GetPixel(10, 20).ToArgb());
				Assert.Equal(argb(outerLT), bmp.GetPixel(20, 10).ToArgb());
				Assert.Equal(argb(outerRB), bmp.GetPixel(29, 20).ToArgb());
				Assert.Equal(argb(outerRB), bmp.GetPixel(20, 29).ToArgb());
				Assert.Equal(argb(innerLT), bmp.GetPixel(11, 20).ToArgb());
				Assert.Equal(argb(innerLT), bmp.GetPixel(20, 11).ToArgb());
				Assert.Equal(argb(innerRB), bmp.GetPixel(28, 20).ToArgb());
				Assert.Equal(argb(innerRB), bmp.GetPixel(20, 28).ToArgb());
				Assert.True(Rectangle.FromLTRB(10, 10, 30, 30).Contains(Ink(bmp)) || Ink(bmp).IsEmpty);
				if(type == enumBorderType.RoundedEdge)
				{
					Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(10, 10).ToArgb());
					Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(29, 29).ToArgb());
				}
			}
		}

		[Theory]
		[InlineData(enumArrowDirection.Up, enumArrowType.Solid, false)]
		[InlineData(enumArrowDirection.Down, enumArrowType.LineType1, true)]
		[InlineData(enumArrowDirection.Left, enumArrowType.LineType2, false)]
		[InlineData(enumArrowDirection.Right, enumArrowType.LineType3, true)]
		[InlineData(enumArrowDirection.Up, enumArrowType.LineType3, false)]
		[InlineData(enumArrowDirection.Down, enumArrowType.None, false)]
		public void ArrowPointsToTheSideItNames(enumArrowDirection direction, enumArrowType type, bool expanded)
		{
			using(Bitmap bmp = Draw(60, 60, g =>
			{
				ArrowArgs args = new ArrowArgs();
				args.DC = g; args.Rectangle = new Rectangle(15, 15, 30, 30); args.Color = Color.Black;
				args.ArrowDirection = direction; args.ArrowType = type; args.Expanded = expanded;
				ZalvevikControlPaint.DrawArrow(args);
			}))
			{
				Rectangle ink = Ink(bmp);
				if(type == enumArrowType.None)
				{
					Assert.True(ink.IsEmpty);
					return;
				}
				int size = Math.Max(ink.Width, ink.Height);
				Assert.True(expanded ? size > 20 : size < 15, ink.ToString());
				// the ink at the glyph's far ends (its base) lies away from the side the tip points to
				bool vertical = direction == enumArrowDirection.Up || direction == enumArrowDirection.Down;
				double sum = 0; int n = 0;
				for(int i = 0; i < (vertical ? ink.Height : ink.Width); i++)
				{
					int x = vertical ? ink.Left : ink.Left + i, y = vertical ? ink.Top + i : ink.Top;
					if(bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) { sum += i; n++; }
				}
				double mean = sum / n, mid = ((vertical ? ink.Height : ink.Width) - 1) / 2.0;
				if(direction == enumArrowDirection.Up || direction == enumArrowDirection.Left)
					Assert.True(mean > mid, direction + " " + mean + " " + mid);
				else
					Assert.True(mean < mid, direction + " " + mean + " " + mid);
			}
		}

		static Bitmap RedImage(int w, int h)
		{
			Bitmap img = new Bitmap(w, h);
			using(Graphics g = Graphics.FromImage(img))
				g.Clear(Color.Red);
			return img;
		}

		[Fact]
		public void PicClipIsAlignedMaskedAndKeepsTheEarlierClip()
		{
			using(Bitmap img = RedImage(10, 10))
			{
				img.SetPixel(0, 0, Color.Lime);
				PicClipArgs args = new PicClipArgs();
				args.PicClip = img; args.Rectangle = new Rectangle(10, 10, 40, 40);
				args.Aligment = ContentAlignment.BottomRight; args.Offset = new Point(-2, -3); args.MaskColor = Color.Lime;
				using(Bitmap bmp = Draw(60, 60, g =>
				{
					g.SetClip(new Rectangle(0, 0, 45, 60));
					args.DC = g;
					ZalvevikControlPaint.DrawPicClip(args);
					Assert.Equal(new RectangleF(0, 0, 45, 60), g.ClipBounds);
				}))
				{
					Assert.Equal(Rectangle.FromLTRB(38, 37, 45, 47), Ink(bmp));
					Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(38, 37).ToArgb());
					Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(39, 37).ToArgb());
				}
				args.DisabledColor = SystemColors.Control;
				using(Bitmap bmp = Draw(60, 60, g => { args.DC = g; ZalvevikControlPaint.DrawPicClip(args); }))
				{
					Color c = bmp.GetPixel(42, 42);
					Assert.True(c.R == c.G && c.G == c.B, c.ToString());
				}
			}
		}

		[Fact]
		public void PicClipScaledDrawsAtTheGivenSize()
		{
			using(Bitmap img = RedImage(10, 10))
			{
				PicClipArgs args = new PicClipArgs();
				args.PicClip = img; args.Rectangle = new Rectangle(10, 10, 40, 40);
				args.Aligment = ContentAlignment.MiddleCenter;
				using(Bitmap bmp = Draw(60, 60, g =>
				{
					g.SetClip(new Rectangle(5, 5, 50, 50));
					args.DC = g;
					ZalvevikControlPaint.DrawPicClipScaled(args, new Size(20, 20));
					Assert.Equal(new RectangleF(5, 5, 50, 50), g.ClipBounds);
				}))
					Assert.Equal(new Rectangle(20, 20, 20, 20), Ink(bmp));
			}
		}

		static Bitmap Opacity(Image img, enumImageStyle style, double opacity, Rectangle rc)
		{
			return Draw(60, 60, g =>
			{
				OpacityImageArgs args = new OpacityImageArgs();
				args.DC = g; args.PicImage = img; args.Rectangle = rc; args.ImageStyle = style; args.Opacity = opacity;
				ZalvevikControlPaint.DrawOpacityImage(args);
			});
		}

		[Theory]
		[InlineData(enumImageStyle.TopLeft, 10, 10, 10, 10)]
		[InlineData(enumImageStyle.TopRight, 40, 10, 10, 10)]
		[InlineData(enumImageStyle.BottomLeft, 10, 30, 10, 10)]
		[InlineData(enumImageStyle.BottomRight, 40, 30, 10, 10)]
		[InlineData(enumImageStyle.Centered, 25, 20, 10, 10)]
		[InlineData(enumImageStyle.Tiled, 10, 10, 40, 30)]
		[InlineData(enumImageStyle.Scaled, 10, 10, 40, 30)]
		[InlineData(enumImageStyle.ScaledKeepRatio, 15, 10, 30, 30)]
		public void OpacityImageStylePlacesTheImage(enumImageStyle style, int x, int y, int w, int h)
		{
			using(Bitmap img = RedImage(10, 10))
			using(Bitmap bmp = Opacity(img, style, 100, new Rectangle(10, 10, 40, 30)))
			{
				Assert.Equal(new Rectangle(x, y, w, h), Ink(bmp));
				Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(x + w / 2, y + h / 2).ToArgb());
			}
		}

		[Fact]
		public void OpacityFiftyDrawsHalfAlphaAndMissingArgumentsDrawNothing()
		{
			using(Bitmap img = RedImage(10, 10))
			{
				using(Bitmap bmp = new Bitmap(20, 20))
				{
					using(Graphics g = Graphics.FromImage(bmp))
					{
						OpacityImageArgs args = new OpacityImageArgs();
						args.DC = g; args.PicImage = img; args.Rectangle = new Rectangle(0, 0, 20, 20); args.Opacity = 50;
						ZalvevikControlPaint.DrawOpacityImage(args);
					}
					Assert.InRange(bmp.GetPixel(10, 10).A, 120, 135);
				}
				OpacityImageArgs none = new OpacityImageArgs();
				none.PicImage = img; none.Rectangle = new Rectangle(0, 0, 20, 20);
				ZalvevikControlPaint.DrawOpacityImage(none);
				using(Bitmap bmp = Opacity(null, enumImageStyle.Centered, 100, new Rectangle(0, 0, 20, 20)))
					Assert.True(Ink(bmp).IsEmpty);
				using(Bitmap bmp = Opacity(img, enumImageStyle.Centered, 100, Rectangle.Empty))
					Assert.True(Ink(bmp).IsEmpty);
			}
		}
	}
}
