using System;
using System.Drawing;
using System.Xml;
using Xunit;
using Zalvevik;
using Zalvevik.Conversion;

namespace Zalvevik.Tests
{
	public class ConvertTests
	{
		[Fact]
		public void ColoursConvertToAndFromStrings()
		{
			Assert.Equal("Control", zalvevikConvert.ColorToString(SystemColors.Control));
			Assert.Equal(SystemColors.Control, zalvevikConvert.StringToColor("Control"));
			Assert.Equal("127,1,2,3", zalvevikConvert.ColorToString(Color.FromArgb(127, 1, 2, 3)));
			Assert.Equal(Color.FromArgb(127, 1, 2, 3), zalvevikConvert.StringToColor("127,1,2,3"));
			Assert.Equal("Empty", zalvevikConvert.ColorToString(Color.Empty));
			Assert.Equal(Color.Empty, zalvevikConvert.StringToColor("empty"));
			// missing fields stay 0
			Assert.Equal(Color.FromArgb(127, 0, 0, 0), zalvevikConvert.StringToColor("127"));
			Assert.Equal(Color.FromArgb(127, 0, 5, 9), zalvevikConvert.StringToColor("127,,5,9"));
			Assert.Throws<FormatException>(() => zalvevikConvert.StringToColor("x,1,2,3"));
			Assert.Throws<OverflowException>(() => zalvevikConvert.StringToColor("99999"));
			Assert.Throws<ArgumentException>(() => zalvevikConvert.StringToColor("300,0,0,0"));
		}

		[Fact]
		public void FontsAndPointsConvertFromStrings()
		{
			using(Font font = new Font(FontFamily.GenericSerif, 14f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel))
			using(Font back = zalvevikConvert.StringToFont(zalvevikConvert.FontToString(font)))
			{
				Assert.Equal(14f, back.Size);
				Assert.Equal(FontStyle.Bold | FontStyle.Underline, back.Style);
				Assert.Equal(GraphicsUnit.Pixel, back.Unit);
			}
			using(Font partial = zalvevikConvert.StringToFont("Sans:10"))
			{
				Assert.Equal(10f, partial.Size);
				Assert.Equal(FontStyle.Regular, partial.Style);
				Assert.Equal(GraphicsUnit.Point, partial.Unit);
			}
			Assert.Throws<FormatException>(() => zalvevikConvert.StringToFont("Sans:big"));
			Assert.Equal(new Point(5, -2), zalvevikConvert.StringToPoint("5,-2,9"));
			Assert.Equal(new Point(7, 0), zalvevikConvert.StringToPoint("7"));
			Assert.Throws<FormatException>(() => zalvevikConvert.StringToPoint("a,1"));
		}

		[Fact]
		public void NamesConvertAndUnknownTextFallsBack()
		{
			foreach(enumFillType f in Enum.GetValues(typeof(enumFillType)))
				Assert.Equal(f, zalvevikConvert.StringToFillType(f.ToString().ToLower()));
			foreach(enumBorderType b in Enum.GetValues(typeof(enumBorderType)))
				Assert.Equal(b, zalvevikConvert.StringToBorder(b.ToString().ToLower()));
			foreach(ContentAlignment a in Enum.GetValues(typeof(ContentAlignment)))
				Assert.Equal(a, zalvevikConvert.StringToAlign(a.ToString().ToLower()));
			Assert.Equal(enumFillType.Solid, zalvevikConvert.StringToFillType("?"));
			Assert.Equal(enumBorderType.Regular, zalvevikConvert.StringToBorder("?"));
			Assert.Equal(ContentAlignment.MiddleCenter, zalvevikConvert.StringToAlign("?"));
		}

		[Fact]
		public void DatesRoundTripThroughXml()
		{
			DateTime date = new DateTime(2024, 2, 29, 23, 58, 7);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<DATE>" + zalvevikConvert.DateToXML(date) + "</DATE>");
			Assert.Equal(date, zalvevikConvert.XMLToDate(doc.DocumentElement.ChildNodes));
			doc.LoadXml("<DATE><Year>2023</Year><Month>2</Month><Day>30</Day></DATE>");
			Assert.Throws<ArgumentOutOfRangeException>(() => zalvevikConvert.XMLToDate(doc.DocumentElement.ChildNodes));
		}
	}
}
