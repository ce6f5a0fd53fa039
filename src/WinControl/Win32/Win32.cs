using System.Security;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace Zalvevik.WinControl.Win32
{
	#region Enumerations

	/// <summary>
	/// Return codes for WM_MOUSEACTIVATE; the tooltip answers MA_NOACTIVATE so a click on it never
	/// takes focus.
	/// </summary>
	public enum MouseActivateFlags : int
	{
		MA_ACTIVATE				= 1,
		MA_ACTIVATEANDEAT		= 2,
		MA_NOACTIVATE			= 3,
		MA_NOACTIVATEANDEAT		= 4,
	}

	/// <summary>
	/// Removal options for PeekMessage; PM_NOYIELD can be OR-ed with either of the others.
	/// </summary>
	public enum PeekMessageFlags : int
	{
		PM_NOREMOVE				= 0,
		PM_REMOVE				= 1,
		PM_NOYIELD				= 2
	}

	/// <summary>
	/// These are the different Alpha-Channel transparency flags that
	/// can be applied to an AlphaBlend() call.
	/// </summary>
	public enum AlphaFlags : byte
	{	
		AC_SRC_OVER		= 0x00,				// Paints where the source image is opaque.
		AC_SRC_ALPHA	= 0x01,				// Paints where the source image is 32bpp, ignores SrcConstantAlpha.
	}

	/// <summary>
	/// These are the different combine flags that can be
	/// used to determine how to combine two regions.
	/// </summary>
	public enum CombineFlags : int
	{
		/// <summary>
		/// These are handed to GDI as they are, so they must keep the Win32 numbers.
		/// </summary>
		RGN_AND			= 0x0001,
		RGN_OR			= 0x0002,
		RGN_XOR			= 0x0003,
		RGN_DIFF		= 0x0004,
		RGN_COPY		= 0x0005
	}

	/// <summary>
	/// These are the different hatch styles that GDI supports.
	/// </summary>
	public enum HatchStyles : int
	{
		HS_HORIZONTAL		= 0x0,				// -------
		HS_VERTICAL			= 0x1,				// |||||||
		HS_FDIAGONAL		= 0x2,				// \\\\\\\
		HS_BDIAGONAL		= 0x3,				// ///////
		HS_CROSS			= 0x4,				// +++++++
		HS_DIAGCROSS		= 0x5				// xxxxxxx
	}
	#endregion
}
