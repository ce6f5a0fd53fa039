/*
 * Paints the layers of a custom Windows Forms control with GDI+: solid or gradient backgrounds
 * with an optional tiled image, aligned images that can be masked or greyed, aligned text, one-
 * and two-ring borders, direction arrows, and images drawn at a set opacity. The drawing methods
 * are static, and each takes an argument object carrying the target Graphics (DC), the rectangle
 * to paint and the style options, so a caller can stack calls on one Graphics to build a control's
 * look. Several methods narrow the Graphics clip to their rectangle while drawing and set a clip
 * back before returning, so later calls are not confined to an earlier rectangle. DrawBackground
 * passes gradient work to two private helpers, one for linear gradients and one for path
 * gradients.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Zalvevik.Drawing
{
	/// <summary>
	/// Holds no state; every drawing method is static and needs no instance.
	/// </summary>
	public class ZalvevikControlPaint
	{
		public ZalvevikControlPaint()
		{
		}

		/// <summary>
		/// Fills Args.Rectangle from ColorFrom to ColorTo by Args.FillType, then tiles BackImage
		/// over the fill when one is set. Every fill type is solid ColorFrom while ColorTo is
		/// Color.Empty.
		/// </summary>
		public static void DrawBackground(BackGndArgs Args)
		{
			Rectangle rc = Args.Rectangle;
			// A rectangle with no area draws nothing, which also keeps a zero-sized rectangle away
			// from LinearGradientBrush, which rejects one.
			if(rc.Width <= 0 || rc.Height <= 0)
				return;

			// The solid ColorFrom fill goes down first; the linear types then cover it fully, the
			// path types leave it showing wherever their shape does not reach, and a FillType
			// outside the switch leaves just this fill.
			using(Brush brush = new SolidBrush(Args.ColorFrom))
				Args.DC.FillRectangle(brush, rc);

			if(Args.ColorTo != Color.Empty)
			{
				// Only the shape cases below put anything in the path; the linear cases draw
				// straight away and leave it empty.
				using(GraphicsPath path = new GraphicsPath())
				{
					switch(Args.FillType)
					{
						case enumFillType.Horizontal:
							DrawLinearBackground(Args, LinearGradientMode.Horizontal, false);
							break;
						case enumFillType.Vertical:
							DrawLinearBackground(Args, LinearGradientMode.Vertical, false);
							break;
						case enumFillType.Diagonal:
							DrawLinearBackground(Args, LinearGradientMode.ForwardDiagonal, false);
							break;
						case enumFillType.ReverseDiagonal:
							DrawLinearBackground(Args, LinearGradientMode.BackwardDiagonal, false);
							break;
						case enumFillType.HorizontalBump:
							DrawLinearBackground(Args, LinearGradientMode.Horizontal, true);
							break;
						case enumFillType.VerticalBump:
							DrawLinearBackground(Args, LinearGradientMode.Vertical, true);
							break;
						case enumFillType.Diamond:
							// Diamond: a polygon through the midpoints of the four edges, so the
							// gradient reaches ColorFrom at those midpoints and the four corner
							// triangles stay solid ColorFrom.
							path.AddPolygon(new Point[] {new Point(rc.X + rc.Width / 2, rc.Y), new Point(rc.Right, rc.Y + rc.Height / 2), new Point(rc.X + rc.Width / 2, rc.Bottom), new Point(rc.X, rc.Y + rc.Height / 2)});
							break;
						case enumFillType.Pyramid:
							// Pyramid: the path is the rectangle itself, so the gradient shades
							// from the centre out to all four sides at once.
							path.AddRectangle(rc);
							break;
						case enumFillType.Circle:
							// The circle through the rectangle's corners: its radius is half the
							// diagonal.
							float r = (float)Math.Sqrt(rc.Width * rc.Width + rc.Height * rc.Height) / 2;
							// For a 30 by 40 rectangle the diagonal is 50, so r is 25 and the 50
							// by 50 circle starts 10 pixels left of and 5 pixels above the
							// rectangle; DrawPathBackground clips that overhang away.
							path.AddEllipse(rc.X + rc.Width / 2f - r, rc.Y + rc.Height / 2f - r, 2 * r, 2 * r);
							break;
						case enumFillType.Ellipse:
							// Ellipse: the ellipse touches the middle of each side, so the corners
							// outside it keep the solid fill.
							path.AddEllipse(rc);
							break;
					}
					// Only the path fill types put a shape into the path.
					if(path.PointCount > 0)
						DrawPathBackground(Args, path);
				}
			}

			// Tiled from the rectangle's top-left corner, the default layout of a Windows Forms
			// BackgroundImage.
			if(Args.BackImage != null)
			{
				using(TextureBrush brush = new TextureBrush(Args.BackImage, WrapMode.Tile))
				{
					// Without this translation the tiles would line up with the Graphics origin
					// rather than with rc.
					brush.TranslateTransform(rc.X, rc.Y);
					Args.DC.FillRectangle(brush, rc);
				}
			}
		}

		/// <summary>
		/// Called by DrawBackground only when ColorTo is set; the brush is built on an enlarged
		/// rectangle, but the fill uses Args.Rectangle, so nothing outside it is painted.
		/// </summary>
		private static void DrawLinearBackground(BackGndArgs Args, LinearGradientMode mode, bool bump)
		{
			Rectangle rc = Args.Rectangle;
			// The brush rectangle is one pixel larger, so the gradient does not wrap back to
			// ColorFrom on the last row or column.
			rc.Inflate(1, 1);
			// For a 100 by 20 rectangle at (0,0) the brush spans (-1,-1) to (101,21), so the
			// colour run is 102 pixels long across the 100 that get painted.
			using(LinearGradientBrush brush = new LinearGradientBrush(rc, Args.ColorFrom, Args.ColorTo, mode))
			{
				// A bump runs from ColorFrom at both edges to ColorTo in the middle.
				if(bump)
					brush.SetBlendTriangularShape(0.5f);
				Args.DC.FillRectangle(brush, Args.Rectangle);
			}
		}

		/// <summary>
		/// Fills the path built by DrawBackground for the Diamond, Pyramid, Circle and Ellipse
		/// types, clipped to Args.Rectangle.
		/// </summary>
		private static void DrawPathBackground(BackGndArgs Args, GraphicsPath path)
		{
			// ColorTo at the centre, ColorFrom on the path's edge; the solid ColorFrom fill lies
			// under whatever the path leaves uncovered.
			using(PathGradientBrush brush = new PathGradientBrush(path))
			{
				brush.CenterColor = Args.ColorTo;
				// A single surround colour is used for every point on the path's boundary.
				brush.SurroundColors = new Color[] {Args.ColorFrom};
				// Graphics.Clip returns a copy, so reg holds the clip as it was before
				// IntersectClip and can be assigned back and then disposed.
				Region reg = Args.DC.Clip;
				// The narrowing matters for Circle, whose path reaches past the rectangle.
				Args.DC.IntersectClip(Args.Rectangle);
				Args.DC.FillPath(brush, path);
				Args.DC.Clip = reg;
				reg.Dispose();
			}
		}

		/// <summary>
		/// Does the same job as DrawPicClip, but aligns and draws Args.PicClip at szSize rather
		/// than at its own pixel size.
		/// </summary>
		public static void DrawPicClipScaled(PicClipArgs Args, Size szSize)
		{
			Rectangle rc = Args.Rectangle;
			// rcClip keeps the bounds of the clip in force before narrowing, used to widen the
			// clip again at the end.
			RectangleF rcClip = Args.DC.ClipBounds;
			Args.DC.IntersectClip(rc);
			// When the rectangle lies wholly outside the current clip nothing is drawn, but the
			// clip is still widened again below.
			if(!Args.DC.IsClipEmpty)
			{
				// The switch moves rc's top-left corner to where an image of szSize sits under
				// Args.Aligment; only rc's Left and Top are used afterwards.
				switch (Args.Aligment)
				{
					case ContentAlignment.BottomCenter:
						rc.Offset(rc.Width /2 - szSize.Width /2, rc.Height - szSize.Height);
						break;
					case ContentAlignment.BottomLeft:
						rc.Offset(0, rc.Height - szSize.Height);
						break;
					case ContentAlignment.BottomRight:
						rc.Offset(rc.Width - szSize.Width, rc.Height - szSize.Height);
						break;
					case ContentAlignment.MiddleCenter:
						// For a 100 by 40 rectangle and a 16 by 16 size this moves rc by (42, 12);
						// integer halves round down, and an image larger than the rectangle gets a
						// negative offset and is clipped.
						rc.Offset(rc.Width /2 -szSize.Width /2, rc.Height /2 - szSize.Height /2);
						break;
					case ContentAlignment.MiddleLeft:
						rc.Offset(0, rc.Height /2 - szSize.Height /2 );
						break;
					case ContentAlignment.MiddleRight:
						rc.Offset(rc.Width - szSize.Width, rc.Height /2 - szSize.Height /2);
						break;
					case ContentAlignment.TopCenter:
						rc.Offset(rc.Width /2 - szSize.Width /2, 0);
						break;
					case ContentAlignment.TopLeft:
						// no offset	
						break;
					case ContentAlignment.TopRight:
						rc.Offset(rc.Width - szSize.Width, 0);
						break;
				}

				// Args.Offset is added after alignment, nudging the image from its aligned spot.
				rc.Offset(Args.Offset);

				if (Args.MaskColor != Color.Empty)
				{
					if(Args.DisabledColor != Color.Empty)
					{
						// ControlPaint.DrawImageDisabled takes no target size, so a copy already
						// scaled to szSize carries the size; making the mask colour transparent on
						// that copy leaves Args.PicClip untouched.
						using(Bitmap bmp = new Bitmap(Args.PicClip, szSize))
						{
							bmp.MakeTransparent(Args.MaskColor);
							ControlPaint.DrawImageDisabled(Args.DC, bmp, rc.Left, rc.Top, Args.DisabledColor);
						}
					}else
					{
						// This copy keeps the source size; DrawImage does the scaling, and
						// MakeTransparent changes only the copy.
						using(Bitmap bmp = new Bitmap(Args.PicClip))
						{
							bmp.MakeTransparent(Args.MaskColor);
							Args.DC.DrawImage(bmp, rc.Left, rc.Top, szSize.Width, szSize.Height );
						}
					}
				}else
				{
					if(Args.DisabledColor != Color.Empty)
					{
						// Unmasked disabled drawing also needs a copy scaled to szSize, for the
						// same reason as above.
						using(Image img = new Bitmap(Args.PicClip, szSize))
							ControlPaint.DrawImageDisabled(Args.DC, img, rc.Left, rc.Top, Args.DisabledColor);
					}else
					{
						Args.DC.DrawImage(Args.PicClip, rc.Left, rc.Top, szSize.Width, szSize.Height);
					}
				}
			}
			// The narrowed clip lies inside rcClip, so this union makes the clip exactly the
			// earlier clip's bounding rectangle; an earlier clip that was not a rectangle comes
			// back as its bounds.
			Region reg = Args.DC.Clip;
			reg.Union(rcClip);
			Args.DC.Clip = reg;
			reg.Dispose();
		}

		/// <summary>
		/// Draws Args.PicClip at its own pixel size inside Args.Rectangle, placed by Args.Aligment
		/// and Args.Offset, under a clip narrowed to the rectangle; Color.Empty in MaskColor or
		/// DisabledColor switches that option off.
		/// </summary>
		public static void DrawPicClip(PicClipArgs Args)
		{
			Rectangle rc = Args.Rectangle;
			RectangleF rcClip = Args.DC.ClipBounds;
			Args.DC.IntersectClip(rc);
			if (!Args.DC.IsClipEmpty)
			{
				switch (Args.Aligment)
				{
					case ContentAlignment.BottomCenter:
						rc.Offset(rc.Width /2 - Args.PicClip.Width /2, rc.Height - Args.PicClip.Height);
						break;
					case ContentAlignment.BottomLeft:
						rc.Offset(0, rc.Height - Args.PicClip.Height);
						break;
					case ContentAlignment.BottomRight:
						// With a 100 by 40 rectangle and a 16 by 16 image this moves rc by (84,
						// 24), so the image's bottom-right corner meets the rectangle's.
						rc.Offset(rc.Width - Args.PicClip.Width, rc.Height - Args.PicClip.Height);
						break;
					case ContentAlignment.MiddleCenter:
						rc.Offset(rc.Width /2 - Args.PicClip.Width /2, rc.Height /2 - Args.PicClip.Height /2);
						break;
					case ContentAlignment.MiddleLeft:
						rc.Offset(0, rc.Height /2 - Args.PicClip.Height /2 );
						break;
					case ContentAlignment.MiddleRight:
						rc.Offset(rc.Width - Args.PicClip.Width, rc.Height /2 - Args.PicClip.Height /2);
						break;
					case ContentAlignment.TopCenter:
						rc.Offset(rc.Width /2 - Args.PicClip.Width /2, 0);
						break;
					case ContentAlignment.TopLeft:
						// no offset	
						break;
					case ContentAlignment.TopRight:
						rc.Offset(rc.Width - Args.PicClip.Width, 0);
						break;
				}

				rc.Offset(Args.Offset);

				if (Args.MaskColor != Color.Empty)
				{
					if(Args.DisabledColor != Color.Empty)
					{
						// Both masked branches work on a copy, so MakeTransparent never changes
						// Args.PicClip itself.
						using(Bitmap bmp = new Bitmap(Args.PicClip))
						{
							bmp.MakeTransparent(Args.MaskColor);
							ControlPaint.DrawImageDisabled(Args.DC, bmp, rc.Left, rc.Top, Args.DisabledColor);
						}
					}else
					{
						using(Bitmap bmp = new Bitmap(Args.PicClip))
						{
							bmp.MakeTransparent(Args.MaskColor);
							// Passing the width and height draws the image at its pixel size, not
							// at a size worked out from its resolution.
							Args.DC.DrawImage(bmp, rc.Left, rc.Top, bmp.Width, bmp.Height );
						}
					}
				}else
				{
					if(Args.DisabledColor != Color.Empty)
					{
						ControlPaint.DrawImageDisabled(Args.DC, Args.PicClip, rc.Left, rc.Top, Args.DisabledColor);
					}else
					{
						Args.DC.DrawImage(Args.PicClip, rc.Left, rc.Top, Args.PicClip.Width, Args.PicClip.Height);
					}
				}
			}
			// Widens the clip back to rcClip, as in DrawPicClipScaled.
			Region reg = Args.DC.Clip;
			reg.Union(rcClip);
			Args.DC.Clip = reg;
			reg.Dispose();
		}

		/// <summary>
		/// Draws Args.Text in Args.Rectangle, aligned by Args.TextAlign, with flags, trimming and
		/// hotkey display taken from Args, under a clip narrowed to the rectangle; Args.Disable
		/// draws it greyed through ControlPaint.DrawStringDisabled.
		/// </summary>
		public static void DrawForeGround(ForeGndArgs Args)
		{		
			Rectangle rc = Args.Rectangle;
			RectangleF rcClip = Args.DC.ClipBounds;

			// A copy of GenericDefault, which Mono hands back shared, so the alignment set below
			// does not leak into other callers.
			StringFormat sf = new StringFormat(StringFormat.GenericDefault);

			Args.DC.IntersectClip(rc);

			if(!Args.DC.IsClipEmpty)
			{

				// Left, Center and Right map to Near, Center and Far, and Top, Middle and Bottom
				// map to LineAlignment the same way; a TextAlign outside these nine values keeps
				// the copied defaults.
				switch(Args.TextAlign)
				{
					case ContentAlignment.BottomCenter:
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Far;
						break;
					case ContentAlignment.BottomLeft:
						sf.Alignment = StringAlignment.Near;
						sf.LineAlignment = StringAlignment.Far;
						break;
					case ContentAlignment.BottomRight:
						sf.Alignment = StringAlignment.Far;
						sf.LineAlignment = StringAlignment.Far;
						break;
					case ContentAlignment.MiddleCenter:
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Center;
						break;
					case ContentAlignment.MiddleLeft:
						sf.Alignment = StringAlignment.Near;
						sf.LineAlignment = StringAlignment.Center;
						break;
					case ContentAlignment.MiddleRight:
						sf.Alignment = StringAlignment.Far;
						sf.LineAlignment = StringAlignment.Center;
						break;
					case ContentAlignment.TopCenter:
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Near;
						break;
					case ContentAlignment.TopLeft:
						sf.Alignment = StringAlignment.Near;
						sf.LineAlignment = StringAlignment.Near;
						break;
					case ContentAlignment.TopRight:
						sf.Alignment = StringAlignment.Far;
						sf.LineAlignment = StringAlignment.Near;
						break;
				}

				// The offset moves the layout rectangle for enabled text only; the disabled branch
				// lays out in Args.Rectangle, so the offset does not apply there.
				rc.Offset(Args.Offset);

				// Assigning Format replaces every flag of the copied format rather than adding to
				// them.
				sf.FormatFlags = Args.Format;
				sf.Trimming = Args.Trimming;
				// With HotKeyPrefix false, the prefix setting copied from GenericDefault stays.
				if(Args.HotKeyPrefix)
					sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

				Brush br = new SolidBrush(Args.ForeColor);
				if (Args.Disable)
				{
					ControlPaint.DrawStringDisabled(Args.DC, Args.Text, Args.Font, Args.ForeColor, Args.Rectangle, sf);
				}else
				{
					Args.DC.DrawString (Args.Text, Args.Font, br, rc, sf);

				}
					
				br.Dispose();
			}
			// Widens the clip back to rcClip, as in DrawPicClipScaled.
			Region reg = Args.DC.Clip;
			reg.Union(rcClip);
			Args.DC.Clip = reg;
			reg.Dispose();
			sf.Dispose();
		}

		/// <summary>
		/// Same text layout as DrawForeGround, but without clipping to the rectangle.
		/// </summary>
		public static void DrawText(ForeGndArgs Args)
		{
			//Cache value so we don't evaluate them each time they are used
			Rectangle rc = Args.Rectangle;

			StringFormat sf = new StringFormat(StringFormat.GenericDefault);

			Brush brush = new SolidBrush(Args.ForeColor);

			switch(Args.TextAlign)
			{
				case ContentAlignment.BottomCenter:
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomLeft:
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomRight:
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.MiddleCenter:
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleLeft:
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleRight:
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.TopCenter:
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopLeft:
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopRight:
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Near;
					break;
			}

			// As in DrawForeGround, Offset moves only the enabled text; the disabled branch uses
			// Args.Rectangle.
			rc.Offset(Args.Offset);

			sf.FormatFlags = Args.Format;
			sf.Trimming = Args.Trimming;
			if(Args.HotKeyPrefix)
				sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

			if (Args.Disable)
			{
				ControlPaint.DrawStringDisabled(Args.DC, Args.Text, Args.Font, Args.ForeColor, Args.Rectangle, sf);
			}else
			{
				// The Graphics clip stays as the caller set it; DrawString still limits the text
				// to rc unless Args.Format carries NoClip.
				Args.DC.DrawString (Args.Text, Args.Font, brush, rc, sf );
			}
			brush.Dispose();
			sf.Dispose();
		}
	
		/// <summary>
		/// Draws the border style chosen by Args.BorderType along the edges of Args.Rectangle:
		/// Regular is a solid line, RoundedEdge a line that skips the corner pixels, and the Raised
		/// and Lowered types draw two rings, or one for the Thin types, in light and dark shades
		/// from Args.
		/// </summary>
		public static void DrawBorder(BorderArgs Args)
		{
			Rectangle rc = Args.Rectangle;

			Pen pen = null;
			Pen pen2 = null;

			switch(Args.BorderType)
			{
				case enumBorderType.None:
						break;
				case enumBorderType.Regular:
					ControlPaint.DrawBorder(Args.DC, Args.Rectangle, Args.BorderColor, ButtonBorderStyle.Solid);
					break;
					case enumBorderType.RoundedEdge:
					pen2 = new Pen(Args.BorderColor);
					// Each side stops one pixel short of both ends, so the four corner pixels stay
					// unpainted: for a rectangle at X 0 and 10 wide, the top line runs from 1 to
					// 8, leaving columns 0 and 9.
					Args.DC.DrawLine(pen2, Args.Rectangle.X +1, Args.Rectangle.Y, Args.Rectangle.Right -2, Args.Rectangle.Y);
					Args.DC.DrawLine(pen2, Args.Rectangle.X+1, Args.Rectangle.Bottom -1, Args.Rectangle.Right -2, Args.Rectangle.Bottom -1);
					Args.DC.DrawLine(pen2, Args.Rectangle.X, Args.Rectangle.Y +1, Args.Rectangle.X, Args.Rectangle.Bottom -2);
					Args.DC.DrawLine(pen2, Args.Rectangle.Right -1, Args.Rectangle.Y +1, Args.Rectangle.Right -1, Args.Rectangle.Bottom - 2);
					pen2.Dispose();
					break;
				case enumBorderType.Raised:
					rc.Inflate(-1, -1);
					// ControlPaint.DrawBorder takes the sides in left, top, right, bottom order,
					// so this inner ring, one pixel in, has Light on the left and top and Dark on
					// the right and bottom.
					ControlPaint.DrawBorder(Args.DC, rc, Args.Light, 1, ButtonBorderStyle.Solid, Args.Light, 1, ButtonBorderStyle.Solid, Args.Dark, 1, ButtonBorderStyle.Solid, Args.Dark, 1, ButtonBorderStyle.Solid);
					rc = Args.Rectangle;
					// The outer ring is drawn one pixel narrower with a zero-width right side, so
					// the right column at Right - 1 is painted only by the DarkDark line below,
					// over its full height.
					rc.Width -=1;				
					ControlPaint.DrawBorder(Args.DC, rc, Args.LightLight, 1, ButtonBorderStyle.Solid, Args.LightLight, 1, ButtonBorderStyle.Solid, Args.DarkDark, 0, ButtonBorderStyle.Solid, Args.DarkDark, 1, ButtonBorderStyle.Solid);
				
				
					using(pen = new Pen(Args.DarkDark))
					{
						Args.DC.DrawLine(pen, Args.Rectangle.Right -1, Args.Rectangle.Top, Args.Rectangle.Right -1, Args.Rectangle.Bottom -1);
					}
					break;
				case enumBorderType.Lowered:
					// Lowered mirrors Raised: the dark shades go on the left and top and the light
					// ones on the right and bottom.
					rc.Inflate(-1, -1);
					ControlPaint.DrawBorder(Args.DC, rc, Args.DarkDark, 1, ButtonBorderStyle.Solid, Args.DarkDark, 1, ButtonBorderStyle.Solid, Args.Light, 1, ButtonBorderStyle.Solid, Args.Light, 1, ButtonBorderStyle.Solid);
					rc = Args.Rectangle;
					rc.Width -=1;				
					ControlPaint.DrawBorder(Args.DC, rc, Args.Dark, 1, ButtonBorderStyle.Solid, Args.Dark, 1, ButtonBorderStyle.Solid, Args.LightLight, 0, ButtonBorderStyle.Solid, Args.LightLight, 1, ButtonBorderStyle.Solid);
				
				
					using(pen = new Pen(Args.LightLight))
					{
						Args.DC.DrawLine(pen, Args.Rectangle.Right -1, Args.Rectangle.Top, Args.Rectangle.Right -1, Args.Rectangle.Bottom -1);
					}
					break;
				case enumBorderType.RaisedThin:
					// Thin types draw only the outer ring, with its right column painted by the
					// line below as in Raised.
					rc.Width -=1;				
					ControlPaint.DrawBorder(Args.DC, rc, Args.LightLight, 1, ButtonBorderStyle.Solid, Args.LightLight, 1, ButtonBorderStyle.Solid, Args.Dark, 0, ButtonBorderStyle.Solid, Args.Dark, 1, ButtonBorderStyle.Solid);

				
					using(pen = new Pen(Args.Dark))
					{
						Args.DC.DrawLine(pen, Args.Rectangle.Right -1, Args.Rectangle.Top, Args.Rectangle.Right -1, Args.Rectangle.Bottom -1);
					}
					break;
				case enumBorderType.LoweredThin:
					rc.Width -=1;				
					ControlPaint.DrawBorder(Args.DC, rc, Args.Dark, 1, ButtonBorderStyle.Solid, Args.Dark, 1, ButtonBorderStyle.Solid, Args.LightLight, 0, ButtonBorderStyle.Solid, Args.LightLight, 1, ButtonBorderStyle.Solid);

				
					using(pen = new Pen(Args.LightLight))
					{
						Args.DC.DrawLine(pen, Args.Rectangle.Right -1, Args.Rectangle.Top, Args.Rectangle.Right -1, Args.Rectangle.Bottom -1);
					}
					break;


			}
		}
		/// <summary>
		/// Builds a three-point triangle for Args.ArrowDirection inside Args.Rectangle, then draws
		/// it in Args.Color as a filled triangle or as one of three chevron line styles.
		/// </summary>
		public static void DrawArrow(ArrowArgs Args)
		{
			// rgPoints[1] ends up as the tip and rgPoints[0] and rgPoints[2] as the two ends of
			// the base, which the line styles rely on.
			Point[] rgPoints = new Point[3];
		
			int cx = 0;
			int cy = 0;
			int dy = 0;
			int dx = 0;

			Rectangle rc = Args.Rectangle;

			rc.Inflate(-1, -1);

			// The arrow's half-width z is a sixth of the smaller side of the shrunken rectangle,
			// or half of it when Expanded.
			int dCx = rc.Width  / (Args.Expanded ? 2 : 6);
			int dCy = rc.Height / (Args.Expanded ? 2 : 6);
			int z = Math.Min(dCx, dCy);
			
			switch (Args.ArrowDirection)
			{
				case enumArrowDirection.Up :
					// For an 18 by 18 inner rectangle at (0,0), not Expanded, z is 3, cx is 8 (the
					// even width moves it one left), cy is 9 and dy is 1, giving (12,10), (8,6)
					// and (4,10): a base 8 wide with the tip 4 above it.
					cx = rc.X + rc.Width / 2 + ((rc.Width % 2 == 0) ? -1 : 0);
					cy = rc.Y + rc.Height / 2;
					// z / 2 shifts the triangle down so its height of z + 1 sits about centred on
					// cy rather than wholly above it.
					dy = z / 2;
					
					rgPoints[0].X = cx + z + 1;
					rgPoints[0].Y = cy + dy;

					rgPoints[1].X = cx;
					rgPoints[1].Y = cy - z - 1 + dy;

					rgPoints[2].X = cx - z - 1;
					rgPoints[2].Y = cy + dy;

					// Once the points are set, dy is reused as a flag: 1 marks an up or down arrow
					// for the line styles below, while dx stays 0.
					dy = 1;

					break;

				case enumArrowDirection.Down : 
					cx = rc.X + rc.Width / 2 + ((rc.Width % 2 == 0) ? -1 : 0);
					cy = rc.Y + rc.Height / 2 + ((rc.Height % 2 == 0) ? -1 : 0);
					dy = z / 2;

					rgPoints[0].X = cx + z + 1;
					rgPoints[0].Y = cy - dy;

					rgPoints[1].X = cx;
					rgPoints[1].Y = cy + z + 1 - dy;

					rgPoints[2].X = cx - z - 1;
					rgPoints[2].Y = cy - dy;

					dy = 1;

					break;

				case enumArrowDirection.Left : 
					cx = rc.X + rc.Width / 2;
					cy = rc.Y + rc.Height / 2 + ((rc.Height % 2 == 0) ? -1 : 0);
					dx = z / 2;

					rgPoints[0].X = cx + dx;
					rgPoints[0].Y = cy + z + 1;

					rgPoints[1].X = cx - z - 1 + dx;
					rgPoints[1].Y = cy;

					rgPoints[2].X = cx + dx;
					rgPoints[2].Y = cy - z - 1;

					// dx = 1 marks a left or right arrow, with dy left at 0.
					dx = 1;

					break;
						
				case enumArrowDirection.Right : 
					cx = rc.X + rc.Width / 2 + ((rc.Width % 2 == 0) ? -1 : 0);
					cy = rc.Y + rc.Height / 2 + ((rc.Height % 2 == 0) ? -1 : 0);
					dx = z / 2;

					rgPoints[0].X = cx - dx;
					rgPoints[0].Y = cy + z + 1;

					rgPoints[1].X = cx + z + 1 - dx;
					rgPoints[1].Y = cy;

					rgPoints[2].X = cx - dx;
					rgPoints[2].Y = cy - z - 1;
		
					dx = 1;

					break;
			}
			switch (Args.ArrowType)
			{
				// None and any unlisted ArrowType draw nothing.
				default:
				case enumArrowType.None: 
					break;

				case enumArrowType.Solid:
					using(Brush brush = new SolidBrush(Args.Color))
						Args.DC.FillPolygon(brush, rgPoints);
					// Outlining in the same colour after the fill also paints the triangle's edge
					// pixels.
					using(Pen pen = new Pen(Args.Color))
						Args.DC.DrawPolygon(pen, rgPoints);


					break;
				case enumArrowType.LineType1: 
					// Two 2-pixel strokes with square caps, from the tip to each base end, form an
					// open chevron.
					using(Pen pen = new Pen(Args.Color, 2))
					{
						pen.SetLineCap(LineCap.Square, LineCap.Square, DashCap.Flat);
						Args.DC.DrawLine(pen, rgPoints[1], rgPoints[0]);
						Args.DC.DrawLine(pen, rgPoints[1], rgPoints[2]);

					}
					break;
				case enumArrowType.LineType2: 
					using(GraphicsPath arrow = new GraphicsPath())
					{
						// The chevron is added three times, as computed, then one pixel up or left
						// of it, then one pixel down or right of it, giving a stroke three pixels
						// thick along the arrow's axis.
						arrow.StartFigure();
						arrow.AddLine(rgPoints[1], rgPoints[0]);
						arrow.AddLine(rgPoints[1], rgPoints[2]);
						rgPoints[0].Offset((dx != 0 ? -1 : 0), (dy != 0 ? -1 : 0));
						rgPoints[1].Offset((dx != 0 ? -1 : 0), (dy != 0 ? -1 : 0) );
						rgPoints[2].Offset((dx != 0 ? -1 : 0), (dy != 0 ? -1 : 0) );
						arrow.AddLine(rgPoints[1], rgPoints[0]);
						arrow.AddLine(rgPoints[1], rgPoints[2]);
					
						rgPoints[0].Offset((dx != 0 ? 2 : 0), (dy != 0 ? 2 : 0));
						rgPoints[1].Offset((dx != 0 ? 2 : 0), (dy != 0 ? 2 : 0));
						rgPoints[2].Offset((dx != 0 ? 2 : 0), (dy != 0 ? 2 : 0));
					
						arrow.AddLine(rgPoints[1], rgPoints[0]);
						arrow.AddLine(rgPoints[1], rgPoints[2]);

						using(Pen pen = new Pen(Args.Color, 1))
						{
							Args.DC.DrawPath(pen, arrow);
						}
					}
					break;
				case enumArrowType.LineType3: 
					using(GraphicsPath arrow = new GraphicsPath())
					{
						arrow.StartFigure();
						arrow.AddLine(rgPoints[1], rgPoints[0]);
						arrow.AddLine(rgPoints[1], rgPoints[2]);

						// Instead of shifting, this style adds a chevron one pixel larger, with
						// base ends pushed outwards and the tip one pixel further in the arrow's
						// direction, then one pixel smaller than the original.
						if (dy != 0)
						{
							rgPoints[0].Offset(1, 0);
							rgPoints[1].Offset(0, (Args.ArrowDirection == enumArrowDirection.Up ? -1 : 1));
							rgPoints[2].Offset(-1, 0);

						}
						else if (dx != 0)
						{
							rgPoints[0].Offset(0, 1);
							rgPoints[1].Offset((Args.ArrowDirection == enumArrowDirection.Left ? -1 : 1), 0);
							rgPoints[2].Offset(0, -1);
						}
				
						arrow.AddLine(rgPoints[1], rgPoints[0]);
						arrow.AddLine(rgPoints[1], rgPoints[2]);
								
						if (dy != 0)
						{
							rgPoints[0].Offset(-2, 0);
							rgPoints[1].Offset(0, (Args.ArrowDirection == enumArrowDirection.Up ? 2 : -2));
							rgPoints[2].Offset(2, 0);
										
						}
						else if(dx != 0)
						{
							rgPoints[0].Offset(0, -2);
							rgPoints[1].Offset((Args.ArrowDirection == enumArrowDirection.Left ? 2 : -2), 0);
							rgPoints[2].Offset(0, 2);											
						}
				
						arrow.AddLine(rgPoints[1], rgPoints[0]);
						arrow.AddLine(rgPoints[1], rgPoints[2]);

						using(Pen pen = new Pen(Args.Color, 1))
						{
							Args.DC.DrawPath(pen, arrow);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Draws Args.PicImage inside Args.Rectangle with its alpha scaled by Args.Opacity, placed
		/// or sized by Args.ImageStyle.
		/// </summary>
		public static void DrawOpacityImage(OpacityImageArgs Args)
		{
			ImageAttributes ImgAttr = null;
			ColorMatrix ImgColorMatrix = null;

			// Only a rectangle equal to Rectangle.Empty in all four fields counts as empty here;
			// one with just a zero width still goes on.
			if ( Args.DC == null || Args.PicImage == null ||  Args.Rectangle == Rectangle.Empty)
				return;

			// reg is a copy of the clip as it was; SetClip below replaces the clip with the
			// rectangle instead of intersecting it with the earlier one.
			Region reg = Args.DC.Clip;

			ImgAttr = new ImageAttributes();
			ImgColorMatrix = new ColorMatrix();
			// The alpha row of the colour matrix scales each pixel's alpha, so the opacity, on a
			// 0 to 100 scale, is divided by 100 and clamped to 0..1; 50 draws the image half
			// transparent and 100 leaves it as it is.
			ImgColorMatrix.Matrix33 = (float)Math.Max(0, Math.Min(Args.Opacity / 100, 1));
			ImgAttr.SetColorMatrix(ImgColorMatrix);
	
			Args.DC.SetClip(Args.Rectangle);


			switch (Args.ImageStyle)
			{
				case enumImageStyle.TopLeft:
					// Every style except Scaled and ScaledKeepRatio draws the image at its pixel
					// size from the source rectangle (0, 0, Width, Height), with ImgAttr applying
					// the opacity.
					Args.DC.DrawImage(Args.PicImage, new Rectangle(Args.Rectangle.X , Args.Rectangle.Y, Args.PicImage.Width, Args.PicImage.Height), 0, 0, Args.PicImage.Width, Args.PicImage.Height, GraphicsUnit.Pixel, ImgAttr);
					break;
				case enumImageStyle.TopRight:
					// Right and bottom placements subtract the image size from the rectangle's far
					// edge; an image larger than the rectangle starts outside it and is clipped.
					Args.DC.DrawImage(Args.PicImage, new Rectangle(Args.Rectangle.X + Args.Rectangle.Width - Args.PicImage.Width, Args.Rectangle.Y, Args.PicImage.Width, Args.PicImage.Height), 0, 0, Args.PicImage.Width, Args.PicImage.Height, GraphicsUnit.Pixel, ImgAttr);
					break;
				case enumImageStyle.BottomLeft:
					Args.DC.DrawImage(Args.PicImage, new Rectangle(Args.Rectangle.X, Args.Rectangle.Y + Args.Rectangle.Height - Args.PicImage.Height, Args.PicImage.Width, Args.PicImage.Height), 0, 0, Args.PicImage.Width, Args.PicImage.Height, GraphicsUnit.Pixel, ImgAttr);
					break;
				case enumImageStyle.BottomRight:
					Args.DC.DrawImage(Args.PicImage, new Rectangle(Args.Rectangle.X + Args.Rectangle.Width - Args.PicImage.Width, Args.Rectangle.Y + Args.Rectangle.Height - Args.PicImage.Height, Args.PicImage.Width, Args.PicImage.Height), 0, 0 , Args.PicImage.Width, Args.PicImage.Height, GraphicsUnit.Pixel, ImgAttr);
					break;
				case enumImageStyle.Centered:
					// For a 100 by 50 rectangle and a 40 by 20 image, the image starts 30 pixels
					// right of and 15 below the rectangle's corner.
					Args.DC.DrawImage(Args.PicImage, new Rectangle(Args.Rectangle.X + (Args.Rectangle.Width - Args.PicImage.Width) / 2, Args.Rectangle.Y + (Args.Rectangle.Height - Args.PicImage.Height)/2, Args.PicImage.Width, Args.PicImage.Height ), 0, 0, Args.PicImage.Width, Args.PicImage.Height, GraphicsUnit.Pixel, ImgAttr);
					break;
				case enumImageStyle.Tiled:
					{
						Point p = new Point(Args.Rectangle.X, Args.Rectangle.Y);
						// One extra tile in each direction covers any remainder: a 100-wide
						// rectangle with a 30-wide image gets 100 / 30 + 1 = 4 tiles, 120 pixels,
						// and the clip trims the last 20.
						Size s = new Size(Args.Rectangle.Width / Args.PicImage.Width + 1, Args.Rectangle.Height / Args.PicImage.Height + 1);

						for(int y = 0; y < s.Height; y++)
						{
							// Each row starts again at the rectangle's left edge.
							p.X = Args.Rectangle.X;

							for(int x = 0; x < s.Width; x++)
							{
								Args.DC.DrawImage(Args.PicImage, new Rectangle(p.X, p.Y, Args.PicImage.Width, Args.PicImage.Height), 0, 0, Args.PicImage.Width, Args.PicImage.Height, GraphicsUnit.Pixel, ImgAttr);
								p.X += Args.PicImage.Width;
							}
						
							p.Y += Args.PicImage.Height;
						}
					}
					break;
				case enumImageStyle.Scaled:
					// Scaled stretches the whole image to the rectangle, changing its aspect ratio
					// when the shapes differ.
					Args.DC.DrawImage(Args.PicImage, Args.Rectangle, 0, 0, Args.PicImage.Width, Args.PicImage.Height, GraphicsUnit.Pixel, ImgAttr);
					break;
				case enumImageStyle.ScaledKeepRatio:
					int newX = 0;
					int newY = 0;
					// If the image, scaled to the rectangle's height, would be wider than the
					// rectangle, width is the limit; otherwise height is. For a 200 by 100 image
					// in a 100 by 100 rectangle, 200 > 100, so newX is 100 and newY is 50.
					if((Args.PicImage.Width * Args.Rectangle.Height / Args.PicImage.Height) > Args.Rectangle.Width)
					{
						newX = Args.PicImage.Width * Args.Rectangle.Width / Args.PicImage.Width;
						newY = Args.PicImage.Height * Args.Rectangle.Width / Args.PicImage.Width;
					}else
					{
						newX = Args.PicImage.Width * Args.Rectangle.Height / Args.PicImage.Height;
						newY = Args.PicImage.Height * Args.Rectangle.Height / Args.PicImage.Height;					
					}
					// The fitted image is centred; in that example iX adds 0 and iY adds 25.
					int iX = Args.Rectangle.X + (Args.Rectangle.Width - newX) / 2;
					int iY = Args.Rectangle.Y + (Args.Rectangle.Height - newY) / 2;

					Args.DC.DrawImage(Args.PicImage, new Rectangle(iX, iY, newX, newY), 0, 0, Args.PicImage.Width, Args.PicImage.Height, GraphicsUnit.Pixel, ImgAttr);

					break;
			}
			// Puts back the clip saved before SetClip, so the caller's clip returns in its earlier
			// shape.
			Args.DC.Clip = reg;
			reg.Dispose();
			ImgAttr.Dispose();

		}
	}


}
