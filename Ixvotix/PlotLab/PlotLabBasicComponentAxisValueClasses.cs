/*
 * Holds an axis limit whose DataValue lives either in the native object reached through the VCL
 * handle or, while storage mode is on, in a managed temporary record. Every DataValue read and
 * write checks the record first, then the handle, so one instance never mixes the two sources.
 * VCL_PopulateStorage copies native values into a new record, VCL_PopulateFromStorage writes
 * recorded values back to the native object, and VCL_DestroyIntStorge discards them, also for
 * Range; each then calls the base class. Constructors take storage mode from the container, and
 * Dispose releases the record and Range before the base.
 */
using System;
using System.Runtime.InteropServices;    
using Vcl;
using Ixvotix.PlotLab;


namespace Ixvotix.PlotLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Basic abstract class for axis values.")]
public class BasicScopeAxisValue : BasicAxisValue
{
/// <summary>
/// A plain number assigned to an axis limit becomes a standalone value holding it.
/// </summary>
public static implicit operator BasicScopeAxisValue( double AValue )
{
    // The parameterless constructor always creates a record, so the converted value is kept
    // without any native handle.
    BasicScopeAxisValue AResult = new BasicScopeAxisValue();
    AResult.Value = AValue;
    return AResult;
}
/// <summary>
/// VclTmpStorage tracks whether a value was ever set, so only assigned entries are copied back
/// later.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
public
	Vcl.VclTmpStorage<double> DataValue;
}; // __T_VCL_TMP_STORAGE__

/// <summary>
/// While this is null, DataValue goes through the native handle, or reads 0 when there is no handle
/// either.
/// </summary>
__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	/// <summary>
	/// Every constructor assigns this field, so Range is not null after construction; the setter
	/// replaces it rather than changing it.
	/// </summary>
	DisplayValueRange __m_VCL_Range = null;

	/// <summary>
	/// Returns true exactly when a record exists; child constructors call this on their container
	/// to decide their own storage mode.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Get_Has_Storage()
    {
        int by = 0;
        if( __VCL_TMP_Storage__ != null )
            by = 1;
        return by != 0;
    }

    public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
    {
        if( __VCL_TMP_Storage__ == null )
        {
            __T_VCL_TMP_STORAGE__ tmp_storage = new __T_VCL_TMP_STORAGE__();
            if( Get_Own_Handle() != 0 )
            {
                tmp_storage.DataValue.Set( DataValue );
            }

            // The record is attached only after the copy: while the field is still null, the
            // DataValue getter reads the native value, and attaching first would read the empty
            // record. An existing record is left as is, so a second call keeps buffered values.
            __VCL_TMP_Storage__ = tmp_storage;
        }

        base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
        if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
        {
            __T_VCL_TMP_STORAGE__ tmp_storage = __VCL_TMP_Storage__;
            // Clearing the field before the write makes the DataValue setter take the native path
            // instead of writing back into the record being flushed.
            __VCL_TMP_Storage__ = null;
            if( tmp_storage.DataValue.IsAssigned() )
                DataValue = tmp_storage.DataValue.Get();

			System.IDisposable disp = tmp_storage as System.IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}
		}

        base.VCL_PopulateFromStorage();
    }

	[System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the range of the value.")]
    public DisplayValueRange Range
    {
		get
		{
			return __m_VCL_Range;
		}

		set
		{
			// The old child is removed and a new one built from the assigned value, so this object
			// owns a copy, not the caller's instance.
			Remove_VCL_Child( __m_VCL_Range );
			__m_VCL_Range = new DisplayValueRange( this,  "Range", value );
		}
    }

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("User defined axis data value if AutoScale is False.")]
	public double DataValue
	{
		get
		{
			double rv;
			if( __VCL_TMP_Storage__ != null )
				rv = __VCL_TMP_Storage__.DataValue.Get();

			else
			if( Get_Own_Handle() != 0 )
			{
				rv = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "DataValue" );
			}

			else
				rv = 0d;

			return rv;
		}

		set
		{
			// Without a handle the record is created on first write, so a value such as 2.5 set
			// early is held until VCL_PopulateFromStorage writes it to the native object.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.DataValue.Set( value );

			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "DataValue", value );
		}
	}

/// <summary>
/// Drops buffered values without writing them to the native object, unlike VCL_PopulateFromStorage,
/// and clears Range's storage the same way.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
		System.IDisposable disp = __VCL_TMP_Storage__ as System.IDisposable;
		if( disp != null )
			disp.Dispose();

		__VCL_TMP_Storage__ = null;
	}
	__m_VCL_Range.VCL_DestroyIntStorge();

	base.VCL_DestroyIntStorge();
}

	public BasicScopeAxisValue(int handle) : base(handle)
	{
     __m_VCL_Range = new DisplayValueRange( this,  "Range" );
	}

	/// <summary>
	/// Copy constructor. When other is null it makes a default Range and returns.
	/// </summary>
	public BasicScopeAxisValue(Vcl.IVclContainer container, int handle, BasicScopeAxisValue other) : base(container, handle, other)
	{
		// Storage mode follows the container, so children of a buffered container are buffered
		// too.
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if (other == null)
		{
			__m_VCL_Range = new DisplayValueRange( this,  "Range" );
			return;
		}
          __m_VCL_Range = new DisplayValueRange( this,  "Range", other.Range );
		// Three cases: other's record supplies only assigned values; with neither record nor
		// handle other has nothing to copy; otherwise other's getter reads its native value.
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.DataValue.IsAssigned() )
				DataValue = other.__VCL_TMP_Storage__.DataValue.Get();

		}

		else
		if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
		{
		}
		else
			DataValue = other.DataValue;

	}

	public BasicScopeAxisValue(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
     __m_VCL_Range = new DisplayValueRange( this,  "Range" );
	}

	public BasicScopeAxisValue(Vcl.IVclContainer container, string property_name, BasicScopeAxisValue other) : base(container, property_name, other)
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if (other == null)
		{
			__m_VCL_Range = new DisplayValueRange( this,  "Range" );
			return;
		}
          __m_VCL_Range = new DisplayValueRange( this,  "Range", other.Range );
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.DataValue.IsAssigned() )
				DataValue = other.__VCL_TMP_Storage__.DataValue.Get();

		}

		else
		if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
		{
		}
		else
			DataValue = other.DataValue;

	}

	public BasicScopeAxisValue(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
     __m_VCL_Range = new DisplayValueRange( this,  "Range" );
	}

	public BasicScopeAxisValue(Vcl.IVclContainer container) : base(container)
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
     __m_VCL_Range = new DisplayValueRange( this,  "Range" );
	}

	/// <summary>
	/// No container or handle is given, so this instance always starts in storage mode.
	/// </summary>
	public BasicScopeAxisValue()
	{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
     __m_VCL_Range = new DisplayValueRange( this,  "Range" );
	}

	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if( disposing )
		{
			// The finally block runs base cleanup even if releasing the record or Range throws.
			try
			{
				VCL_DO_ON_DESTROY();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}

	private void VCL_DO_ON_DESTROY()
	{
		// Returning early on an already disposed instance keeps the record and Range from being
		// disposed a second time.
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable disp = __VCL_TMP_Storage__ as System.IDisposable;
			if( disp != null )
				disp.Dispose();
		}

		System.IDisposable range = __m_VCL_Range;
		if( range != null )
			range.Dispose();
	}
}; //class  BasicScopeAxisValue

} // Ixvotix.PlotLab namespace
