/*
 * Wraps a native toolbar-position property object and reads and writes its CoordinateMode and
 * HostView as integer properties on the native handle. When no handle is owned, or the container
 * asks for storage, the values are held in a private temporary buffer instead. VCL_PopulateStorage
 * takes a snapshot of the live values into that buffer. VCL_PopulateFromStorage writes the
 * buffered values back once a handle exists and then drops the buffer. The constructors decide
 * from the container whether to start buffered, and the copying constructors take values from the
 * other instance's buffer or from its live properties.
 */
using System;
using Vcl;
using Ixvotix;

namespace Ixvotix.PlotLab
{
/// <summary>
/// ToolBar position position property class.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("ToolBar position position property class.")]
public class ToolBarPosition : SignalLab.CoordinateOffset
{
	/// <summary>
	/// Holds one slot per property that may or may not be assigned; only assigned slots are copied
	/// back or copied across.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<SignalLab.CoordinateMode> CoordinateMode = new Vcl.VclTmpStorage<SignalLab.CoordinateMode>();
		public Vcl.VclTmpStorage<ToolBarHostView> HostView = new Vcl.VclTmpStorage<ToolBarHostView>();
	}
	/// <summary>
	/// When null, every property get and set goes straight to the native handle; when non-null,
	/// they all use the buffer.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return ((__VCL_TMP_Storage__ != null) ? (true) : (false));
	}
	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		// An existing buffer is kept, so values set earlier while buffering are not overwritten by
		// a new snapshot.
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			// Without an own handle there are no live values to take, so both slots stay
			// unassigned.
			if( Get_Own_Handle() != 0 )
			{
				// The buffer field is still null here, so these getters read the native properties
				// rather than the new buffer.
				storage.CoordinateMode.Set( CoordinateMode );
				storage.HostView.Set( HostView );
			}
			__VCL_TMP_Storage__ = storage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}
	public override void VCL_PopulateFromStorage()
	{
		// With no handle or no buffer, nothing is written and any buffer is left in place for a
		// later call.
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			// Cleared before the setters run, so they write to the native handle instead of back
			// into the buffer.
			__VCL_TMP_Storage__ = null;
			if( storage.CoordinateMode.IsAssigned() )
				CoordinateMode = storage.CoordinateMode.Get();
			if( storage.HostView.IsAssigned() )
				HostView = storage.HostView.Get();
			(storage as System.IDisposable)?.Dispose();
		}
		base.VCL_PopulateFromStorage();
	}
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(SignalLab.CoordinateMode.cmCoordinate)]
	public SignalLab.CoordinateMode CoordinateMode
	{
		get
		{
			// While buffering, the slot is returned even if it was never assigned; the native
			// value is not consulted.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.CoordinateMode.Get();

			// The native property is an integer that is cast to the enum.
			return (SignalLab.CoordinateMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CoordinateMode" );
		}
		set
		{
			// Setting a value before any handle is owned starts buffering, so the value is kept
			// until it can be written back.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.CoordinateMode.Set( value );
			else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CoordinateMode", (int)( value ) );
		}
	}
	/// <summary>
	/// Only re-declares the base property to give the designer a default of 3; get and set pass
	/// through unchanged.
	/// </summary>
	[System.ComponentModel.DefaultValueAttribute(3)]
	new public int CX
	{
		get
		{
			return base.CX;
		}
		set
		{
			base.CX = value;
		}
	}
	[System.ComponentModel.DefaultValueAttribute(3)]
	new public int CY
	{
		get
		{
			return base.CY;
		}
		set
		{
			base.CY = value;
		}
	}
	/// <summary>
	/// Follows the same buffered-or-native rules as CoordinateMode.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(ToolBarHostView.hvMainView)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the view hosting the toolbar.")]
	public ToolBarHostView HostView
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.HostView.Get();

			return (ToolBarHostView) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "HostView" );
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.HostView.Set( value );
			else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "HostView", (int)( value ) );
		}
	}

	/// <summary>
	/// Discards buffered values without writing them to the native object.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}

	/* Constructor */ public ToolBarPosition( int handle ) : base( handle ) {}
	public ToolBarPosition( Vcl.IVclContainer container, int handle, ToolBarPosition other) : base( container, handle, other)
	{
		// Stays false if any step below throws, so the finally block disposes the base part of a
		// half-built object.
		bool __factory_completed = false;
		try
		{
		// If the container is buffering, the assignments below land in this new buffer rather than
		// on the handle.
		if( container.Get_Has_Storage() ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( other == null )
		{
			__factory_completed = true;
			return;
		}

		// Copies only the slots the other instance actually assigned; unassigned ones keep this
		// object's defaults.
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.CoordinateMode.IsAssigned() )
				CoordinateMode = other.__VCL_TMP_Storage__.CoordinateMode.Get();
			if( other.__VCL_TMP_Storage__.HostView.IsAssigned() )
				HostView = other.__VCL_TMP_Storage__.HostView.Get();
			__factory_completed = true;
			return;
		}

		// The other instance has neither a buffer nor a handle, so there is nothing to read from
		// it.
		if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
		{
			__factory_completed = true;
			return;
		}
		// Reads the other instance's live native values through its getters.
		CoordinateMode = other.CoordinateMode;
		HostView = other.HostView;
		__factory_completed = true;
		}
		finally
		{
			if( !__factory_completed )
				base.Dispose( true );
		}
	}
	public ToolBarPosition( Vcl.IVclContainer container, int handle) : base( container, handle)
	{
		bool __factory_completed = false;
		try
		{
		if( !container.Get_Has_Storage() )
		{
			__factory_completed = true;
			return;
		}

		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__factory_completed = true;
		}
		finally
		{
			if( !__factory_completed )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Uses the same copy rules as the handle-based constructor, but the object is identified by
	/// property name.
	/// </summary>
	public ToolBarPosition( Vcl.IVclContainer container, string property_name, ToolBarPosition other) : base( container, property_name, other)
	{
		bool __factory_completed = false;
		try
		{
		if( container.Get_Has_Storage() ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( other == null )
		{
			__factory_completed = true;
			return;
		}

		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.CoordinateMode.IsAssigned() )
				CoordinateMode = other.__VCL_TMP_Storage__.CoordinateMode.Get();
			if( other.__VCL_TMP_Storage__.HostView.IsAssigned() )
				HostView = other.__VCL_TMP_Storage__.HostView.Get();
			__factory_completed = true;
			return;
		}

		if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
		{
			__factory_completed = true;
			return;
		}
		CoordinateMode = other.CoordinateMode;
		HostView = other.HostView;
		__factory_completed = true;
		}
		finally
		{
			if( !__factory_completed )
				base.Dispose( true );
		}
	}
	public ToolBarPosition( Vcl.IVclContainer container, string property_name) : base( container, property_name)
	{
		bool __factory_completed = false;
		try
		{
		if( !container.Get_Has_Storage() )
		{
			__factory_completed = true;
			return;
		}

		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__factory_completed = true;
		}
		finally
		{
			if( !__factory_completed )
				base.Dispose( true );
		}
	}
	public ToolBarPosition( Vcl.IVclContainer container) : base( container)
	{
		bool __factory_completed = false;
		try
		{
		if( !container.Get_Has_Storage() )
		{
			__factory_completed = true;
			return;
		}

		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__factory_completed = true;
		}
		finally
		{
			if( !__factory_completed )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Always starts buffered, so values set before a handle exists are held until
	/// VCL_PopulateFromStorage.
	/// </summary>
	public ToolBarPosition() : base()
	{
		bool __factory_completed = false;
		try
		{
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__factory_completed = true;
		}
		finally
		{
			if( !__factory_completed )
				base.Dispose( true );
		}
	}

	private void __dispose_tmp_storage()
	{
		// An already disposed object does not dispose its buffer a second time.
		if( m_IsDisposed )
			return;

		(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
	}
	/// <summary>
	/// The buffer is disposed only when disposing is true, and the base is disposed even if that
	/// step throws.
	/// </summary>
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if( disposing )
		{
			try
			{
		__dispose_tmp_storage();
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
		else
		{
			base.Dispose( disposing );
		}
	}
}
}
