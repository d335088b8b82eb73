/*
 * Holds a display background's color and its "use control color" flag. Each value lives either in
 * a private temporary storage object or in the native object reached through the VCL handle.
 * Getters read the temporary storage first, then the native property, and otherwise return the
 * default (Black, true). VCL_PopulateStorage snapshots the native values into storage.
 * VCL_PopulateFromStorage writes the stored values back to the native object and drops the
 * storage. The copying constructors take the source's stored values where it has storage, and
 * otherwise read its live properties.
 */
namespace Ixvotix
{
namespace PlotLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Display Background settings class.")]
public class DisplayViewBackground : Vcl.VclProperty
{
	/// <summary>
	/// Holds values while there is no native object to write to. Only entries with IsAssigned set
	/// are pushed to the native side or copied to another instance.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<System.Drawing.Color>		Color;
		public Vcl.VclTmpStorage<bool>		UseControlColor;
	}

	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	/// <summary>
	/// The storage is present exactly when the temporary storage object exists.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return (__VCL_TMP_Storage__ != null);
	}

	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();

			// With no own native handle, the new storage stays empty, so the getters return its
			// contents instead of the defaults.
			if( Get_Own_Handle() != 0 )
			{
				// Fetch Tmp Strage
				Storage.Color.Set( Color );
				Storage.UseControlColor.Set( UseControlColor );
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
				// The field is cleared before the assignments below, so the setters see null
				// storage and write through to the native object instead of back into storage.
				__VCL_TMP_Storage__ = null;

				// Populate values
				if( Storage.Color.IsAssigned() )

				{
					// Fill Storage
					// Populate
					Color = Storage.Color.Get();
				}
				if( Storage.UseControlColor.IsAssigned() )

				{
					// Fill Storage
					// Populate
					UseControlColor = Storage.UseControlColor.Get();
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
	[System.ComponentModel.DefaultValue(System.Drawing.KnownColor.Black)]
	[System.ComponentModel.Description("Specifies custom color for the view.")]
	public System.Drawing.Color Color
	{
		get
		{
			System.Drawing.Color Result;
			// Read order is storage, then the native "Color" integer converted to a Color, then
			// Black. Once storage exists, it wins even when a native handle is present.
			if( __VCL_TMP_Storage__ != null )
			{
				Result = __VCL_TMP_Storage__.Color.Get();
				return Result;
			}
			else if( Get_Own_Handle() != 0 )
			{
				// From Native Code
				int VCLResult = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				// Construct
				Result = Vcl.Native.Access.GetFromColorVCL( VCLResult );
				return Result;
			}
			else
			{
				// Default Value
				Result = System.Drawing.Color.Black;
				return Result;
			}
		}
		set
		{
			// With no own handle, storage is created on demand. For example, setting Red before a
			// handle exists stores Red, and the getter then returns Red.
			if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();


			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Color.Set( value );
			else
			{
				// This branch runs only when there is an own handle and no storage. The Color is
				// converted to the native integer form.
				int vclColor = Vcl.Native.Access.GetVCLColor(value);
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", vclColor );
			}
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.Description("Specifies how the view color will be selected.")]
	public bool UseControlColor
	{
		get
		{
			bool Result;
			// The native integer maps to bool by testing for nonzero, so 2 reads as true and 0
			// reads as false.
			if( __VCL_TMP_Storage__ != null )
			{
				Result = __VCL_TMP_Storage__.UseControlColor.Get();
				return Result;
			}
			else if( Get_Own_Handle() != 0 )
			{
				// From Native Code
				int VCLResult = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "UseControlColor" );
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
			if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();


			// The flag is written as 1 or 0 when it goes to the native side.
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.UseControlColor.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "UseControlColor", value ? 1 : 0 );
		}
	}

	/// <summary>
	/// Disposes and drops the temporary storage, then lets the base class clear its own.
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
	public DisplayViewBackground( int handle ) : base( handle ) {}

    public DisplayViewBackground( Vcl.IVclContainer container, int handle, DisplayViewBackground other ) : base( container, handle, other )
	{
		try
		{
			// Storage is created when the container holds storage, so values set here are kept
			// until they are populated into a native object.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			// The source's storage is copied entry by entry. Unassigned entries stay unassigned
			// rather than becoming defaults.
			if( other.__VCL_TMP_Storage__ != null )

			{
				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				{
					// Set Value
					Color = other.__VCL_TMP_Storage__.Color.Get();
				}
				if( other.__VCL_TMP_Storage__.UseControlColor.IsAssigned() )
				{
					// Set Value
					UseControlColor = other.__VCL_TMP_Storage__.UseControlColor.Get();
				}
				return;
			}

			// With no storage and no own handle, the source's getters would return only defaults,
			// so nothing is copied.
			if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
				return;

				Color = other.Color;
				UseControlColor = other.UseControlColor;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public DisplayViewBackground( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
	{
		try
		{
			// Without container storage, values go through the handle directly.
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

    public DisplayViewBackground( Vcl.IVclContainer container, string property_name, DisplayViewBackground other ) : base( container, property_name, other )
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			if( other.__VCL_TMP_Storage__ != null )

			{
				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				{
					// Set Value
					Color = other.__VCL_TMP_Storage__.Color.Get();
				}
				if( other.__VCL_TMP_Storage__.UseControlColor.IsAssigned() )
				{
					// Set Value
					UseControlColor = other.__VCL_TMP_Storage__.UseControlColor.Get();
				}
				return;
			}

			if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
				return;

				Color = other.Color;
				UseControlColor = other.UseControlColor;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public DisplayViewBackground( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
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

    public DisplayViewBackground( Vcl.IVclContainer container ) : base( container ) 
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

    public DisplayViewBackground() : base() 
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
		// The disposed flag guards against disposing the storage twice.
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


} // DisplayViewBackground

} // PlotLab
} // Ixvotix
