/*
 * Image placement modes: a corner, centered, tiled, or scaled.
 */
namespace Zalvevik
{
	public enum enumImageStyle
	{
		TopLeft, 
		TopRight, 
		BottomLeft, 
		BottomRight, 
		Centered, 
		Tiled,
		Scaled,
		ScaledKeepRatio
	}
}
