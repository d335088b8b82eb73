/*
 * Extends the base legend view with a MarkerGroups legend group that it owns as a child. Each
 * constructor builds that group, passing a source view's MarkerGroups when one is given. The group
 * then takes part in storage teardown and disposal alongside the base.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;


namespace Ixvotix
{
namespace PlotLab
{
[ToolboxItem(false)]
[Description(@"Visual Legend of a display class.")]
public class WaterfallLegendView : LegendView
{
public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 )
	{
	}

	base.VCL_PopulateFromStorage();
}

/// <summary>
/// Owned child group. Every constructor sets it, and the setter replaces it.
/// </summary>
private LegendGroup __m_VCL_MarkerGroups;
[Browsable(true)]
[Description(@"A legend group of marker group labels.")]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
public LegendGroup MarkerGroups
{
		get
		{
			return __m_VCL_MarkerGroups;
		}
		set
		{
			// The old child is removed first. The field then holds a new LegendGroup built from
			// this view, the property name and the given value, rather than the given object
			// itself.
			Remove_VCL_Child( __m_VCL_MarkerGroups );
			__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups", value );
		}
}
public override void VCL_DestroyIntStorge()
{
	// A null MarkerGroups is skipped.
	if( __m_VCL_MarkerGroups != null )
		__m_VCL_MarkerGroups.VCL_DestroyIntStorge();
	// The child's storage is torn down before the base's.
	base.VCL_DestroyIntStorge();
}
public WaterfallLegendView( int handle ) : base( handle)
{
	try
	{
		__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups");
	}
	catch
	{
		// Constructor failures release the base part before rethrowing.
		base.Dispose( true );
		throw;
	}
}

public WaterfallLegendView( Vcl.IVclContainer container, int handle, WaterfallLegendView other ) : base( container, handle, other )
{
	try
	{
		// With a null source, MarkerGroups gets its defaults.
		if( other == null )
		{
			__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups" );
			return; // ==>
		}
	
		// A non-null source's MarkerGroups is passed to the new group's constructor.
		__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups", other.MarkerGroups );
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallLegendView( Vcl.IVclContainer container, int handle ) : base( container, handle )
{
	try
	{
		__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallLegendView( Vcl.IVclContainer container, string property_name, WaterfallLegendView other ) : base( container, property_name, other )
{
	try
	{
		if( other == null )
		{
			__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups" );
			return; // ==>
		}
	
		__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups", other.MarkerGroups );
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallLegendView( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
{
	try
	{
		__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallLegendView( Vcl.IVclContainer container ) : base( container )
{
	try
	{
		__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallLegendView() : base()
{
	try
	{
		__m_VCL_MarkerGroups = new LegendGroup( this, "MarkerGroups");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}
/// <summary>
/// Disposes MarkerGroups unless the view is already marked disposed.
/// </summary>
void df()
{
	if( m_IsDisposed )
		return; // ==>
	
	if( __m_VCL_MarkerGroups != null )
		__m_VCL_MarkerGroups.Dispose();
}
protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		try
		{
			df();
		}
		finally
		{
			// Base disposal still runs if disposing MarkerGroups throws.
			base.Dispose( true );
		}
	}
	else
		base.Dispose( false );
}
}

}
}
