/*
 * Exposes five axis settings (color, precision, fixed precision, visibility and scale mode), plus
 * a font and binary data. The settings are held either in a private temporary storage object or on
 * a native object reached through a handle. While no handle exists, the getters and setters use
 * that storage. Once a handle exists and the storage is gone, they read and write named integer
 * properties on the native side. VCL_PopulateStorage copies live native values into storage, and
 * VCL_PopulateFromStorage writes the assigned stored values back and then drops the storage.
 * Constructors either start from defaults or copy another axis, and Dispose releases the storage
 * and the font.
 */
namespace Ixvotix
{
namespace PlotLab
{
// CLASS

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Abstract base class for the axis.")]
public class BasicLevelAxis : Vcl.VclProperty
{
	/// <summary>
	/// Holds pending values. A setter called while there is neither a handle nor storage creates
	/// this object. When it is null and a handle exists, every property goes straight to the native
	/// object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;
	/// <summary>
	/// Font child object. The Font setter replaces it, ct disposes it, and VCL_DestroyIntStorge
	/// clears its temporary storage.
	/// </summary>
	private Vcl.VclFont	__m_VCL_Font;

// PROPERTIES

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		// True exactly when values are currently held locally rather than on the native object.
		return __VCL_TMP_Storage__ != null ? true : false;
	}

// METHODS

	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		if ( __VCL_TMP_Storage__ == null )
		{
			// Without a handle, the new storage stays empty and no field reports IsAssigned.
			__T_VCL_TMP_STORAGE__	storage = new __T_VCL_TMP_STORAGE__();
    
			if ( Get_Own_Handle() != 0 )
			{
				// The field is still null at this point, so these getters read the live native
				// values rather than the empty storage being filled.
				storage.Color.Set( Color );
				storage.Precision.Set( this.Precision );
				storage.FixedPrecision.Set( this.FixedPrecision );
				storage.Visible.Set( this.Visible );
				storage.ScaleMode.Set( this.ScaleMode );
			}

			// Assigned only after filling. Setting it earlier would make the getters above read
			// from the empty storage.
			__VCL_TMP_Storage__ = storage;
		}

		// If storage already existed it is kept untouched, so repeated calls do not overwrite
		// pending values.
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		// Needs both a handle to write to and stored values to write.
		if ( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__	storage = __VCL_TMP_Storage__;
			// Cleared before the setters run, so each setter sees a handle and no storage and
			// writes to the native property. Example: a stored Precision of 5 reaches the native
			// "Precision" instead of being stored again.
			__VCL_TMP_Storage__ = null;

			// Only assigned values are pushed, so native properties that were never set keep their
			// own values.
			if ( storage.Color.IsAssigned() )
			{
				Color = storage.Color.Get();
			}

			if ( storage.Precision.IsAssigned() )
				this.Precision = storage.Precision.Get();

			if ( storage.FixedPrecision.IsAssigned() )
				this.FixedPrecision = storage.FixedPrecision.Get();

			if ( storage.Visible.IsAssigned() )
				this.Visible = storage.Visible.Get();

			if ( storage.ScaleMode.IsAssigned() )
				this.ScaleMode = storage.ScaleMode.Get();

			// The storage has been emptied into the native object and is released here.
			if ( storage is System.IDisposable )
				(storage as System.IDisposable).Dispose();

		}

		base.VCL_PopulateFromStorage();
	}

// PROPERTIES

	[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the font for the axis values.")]
	public Vcl.VclFont Font
	{
		get
		{
			return __m_VCL_Font;
		}
		set
		{
			// The previous font child is removed before a new one is built from the given font.
			Remove_VCL_Child( __m_VCL_Font );
			__m_VCL_Font = new Vcl.VclFont( this, "Font", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the color for the axis ticks.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.White )]
	public System.Drawing.Color Color
	{
		get
		{
			// Lookup order is storage, then native handle, then White, which matches the
			// DefaultValue attribute.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Color.Get();

			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.GetFromColorVCL(Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ));
			}

			return System.Drawing.Color.White;
		}
		set
		{
			// Creating storage when there is no handle means a value set before the handle exists
			// is kept until VCL_PopulateFromStorage.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Color.Set( value );
				return;
			}

			// The native side takes colors as integers, so the value is converted before being set
			// by name.
			int	lVCLColor = Vcl.Native.Access.GetVCLColor( value );
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", lVCLColor );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Number of digits after the decimal point.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(3)]
	public int Precision
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Precision.Get();

			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Precision" );
			}

