/*
 * Declares an x-axis class that adds no behavior of its own: each constructor and the one override
 * pass straight through to BasicScopeXAxis.
 */
using System.ComponentModel.Design;
using System.Design;
using System.Drawing.Design;
using System.ComponentModel;
namespace Ixvotix.PlotLab
{
/// <summary>
/// ToolboxItem(false) keeps the class out of the designer toolbox, and Description gives designers
/// its text.
/// </summary>
[Description("Additional Scope X Axis.")]
[ToolboxItem(false)]
public class AdditionalScopeXAxis : BasicScopeXAxis
{
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	public AdditionalScopeXAxis( int handle )
		: base( handle )
	{
	}
	/// <summary>
	/// Each overload hands its arguments unchanged to the matching base constructor, so any setup
	/// happens in the base class.
	/// </summary>
	public AdditionalScopeXAxis( Vcl.IVclContainer container, int handle, AdditionalScopeXAxis other )
		: base( container, handle, other )
	{
	}
	public AdditionalScopeXAxis( Vcl.IVclContainer container, int handle )
		: base( container, handle )
	{
	}
	public AdditionalScopeXAxis( Vcl.IVclContainer container, string property_name, AdditionalScopeXAxis other )
		: base( container, property_name, other )
	{
	}
	public AdditionalScopeXAxis( Vcl.IVclContainer container, string property_name )
		: base( container, property_name )
	{
	}
	public AdditionalScopeXAxis( Vcl.IVclContainer container )
		: base( container )
	{
	}
	public AdditionalScopeXAxis()
	{
	}
}
}
