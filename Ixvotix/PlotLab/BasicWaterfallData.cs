/*
 * Wraps a native waterfall data object and lets SampleRate be set before that object exists. While
 * the temporary storage object exists, SampleRate is read from and written to it, and the native
 * object is not touched. VCL_PopulateFromStorage writes any assigned value to the native side and
 * drops the storage, and VCL_PopulateStorage builds a new storage from the native value. AddData,
 * SetData, Clear and GetData have no storage fallback and pass straight to the native handle.
 * Constructors take storage mode from the container and can copy SampleRate from another instance.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;


namespace Ixvotix
{
namespace PlotLab
{
[Description(@"Basic waterfall data class.")]
[ToolboxItem(false)]
public class BasicWaterfallData : Vcl.VclProperty
{
public override bool Get_Has_Storage()
{
	return __VCL_TMP_Storage__ != null;
}
public override void VCL_PopulateStorage( bool InvalidateHandle )
{
	// Creates storage only once. Storage created after the handle exists takes the native
	// SampleRate, so it survives handle recreation.
	if( __VCL_TMP_Storage__ == null )
	{
		__T_VCL_TMP_STORAGE__ TempStorage = new __T_VCL_TMP_STORAGE__();
		if( Get_Own_Handle() != 0 )
		{
			TempStorage.SampleRate.Set( Native.TSLBasicWaterfallData.GetSampleRateProp( Get_Own_Handle() ) );
		}

		__VCL_TMP_Storage__ = TempStorage;
		
	}

	base.VCL_PopulateStorage( InvalidateHandle );
}
public override void VCL_PopulateFromStorage()
{
	// The stored sample rate, if assigned, is written to the native object before storage is
	// released.
	if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
	{
		// The field is cleared before the native write, so later SampleRate reads and writes go to
		// the native object rather than to the storage being released.
		__T_VCL_TMP_STORAGE__ TempVar = __VCL_TMP_Storage__;
		__VCL_TMP_Storage__ = null;
		if( TempVar.SampleRate.IsAssigned() )
			Native.TSLBasicWaterfallData.SetSampleRateProp( Get_Own_Handle(), TempVar.SampleRate.Get() );
		
		if( TempVar as IDisposable != null )
			( TempVar as IDisposable ).Dispose();
	}

	base.VCL_PopulateFromStorage();
}

/// <summary>
/// Holds property values while they are kept locally. IsAssigned tells a set value apart from one
/// never set, so only set values are flushed or copied.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
	public Vcl.VclTmpStorage< double > SampleRate;
}

private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

[Description(@"The sample data rate.")]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
[Browsable(false)]
public double SampleRate
{
	get
	{
		// Storage takes priority even when a handle exists. With neither storage nor a handle, 0.0
		// is returned.
		if( __VCL_TMP_Storage__ != null )
		return __VCL_TMP_Storage__.SampleRate.Get();
		
		if( Get_Own_Handle() != 0 )
			return Native.TSLBasicWaterfallData.GetSampleRateProp( Get_Own_Handle() );
		
		return 0.0;
	}

	set
	{
		// Example: SampleRate = 48000 with no handle and no storage creates storage and keeps
		// 48000 there until VCL_PopulateFromStorage writes it out.
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.SampleRate.Set( value );
		else
			Native.TSLBasicWaterfallData.SetSampleRateProp( Get_Own_Handle(), value );
	}
}
/// <summary>
/// Unlike SampleRate, the data methods keep nothing locally and pass whatever Get_Own_Handle
/// returns straight to the native calls.
/// </summary>
public void AddData( Ixvotix.SignalLab.IntegerBuffer ABufer )
{
	Native.TSLBasicWaterfallData.AddData( Get_Own_Handle(), ABufer );
}
public void AddData( Ixvotix.SignalLab.RealBuffer ABufer )
{
	Native.TSLBasicWaterfallData.AddData( Get_Own_Handle(), ABufer );
}
public void SetData( uint AIndex, Ixvotix.SignalLab.IntegerBuffer ABufer )
{
	Native.TSLBasicWaterfallData.SetData( Get_Own_Handle(), AIndex, ABufer );
}
public void SetData( uint AIndex, Ixvotix.SignalLab.RealBuffer ABufer )
{
	Native.TSLBasicWaterfallData.SetData( Get_Own_Handle(), AIndex, ABufer );
}
public virtual void Clear()
{
	Native.TSLBasicWaterfallData.Clear( Get_Own_Handle() );
}
public double[,] GetData()
{
	return Native.TSLBasicWaterfallData.GetData( Get_Own_Handle() );
}
public double[,] GetDrawData()
{
	return Native.TSLBasicWaterfallData.GetData( Get_Own_Handle() );
}

/// <summary>
/// Drops any stored SampleRate without writing it to the native object, unlike
/// VCL_PopulateFromStorage.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
		__T_VCL_TMP_STORAGE__ TempVar = __VCL_TMP_Storage__;
		__VCL_TMP_Storage__ = null;
		if( TempVar as IDisposable != null )
			( TempVar as IDisposable ).Dispose();
	}

	base.VCL_DestroyIntStorge();
}
public BasicWaterfallData( int handle ) : base( handle)
{
}

public BasicWaterfallData( Vcl.IVclContainer container, int handle, BasicWaterfallData other ) : base( container, handle, other )
{
	try
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		
		if( other == null )
			return; // ==>
	
		// A source still in storage mode gives only its assigned value, and its native side is not
		// read.
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.SampleRate.IsAssigned() )
				SampleRate = other.__VCL_TMP_Storage__.SampleRate.Get();
			
			return; // ==>
		}
		
		// A source with neither storage nor a handle holds only defaults, so nothing is copied.
		if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
			return; // ==>
	
		// Reads the source's native value. The write lands in this instance's storage when it has
		// one, and otherwise in its native object.
		SampleRate = other.SampleRate;
	}
	catch
	{
		// Releases what the base constructor set up before rethrowing, because the caller never
		// receives the half-built object.
		base.Dispose( true );
		throw;
	}
}

public BasicWaterfallData( Vcl.IVclContainer container, int handle ) : base( container, handle )
{
	try
	{
		if( !container.Get_Has_Storage() )
			return; // ==>
	
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public BasicWaterfallData( Vcl.IVclContainer container, string property_name, BasicWaterfallData other ) : base( container, property_name, other )
{
	try
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		
		if( other == null )
			return; // ==>
	
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.SampleRate.IsAssigned() )
				SampleRate = other.__VCL_TMP_Storage__.SampleRate.Get();
			
			return; // ==>
		}
		
		if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
			return; // ==>
	
		SampleRate = other.SampleRate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public BasicWaterfallData( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
{
	try
	{
		if( !container.Get_Has_Storage() )
			return; // ==>
	
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public BasicWaterfallData( Vcl.IVclContainer container ) : base( container )
{
	try
	{
		if( !container.Get_Has_Storage() )
			return; // ==>
	
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}

public BasicWaterfallData() : base()
{
	try
	{
		// With no container, the instance starts in storage mode unconditionally.
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
}
/// <summary>
/// Returns at once when m_IsDisposed is already set. Otherwise it disposes the storage only if it
/// implements IDisposable.
/// </summary>
void dd()
{
	if( m_IsDisposed )
		return; // ==>
	
	if( __VCL_TMP_Storage__ != null )
	{
		if( __VCL_TMP_Storage__ as IDisposable != null )
			( __VCL_TMP_Storage__ as IDisposable ).Dispose();
	}
}
protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		try
		{
			dd();
		}
		finally
		{
			// Runs in finally so base disposal still happens if releasing the storage throws.
			base.Dispose( true );
		}
	}
	else
		base.Dispose( false );
}
}

}
}
