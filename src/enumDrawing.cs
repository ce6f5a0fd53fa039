/*
 * Option sets for borders, background fills and visual styles; each first member is the zero
 * default.
 */
namespace Zalvevik{
	public enum enumBorderType{
		Default,
		None,
		Regular,
		Raised,
		Lowered,
		RaisedThin,
		LoweredThin,
		RoundedEdge
	}
	public enum enumFillType{
		Default,
		Solid,
		Horizontal,
		Vertical,
		Diagonal,
		ReverseDiagonal,
		HorizontalBump,
		VerticalBump,
		Diamond,
		Pyramid,
		Circle,
		Ellipse,
	}
	public enum enumVisualStyle {
		Standard,
		XP,
		Clear
	}
}
