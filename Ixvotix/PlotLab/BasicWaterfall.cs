/*
 * Wraps a native waterfall display as a designer-visible component. Its Vertical and
 * RefreshInterval settings go to the native object through a handle, or sit in a private storage
 * object while no own handle exists; VCL_PopulateFromStorage later writes them back. Six child
 * property objects are rebuilt by _VCL_InitializeDefaults and replaced by new objects in their
 * setters. VCL_DestroyIntStorge and Dispose walk the same children before handing on to the base
 * class. Print and the zoom calls forward straight to the native side.
 */
using System;

namespace Ixvotix.PlotLab
{
//---------------------------------------------------------------------------
[System.ComponentModel.Description( "Basic abstract class for Waterfall type displays." )]
[System.ComponentModel.ToolboxItem(false)]
public class BasicWaterfall : DataDisplay
{
	/// <summary>
	/// Overrides the base class's color-type query with the fixed value 1, which does not depend on
	/// any state.
	/// </summary>
	protected override int GetIntColorType()
	{
		return 1;
	}

	/// <summary>
	/// Holds Vertical and RefreshInterval while buffered; each field records whether a value was
	/// set, so only set values are later written back.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> Vertical;
		public Vcl.VclTmpStorage<uint> RefreshInterval;
	}

	/// <summary>
	/// Null means the properties talk to the native object; non-null means they read and write this
	/// storage instead, even after a handle appears.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