			// Fallback with neither storage nor handle, equal to the DefaultValue of 3.
			return 3;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Precision.Set( value );
				return;
			}

			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Precision", value );
		}
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies fixed precision for the labels.")]
	[System.ComponentModel.DefaultValue(false)]
	public bool FixedPrecision
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.FixedPrecision.Get();

			if( Get_Own_Handle() != 0 )
			{
				// Native booleans are integers, and any nonzero value reads as true.
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "FixedPrecision" ) != 0 ? true : false;
			}

			return false;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.FixedPrecision.Set( value );
				return;
			}

			// Sent as 1 or 0.
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "FixedPrecision", value ? 1 : 0 );
		}
	}

	[System.ComponentModel.Description("Controls the visibility of the Axis.")]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public bool Visible
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Visible.Get();

			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0 ? true : false;
			}

			return true;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Visible.Set( value );
				return;
			}

			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", value ? 1 : 0 );
		}
	}

	[System.ComponentModel.DefaultValue( ScaleMode.Linear )]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the scale mode - logarithmic or linear.")]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public PlotLab.ScaleMode ScaleMode
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.ScaleMode.Get();

			// The native integer is cast directly to the enum.
			return (PlotLab.ScaleMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ScaleMode" );
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.ScaleMode.Set( value );
				return;
			}

			// The enum is sent as its underlying integer value.
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ScaleMode", (int)value );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}
		set
		{
			fBinaryData = value;
			// The incoming data gets this axis as owner. A null value is stored without any owner
			// call.
			if( fBinaryData != null )
				fBinaryData.SetOwner( this );

		}
	}

