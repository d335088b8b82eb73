/*
 * Converts native Vcl mouse-button values and integer key codes to the Windows Forms MouseButtons
 * and Keys types.
 */
using System.Windows.Forms;



namespace Ixvotix
{
namespace PlotLab
{
namespace Native
{
namespace NETHelpers
{
	public class HelperFunctions
	{
		static public MouseButtons IntToMouseButtons( Vcl.MouseButton button )
		{
			switch( button )
			{
				case Vcl.MouseButton.mbLeft:
					return System.Windows.Forms.MouseButtons.Left;

				case Vcl.MouseButton.mbRight:
					return System.Windows.Forms.MouseButtons.Right;

				case Vcl.MouseButton.mbMiddle:
					return System.Windows.Forms.MouseButtons.Middle;

				// Any button value not listed above maps to None.
				default:
					return System.Windows.Forms.MouseButtons.None;
			}
		}

		static public Keys IntToKeys( int AKey )
		{
			// A direct cast with no range check, so every int gives some Keys value.
			return (Keys)AKey;
		}
	}
}
}
}
}