    /// <summary>
    /// Creates storage only once, taking a snapshot of the current native values when a handle
    /// exists; a later call keeps the existing storage and only passes on to the base.
    /// </summary>
    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				// The getters still read the native side here because the new storage goes into
				// the field only after these copies; assigning it first would make the getters
				// read the empty storage back into itself.
				Storage.Vertical.Set( Vertical );
				Storage.RefreshInterval.Set( RefreshInterval );
			}
			__VCL_TMP_Storage__ = Storage;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}

    /// <summary>
    /// Pending values are applied only once a handle exists; without one the storage stays in place
    /// and only the base runs.
    /// </summary>
    public override void VCL_PopulateFromStorage()
    {
		if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			// Detaching first makes the setters below take their native branch (handle nonzero,
			// storage null); otherwise they would write back into the storage being drained.
			__VCL_TMP_Storage__ = null;
			// Unassigned fields are skipped, so the native object keeps its own value for any
			// property never set while buffered.
			if( Storage.Vertical.IsAssigned() )
				Vertical = Storage.Vertical.Get();
			if( Storage.RefreshInterval.IsAssigned() )
				RefreshInterval = Storage.RefreshInterval.Get();
			System.IDisposable DisposableStorage = Storage as System.IDisposable;
			if( DisposableStorage != null )
				DisposableStorage.Dispose();
		}
		base.VCL_PopulateFromStorage();
	}

	DisplayTitle __m_VCL_Title;

	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description( "The title area of the control." ) ]
	public DisplayTitle Title
	{
		get
		{
			return __m_VCL_Title;
		}
		// The passed object is not kept: the old child is detached and a new DisplayTitle, named
		// Title and owned by this control, is built from value. The other child setters follow the
		// same pattern.
		set
		{
			Remove_VCL_Child( __m_VCL_Title );
			__m_VCL_Title = new DisplayTitle( this, "Title", value );
		}
	}

	WaterfallXAxis __m_VCL_XAxis;

	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description( "The X Axis of the control." ) ]
	public WaterfallXAxis XAxis
	{
		get
		{
			return __m_VCL_XAxis;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_XAxis );
			__m_VCL_XAxis = new WaterfallXAxis( this, "XAxis", value );
		}
	}

	WaterfallYAxis __m_VCL_YAxis;

	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description( "The Y Axis of the control." ) ]
	public WaterfallYAxis YAxis
	{
		get
		{
			return __m_VCL_YAxis;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_YAxis );
			__m_VCL_YAxis = new WaterfallYAxis( this, "YAxis", value );
		}
	}

	WaterfallLegendView __m_VCL_Legend;

	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description( "The legend area of the control." ) ]
	public WaterfallLegendView Legend
	{
		get
		{
			return __m_VCL_Legend;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Legend );
			__m_VCL_Legend = new WaterfallLegendView( this, "Legend", value );
		}
	}

	WaterfallMarkerGroups __m_VCL_MarkerGroups;

	/// <summary>
	/// Content visibility makes the designer serialize the members of the collection object rather
	/// than the object itself, and unlike the other children no editor is attached.
	/// </summary>
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Content ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Description( "Collection of marker groups." ) ]
	public WaterfallMarkerGroups MarkerGroups
	{
		get
		{
			return __m_VCL_MarkerGroups;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_MarkerGroups );
			__m_VCL_MarkerGroups = new WaterfallMarkerGroups( this, "MarkerGroups", value );
		}
	}

	WaterfallHighlighting __m_VCL_Highlighting;

	[ System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description( "Specifies the highlighting options for the Waterfall." ) ]
	public WaterfallHighlighting Highlighting
	{
		get
		{
			return __m_VCL_Highlighting;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Highlighting );
			__m_VCL_Highlighting = new WaterfallHighlighting( this, "Highlighting", value );
		}
	}

	[ System.ComponentModel.DefaultValue( false ) , System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description(  "Specifies the Waterfall orientation." ) ]
	public bool Vertical
	{
		// Reads in this order: the buffered value, then false when there is no handle (matching
		// DefaultValue), then the native integer property, where any nonzero value counts as true.
		get 
		{ 
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Vertical.Get();

			if( Get_Own_Handle() == 0 )
				return false;

			return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Vertical" ) != 0 );
		}
		// Without a handle, storage is created on demand, so a value set before the native object
		// exists is buffered; once storage exists it takes the value until VCL_PopulateFromStorage
		// drains it.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Vertical.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Vertical", ( value ) ? ( 1 ) : ( 0 ));
		}
	}

	[ System.ComponentModel.DefaultValue( 100 ) , System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible ) , System.ComponentModel.Browsable( true ) , System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) ) , System.ComponentModel.Description( "Specifies how often the view area will be updated." )]
	public uint RefreshInterval 
	{ 
		// Same order as Vertical: the buffered value, then 100 when there is no handle (matching
		// DefaultValue), then the native query.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.RefreshInterval.Get();

			if( Get_Own_Handle() == 0 )
				return 100;

			return Ixvotix.PlotLab.Native.TSLBasicWaterfall.GetRefreshInterval( Get_Own_Handle() );
		}
		// Buffers exactly like the Vertical setter; with no storage the value goes straight to the
		// native setter.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.RefreshInterval.Set( value );
			else
				Ixvotix.PlotLab.Native.TSLBasicWaterfall.SetRefreshInterval( Get_Own_Handle(), value );
		}
	}

	/// <summary>
	/// Print and the zoom methods have no storage path: they pass Get_Own_Handle() straight to the
	/// native call and buffer nothing.
	/// </summary>
	public override void Print()
	{
		Ixvotix.PlotLab.Native.TSLBasicWaterfall.Print( Get_Own_Handle() );
	}

	public override void ZoomTo( double XMin, double XMax, double YMin, double YMax, bool SaveHistory )
	{
		Ixvotix.PlotLab.Native.TSLBasicWaterfall.ZoomTo( Get_Own_Handle(), XMin, XMax, YMin, YMax, SaveHistory );
	}

	public override void ZoomToData( double XMin, double XMax, double YMin, double YMax, bool SaveHistory )
	{
		Ixvotix.PlotLab.Native.TSLBasicWaterfall.ZoomToData( Get_Own_Handle(), XMin, XMax, YMin, YMax, SaveHistory );
	}

	public override void ZoomBy( double XValue, double YValue, bool SaveHistory )
	{
		Ixvotix.PlotLab.Native.TSLBasicWaterfall.ZoomBy( Get_Own_Handle(), XValue, YValue, SaveHistory );
	}

	/// <summary>
	/// Discards pending values without applying them, unlike VCL_PopulateFromStorage, then has each
	/// child drop its own storage before the base does.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable DisposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
			if( DisposableStorage != null )
				DisposableStorage.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		__m_VCL_Title.VCL_DestroyIntStorge();
		__m_VCL_XAxis.VCL_DestroyIntStorge();
		__m_VCL_YAxis.VCL_DestroyIntStorge();
		__m_VCL_Legend.VCL_DestroyIntStorge();
		__m_VCL_MarkerGroups.VCL_DestroyIntStorge();
		__m_VCL_Highlighting.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// A false disposing reaches only the base. With true, the storage and each non-null child are
	/// disposed once, guarded by m_IsDisposed, and finally still runs base.Dispose if a child
	/// throws.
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
				if( __VCL_TMP_Storage__ != null )
				{
					System.IDisposable DisposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
					if( DisposableStorage != null )
						DisposableStorage.Dispose();
				}
				if( __m_VCL_Title != null ) 
					__m_VCL_Title.Dispose();
				if( __m_VCL_XAxis != null ) 
					__m_VCL_XAxis.Dispose();
				if( __m_VCL_YAxis != null ) 
					__m_VCL_YAxis.Dispose();
				if( __m_VCL_Legend != null ) 
					__m_VCL_Legend.Dispose();
				if( __m_VCL_MarkerGroups != null ) 
					__m_VCL_MarkerGroups.Dispose();
				if( __m_VCL_Highlighting != null ) 
					__m_VCL_Highlighting.Dispose();
			}
		}
		finally
		{
			base.Dispose( true );
		}
	}

	/// <summary>
	/// Detaches each existing child and builds a fresh default one, so a repeated call resets all
	/// six children; they exist before the base applies its own defaults.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Remove_VCL_Child( __m_VCL_Title );
		__m_VCL_Title = new DisplayTitle( this, "Title" );
		Remove_VCL_Child( __m_VCL_XAxis );
		__m_VCL_XAxis = new WaterfallXAxis( this, "XAxis" );
		Remove_VCL_Child( __m_VCL_YAxis );
		__m_VCL_YAxis = new WaterfallYAxis( this, "YAxis" );

		Remove_VCL_Child( __m_VCL_Legend );
		__m_VCL_Legend = new WaterfallLegendView( this, "Legend" );

		Remove_VCL_Child( __m_VCL_MarkerGroups );
		__m_VCL_MarkerGroups = new WaterfallMarkerGroups( this, "MarkerGroups" );
		Remove_VCL_Child( __m_VCL_Highlighting );
		__m_VCL_Highlighting = new WaterfallHighlighting( this, "Highlighting" );

		base._VCL_InitializeDefaults( FormInitSection, true );
	}

