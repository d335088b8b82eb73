/*
 * Adds a waterfall history length (Samples), a Reversed flag and two owned tick values, MinTick
 * and MaxTick, to the display X axis. While the temporary storage object exists, Samples and
 * Reversed are read from and written to it. Otherwise Samples reaches the native axis by property
 * name and Reversed through dedicated native calls. VCL_PopulateFromStorage writes assigned values
 * to the native axis and drops the storage, VCL_PopulateStorage snapshots native values into a new
 * storage, and VCL_DestroyIntStorge discards it. Constructors take storage mode from the container
 * and can copy the ticks and both values from another axis.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;


namespace Ixvotix
{
namespace PlotLab
{
[Description(@"Visual X Waterfall axis.")]
[ToolboxItem(false)]
public class WaterfallXAxis : BasicDisplayXAxis
{
/// <summary>
/// True only while the temporary storage object exists.
/// </summary>
public override bool Get_Has_Storage()
{
	return __VCL_TMP_Storage__ != null;
}
public override void VCL_PopulateStorage( bool InvalidateHandle )
{
	if( __VCL_TMP_Storage__ == null )
	{
		// The storage is filled before it is assigned to the field. While the field is still null,
		// the Samples and Reversed getters read the native axis; assigning first would make them
		// read the new, empty storage.
		__T_VCL_TMP_STORAGE__ TempStorage = new __T_VCL_TMP_STORAGE__();
		// Without a handle there is nothing to snapshot, so both values stay unassigned and a
		// later flush writes neither.
		if( Get_Own_Handle() != 0 )
		{
			TempStorage.Samples.Set( Samples );
			TempStorage.Reversed.Set( Reversed );
		}

		__VCL_TMP_Storage__ = TempStorage;
		
	}

	base.VCL_PopulateStorage( InvalidateHandle );
}
public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
	{
		__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
		// Clearing the field before the property sets matters. With storage null and a handle
		// present, the Samples and Reversed setters write to the native axis instead of back into
		// storage.
		__VCL_TMP_Storage__ = null;
		
		// Only assigned values are written, so an unset Reversed leaves the native flag as it is.
		if( storage.Samples.IsAssigned() )
			Samples = storage.Samples.Get();
		
		if( storage.Reversed.IsAssigned() )
			Reversed = storage.Reversed.Get();
		
		if( storage as IDisposable != null )
			( storage as IDisposable ).Dispose();
	}

	base.VCL_PopulateFromStorage();
}

/// <summary>
/// One VclTmpStorage per stored property. IsAssigned separates a set value from one never set.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
	public Vcl.VclTmpStorage< int > Samples;
	public Vcl.VclTmpStorage< bool > Reversed;
}

private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

/// <summary>
/// Owned child value. Every constructor creates both MinTick and MaxTick, copying from a source
/// axis when one is given.
/// </summary>
private BasicAxisValue __m_VCL_MinTick;
[Browsable(true)]
[Description(@"Specifies the Min Tick of the axis.")]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
public BasicAxisValue MinTick
{
		get
		{
			return __m_VCL_MinTick;
		}
		set
		{
			// Removes the old child, then stores a new BasicAxisValue built from this axis, the
			// property name and the given value.
			Remove_VCL_Child( __m_VCL_MinTick );
			__m_VCL_MinTick = new BasicAxisValue( this, "MinTick", value );
		}
}
private BasicAxisValue __m_VCL_MaxTick;
[Browsable(true)]
[Description(@"Specifies the Max Tick of the axis.")]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
public BasicAxisValue MaxTick
{
		get
		{
			return __m_VCL_MaxTick;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_MaxTick );
			__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick", value );
		}
}
[DefaultValue( 512 )]
[Description(@"Specifies the amount of samples (Buffers) in the Waterfall history.")]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
[Browsable(true)]
public int Samples
{
	get
	{
		// Storage takes priority. With no storage and no handle, 512 is returned, matching
		// DefaultValue.
		if( __VCL_TMP_Storage__ != null )
		return __VCL_TMP_Storage__.Samples.Get();
		
		if( Get_Own_Handle() != 0 )
			return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), @"Samples" );
		
		return 512;
	}

	set
	{
		// Example: Samples = 1024 on an axis with no handle creates storage and keeps 1024 there.
		// VCL_PopulateFromStorage later sets it on the native axis by name.
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Samples.Set( value );
		else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), @"Samples", value );
	}
}
[DefaultValue( false )]
[Description(@"Specifies reversed Axis.")]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
[Browsable(true)]
public bool Reversed
{
	get
	{
		// Uses the same lookup order as Samples, with false returned when there is neither storage
		// nor a handle.
		if( __VCL_TMP_Storage__ != null )
		return __VCL_TMP_Storage__.Reversed.Get();
		
		if( Get_Own_Handle() != 0 )
			return Native.TSLWaterfallXAxis.GetReversed( Get_Own_Handle() );
		
		return false;
	}

	set
	{
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Reversed.Set( value );
		else
			Native.TSLWaterfallXAxis.SetReversedProp( Get_Own_Handle(), value );
	}
}
/// <summary>
/// Stored values are dropped without being written. Both tick children then tear down their own
/// storage before the base does.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
		__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
		__VCL_TMP_Storage__ = null;
		if( storage as IDisposable != null )
			( storage as IDisposable ).Dispose();
	}

	// A null tick field is skipped.
	if( __m_VCL_MinTick != null )
		__m_VCL_MinTick.VCL_DestroyIntStorge();
	if( __m_VCL_MaxTick != null )
		__m_VCL_MaxTick.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();
}
public WaterfallXAxis( int handle ) : base( handle)
{
	try
	{
		__m_VCL_MinTick = new BasicAxisValue( this, "MinTick");
		__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallXAxis( Vcl.IVclContainer container, int handle, WaterfallXAxis other ) : base( container, handle, other )
{
	try
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		
		if( other == null )
		{
			__m_VCL_MinTick = new BasicAxisValue( this, "MinTick" );
			__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick" );
			return; // ==>
		}
	
		// Ticks are copied first. If the source is still in storage mode, only its assigned
		// Samples and Reversed are copied, and its native side is not consulted.
		__m_VCL_MinTick = new BasicAxisValue( this, "MinTick", other.MinTick );
		__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick", other.MaxTick );
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Samples.IsAssigned() )
				Samples = other.__VCL_TMP_Storage__.Samples.Get();
			
			if( other.__VCL_TMP_Storage__.Reversed.IsAssigned() )
				Reversed = other.__VCL_TMP_Storage__.Reversed.Get();
			
			return; // ==>
		}
		
		// A source with neither storage nor a handle has only defaults, so both values are left
		// unset here.
		if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
			return; // ==>
	
		// These reads go to the source's native axis. The writes land in this axis's storage if it
		// has one, otherwise in its native axis, or in a new storage if it has no handle.
		Samples = other.Samples;
		Reversed = other.Reversed;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallXAxis( Vcl.IVclContainer container, int handle ) : base( container, handle )
{
	try
	{
		// Storage mode comes from the container alone. Unlike the copying constructors, no values
		// are set.
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		__m_VCL_MinTick = new BasicAxisValue( this, "MinTick");
		__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallXAxis( Vcl.IVclContainer container, string property_name, WaterfallXAxis other ) : base( container, property_name, other )
{
	try
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		
		if( other == null )
		{
			__m_VCL_MinTick = new BasicAxisValue( this, "MinTick" );
			__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick" );
			return; // ==>
		}
	
		__m_VCL_MinTick = new BasicAxisValue( this, "MinTick", other.MinTick );
		__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick", other.MaxTick );
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Samples.IsAssigned() )
				Samples = other.__VCL_TMP_Storage__.Samples.Get();
			
			if( other.__VCL_TMP_Storage__.Reversed.IsAssigned() )
				Reversed = other.__VCL_TMP_Storage__.Reversed.Get();
			
			return; // ==>
		}
		
		if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
			return; // ==>
	
		Samples = other.Samples;
		Reversed = other.Reversed;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallXAxis( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
{
	try
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		__m_VCL_MinTick = new BasicAxisValue( this, "MinTick");
		__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallXAxis( Vcl.IVclContainer container ) : base( container )
{
	try
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		__m_VCL_MinTick = new BasicAxisValue( this, "MinTick");
		__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public WaterfallXAxis() : base()
{
	try
	{
		// With no container, the axis starts in storage mode unconditionally.
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__m_VCL_MinTick = new BasicAxisValue( this, "MinTick");
		__m_VCL_MaxTick = new BasicAxisValue( this, "MaxTick");
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}
/// <summary>
/// Returns at once when m_IsDisposed is set. Otherwise it disposes the storage if it implements
/// IDisposable, then each non-null tick.
/// </summary>
void de()
{
	if( m_IsDisposed )
		return; // ==>
	
	if( __VCL_TMP_Storage__ != null )
	{
		if( __VCL_TMP_Storage__ as IDisposable != null )
			( __VCL_TMP_Storage__ as IDisposable ).Dispose();
	}
	if( __m_VCL_MinTick != null )
		__m_VCL_MinTick.Dispose();
	if( __m_VCL_MaxTick != null )
		__m_VCL_MaxTick.Dispose();
}
protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		try
		{
			de();
		}
		finally
		{
			// Base disposal still runs if disposing the storage or a tick throws.
			base.Dispose( true );
		}
	}
	else
		base.Dispose( false );
}
}

}
}
