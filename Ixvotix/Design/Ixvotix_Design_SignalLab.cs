namespace Ixvotix.Design.SignalLab
{
	/// <summary>
	/// Designer of the SignalLab components.
	/// </summary>
	public class LocalComponentDesigner : System.ComponentModel.Design.ComponentDesigner
	{
	}

	/// <summary>
	/// Property editor of the SignalLab components.
	/// </summary>
	public class LocalPropertyEditor : System.Drawing.Design.UITypeEditor
	{
	}
}
