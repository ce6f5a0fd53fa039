/*
 * xUnit tests for the settings of the button, date button and calendar controls. Most tests write
 * a control's settings out as XMLString, parse that text with Load and pass the nodes to a fresh
 * control's ReadXML, then compare the two XML strings. Other tests check how ReadXML treats a
 * foreign root or a bad enum name, that PropertyChanged fires once per real change, that
 * SetDefaults restores a fresh control, and that the type converters expose nested properties.
 * ChangedButton supplies one button with many settings changed at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml;
using Xunit;
using Zalvevik;
using Zalvevik.WinControl;

namespace Zalvevik.Tests
{
	public class SettingsTests
	{
		static XmlDocument Load(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc;
		}

		/// <summary>
		/// Sets many properties so one round trip covers most of the button's settings. The values
		/// include a named system color, a half-transparent border, a combined font style, a
		/// negative offset and text holding XML special characters.
		/// </summary>
		static zalvevikButtonControl ChangedButton()
		{
			zalvevikButtonControl b = new zalvevikButtonControl();
			b.ArrowType = enumArrowType.LineType2;
			b.BackColor = Color.FromArgb(255, 10, 20, 30);
			b.BackColorTo = SystemColors.Highlight;
			b.BorderColor = Color.FromArgb(128, 1, 2, 3);
			b.BorderType = enumBorderType.Lowered;
			b.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold | FontStyle.Italic);
			b.FillType = enumFillType.Diamond;
			b.ForeColor = Color.FromArgb(255, 200, 100, 0);
			b.ImageAlign = ContentAlignment.BottomRight;
			b.ImageIndex = 4;
			b.ImageOffset = new Point(3, -2);
			b.OverColor = Color.FromArgb(255, 9, 9, 9);
			b.OverColorTo = SystemColors.Info;
			b.Text = "Save & <close>";
			b.TextAlign = ContentAlignment.TopLeft;
			b.VisualStyle = enumVisualStyle.XP;
			return b;
		}

		[Fact]
		public void ButtonSurvivesSaveAndLoad()
		{
			zalvevikButtonControl saved = ChangedButton();
			zalvevikButtonControl loaded = new zalvevikButtonControl();
			// The button's ReadXML takes the document's own child nodes, so the list starts with
			// the root element, whereas the calendar tests pass the children of that root.
			loaded.ReadXML(Load(saved.XMLString).ChildNodes);
			// Comparing whole XML strings checks every saved setting at once, and the single
			// asserts below catch a field that both sides might drop in the same way.
			Assert.Equal(saved.XMLString, loaded.XMLString);
			Assert.Equal("Save & <close>", loaded.Text);
			Assert.Equal(4, loaded.ImageIndex);
			Assert.Equal(new Point(3, -2), loaded.ImageOffset);
			Assert.Equal(12f, loaded.Font.Size);
			Assert.Equal(FontStyle.Bold | FontStyle.Italic, loaded.Font.Style);
		}

		[Fact]
		public void ButtonReadXmlRules()
		{
			// a list whose first node is not BUTTONCONTROL leaves the settings untouched
			zalvevikButtonControl b = ChangedButton();
			string before = b.XMLString;
			// The root name here is not a button tag, so ReadXML must leave every setting as it
			// was.
			b.ReadXML(Load("<OTHER><Text>x</Text></OTHER>").ChildNodes);
			Assert.Equal(before, b.XMLString);

			// an unknown enum name throws; tags read before it stay applied, later ones are not read
			Assert.ThrowsAny<ArgumentException>(() => b.ReadXML(Load("<buttoncontrol><BackColor>255,1,2,3</BackColor><BorderType>Bogus</BorderType><Text>after</Text></buttoncontrol>").ChildNodes));
			Assert.Equal(Color.FromArgb(255, 1, 2, 3), b.BackColor);
			// Text ends empty, neither the old "Save & <close>" nor "after", so ReadXML is
			// expected to reset settings before it applies tags.
			Assert.Equal("", b.Text);

			// FillType Default is stored as Solid
			b.FillType = enumFillType.Default;
			Assert.Equal(enumFillType.Solid, b.FillType);
		}

		[Fact]
		public void DateButtonBackColorToDefaultsToGreenAndIsSavedAndLoaded()
		{
			zalvevikDateButtonControl saved = new zalvevikDateButtonControl();
			Assert.Equal(Color.Green, saved.BackColorTo);
			zalvevikDateButtonControl loaded = new zalvevikDateButtonControl();
			// Setting Blue first means the Green can only have come from the XML, which shows that
			// the default Green is written out and not skipped.
			loaded.BackColorTo = Color.Blue;
			loaded.ReadXML(Load(saved.XMLString).ChildNodes);
			// ToArgb is compared because Color equality also compares whether a color is named,
			// and a loaded color may not be.
			Assert.Equal(Color.Green.ToArgb(), loaded.BackColorTo.ToArgb());
		}

		[Fact]
		public void ButtonPropertyChangedNamesTheProperty()
		{
			zalvevikButtonControl b = new zalvevikButtonControl();
			List<zalvevikButtonControl.Property> seen = new List<zalvevikButtonControl.Property>();
			b.PropertyChanged += (item, prop) => { Assert.Same(b, item); seen.Add(prop); };
			b.ImageOffset = new Point(1, 1);
			b.ImageOffset = new Point(1, 1);
			b.Text = "a";
			b.Text = "a";
			b.BackColor = Color.Red;
			// Each second assignment repeats the value just set, so only three events are
			// expected, one for each change.
			Assert.Equal(new[] { zalvevikButtonControl.Property.ImageOffset, zalvevikButtonControl.Property.Text, zalvevikButtonControl.Property.BackColor }, seen.ToArray());
		}

		[Fact]
		public void CalendarSurvivesSaveAndLoad()
		{
			zalvevikCalendarControl saved = new zalvevikCalendarControl();
			List<zalvevikCalendarControl.Property> seen = new List<zalvevikCalendarControl.Property>();
			saved.PropertyChanged += (item, prop) => seen.Add(prop);
			saved.BackColor = Color.FromArgb(255, 1, 2, 3);
			saved.BorderColor = SystemColors.Info;
			saved.BorderType = enumBorderType.RoundedEdge;
			saved.ButtonType = enumButtonType.Left;
			saved.DateBorder = enumBorderType.Raised;
			saved.DayHeader = new[] { "A&", "B", "C", "D", "E", "F", "<G>" };
			saved.FillColor = Color.FromArgb(255, 4, 5, 6);
			saved.FillDates = false;
			saved.FirstDay = DayOfWeek.Monday;
			saved.Font = new Font(FontFamily.GenericSerif, 11f, FontStyle.Underline);
			saved.ForeColor = Color.FromArgb(255, 7, 8, 9);
			saved.HeaderColor = Color.FromArgb(255, 10, 11, 12);
			saved.HeaderLine = false;
			saved.HeaderLineColor = Color.FromArgb(255, 13, 14, 15);
			saved.SelectBackColor = Color.FromArgb(255, 16, 17, 18);
			saved.SelectForeColor = Color.FromArgb(255, 19, 20, 21);
			saved.SelectType = enumSelectType.Full;
			saved.TitleAlign = ContentAlignment.BottomLeft;
			saved.TitleColor = Color.FromArgb(255, 22, 23, 24);
			saved.TitleFont = new Font(FontFamily.GenericMonospace, 14f);
			saved.TodayColor = Color.FromArgb(255, 25, 26, 27);
			saved.TodayFormat = enumTitleTextType.Date;
			saved.TodayText = "Now & <then>";
			saved.WeekendColor = Color.FromArgb(255, 28, 29, 30);
			// Assigning a whole new array must count as a change and raise DayHeader.
			Assert.Contains(zalvevikCalendarControl.Property.DayHeader, seen);

			zalvevikCalendarControl loaded = new zalvevikCalendarControl();
			// Unlike the button, the calendar's ReadXML is given the children of the root element.
			loaded.ReadXML(Load(saved.XMLString).DocumentElement.ChildNodes);
			Assert.Equal(saved.XMLString, loaded.XMLString);
			Assert.Equal(new[] { "A&", "B", "C", "D", "E", "F", "<G>" }, loaded.DayHeader);
			Assert.Equal("Now & <then>", loaded.TodayText);
			Assert.Equal(14f, loaded.TitleFont.Size);
		}

		[Fact]
		public void CalendarDefaultsAndDayHeaderFallBackToTheCulture()
		{
			zalvevikCalendarControl fresh = new zalvevikCalendarControl();
			// Without a saved header, DayHeader follows the current culture's short day names and
			// is not flagged for serialization.
			Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames, fresh.DayHeader);
			Assert.False(fresh.ShouldSerializeDayHeader());

			zalvevikCalendarControl c = new zalvevikCalendarControl();
			// DayHeader is read as comma-separated text, so "x,y" gives two entries, and
			// TodayColor is given by its color name.
			c.ReadXML(Load("<CALENDARCONTROL><DayHeader>x,y</DayHeader><TodayColor>Info</TodayColor><FillDates>false</FillDates></CALENDARCONTROL>").DocumentElement.ChildNodes);
			Assert.Equal(new[] { "x", "y" }, c.DayHeader);
			c.SetDefaults();
			// SetDefaults must undo all three tags read above, DayHeader included, so that the XML
			// matches a new control.
			Assert.Equal(fresh.XMLString, c.XMLString);
		}

		[Fact]
		public void ConvertersExposeNestedPropertiesToAPropertyGrid()
		{
			zalvevikButtonControl b = new zalvevikButtonControl();
			TypeConverter tc = TypeDescriptor.GetConverter(b);
			Assert.True(tc.GetPropertiesSupported());
			Assert.NotNull(tc.GetProperties(b).Find("ImageOffset", false));

			zalvevikCalendarControl c = new zalvevikCalendarControl();
			tc = TypeDescriptor.GetConverter(c);
			Assert.True(tc.GetPropertiesSupported());
			Assert.NotNull(tc.GetProperties(c).Find("DayHeader", false));

			// A button whose font was never set reports nothing to serialize, and any assigned
			// font then does.
			Assert.False(b.ShouldSerializeFont());
			b.Font = new Font(FontFamily.GenericSansSerif, 9f);
			Assert.True(b.ShouldSerializeFont());
		}
	}
}
