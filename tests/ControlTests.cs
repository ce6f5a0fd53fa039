using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zalvevik;
using Zalvevik.Drawing;

namespace Zalvevik.Tests
{
	public class ControlTests
	{
		class Host : ZalvevikControl
		{
			public readonly List<Rectangle> Invalidations = new List<Rectangle>();
			public Host() { Invalidated += (s, e) => Invalidations.Add(e.InvalidRect); }
			public void Move(MouseEventArgs e) { OnMouseMove(e); }
			public void Up(MouseEventArgs e) { OnMouseUp(e); }
			public Cursor CursorFrom(Image image) { return CustomCursor(image); }
		}

		class Element : PntControl
		{
			public readonly List<string> Events = new List<string>();
			public Element(Properties properties) : base(properties) { }
			public override void OnMouseMove(MouseEventArgs e) { Events.Add("move " + e.X); }
			public override void OnMouseUp(MouseEventArgs e) { Events.Add("up " + e.X); }
		}

		static MouseEventArgs At(int x)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0);
		}

		[Fact]
		public void SharedPropertiesRepaintTheElementsOnTheirParent()
		{
			using(Form form = new Form())
			{
				Host host = new Host();
				host.Bounds = new Rectangle(0, 0, 200, 100);
				form.Controls.Add(host);
				form.Show();
				Properties shared = new Properties();
				Element first = new Element(shared), second = new Element(shared);
				first.Parent = host; first.Bounds = new Rectangle(10, 10, 30, 20);
				second.Parent = host; second.Bounds = new Rectangle(50, 10, 30, 20);

				host.Invalidations.Clear();
				shared.BackColor = Color.Red;
				Assert.Equal(new[] { first.Bounds, second.Bounds }, host.Invalidations.ToArray());

				host.Invalidations.Clear();
				second.CausesValidation = false;
				shared.FillType = enumFillType.Vertical;
				Assert.Equal(new[] { first.Bounds }, host.Invalidations.ToArray());

				// Enabled and Text repaint even without CausesValidation; an unchanged Enabled does not
				host.Invalidations.Clear();
				second.Enabled = true;
				second.Enabled = false;
				second.Text = "x";
				Assert.Equal(new[] { second.Bounds, second.Bounds }, host.Invalidations.ToArray());

				host.Invalidations.Clear();
				first.Dispose();
				shared.ForeColor = Color.Blue;
				Assert.Empty(host.Invalidations);
				form.Close();
			}
		}

		[Fact]
		public void CapturedElementGetsTheParentsMouseUntilMouseUp()
		{
			using(Host host = new Host())
			{
				Element element = new Element(new Properties());
				element.Parent = host;
				host.Move(At(1));
				host.SetCapture(element);
				Assert.Same(element, host.GetCapture());
				host.Move(At(2));
				host.Up(At(3));
				Assert.Null(host.GetCapture());
				host.Move(At(4));
				host.Up(At(5));
				Assert.Equal(new[] { "move 2", "up 3" }, element.Events.ToArray());
			}
		}

		[Theory]
		[InlineData(enumBorderType.Default, 0)]
		[InlineData(enumBorderType.None, 0)]
		[InlineData(enumBorderType.Regular, 1)]
		[InlineData(enumBorderType.Raised, 2)]
		[InlineData(enumBorderType.Lowered, 2)]
		[InlineData(enumBorderType.RaisedThin, 1)]
		[InlineData(enumBorderType.LoweredThin, 1)]
		[InlineData(enumBorderType.RoundedEdge, 1)]
		public void BorderSizeOfEachBorderType(enumBorderType type, int size)
		{
			using(Host host = new Host())
				Assert.Equal(size, host.BorderSize(type));
			Assert.Equal(size, PntControl.BorderSize(type));
		}

		[Fact]
		public void CursorIsMadeFromAnImage()
		{
			using(Host host = new Host())
			using(Bitmap image = new Bitmap(16, 16))
			{
				Assert.Null(host.CursorFrom(null));
				using(Cursor cursor = host.CursorFrom(image))
					Assert.NotEqual(IntPtr.Zero, cursor.Handle);
			}
		}
	}
}
