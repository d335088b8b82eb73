/*
 * Holds a display view's size settings: an automatic-size flag and a custom size (unsigned,
 * default 100). It uses the same two-place scheme as the background settings. Values sit in
 * private temporary storage until a native object exists, and after that they are read and written
 * through the VCL handle. Getters try storage, then the native property, then the default. The
 * populate methods move values from the native object into storage and back. The copying
 * constructors carry over only the values a source actually has.
 */
namespace Ixvotix
{
namespace PlotLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Display view size parameters class.")]
public class DisplayViewSize : Vcl.VclProperty
{
	/// <summary>
	/// Each entry records whether it was assigned, and only assigned entries are pushed to the
	/// native object or copied.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool>		AutoSize;
		public Vcl.VclTmpStorage<uint>		Size;
	}

	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		// The storage is present exactly when the temporary storage object exists.
		return (__VCL_TMP_Storage__ != null);
	}

	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();

			// The current values are snapshotted only when an own native handle exists. Otherwise
			// the storage starts empty.
			if( Get_Own_Handle() != 0 )
			{
				// Fetch Tmp Strage
				Storage.AutoSize.Set( AutoSize );
				Storage.Size.Set( Size );
			}

			__VCL_TMP_Storage__ = Storage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
			if( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				// The storage is nulled before assigning, so AutoSize and Size take their native
				// write path instead of refilling storage.
				__VCL_TMP_Storage__ = null;

				// Populate values
				if( Storage.AutoSize.IsAssigned() )

				{
					// Fill Storage
					// Populate
					AutoSize = Storage.AutoSize.Get();
				}
				if( Storage.Size.IsAssigned() )

				{
					// Fill Storage
					// Populate
					Size = Storage.Size.Get();
				}

				// Disposal happens only if the storage object implements IDisposable.
				System.IDisposable disposable = Storage as System.IDisposable;

				if( disposable != null )
				{
					disposable.Dispose();
					Storage = null;
				}

			}

		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.Description("Specifies the way the size of the view will be calculated.")]
	public bool AutoSize
	{
		get
		{
			bool Result;
			// Read order is storage, then the native "AutoSize" integer (nonzero means true), then
			// true.
			if( __VCL_TMP_Storage__ != null )
			{
				Result = __VCL_TMP_Storage__.AutoSize.Get();
				return Result;
			}
			else if( Get_Own_Handle() != 0 )
			{
				// From Native Code
				int VCLResult = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "AutoSize" );
				// Construct
				Result = (VCLResult != 0);
				return Result;
			}
			else
			{
				// Default Value
				Result = true;
				return Result;
			}
		}
		set
		{
			// Without an own handle, storage is created so the value is kept. For example, setting
			// false before a handle exists stores false for a later VCL_PopulateFromStorage.
			if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();


			// When the value goes to the native side, true is written as 1 and false as 0.
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.AutoSize.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "AutoSize", value ? 1 : 0 );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(100)]
	[System.ComponentModel.Description("Custom view size.")]
	public uint Size
	{
		get
		{
			uint Result;
			// Storage, if present, is used even when a native handle exists.
			if( __VCL_TMP_Storage__ != null )
			{
				Result = __VCL_TMP_Storage__.Size.Get();
				return Result;
			}
			else if( Get_Own_Handle() != 0 )
			{
				// From Native Code
				Result = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Size" );
				// The native value is read as an unsigned cardinal, so it needs no conversion.
				return Result;
			}
			else
			{
				// Default Value
				Result = 100;
				// With no storage and no handle, the size falls back to 100, which matches the
				// DefaultValue attribute.
				return Result;
			}
		}
		set
		{
			if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();


			// A native write happens only when there is an own handle and no storage.
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Size.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Size", value );
		}
	}

	/// <summary>
	/// Disposes and nulls the temporary storage, then lets the base class clear its own.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if ( __VCL_TMP_Storage__ != null )
		{
			// Destroy Value Contents
			System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;

			if( disposable != null )
			{
				disposable.Dispose();
			}

			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// This constructor creates no temporary storage.
	/// </summary>
	public DisplayViewSize( int handle ) : base( handle ) {}

    public DisplayViewSize( Vcl.IVclContainer container, int handle, DisplayViewSize other ) : base( container, handle, other )
	{
		try
		{
			// Storage is created when the container holds storage, so values set here are buffered
			// as well.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			// Only assigned entries are copied. For example, if the source stored only Size = 50,
			// this instance gets Size 50 while AutoSize stays unassigned.
			if( other.__VCL_TMP_Storage__ != null )

			{
				if( other.__VCL_TMP_Storage__.AutoSize.IsAssigned() )
				{
					// Set Value
					AutoSize = other.__VCL_TMP_Storage__.AutoSize.Get();
				}
				if( other.__VCL_TMP_Storage__.Size.IsAssigned() )
				{
					// Set Value
					Size = other.__VCL_TMP_Storage__.Size.Get();
				}
				return;
			}

			// A source with neither storage nor an own handle would return only defaults, so
			// nothing is copied.
			if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
				return;

				AutoSize = other.AutoSize;
				Size = other.Size;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public DisplayViewSize( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
	{
		try
		{
			// Without container storage, this instance relies on its handle for all values.
			if( !container.Get_Has_Storage() )
				return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public DisplayViewSize( Vcl.IVclContainer container, string property_name, DisplayViewSize other ) : base( container, property_name, other )
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			if( other.__VCL_TMP_Storage__ != null )

			{
				if( other.__VCL_TMP_Storage__.AutoSize.IsAssigned() )
				{
					// Set Value
					AutoSize = other.__VCL_TMP_Storage__.AutoSize.Get();
				}
				if( other.__VCL_TMP_Storage__.Size.IsAssigned() )
				{
					// Set Value
					Size = other.__VCL_TMP_Storage__.Size.Get();
				}
				return;
			}

			if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
				return;

				AutoSize = other.AutoSize;
				Size = other.Size;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public DisplayViewSize( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
	{
		try
		{
			if( !container.Get_Has_Storage() )
				return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public DisplayViewSize( Vcl.IVclContainer container ) : base( container ) 
	{
		try
		{
			if( !container.Get_Has_Storage() )
				return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public DisplayViewSize() : base() 
	{
		try
		{
			// The parameterless form always starts with empty temporary storage.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <exclude />
	private void Dispose_VCL_Protected()
	{
		// The disposed flag prevents the storage from being disposed twice.
		if( m_IsDisposed )
			return;

		// Dispose VCL Storage Value
		System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
		if( disposable != null )
		{
			disposable.Dispose();
		}

	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				// Because of the finally below, the base object is still disposed if disposing the
				// storage throws.
				Dispose_VCL_Protected();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}


} // DisplayViewSize

} // PlotLab
} // Ixvotix
