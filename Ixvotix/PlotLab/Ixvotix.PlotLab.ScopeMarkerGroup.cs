/*
 * Wraps a native scope marker group: Clear forwards to native code using this object's handle, the
 * overrides only defer to DisplayMarkerGroup, and each constructor passes its arguments straight
 * to the base class.
 */
using System;
using Vcl;
using System.ComponentModel;

namespace Ixvotix.PlotLab
{
[ToolboxItem(false)]
[Description("Group of TSLScopeChannelMarker items.")]
public class ScopeMarkerGroup : DisplayMarkerGroup
{
	public override void VCLUpdate()
	{
		base.VCLUpdate();
	}
	
	public void Clear()
	{
		// This class holds no marker list of its own, so clearing happens only on the native side.
		Native.TSLScopeMarkerGroup.Clear( Get_Own_Handle() );
	}
	
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
    }

    public ScopeMarkerGroup( int handle ) : base( handle )
    {
	}

    /// <summary>
    /// The overloads taking another group pass it unchanged to the base constructor.
    /// </summary>
    public ScopeMarkerGroup( Vcl.IVclContainer container, int handle, ScopeMarkerGroup other ) : base( container, handle, other )
    {
	}

    public ScopeMarkerGroup( Vcl.IVclContainer container, int handle ) : base( container, handle )
    {
	}

    public ScopeMarkerGroup( Vcl.IVclContainer container, String property_name, ScopeMarkerGroup other ) : base( container, property_name, other )
	{
	}
	
    public ScopeMarkerGroup( Vcl.IVclContainer container, String property_name ) : base( container, property_name )
	{
	}

    public ScopeMarkerGroup( Vcl.IVclContainer container ) : base( container )
	{
	}

    public ScopeMarkerGroup()
	{
	}
}
}
