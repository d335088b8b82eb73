/*
 * Serves as the common base type for waterfall data views. It adds no behaviour of its own: each
 * constructor only forwards its handle, container, property name or source instance to
 * DisplayView.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CSharp;
using Vcl;

namespace Ixvotix.PlotLab
{
/// <summary>
/// ToolboxItem(false) keeps this type out of the Windows Forms designer toolbox.
/// </summary>
[ToolboxItem( false )]
[Description( "Abstract basic class for the visual data view area of a Waterfall type displays." )]
public class BasicWaterfallDataView : DisplayView
{
	/// <summary>
	/// Only chains to DisplayView's teardown, so subclasses that override it still reach the base
	/// cleanup.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
	base.VCL_DestroyIntStorge();
	}

	public BasicWaterfallDataView(int handle):base(handle)
	{

    }

	public BasicWaterfallDataView(  Vcl.IVclContainer container,  int handle , BasicWaterfallDataView other) : base( container, handle, other)
	{
	}

	public BasicWaterfallDataView(  Vcl.IVclContainer container,  int handle) : base( container, handle)
	{
	}

	public BasicWaterfallDataView(  Vcl.IVclContainer container,  string property_name , BasicWaterfallDataView other) : base( container, property_name, other)
	{
	}

	public BasicWaterfallDataView(  Vcl.IVclContainer container,  string property_name) : base( container, property_name)
	{
	}

	public BasicWaterfallDataView(  Vcl.IVclContainer container) : base( container )
	{
	}

	public BasicWaterfallDataView() :base()
	{
	}

}
}