/// <summary>
/// In every constructor, constructed turns true only after the defaults are built, so a throw
/// during initialization disposes the base part before the exception leaves. This form treats a
/// non-null root as a form-init section and passes Opened true.
/// </summary>
public BasicWaterfall( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
{
bool constructed = false;
try
{
	// m_InUpdate is raised by one around building the defaults and lowered after; the bool-only,
	// int and parameterless forms leave it unchanged.
	m_InUpdate = m_InUpdate + 1;
	_VCL_InitializeDefaults( ( root != null ), true );
	m_InUpdate = m_InUpdate - 1;
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// As above, but with Opened false.
/// </summary>
public BasicWaterfall( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
{
bool constructed = false;
try
{
	m_InUpdate = m_InUpdate + 1;
	_VCL_InitializeDefaults( ( root != null ), false );
	m_InUpdate = m_InUpdate - 1;
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// FormInitSection is passed through as given rather than derived from a root.
/// </summary>
public BasicWaterfall( bool FormInitSection ) : base( FormInitSection )
{
bool constructed = false;
try
{
	_VCL_InitializeDefaults( FormInitSection, false );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// A non-null container counts as a form-init section.
/// </summary>
public BasicWaterfall( System.ComponentModel.IContainer container ) : base( container )
{
bool constructed = false;
try
{
	m_InUpdate = m_InUpdate + 1;
	_VCL_InitializeDefaults( ( container != null ), false );
	m_InUpdate = m_InUpdate - 1;
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

public BasicWaterfall( System.ComponentModel.IComponent root ) : base( root )
{
bool constructed = false;
try
{
	m_InUpdate = m_InUpdate + 1;
	_VCL_InitializeDefaults( ( root != null ), false );
	m_InUpdate = m_InUpdate - 1;
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// Builds defaults with FormInitSection false and Opened true.
/// </summary>
public BasicWaterfall( int dummy ) : base( 100 )
{
bool constructed = false;
try
{
	_VCL_InitializeDefaults( false, true );
	constructed = true;
}
finally
{
	if( !( constructed ))
		base.Dispose( true );
}
}

/// <summary>
/// As the int form, but with Opened false.
/// </summary>
public BasicWaterfall() : base( 100 )
{
bool constructed = false;
try
{
	_VCL_InitializeDefaults( false, false );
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
