/*
 * Exposes BarWidth, GrayScale and a Colors collection for a level view. Each property is read or
 * written through the native handle, or through a temporary storage object when there is no
 * handle. Setters used while Get_Own_Handle() returns 0 write into storage. VCL_PopulateStorage
 * snapshots the live native values into new storage. Once a handle exists, VCL_PopulateFromStorage
 * replays the assigned stored values onto it and drops the storage. Constructors create storage
 * when their container reports storage. Copy constructors copy Colors from another view, and copy
 * BarWidth and GrayScale from that view's storage or from its live values.
 */
using System;

namespace Ixvotix.PlotLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Basic abstract class for level display views")]
public class BasicLevelDisplayLevelView : TrackingOptionalAxis
{
	private LevelDisplayColors __m_VCL_Colors;

	/// <summary>
	/// Holds property values that cannot reach the native side yet. IsAssigned on each field tells
	/// which values were actually set, so only those are replayed later.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Int32> BarWidth;
		public Vcl.VclTmpStorage<bool> GrayScale;
	}
	/// <summary>
	/// While this is non-null, the BarWidth and GrayScale accessors use it instead of the native
	/// handle, even when a handle exists.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	/// <summary>
	/// Storage is created only once. The native values are read before the new object is assigned
	/// to the field, so the getters still read from the handle and not from the empty storage. With
	/// no handle, the storage is left with nothing assigned.
	/// </summary>
	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				storage.BarWidth.Set( this.BarWidth );
				storage.GrayScale.Set( this.GrayScale );
			}
			__VCL_TMP_Storage__ = storage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// Nothing happens without a handle, and any storage is kept until one exists.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before the values are written back, so the setters go to
				// the native handle instead of into storage again. Values that were never assigned
				// are skipped, and the native side keeps its own values for them.
				__VCL_TMP_Storage__ = null;
				if( storage.BarWidth.IsAssigned() )
					this.BarWidth = storage.BarWidth.Get();
				if( storage.GrayScale.IsAssigned() )
					this.GrayScale = storage.GrayScale.Get();
				System.IDisposable disposable = storage as System.IDisposable;
				if( disposable != null ) disposable.Dispose();
			}
		}

		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Content )]
	[System.ComponentModel.Description("Collection of alternative colors to be used by the level axis.")]
    [System.ComponentModel.Browsable(true)]
	public LevelDisplayColors Colors
	{
		get
		{
			return __m_VCL_Colors;
		}
		// As with Axis, the old Colors child is removed and a new collection is built from value
		// instead of storing value itself.
		set
		{
			Remove_VCL_Child( __m_VCL_Colors );
			__m_VCL_Colors = new LevelDisplayColors( this, "Colors", value );
		}
	}

	[System.ComponentModel.Description("Specifies the width of the color bar.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(14)]
    [System.ComponentModel.Browsable(true)]
	public Int32 BarWidth
	{
		// Lookup order is storage first, then the native handle, then 14. The last value matches
		// DefaultValue(14). For example, with no storage and handle 0 the getter returns 14.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.BarWidth.Get();

			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "BarWidth" );
			}

			return 14;
		}
		set
		{
            // Without a handle, storage is created on demand so that the value is not lost. With a
            // handle but existing storage, the value still goes to storage until
            // VCL_PopulateFromStorage runs.
            if (Get_Own_Handle() == 0)
            {
                if (__VCL_TMP_Storage__ == null)
                {
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                }
            }

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.BarWidth.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "BarWidth", value );
		}
	}

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Description("Specifies Gray scale or color data view.")]
	public bool GrayScale
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.GrayScale.Get();

			if( Get_Own_Handle() != 0 )
			{
				// The native side keeps GrayScale as an integer, and any nonzero value reads as
				// true.
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "GrayScale" ) != 0;
			}

			return false;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
            if (Get_Own_Handle() == 0)
            {
                if (__VCL_TMP_Storage__ == null)
                {
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                }
            }

			// Written natively as 1 for true and 0 for false.
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.GrayScale.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "GrayScale",
					value ? (1) : (0) );
		}
	}

	/// <summary>
	/// Discards stored values without replaying them, then clears the Colors storage, then the base
	/// class's storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
			if( disposable != null ) disposable.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		if( __m_VCL_Colors != null )
			__m_VCL_Colors.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public BasicLevelDisplayLevelView( Int32 handle ) : base( handle )
	{
		try
		{
		__m_VCL_Colors = new LevelDisplayColors( this, "Colors" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// When the container has storage, this view gets storage too, so the values copied below land
	/// in storage instead of going to a handle.
	/// </summary>
	public BasicLevelDisplayLevelView( Vcl.IVclContainer container, Int32 handle, BasicLevelDisplayLevelView other ) : base( container, handle, other )
	{
		try
		{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		// With a null other, Colors gets its defaults.
		if( other == null )
		{
			__m_VCL_Colors = new LevelDisplayColors( this, "Colors" );
			return;
		}
		__m_VCL_Colors = new LevelDisplayColors( this, "Colors", other.Colors );
		// When the other view holds storage, only its assigned fields are copied, and the
		// remaining fields of this view stay unassigned.
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.BarWidth.IsAssigned() )
				this.BarWidth = other.__VCL_TMP_Storage__.BarWidth.Get();
			if( other.__VCL_TMP_Storage__.GrayScale.IsAssigned() )
				this.GrayScale = other.__VCL_TMP_Storage__.GrayScale.Get();
			return;
		}
		// The other view has no storage field at this point. If it also has no handle, its getters
		// would only yield 14 and false, so nothing is copied.
		if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
			return;
		// Otherwise the live values are read through the other view's getters, which may query its
		// native handle.
		this.BarWidth = other.BarWidth;
		this.GrayScale = other.GrayScale;
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public BasicLevelDisplayLevelView( Vcl.IVclContainer container, Int32 handle ) : base( container, handle )
	{
		try
		{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__m_VCL_Colors = new LevelDisplayColors( this, "Colors" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public BasicLevelDisplayLevelView( Vcl.IVclContainer container, string property_name, BasicLevelDisplayLevelView other ) : base( container, property_name, other )
	{
		try
		{
		// Same copying rules as the container-and-handle copy constructor above.
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( other == null )
		{
			__m_VCL_Colors = new LevelDisplayColors( this, "Colors" );
			return;
		}
		__m_VCL_Colors = new LevelDisplayColors( this, "Colors", other.Colors );
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.BarWidth.IsAssigned() )
				this.BarWidth = other.__VCL_TMP_Storage__.BarWidth.Get();
			if( other.__VCL_TMP_Storage__.GrayScale.IsAssigned() )
				this.GrayScale = other.__VCL_TMP_Storage__.GrayScale.Get();
			return;
		}
		if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
			return;
		this.BarWidth = other.BarWidth;
		this.GrayScale = other.GrayScale;
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public BasicLevelDisplayLevelView( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__m_VCL_Colors = new LevelDisplayColors( this, "Colors" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public BasicLevelDisplayLevelView( Vcl.IVclContainer container ) : base( container )
	{
		try
		{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__m_VCL_Colors = new LevelDisplayColors( this, "Colors" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Storage is always created here, so values set before a handle exists are kept.
	/// </summary>
	public BasicLevelDisplayLevelView()
	{
		try
		{
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		__m_VCL_Colors = new LevelDisplayColors( this, "Colors" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Returns early once m_IsDisposed is set. Otherwise it disposes the storage only if its type
	/// implements IDisposable, and then disposes Colors.
	/// </summary>
	void __DestroyMembers()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
			if( disposable != null ) disposable.Dispose();
		}
		{
		System.IDisposable colors = __m_VCL_Colors;
		if( colors != null ) colors.Dispose();
		}
	}

	/// <summary>
	/// The finally block runs base.Dispose(true) even if member disposal throws. Dispose(false)
	/// skips the members.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
	{
		if( disposing )
		{
			try
			{
			__DestroyMembers();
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
