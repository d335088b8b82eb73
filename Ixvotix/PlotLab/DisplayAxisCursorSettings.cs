/*
 * Holds one boolean cursor setting, SnapToSample, which lives either in a native object reached
 * through a handle or in a private pending-value store. Reads check the store first, then the
 * native property by name, and fall back to false. VCL_PopulateStorage snapshots the native value
 * into the store, and VCL_PopulateFromStorage pushes an assigned value back and drops the store.
 * Called in that order, they move the setting out of the native object and back again.
 */
namespace Ixvotix.PlotLab
{

[global::System.ComponentModel.ToolboxItem(false)]
[global::System.ComponentModel.Description("Cursor axis settings class.")]
public class DisplayAxisCursorSettings : global::Vcl.VclProperty
{
	/// <summary>
	/// Pending values kept apart from the native object; each entry records whether it was ever
	/// assigned, so only values that were set are pushed back.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public global::Vcl.VclTmpStorage<bool> SnapToSample;
	}
	
	/// <summary>
	/// Null routes reads and writes to the native property; non-null routes them here, even when a
	/// handle exists.
	/// </summary>
	private DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
		
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ storage = new DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ ();
		
			// The getter runs while the field is still null, so it reads the native property;
			// assigning the store first would make it read the empty store instead.
			if( Get_Own_Handle() != 0 )
			{
				storage.SnapToSample.Set( SnapToSample );
			}
			
			__VCL_TMP_Storage__ = storage;

		}
		
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		// Needs both a handle to write to and a store to read from; otherwise only the base call
		// runs.
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			
			// The store is detached before the assignment, so the setter finds no store and writes
			// natively instead of back into it.
			__VCL_TMP_Storage__ = null;
			
			// An unassigned entry is skipped, leaving the native value as it was.
			if( storage.SnapToSample.IsAssigned() )
			{
				SnapToSample = storage.SnapToSample.Get();
			}
			
			if( storage is global::System.IDisposable)
			{
				( ( global::System.IDisposable)( storage ) ).Dispose();
			}
		}
		
		base.VCL_PopulateFromStorage();
	}

	[global::System.ComponentModel.Description("Specifies if the cursor will snap to the nearest sample.")]
	[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.DefaultValue(false)]
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.Browsable(true)]
	public bool SnapToSample
	{
		get
		{
			bool result;
			// Example: with no store and no handle the result is false, matching the DefaultValue
			// attribute.
			if( __VCL_TMP_Storage__ != null)
			{
				result = __VCL_TMP_Storage__.SnapToSample.Get();
			}
			
			else
			if(Get_Own_Handle() != 0)
			{
				result = global::Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SnapToSample" ) != 0;
			}
			
			else result = false;
			
			return result;
		}
		
		set
		{
			// With neither a handle nor a store, a store is created so the value is kept; setting
			// true on a fresh unattached instance records true as pending.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ ();
			
			// Once a store exists it takes priority over the handle; the native write, sending 1
			// or 0, happens only when there is no store.
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.SnapToSample.Set( value );
			}
			
			else
			global::Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "SnapToSample",  value ? 1 : 0 );
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// Pending values are disposed and dropped without being written anywhere.
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is global::System.IDisposable )
				( ( global::System.IDisposable )( __VCL_TMP_Storage__ ) ).Dispose();
			
			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}

	public DisplayAxisCursorSettings( int handle ) : base( handle )
	{
	}

	/// <summary>
	/// Starts with an empty store when the container has one, then copies from other only what
	/// other actually holds.
	/// </summary>
	public DisplayAxisCursorSettings( global::Vcl.IVclContainer container, int handle, DisplayAxisCursorSettings other ) : base( container, handle, other )
	{
		try
		{
		if( container.Get_Has_Storage() )
		{
			__VCL_TMP_Storage__ = new DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ ();
		}
			
		if( other == null ) return;
		// Other's pending value is copied only if assigned, and through the setter, so it lands in
		// this object's store or native property.
		if( other.__VCL_TMP_Storage__ != null)
		{
			if( other.__VCL_TMP_Storage__.SnapToSample.IsAssigned() )
			{
				SnapToSample = other.__VCL_TMP_Storage__.SnapToSample.Get();
			}
	
			return;
		}
		
		else
		if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
		{
			return;
		}
		
		// Reached when other has no pending store but does report storage or a handle, so its
		// getter supplies the current value; with neither, the earlier return leaves the default
		// in place.
		SnapToSample = other.SnapToSample;
		}
		catch
		{
			// A failed constructor releases what the base already set up before rethrowing.
			base.Dispose( true );
			throw;
		}
	}

	public DisplayAxisCursorSettings( global::Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		try
		{
		if( !container.Get_Has_Storage() )
		{
			return;
		}
			
		__VCL_TMP_Storage__ = new DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ ();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Same copying rules as the handle-based copy constructor, but the base locates the native
	/// object by property name.
	/// </summary>
	public DisplayAxisCursorSettings( global::Vcl.IVclContainer container, string property_name, DisplayAxisCursorSettings other ) : base( container, property_name, other )
	{
		try
		{
		if( container.Get_Has_Storage() )
		{
			__VCL_TMP_Storage__ = new DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ ();
		}
			
		if( other == null ) return;
		if( other.__VCL_TMP_Storage__ != null)
		{
			if( other.__VCL_TMP_Storage__.SnapToSample.IsAssigned() )
			{
				SnapToSample = other.__VCL_TMP_Storage__.SnapToSample.Get();
			}
	
			return;
		}
		
		else
		if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
		{
			return;
		}
		
		SnapToSample = other.SnapToSample;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DisplayAxisCursorSettings( global::Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
		if( !container.Get_Has_Storage() )
		{
			return;
		}
			
		__VCL_TMP_Storage__ = new DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ ();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DisplayAxisCursorSettings( global::Vcl.IVclContainer container ) : base( container )
	{
		try
		{
		if( !container.Get_Has_Storage() )
		{
			return;
		}
			
		__VCL_TMP_Storage__ = new DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ ();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// With no container or handle the value starts out pending, so a standalone instance keeps its
	/// own setting.
	/// </summary>
	public DisplayAxisCursorSettings()
	{
		try
		{
		__VCL_TMP_Storage__ = new DisplayAxisCursorSettings.__T_VCL_TMP_STORAGE__ ();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    protected override void Dispose( bool disposing )
    {
		// The finally block makes the base teardown run even if releasing the store throws.
		if( disposing )
		{
			try
			{
				protected_Dispose();
			}
			
			finally
			{
				base.Dispose( true );
			}
		}
		
		else
			base.Dispose( false );

    }
		
	private void protected_Dispose()
	{
		// Skips the work once the base reports disposal.
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is global::System.IDisposable )
				( ( global::System.IDisposable )( __VCL_TMP_Storage__ ) ).Dispose();
		}
	}
	
}
}
