/*
 * Adds a Button settings child to the level view. Every constructor creates that child, and the
 * copy forms build it from other.Button. Storage teardown and disposal reach the button before the
 * base class.
 */
namespace Ixvotix.PlotLab
{
//---------------------------------------------------------------------------
[System.ComponentModel.Description( "Visual Levels Display View class." )]
[System.ComponentModel.ToolboxItem(false)]
public class WaterfallDisplayLevelView : DisplayLevelView
{
	ViewButtonSettings __m_VCL_Button;

	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ), System.ComponentModel.Description( "Specifies the appearance and the behavior of the Level View button." ) ]
	public ViewButtonSettings Button
	{
		get
		{
			return __m_VCL_Button;
		}
		set
		{
			// The given object is not kept: the old child is detached and a new ViewButtonSettings
			// owned by this view is built from value.
			Remove_VCL_Child( __m_VCL_Button );
			__m_VCL_Button = new ViewButtonSettings( this, "Button", value );
		}
	}

	/// <summary>
	/// Drops the button's pending storage first, then the base's.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __m_VCL_Button != null )
			__m_VCL_Button.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// With disposing false only the base runs. Otherwise the button is disposed once, guarded by
	/// m_IsDisposed, and base.Dispose runs in finally even if that call throws.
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
				// The button is null when a constructor threw before creating it.
				if( __m_VCL_Button != null ) 
					__m_VCL_Button.Dispose();
			}
		}
		finally
		{
			base.Dispose( true );
		}
	}

/// <summary>
/// Each constructor sets constructed only after the button exists, so a throw while creating it
/// disposes the base part before the exception propagates.
/// </summary>
public WaterfallDisplayLevelView( int handle ) : base( handle )
{
bool constructed = false;
try
{
	__m_VCL_Button = new ViewButtonSettings( this, "Button" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// A null other copies only the base and gives the button its defaults.
/// </summary>
public WaterfallDisplayLevelView( Vcl.IVclContainer container, int handle, WaterfallDisplayLevelView other ) : base( container, handle, other )
{
	if( other == null )
	{
		__m_VCL_Button = new ViewButtonSettings( this, "Button" );
		return;
	}
bool constructed = false;
try
{
	// The new button is built from other.Button, named Button and owned by this view.
	__m_VCL_Button = new ViewButtonSettings( this, "Button", other.Button );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

public WaterfallDisplayLevelView( Vcl.IVclContainer container, int handle ) : base( container, handle )
{
bool constructed = false;
try
{
	__m_VCL_Button = new ViewButtonSettings( this, "Button" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// Same as the handle copy form, but the base is given a property name instead of a handle.
/// </summary>
public WaterfallDisplayLevelView( Vcl.IVclContainer container, string property_name, WaterfallDisplayLevelView other ) : base( container, property_name, other )
{
	if( other == null )
	{
		__m_VCL_Button = new ViewButtonSettings( this, "Button" );
		return;
	}
bool constructed = false;
try
{
	__m_VCL_Button = new ViewButtonSettings( this, "Button", other.Button );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

public WaterfallDisplayLevelView( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
{
bool constructed = false;
try
{
	__m_VCL_Button = new ViewButtonSettings( this, "Button" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

public WaterfallDisplayLevelView( Vcl.IVclContainer container ) : base( container )
{
bool constructed = false;
try
{
	__m_VCL_Button = new ViewButtonSettings( this, "Button" );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

public WaterfallDisplayLevelView() : base()
{
bool constructed = false;
try
{
	__m_VCL_Button = new ViewButtonSettings( this, "Button" );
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
