/*
 * Two property wrappers, an axis with a ScaleMode and an auto-scaling space with Space and
 * Threshold, hold their values either in a native object reached through Get_VCL_Handle and
 * Vcl.Native.Access by property name, or in a private __T_VCL_TMP_STORAGE__ object. While storage
 * exists, getters and setters use it; otherwise they go to the native property.
 * VCL_PopulateStorage snapshots native values into new storage, VCL_PopulateFromStorage writes
 * assigned slots back and drops the storage, and VCL_DestroyIntStorge drops it without writing.
 * Constructors decide whether to start with storage from the container, and can copy values from
 * another instance.
 */
using System;
using Vcl;
using System.ComponentModel;
using System.Drawing.Design;
using Ixvotix.SignalLab;
using Ixvotix.PlotLab;
using System.Windows.Forms;

namespace Ixvotix.PlotLab
{
[ToolboxItem(false)]
[Description("Visual X axis.")]
public partial class DisplayYAxis : BasicDisplayYAxis
{
/// <summary>
/// Holds ScaleMode while the value cannot go to the native side; when null, every read and write
/// goes through Get_VCL_Handle.
/// </summary>
private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
public override bool Get_Has_Storage()
{
return ((__VCL_TMP_Storage__ != null));
}
/// <summary>
/// Storage is created only when none exists, so repeated calls keep the values already held.
/// </summary>
public override void VCL_PopulateStorage(bool InvalidateHandle)
{
if( __VCL_TMP_Storage__ == null )
{
__T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__();
// The ScaleMode getter still reads the native property here, because NewStorage is put into the
// field only afterwards; with no own handle the slot is left unassigned.
if( Get_Own_Handle() != 0 )
{
	NewStorage.ScaleMode.Set( ScaleMode ); // enum 
}
__VCL_TMP_Storage__ = NewStorage;
}
base.VCL_PopulateStorage(InvalidateHandle);
}
public override void VCL_PopulateFromStorage()
{
// Both conditions are needed: without an own handle there is nowhere to write, so the storage is
// kept for a later call.
if( (Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) )
{
	__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
	// Clearing the field before the assignments makes the ScaleMode setter take its native branch
	// instead of writing back into the storage being emptied.
	__VCL_TMP_Storage__ = null;
	// Slots never set leave the native value unchanged.
	if( LocalStorage.ScaleMode.IsAssigned() )
	{
		ScaleMode = LocalStorage.ScaleMode.Get();
	}
	if( LocalStorage is System.IDisposable disposable  )
	{
		disposable.Dispose();
	}
}
base.VCL_PopulateFromStorage();
}

[Browsable(true)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[DefaultValue(ScaleMode.Linear)]
[Description("Specifies the scale mode - logarithmic or linear.")]
public ScaleMode ScaleMode // enum 
{
	get
	{
		// A stored value wins over the native one whenever storage exists.
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.ScaleMode.Get();

		return (ScaleMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ScaleMode" );
	}
	set
	{
		// With no own handle and no storage, the first write creates storage so the value is kept
		// until VCL_PopulateFromStorage can apply it.
		if( ( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.ScaleMode.Set( value );
		else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ScaleMode", (int)value );
	}
}

private partial class __T_VCL_TMP_STORAGE__
{
	/// <summary>
	/// A slot is copied or applied elsewhere only when its IsAssigned is true.
	/// </summary>
	public VclTmpStorage<ScaleMode> ScaleMode;
}

/// <summary>
/// Discards storage without applying its values, unlike VCL_PopulateFromStorage.
/// </summary>
public override void VCL_DestroyIntStorge()
{
if( __VCL_TMP_Storage__ != null )
{
	if( (__VCL_TMP_Storage__) is System.IDisposable disposable )
	{
		disposable.Dispose();
	}
	__VCL_TMP_Storage__ = null;
}
base.VCL_DestroyIntStorge();
}
public DisplayYAxis(int handle) : base( handle)
{
}

/// <summary>
/// Copy rules for other: null copies nothing; if other has storage, only its assigned slots are
/// copied; if it has neither storage nor an own handle there is nothing to read; otherwise its
/// getter reads the native value. The ScaleMode setter then routes the value into this instance's
/// storage or native side.
/// </summary>
public DisplayYAxis(Vcl.IVclContainer container, int handle, DisplayYAxis other) : base(container, handle, other)
{
// WasException stays true if anything in the body throws, so the finally block calls
// base.Dispose(true) before the exception leaves the constructor.
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	if( other == null )
	{
		
	}
	else if( other.__VCL_TMP_Storage__ != null )
	{
		if (other.__VCL_TMP_Storage__.ScaleMode.IsAssigned()) // Enum 
		{
			ScaleMode = other.__VCL_TMP_Storage__.ScaleMode.Get();
		}
	}
	else if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
	{
	}
	else
	{
		ScaleMode = other.ScaleMode; // Enum 
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

public DisplayYAxis(Vcl.IVclContainer container, int handle) : base(container, handle )
{
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

public DisplayYAxis(Vcl.IVclContainer container, string property_name, DisplayYAxis other) : base(container, property_name, other)
{
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	if( other == null )
	{
		
	}
	else if( other.__VCL_TMP_Storage__ != null )
	{
		if (other.__VCL_TMP_Storage__.ScaleMode.IsAssigned()) // Enum 
		{
			ScaleMode = other.__VCL_TMP_Storage__.ScaleMode.Get();
		}
	}
	else if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
	{
	}
	else
	{
		ScaleMode = other.ScaleMode; // Enum 
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

public DisplayYAxis(Vcl.IVclContainer container, string property_name) : base(container, property_name )
{
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

public DisplayYAxis(Vcl.IVclContainer container) : base(container )
{
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

/// <summary>
/// Storage is created here regardless of any container, so properties set before a handle exists
/// are held in it.
/// </summary>
public DisplayYAxis() : base( )
{
bool WasException = true;
try
{
	__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

/// <summary>
/// Returns at once when already disposed; otherwise disposes the storage only if it implements
/// IDisposable.
/// </summary>
private void __Handle_Disposed()
{
if( m_IsDisposed )
	return;
if( __VCL_TMP_Storage__ != null )
{
	if( (__VCL_TMP_Storage__) is System.IDisposable disposable )
	{
		disposable.Dispose();
	}
}
}

/// <summary>
/// The finally block makes base.Dispose(true) run even if disposing the storage throws.
/// </summary>
protected override void Dispose(bool disposing)
{
	if( disposing )
	{
		try
		{
			__Handle_Disposed();
		}
		finally
		{
			base.Dispose(true);
		}
	}
	else
		base.Dispose(false);
}

}

/// <summary>
/// Holds the Space and Threshold percentages with the same storage-or-native routing as
/// DisplayYAxis.
/// </summary>
[Description("Auto Scaling space settings class.")]
[ToolboxItem(false)]
public class ScopeAutoScalingSpace : Vcl.VclProperty
{
/// <summary>
/// Holds Space and Threshold while they cannot go to the native side; null means both use
/// Get_VCL_Handle.
/// </summary>
private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
public override bool Get_Has_Storage()
{
return ((__VCL_TMP_Storage__ != null));
}
public override void VCL_PopulateStorage(bool InvalidateHandle)
{
if( __VCL_TMP_Storage__ == null )
{
__T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__();
// Both native values are read while the field is still null, so the getters take their native
// branch.
if( Get_Own_Handle() != 0 )
{
	NewStorage.Space.Set( Space );
	NewStorage.Threshold.Set( Threshold );
}
__VCL_TMP_Storage__ = NewStorage;
}
base.VCL_PopulateStorage(InvalidateHandle);
}
public override void VCL_PopulateFromStorage()
{
if( (Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) )
{
	__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
	// Clearing first sends the Space and Threshold setters below to the native side.
	__VCL_TMP_Storage__ = null;
	if( LocalStorage.Space.IsAssigned() )
	{
		Space = LocalStorage.Space.Get();
	}
	if( LocalStorage.Threshold.IsAssigned() )
	{
		Threshold = LocalStorage.Threshold.Get();
	}
	if( LocalStorage is System.IDisposable disposable  )
	{
		disposable.Dispose();
	}
}
base.VCL_PopulateFromStorage();
}

[Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[Browsable(true)]
[DefaultValue(20)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Description("Specifies the space as percentage.")]
public uint Space
{
get
{
	uint Result;
	// Order of lookup is storage, then native handle, then the constant 20 that matches
	// DefaultValue; for example, an instance with no storage and Get_Own_Handle() returning 0
	// reads 20.
	if( __VCL_TMP_Storage__ != null )
		Result = __VCL_TMP_Storage__.Space.Get();
	else
		if( Get_Own_Handle() != 0 )
		{
			Result = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Space" );
		}
		else
			Result = 20u;	
	return Result;
}

set
{
	// Creating storage here keeps a value set while there is neither an own handle nor storage.
	if( ( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) ) )
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Space.Set( value );
	else
		Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Space", value );
}
}

[Browsable(true)]
[DefaultValue(10)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[Description("Specifies the space threshold in percentage.")]
public uint Threshold
{
get
{
	uint Result;
	// Same lookup as Space, but the fallback with no storage and no own handle is 10, matching
	// DefaultValue.
	if( __VCL_TMP_Storage__ != null )
		Result = __VCL_TMP_Storage__.Threshold.Get();
	else
		if( Get_Own_Handle() != 0 )
		{
			Result = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Threshold" );
		}
		else
			Result = 10u;	
	return Result;
}

set
{
	// Without this, a write made with no own handle and no storage would go to the native setter
	// with no handle of its own.
	if( ( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) ) )
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Threshold.Set( value );
	else
		Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Threshold", value );
}
}

private class __T_VCL_TMP_STORAGE__
{
	/// <summary>
	/// Each slot is applied back or copied independently, so setting only Threshold leaves Space
	/// untouched when storage is emptied.
	/// </summary>
	public VclTmpStorage<uint> Space;
	public VclTmpStorage<uint> Threshold;
}

public override void VCL_DestroyIntStorge()
{
if( __VCL_TMP_Storage__ != null )
{
	if( (__VCL_TMP_Storage__) is System.IDisposable disposable )
	{
		disposable.Dispose();
	}
	__VCL_TMP_Storage__ = null;
}
base.VCL_DestroyIntStorge();
}
public ScopeAutoScalingSpace(int handle) : base( handle)
{
}

/// <summary>
/// Copying follows the DisplayYAxis rules per property: if other's storage has only Threshold
/// assigned, Threshold is copied and Space keeps this instance's own value, the default 20 when
/// there is no storage and no own handle.
/// </summary>
public ScopeAutoScalingSpace(Vcl.IVclContainer container, int handle, ScopeAutoScalingSpace other) : base(container, handle, other)
{
// WasException guards the body so a failure releases the base object before the exception
// propagates.
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	if( other == null )
	{
		
	}
	else if( other.__VCL_TMP_Storage__ != null )
	{
		if (other.__VCL_TMP_Storage__.Space.IsAssigned())
		{
			Space = other.__VCL_TMP_Storage__.Space.Get();
		}
		if (other.__VCL_TMP_Storage__.Threshold.IsAssigned())
		{
			Threshold = other.__VCL_TMP_Storage__.Threshold.Get();
		}
	}
	else if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
	{
	}
	else
	{
		// Reading through other's getters also covers other's fallback constants.
		Space = other.Space;
		Threshold = other.Threshold;
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

public ScopeAutoScalingSpace(Vcl.IVclContainer container, int handle) : base(container, handle )
{
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

public ScopeAutoScalingSpace(Vcl.IVclContainer container, string property_name, ScopeAutoScalingSpace other) : base(container, property_name, other)
{
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	if( other == null )
	{
		
	}
	else if( other.__VCL_TMP_Storage__ != null )
	{
		if (other.__VCL_TMP_Storage__.Space.IsAssigned())
		{
			Space = other.__VCL_TMP_Storage__.Space.Get();
		}
		if (other.__VCL_TMP_Storage__.Threshold.IsAssigned())
		{
			Threshold = other.__VCL_TMP_Storage__.Threshold.Get();
		}
	}
	else if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
	{
	}
	else
	{
		Space = other.Space;
		Threshold = other.Threshold;
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

public ScopeAutoScalingSpace(Vcl.IVclContainer container, string property_name) : base(container, property_name )
{
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

public ScopeAutoScalingSpace(Vcl.IVclContainer container) : base(container )
{
bool WasException = true;
try
{
	if( container.Get_Has_Storage() )
	{
		__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
	}
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

/// <summary>
/// Storage is always created here, so the getters read it rather than the constant defaults.
/// </summary>
public ScopeAutoScalingSpace() : base( )
{
bool WasException = true;
try
{
	__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
	WasException = false;
}
finally
{
	if( WasException ) base.Dispose(true);
}
}

/// <summary>
/// Does nothing after disposal; otherwise disposes storage only if it implements IDisposable.
/// </summary>
private void __Handle_Disposed()
{
if( m_IsDisposed )
	return;
if( __VCL_TMP_Storage__ != null )
{
	if( (__VCL_TMP_Storage__) is System.IDisposable disposable )
	{
		disposable.Dispose();
	}
}
}

/// <summary>
/// Storage cleanup runs first and base.Dispose(true) is in finally so it still runs if the cleanup
/// throws; with disposing false only the base path runs.
/// </summary>
protected override void Dispose(bool disposing)
{
	if( disposing )
	{
		try
		{
			__Handle_Disposed();
		}
		finally
		{
			base.Dispose(true);
		}
	}
	else
		base.Dispose(false);
}

}
}
