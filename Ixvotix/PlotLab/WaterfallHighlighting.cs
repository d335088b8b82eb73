/*
 * Groups two highlighting children, Markers and MouseHitPoint, under one property object. Every
 * constructor creates both in that order, and the copy forms build them from the other object's
 * children. VCL_DestroyIntStorge and Dispose pass through both before the base class.
 */
namespace Ixvotix.PlotLab
{
//---------------------------------------------------------------------------
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description( "Waterfall display Highlighting settings class." )]
public class WaterfallHighlighting : Vcl.VclProperty
{
	DisplayItemHighlighting __m_VCL_Markers;

	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description( "Specifies how the Markers will be highlighted." ) ]
	public DisplayItemHighlighting Markers
	{
		get
		{
			return __m_VCL_Markers;
		}
		set
		{
			// value is not kept: the old child is detached and a new DisplayItemHighlighting named
			// Markers is built from it; the MouseHitPoint setter does the same.
			Remove_VCL_Child( __m_VCL_Markers );
			__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers", value );
		}
	}

	ChannelMouseHitPoint __m_VCL_MouseHitPoint;

	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description( "Specifies how the mouse hit point in the data view will be shown." ) ]
	public ChannelMouseHitPoint MouseHitPoint
	{
		get
		{
			return __m_VCL_MouseHitPoint;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_MouseHitPoint );
			__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint", value );
		}
	}

	/// <summary>
	/// The null checks let teardown run even when a child is missing; Markers goes first, then
	/// MouseHitPoint, then the base.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __m_VCL_Markers != null ) 
			__m_VCL_Markers.VCL_DestroyIntStorge();
		if( __m_VCL_MouseHitPoint != null ) 
			__m_VCL_MouseHitPoint.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// A false disposing goes only to the base. With true, both children are disposed once, guarded
	/// by m_IsDisposed, and the finally block still runs base.Dispose if one of them throws.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( !disposing )
		{
			base.Dispose( false );
			return;
		}
		try
		{
			if( !m_IsDisposed )
			{
				// The null checks skip the children that a constructor which threw never created.
				if( __m_VCL_Markers != null ) 
					__m_VCL_Markers.Dispose();
				if( __m_VCL_MouseHitPoint != null ) 
					__m_VCL_MouseHitPoint.Dispose();
			}
		}
		finally
		{
			base.Dispose( true );
		}
	}

/// <summary>
/// constructed turns true only after both children exist; if either child's constructor throws, the
/// finally block disposes the base part before the exception propagates.
/// </summary>
public WaterfallHighlighting( int handle ) : base( handle )
{
bool constructed = false;
try
{
	__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers" );
	__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// When other is null, only the base is copied and both children get their defaults.
/// </summary>
public WaterfallHighlighting( Vcl.IVclContainer container, int handle, WaterfallHighlighting other ) : base( container, handle, other )
{
	if( other == null )
	{
		__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers" );
		__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint" );
		return;
	}
bool constructed = false;
try
{
	// Each child is built from the matching child of other, in the same Markers-then-MouseHitPoint
	// order as the default forms.
	__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers", other.Markers );
	__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint", other.MouseHitPoint );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// Container-and-handle form without a source object; both children start from defaults.
/// </summary>
public WaterfallHighlighting( Vcl.IVclContainer container, int handle ) : base( container, handle )
{
bool constructed = false;
try
{
	__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers" );
	__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// Copies by property name rather than by handle. A null other again gives the children their
/// defaults.
/// </summary>
public WaterfallHighlighting( Vcl.IVclContainer container, string property_name, WaterfallHighlighting other ) : base( container, property_name, other )
{
	if( other == null )
	{
		__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers" );
		__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint" );
		return;
	}
bool constructed = false;
try
{
	__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers", other.Markers );
	__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint", other.MouseHitPoint );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// Property-name form without a source object; both children start from defaults.
/// </summary>
public WaterfallHighlighting( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
{
bool constructed = false;
try
{
	__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers" );
	__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// Only the container is given; both children start from defaults.
/// </summary>
public WaterfallHighlighting( Vcl.IVclContainer container ) : base( container )
{
bool constructed = false;
try
{
	__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers" );
	__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// Parameterless form, with the same two default children.
/// </summary>
public WaterfallHighlighting() : base()
{
bool constructed = false;
try
{
	__m_VCL_Markers = new DisplayItemHighlighting( this, "Markers" );
	__m_VCL_MouseHitPoint = new ChannelMouseHitPoint( this, "MouseHitPoint" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}
}
//*******************************************************************
}
