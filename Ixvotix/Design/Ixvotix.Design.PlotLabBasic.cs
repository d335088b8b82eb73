/*
 * Declares empty control-designer and property-editor types that add no members.
 */
namespace Ixvotix.Design.PlotLabBasic
{
	public class LocalControlDesigner : System.Windows.Forms.Design.ControlDesigner
	{
	}

	public class LocalPropertyEditor : System.Drawing.Design.UITypeEditor
	{
	}
}