// METHODS

	public override void VCL_DestroyIntStorge()
	{
		// Order: this axis's storage is disposed and nulled, then the font clears its own, then
		// the base class clears its own.
		if (__VCL_TMP_Storage__ != null)
		{
			if ( __VCL_TMP_Storage__ is System.IDisposable )
				(__VCL_TMP_Storage__ as System.IDisposable).Dispose();
			__VCL_TMP_Storage__ = null;
		}

		__m_VCL_Font.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

// CONSTRUCTOR

	public BasicLevelAxis( int handle ) : base( handle )
	{
		// If font creation throws, the finally block disposes the base before the exception
		// propagates.
		bool init_ok = false;
		try
		{
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			init_ok = true;

		}
		finally
		{
			if (!init_ok)
				base.Dispose(true);
		}
	}

	public BasicLevelAxis( Vcl.IVclContainer container, int handle, BasicLevelAxis other ) : base( container, handle, other )
	{
		bool init_ok = false;
		try
		{
			// Storage is created only when the container keeps storage, so the copying setters
			// below land in this storage rather than on the native object.
			if ( container.Get_Has_Storage())
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    		}

			// With no source to copy from, the font is made with its defaults.
			if( other == null )
			{
				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
				init_ok = true;
				return;
			}

			// The font is built from the source axis's font.
			__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font );
			// The source's pending values are preferred, and only its assigned fields are copied.
			// Example: if only Visible was set to false on the source, only Visible is set here.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				{
					Color = other.__VCL_TMP_Storage__.Color.Get();
				}

				if( other.__VCL_TMP_Storage__.Precision.IsAssigned() )
					this.Precision = other.__VCL_TMP_Storage__.Precision.Get();

				if( other.__VCL_TMP_Storage__.FixedPrecision.IsAssigned() )
					this.FixedPrecision = other.__VCL_TMP_Storage__.FixedPrecision.Get();

				if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
					this.Visible = other.__VCL_TMP_Storage__.Visible.Get();

				if( other.__VCL_TMP_Storage__.ScaleMode.IsAssigned() )
					this.ScaleMode = other.__VCL_TMP_Storage__.ScaleMode.Get();

			}
			else
				if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
				{
					// Without pending values, the source's current values are read through its
					// getters (native values or defaults) and applied through this axis's setters.
					Color = other.Color;
					this.Precision = other.Precision;
					this.FixedPrecision = other.FixedPrecision;
					this.Visible = other.Visible;
					this.ScaleMode = other.ScaleMode;
				}
    
			// The source's binary data is assigned through the setter, which makes this axis its
			// owner.
			InternalData = other.InternalData;
			// Reached only after every copy succeeded. An exception before it leaves init_ok
			// false, so the finally block disposes the base.
			init_ok = true;

		}
		finally
		{
			if (!init_ok)
				base.Dispose(true);
		}
	}

	public BasicLevelAxis( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		bool init_ok = false;
		try
		{
			if ( container.Get_Has_Storage())
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    		}

			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			init_ok = true;
		}
		finally
		{
			if (!init_ok)
				base.Dispose(true);
		}
	}

	public BasicLevelAxis( Vcl.IVclContainer container, string property_name, BasicLevelAxis other ) : base( container, property_name, other )
	{
		bool init_ok = false;
		try
		{
			// Same copying logic as the handle-based copy constructor, but the base is keyed by
			// property name.
			if ( container.Get_Has_Storage())
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    		}

			// An early return inside try still runs the finally block, and init_ok is already
			// true, so nothing is disposed.
			if( other == null )
			{
				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
				init_ok = true;
				return;
			}

			// The font is copied from the source axis's font, as in the handle-based copy
			// constructor.
			__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font );
			// Only the source's assigned pending fields are copied, through this axis's setters.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				{
					Color = other.__VCL_TMP_Storage__.Color.Get();
				}

				if( other.__VCL_TMP_Storage__.Precision.IsAssigned() )
					this.Precision = other.__VCL_TMP_Storage__.Precision.Get();

				if( other.__VCL_TMP_Storage__.FixedPrecision.IsAssigned() )
					this.FixedPrecision = other.__VCL_TMP_Storage__.FixedPrecision.Get();

				if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
					this.Visible = other.__VCL_TMP_Storage__.Visible.Get();

				if( other.__VCL_TMP_Storage__.ScaleMode.IsAssigned() )
					this.ScaleMode = other.__VCL_TMP_Storage__.ScaleMode.Get();

			}
			else
				if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
				{
					Color = other.Color;
					this.Precision = other.Precision;
					this.FixedPrecision = other.FixedPrecision;
					this.Visible = other.Visible;
					this.ScaleMode = other.ScaleMode;
				}
    
			// The source's binary data is taken over through the setter, which sets this axis as
			// owner.
			InternalData = other.InternalData;
			init_ok = true;

		}
		finally
		{
			if (!init_ok)
				base.Dispose(true);
		}
	}

	public BasicLevelAxis( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool init_ok = false;
		try
		{
			// Storage is created only if the container keeps storage, the same rule as the other
			// container constructors.
			if ( container.Get_Has_Storage())
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    		}

			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			init_ok = true;
		}
		finally
		{
			if (!init_ok)
				base.Dispose(true);
		}
	}

	public BasicLevelAxis( Vcl.IVclContainer container ) : base( container )
	{
		bool init_ok = false;
		try
		{
			// Storage is created only if the container keeps storage.
			if ( container.Get_Has_Storage())
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    		}

			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			init_ok = true;
		}
		finally
		{
			if (!init_ok)
				base.Dispose(true);
		}
	}

	public BasicLevelAxis()
	{
		bool init_ok = false;
		try
		{
			// No handle or container is supplied, so storage is always created and every setter
			// writes there.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			init_ok = true;

		}
		finally
		{
			if (!init_ok)
				base.Dispose(true);
		}
	}

	private void ct()
	{
		// Guards against releasing the storage and font a second time.
		if (m_IsDisposed)
			return;
		if ( __VCL_TMP_Storage__ != null )
		{
			if ( __VCL_TMP_Storage__ is System.IDisposable )
				(__VCL_TMP_Storage__ as System.IDisposable).Dispose();
		}

#region Disposing VCL

		if ( __m_VCL_Font!= null )
			__m_VCL_Font.Dispose();
#endregion

	}

	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if ( disposing )
		{
			try
			{
				// ct runs inside try so that base disposal happens even if it throws. The
				// finalizer path (false) skips managed cleanup.
				ct();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose(false);
	}

// STORAGE

private class __T_VCL_TMP_STORAGE__
{
		/// <summary>
		/// Each field pairs a value with an assigned flag. Only fields whose IsAssigned is true are
		/// pushed to the native object or copied to another axis.
		/// </summary>
		public Vcl.VclTmpStorage<System.Drawing.Color>	Color;
		public Vcl.VclTmpStorage<int>	Precision;
		public Vcl.VclTmpStorage<bool>	FixedPrecision;
		public Vcl.VclTmpStorage<bool>	Visible;
		public Vcl.VclTmpStorage<PlotLab.ScaleMode>	ScaleMode;
}

}

}
}
