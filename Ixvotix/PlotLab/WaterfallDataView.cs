/*
 * Adds value lookups to a waterfall data view. Each lookup passes this wrapper's own native handle
 * and the caller's coordinates to the matching TSLWaterfallDataView function and returns the
 * double it gives back. Construction and teardown only forward to BasicWaterfallDataView.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CSharp;
using Vcl;


namespace Ixvotix.PlotLab
{
[ToolboxItem( false )]
[Description( "Waterfall data view class.")]
public class WaterfallDataView : BasicWaterfallDataView
{

	/// <summary>
	/// X and Y are not range-checked here; they go unchanged to the native call.
	/// </summary>
	public double GetValueAt(  int X, int Y)
	{
	return Ixvotix.PlotLab.Native.TSLWaterfallDataView.GetValueAt(Get_Own_Handle(),  X,  Y);

	}

	/// <summary>
	/// Double-coordinate counterpart of GetValueAt, forwarded the same way with this view's handle.
	/// </summary>
	public double GetValueAtScale(  double X, double Y)
	{
	return Ixvotix.PlotLab.Native.TSLWaterfallDataView.GetValueAtScale(Get_Own_Handle(),  X,  Y);

	}

	public override void VCL_DestroyIntStorge()
	{
	base.VCL_DestroyIntStorge();
	}

	public WaterfallDataView(int handle):base(handle)
	{

    }

	public WaterfallDataView(  Vcl.IVclContainer container,  int handle , WaterfallDataView other) : base( container, handle, other)
	{
	}

	public WaterfallDataView(  Vcl.IVclContainer container,  int handle) : base( container, handle)
	{
	}

	public WaterfallDataView(  Vcl.IVclContainer container,  string property_name , WaterfallDataView other) : base( container, property_name, other)
	{
	}

	public WaterfallDataView(  Vcl.IVclContainer container,  string property_name) : base( container, property_name)
	{
	}

	public WaterfallDataView(  Vcl.IVclContainer container) : base( container )
	{
	}

	public WaterfallDataView() :base()
	{
	}

}
}
