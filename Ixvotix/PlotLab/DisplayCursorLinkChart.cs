/*
 * Wraps a native display cursor link, reached through an integer handle, that joins a beginning
 * and an ending cursor and owns a measurement line and a selection child. While there is no
 * handle, or while the container is buffering, the two cursor indices live in a private temporary
 * storage object instead of the native object. VCL_PopulateStorage copies the native values into
 * that storage, and VCL_PopulateFromStorage writes the assigned values back and drops the storage.
 * The index getters and setters check the storage first and then the handle. Each constructor
 * builds both children, can copy another link, and disposes the half-built object if a step
 * throws.
 */
namespace Ixvotix
{
namespace PlotLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Link between two display cursors.")]
public class DisplayCursorLink : DisplayCollectionItem
{
/// <summary>
/// Non-null while the indices are buffered. The index getters and setters prefer it over the native
/// handle, and Get_Has_Storage reports whether it exists.
/// </summary>
private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
private Ixvotix.PlotLab.ScopeMeasurementLine __m_VCL_MeasurementLine;
private Ixvotix.PlotLab.ScopeSelection __m_VCL_Selection;

public override void VCLUpdate()
{
	base.VCLUpdate();

	// The old child wrapper is detached before a fresh default one is bound under the same name,
	// so earlier child settings are not carried over.
	Remove_VCL_Child( __m_VCL_MeasurementLine );
	__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine" );

	Remove_VCL_Child( __m_VCL_Selection );
	__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection" );
}


public override bool Get_Has_Storage()
{
	return
		( __VCL_TMP_Storage__ != null );
}

public override void VCL_PopulateStorage( bool InvalidateHandle )
{
	// An existing storage is left as it is, so a second call does not overwrite buffered values
	// with native ones.
	if( __VCL_TMP_Storage__ == null )
	{
		__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();

		// With a live handle the current native indices are captured. The field is still null at
		// this point, so the getters read from the native object. Without a handle the storage
		// starts empty.
		if( Get_Own_Handle() != 0 )
		{
		   storage.BeginCursorIndex.Set( BeginCursorIndex );
		   storage.EndCursorIndex.Set( EndCursorIndex );
		}
		// The storage is published only after it is filled, which is what lets the getters above
		// reach the native object.
		__VCL_TMP_Storage__ = storage;
	}
	base.VCL_PopulateStorage( InvalidateHandle );
}
public override void VCL_PopulateFromStorage()
{
	// Without a handle the storage is kept, so buffered values are not lost. The base still runs
	// either way.
	if( Get_Own_Handle() != 0 )
	{
		if( __VCL_TMP_Storage__ != null )
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			// Clearing the field before the assignments makes the setters below write through to
			// the native object instead of back into the storage.
			__VCL_TMP_Storage__ = null;
		
			// Only values marked as assigned are pushed, so an index that was never set while
			// buffered keeps its native value.
			if( storage.BeginCursorIndex.IsAssigned() )
			   BeginCursorIndex = storage.BeginCursorIndex.Get();
			if( storage.EndCursorIndex.IsAssigned() )
			   EndCursorIndex = storage.EndCursorIndex.Get();
			var disposable = storage as System.IDisposable;
			if( disposable != null )
				 disposable.Dispose();
		}
	}
	base.VCL_PopulateFromStorage();
}

[System.ComponentModel.Browsable(true)]
[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
[System.ComponentModel.Description("Specifies the settings for the measurement line.")]
[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public Ixvotix.PlotLab.ScopeMeasurementLine MeasurementLine
{
	get
	{
		return( __m_VCL_MeasurementLine );
	}
	set
	{
		// A new wrapper bound to this link is built from value, and the caller's object itself is
		// not kept.
		Remove_VCL_Child( __m_VCL_MeasurementLine );
		__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine", value );
	}
}

[System.ComponentModel.Browsable(true)]
[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
[System.ComponentModel.Description("Specifies whether or not the selection area will be visible, and how it will be painted.")]
[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public Ixvotix.PlotLab.ScopeSelection Selection
{
	get
	{
		return( __m_VCL_Selection );
	}
	set
	{
		// As with MeasurementLine, the settings are copied into a wrapper owned by this link.
		Remove_VCL_Child( __m_VCL_Selection );
		__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection", value );
	}
}

[System.ComponentModel.Browsable(true)]
[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
[System.ComponentModel.Description("Specifies the index of the first (beginning) cursor to which the link is established.")]
[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public int BeginCursorIndex
{
	get
	{
		// Example: on an unbound link, setting 3 creates the storage and this getter then returns
		// 3. With neither storage nor a handle it returns 0.
		if( __VCL_TMP_Storage__ != null )
			return( __VCL_TMP_Storage__.BeginCursorIndex.Get() );
		else if( Get_Own_Handle() != 0 )
			return( Ixvotix.PlotLab.Native.TSLDisplayCursorLink.GetBeginCursorIndex( Get_Own_Handle() ) );
			return 0;
	}
	set
	{
		// Storage is created lazily, and only when there is no handle, so a value set on an
		// unbound link is buffered instead of lost.
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		// With a handle and no storage, the value goes straight to the native object.
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.BeginCursorIndex.Set( value );
		else
			Ixvotix.PlotLab.Native.TSLDisplayCursorLink.SetBeginCursorIndex( Get_Own_Handle(), value );
	}
}

[System.ComponentModel.Browsable(true)]
[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
[System.ComponentModel.Description("Specifies the index of the second (ending) cursor to which the link is established.")]
[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public int EndCursorIndex
{
	get
	{
		// The same lookup order as BeginCursorIndex: storage first, then the native object, then
		// 0.
		if( __VCL_TMP_Storage__ != null )
			return( __VCL_TMP_Storage__.EndCursorIndex.Get() );
		else if( Get_Own_Handle() != 0 )
			return( Ixvotix.PlotLab.Native.TSLDisplayCursorLink.GetEndCursorIndex( Get_Own_Handle() ) );
			return 0;
	}
	set
	{
		// The same lazy buffering as the BeginCursorIndex setter.
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.EndCursorIndex.Set( value );
		else
			Ixvotix.PlotLab.Native.TSLDisplayCursorLink.SetEndCursorIndex( Get_Own_Handle(), value );
	}
}

[System.ComponentModel.Browsable(false)]
[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
[System.ComponentModel.Description("The cursor link is created by the user from inside the component dialog.")]
public bool IsDynamic
{  
	get
	{
		// Unlike the index getters, this reads the native object directly with no storage
		// fallback, and it passes the handle even when it is 0.
		return Ixvotix.PlotLab.Native.TSLDisplayCursorLink.GetVC_IsDynamic( Get_Own_Handle() );
	}
}
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
public override Vcl.VclBinaryData InternalData
{
	get { return fBinaryData; }
	set {
		fBinaryData = value;
		// A non-null value becomes owned by this link, while null is stored as it is.
		if( fBinaryData != null )
			fBinaryData.SetOwner( this );
	}
}
/// <summary>
/// Discards the buffered indices without applying them, then does the same for both children and
/// for the base.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
		var disposable = __VCL_TMP_Storage__ as System.IDisposable;
		if( disposable != null )
			 disposable.Dispose();
		__VCL_TMP_Storage__ = null;
	}
	
	if( __m_VCL_MeasurementLine != null ) __m_VCL_MeasurementLine.VCL_DestroyIntStorge();
	
	if( __m_VCL_Selection != null ) __m_VCL_Selection.VCL_DestroyIntStorge();

	base.VCL_DestroyIntStorge();
}

/// <summary>
/// Holds the two buffered cursor indices. Each slot records through IsAssigned whether a value was
/// set.
/// </summary>
class __T_VCL_TMP_STORAGE__
{
	public Vcl.VclTmpStorage<int> BeginCursorIndex;
	public Vcl.VclTmpStorage<int> EndCursorIndex;
}

public DisplayCursorLink( int handle ) :
	base( handle)
{
	// Success stays false if any step throws. In that case finally disposes the half-built object,
	// and the exception still propagates.
	bool Success = false;
	try
	{
__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine" );
__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection" );

		Success = true;
	}	
	finally
	{
		if( ! Success )
			Dispose( true );
	}	
}

public DisplayCursorLink( Vcl.IVclContainer container, int handle, DisplayCursorLink other ) :
	base( container, handle, other )
{
	bool Success = false;
	try
	{
// When the container is buffering, this link buffers too, so the index assignments below land in
// storage.
if( container.Get_Has_Storage() )
__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		// With no source, the default children are built and return skips the copy. Success is set
		// first so that finally does not dispose the object.
		if( other == null )
		{
			__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine" );
			__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection" );
			Success = true;
			return;
		}
		
		__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine", other.MeasurementLine );
		__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection", other.Selection );

		// From a buffering source only the assigned indices are copied. Otherwise the live values
		// are read when the source has a handle.
		if( other.__VCL_TMP_Storage__ != null )
		{
		   if( other.__VCL_TMP_Storage__.BeginCursorIndex.IsAssigned() )
		      BeginCursorIndex = other.__VCL_TMP_Storage__.BeginCursorIndex.Get();
		   if( other.__VCL_TMP_Storage__.EndCursorIndex.IsAssigned() )
		      EndCursorIndex = other.__VCL_TMP_Storage__.EndCursorIndex.Get();
		}
		else if( other.Get_Has_Storage() || (other.Get_Own_Handle() != 0) )
		{
		   BeginCursorIndex = other.BeginCursorIndex;
		   EndCursorIndex = other.EndCursorIndex;
		}
		// This goes through the InternalData setter, so the binary data is re-owned by this link.
		InternalData = other.InternalData;


		Success = true;
	}	
	finally
	{
		if( ! Success )
			Dispose( true );
	}	
}
public DisplayCursorLink( Vcl.IVclContainer container, int handle ) :
	base( container, handle )
{
	bool Success = false;
	try
	{
if( container.Get_Has_Storage() )
__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine" );
__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection" );

		Success = true;
	}	
	finally
	{
		if( ! Success )
			Dispose( true );
	}	
}

/// <summary>
/// Follows the same copy logic as the handle-based constructor, but the base identifies the link by
/// property name.
/// </summary>
public DisplayCursorLink( Vcl.IVclContainer container, string property_name, DisplayCursorLink other ) :
	base( container, property_name, other )
{
	bool Success = false;
	try
	{
if( container.Get_Has_Storage() )
__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( other == null )
		{
			__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine" );
			__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection" );
			Success = true;
			return;
		}
		
		__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine", other.MeasurementLine );
		__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection", other.Selection );

		if( other.__VCL_TMP_Storage__ != null )
		{
		   if( other.__VCL_TMP_Storage__.BeginCursorIndex.IsAssigned() )
		      BeginCursorIndex = other.__VCL_TMP_Storage__.BeginCursorIndex.Get();
		   if( other.__VCL_TMP_Storage__.EndCursorIndex.IsAssigned() )
		      EndCursorIndex = other.__VCL_TMP_Storage__.EndCursorIndex.Get();
		}
		else if( other.Get_Has_Storage() || (other.Get_Own_Handle() != 0) )
		{
		   BeginCursorIndex = other.BeginCursorIndex;
		   EndCursorIndex = other.EndCursorIndex;
		}
		InternalData = other.InternalData;


		Success = true;
	}	
	finally
	{
		if( ! Success )
			Dispose( true );
	}	
}
public DisplayCursorLink( Vcl.IVclContainer container, string property_name ) :
	base( container, property_name )
{
	bool Success = false;
	try
	{
// Buffers whenever the container does, so indices set before a handle exists are kept.
if( container.Get_Has_Storage() )
__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine" );
__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection" );

		Success = true;
	}	
	finally
	{
		if( ! Success )
			Dispose( true );
	}	
}

public DisplayCursorLink( Vcl.IVclContainer container ) :
	base( container )
{
	bool Success = false;
	try
	{
if( container.Get_Has_Storage() )
__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine" );
__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection" );

		Success = true;
	}	
	finally
	{
		if( ! Success )
			Dispose( true );
	}	
}

/// <summary>
/// Always buffers, because there is no container or handle to read from.
/// </summary>
public DisplayCursorLink( )
{
	bool Success = false;
	try
	{
__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
__m_VCL_MeasurementLine = new Ixvotix.PlotLab.ScopeMeasurementLine( this, "MeasurementLine" );
__m_VCL_Selection = new Ixvotix.PlotLab.ScopeSelection( this, "Selection" );

		Success = true;
	}	
	finally
	{
		if( ! Success )
			Dispose( true );
	}	
}

void DisposeMembers( )
{
	// Returns early once disposed, so the members are not disposed twice.
	if(m_IsDisposed)
		return;
		
	if( __VCL_TMP_Storage__ != null )
	{
		// The storage is disposed only if it implements IDisposable, and the field is not cleared
		// here.
		var disposable = __VCL_TMP_Storage__ as System.IDisposable;
		if( disposable != null )
			 disposable.Dispose();
	}
	if( __m_VCL_MeasurementLine != null ) __m_VCL_MeasurementLine.Dispose();
	if( __m_VCL_Selection != null ) __m_VCL_Selection.Dispose();
}

protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		// The finally block makes sure base disposal still runs if disposing a member throws.
		try
		{
			DisposeMembers();
		}
		finally
		{
			base.Dispose( true );
		}
	}
	else
		base.Dispose( false );
}

}
}
}
