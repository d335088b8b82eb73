/*
 * Adds a MaxAxisMode setting on top of the scope axis value, using the same two-mode scheme as its
 * base classes. Mode sits in this class's own temporary record while storage mode is on; otherwise
 * it is read and written as an integer native property through the VCL handle. Storage population,
 * restore and discard handle Mode first and then call ScopeAxisValue, so Tick, Range and DataValue
 * follow. Constructors take storage mode from the container and may copy Mode from another
 * instance, and Dispose releases the record before the base chain.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix.PlotLab;

namespace Ixvotix.PlotLab
{

[System.ComponentModel.Description("Max Axis Value settings class.")]
[System.ComponentModel.ToolboxItem(false)]
public class MaxScopeAxisValue : ScopeAxisValue
{
/// <summary>
/// This private record is separate from the base class's record of the same name, and each level
/// buffers only its own properties.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
public
	Vcl.VclTmpStorage<MaxAxisMode> Mode;
}; // __T_VCL_TMP_STORAGE__

__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	/// <summary>
	/// Reports only this level's record, not the records kept by the base classes.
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
            // The record is attached only after Mode is read, so the getter still reads the native
            // value instead of the empty record.
            __T_VCL_TMP_STORAGE__ tmp_storage = new __T_VCL_TMP_STORAGE__();
            if( Get_Own_Handle() != 0 )
            {
                tmp_storage.Mode.Set( Mode );
            }

            __VCL_TMP_Storage__ = tmp_storage;
        }

        base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
        if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
        {
            __T_VCL_TMP_STORAGE__ tmp_storage = __VCL_TMP_Storage__;
            // The field is cleared first so the Mode setter writes to the native object rather
            // than back into this record.
            __VCL_TMP_Storage__ = null;
            if( tmp_storage.Mode.IsAssigned() )
                Mode = tmp_storage.Mode.Get();

			System.IDisposable disp = tmp_storage as System.IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}
		}

        base.VCL_PopulateFromStorage();
    }

	[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(MaxAxisMode.maxmaNone), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the way the value will be calculated.")]
	public MaxAxisMode Mode {
		// Without a record the getter always reads the native integer through the handle and casts
		// it to MaxAxisMode.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Mode.Get();

			return (MaxAxisMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
		}
		set {
			// With no handle the record is created on first write, so a mode set early is held
			// until it is flushed.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Mode.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int) value );
		}
	}

/// <summary>
/// Buffered Mode is thrown away unwritten, and then the base levels discard their own records.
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

	base.VCL_DestroyIntStorge();
}

	/// <summary>
	/// A handle-based instance gets no record, so Mode goes straight to the native object.
	/// </summary>
	public MaxScopeAxisValue(int handle) : base(handle)
	{
	}

	public MaxScopeAxisValue(Vcl.IVclContainer container, int handle, MaxScopeAxisValue other) : base(container, handle, other)
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if (other == null) 
			return;
		// Copy order: assigned values from other's record; nothing when other has neither record
		// nor handle; otherwise other's native Mode.
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
				Mode = other.__VCL_TMP_Storage__.Mode.Get();

		}

		else
		if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
		{
		}
		else
			Mode = other.Mode;

	}

	public MaxScopeAxisValue(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		// Outside a buffered container no record is made and Mode uses the handle.
		if (!container.Get_Has_Storage()) 
			return;
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	public MaxScopeAxisValue(Vcl.IVclContainer container, string property_name, MaxScopeAxisValue other) : base(container, property_name, other)
	{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if (other == null) 
			return;
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
				Mode = other.__VCL_TMP_Storage__.Mode.Get();

		}

		else
		if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
		{
		}
		else
			Mode = other.Mode;

	}

	public MaxScopeAxisValue(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		if (!container.Get_Has_Storage()) 
			return;
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	public MaxScopeAxisValue(Vcl.IVclContainer container) : base(container)
	{
		if (!container.Get_Has_Storage()) 
			return;
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	public MaxScopeAxisValue()
	{
			// With no container or handle, this instance always buffers Mode.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if( disposing )
		{
			// The finally block runs base cleanup even if releasing the record throws.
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
		// Already disposed instances skip releasing the record again.
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable disp = __VCL_TMP_Storage__ as System.IDisposable;
			if( disp != null )
				disp.Dispose();
		}
	}
}; //class  MaxScopeAxisValue

} // Ixvotix.PlotLab namespace
