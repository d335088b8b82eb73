/*
 * Defines a display-property base type on top of Vcl.VclProperty that adds no state of its own,
 * with each constructor passing its arguments unchanged to the matching base constructor.
 */
namespace Ixvotix.PlotLab
{
/// <summary>
/// Hides the class from the Windows Forms designer toolbox.
/// </summary>
[System.ComponentModel.ToolboxItem( false )]
[System.ComponentModel.Description( "Basic abstract class for display properties." )]

public class DisplayProperty : Vcl.VclProperty
{
/// <summary>
/// Does nothing beyond the base implementation, so subclass overrides should still call base.
/// </summary>
public override void VCL_DestroyIntStorge()
    {
    base.VCL_DestroyIntStorge();
    }
    
public DisplayProperty( int handle ) : base( handle )
    {
    }

public DisplayProperty( Vcl.IVclContainer container, int handle, DisplayProperty other ) : base( container, handle, other ) 
    {
    }
        
public DisplayProperty( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
    {
    }
    
public DisplayProperty( Vcl.IVclContainer container, string property_name, DisplayProperty other ) : base( container, property_name, other ) 
    {
    }
        
public DisplayProperty( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
    {
    }
    
public DisplayProperty( Vcl.IVclContainer container ) : base( container ) 
    {
    }
    
public DisplayProperty() : base()
    {
    }
}
}
