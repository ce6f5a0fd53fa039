/*
 * Option sets for layout, title text, arrows, buttons, selection mode and shape, and print units;
 * the first member of each is its zero default.
 */
using System;

namespace Zalvevik
{
	public enum enumDisplayType {
		Full,
		Split
	}
	public enum enumTitleTextType {
		None,
		Date,
		Text
	}
	public enum enumArrowType {
		None,
		Solid,
		LineType1,
		LineType2,
		LineType3
	}
	public enum enumArrowDirection {
		Up,
		Down,
		Left,
		Right
	}
	public enum enumButtonType {
		Both,
		Left,
		Right,
		None
	}
	public enum enumSelectedMode {
		None,
		Single,
		Multiple
	}
	public enum enumSelectType {
		Full,
		Round
	}
	public enum enumPrintUnit {
		Cm,
		Mm,
		Inch
	}
}
