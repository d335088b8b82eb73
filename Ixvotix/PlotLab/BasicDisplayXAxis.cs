/*
 * Wraps a native X axis, reached through a handle held by the base axis, as a .NET object. Samples
 * reads its value from the native side on every access, constructors only forward to the base
 * class, and disposal runs a local hook before the base cleanup.
 */
namespace Ixvotix.PlotLab
{
/// <summary>
/// Basic abstract class for visual data X axis.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description( "Basic abstract class for visual data X axis." )]
public class BasicDisplayXAxis : PlotLab.DisplayAxis
{
/// <summary>
/// Count of samples shown for each channel.
/// </summary>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
[System.ComponentModel.Description( "Count of samples shown for each channel." )]
public		int	Samples
{
	get
	{
		// Nothing is cached, so each read returns the native value at that moment.
		return Ixvotix.PlotLab.Native.TSLBasicDisplayXAxis.GetVC_Samples( Get_Own_Handle() );
	}
} 

public override void VCL_DestroyIntStorge()
{
	base.VCL_DestroyIntStorge();
}

public BasicDisplayXAxis( int handle ) : base( handle ) {}
public BasicDisplayXAxis( Vcl.IVclContainer container, int handle, BasicDisplayXAxis other ) : base(container, handle, other ) {}
public BasicDisplayXAxis( Vcl.IVclContainer container, int handle ) : base(container, handle ) {}
public BasicDisplayXAxis( Vcl.IVclContainer container, string property_name, BasicDisplayXAxis other ) : base(container, property_name, other ){}
public BasicDisplayXAxis( Vcl.IVclContainer container, string property_name ) : base(container, property_name ){}
public BasicDisplayXAxis( Vcl.IVclContainer container ) : base(container ) {}
public BasicDisplayXAxis() {}

/// <summary>
/// Empty hook, called only when disposing explicitly.
/// </summary>
void OnDisposing() {}

protected override void Dispose( bool disposing ) 
{
    if( disposing )
    {
        try
        {
            OnDisposing();
        }
        finally
        {
            // Inside finally, so base cleanup still runs if the hook throws.
            base.Dispose( true );
        }
    }
    else
        base.Dispose( false );
}

}
}
