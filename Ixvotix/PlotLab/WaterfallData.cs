/*
 * Wraps waterfall data that lives behind a native handle, sending clearing to a native routine and
 * all construction to BasicWaterfallData.
 */
namespace Ixvotix.PlotLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Defines waterfall data class.")]
public class WaterfallData : BasicWaterfallData
{
    /// <summary>
    /// Clears by passing the handle from Get_Own_Handle to the native clear routine; nothing else
    /// is reset here.
    /// </summary>
    public override void Clear()
    {
        Native.TSLWaterfallData.Clear( Get_Own_Handle() );
    }

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
    public WaterfallData( int handle ) : base ( handle )
	{
	}
    /// <summary>
    /// Each constructor adds no logic; the overloads taking other hand it to the base constructor
    /// with the container and handle or property name.
    /// </summary>
    public WaterfallData(Vcl.IVclContainer container, int handle, WaterfallData other) : base(container, handle, other)
    {
    }

    public WaterfallData(Vcl.IVclContainer container, int handle) : base(container, handle)
    {
    }

    public WaterfallData(Vcl.IVclContainer container, string property_name, WaterfallData other) : base(container, property_name, other)
    {
    }

    public WaterfallData(Vcl.IVclContainer container, string property_name) : base(container, property_name)
    {
    }

    public WaterfallData(Vcl.IVclContainer container) : base(container)
    {
    }

    public WaterfallData() : base()
    {
    }
}
}
