using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Windows.Forms;


namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Wraps one measurement-line settings object. Each value lives either in a native object,
	/// reached through the handle, or in a local temporary storage object while no own handle
	/// exists; every property getter and setter chooses between the two.
	/// </summary>
	[ToolboxItem(false)]
	[Description ( "Measurement line connecting 2 cursors settings." )]
	public class ScopeMeasurementLine : Vcl.VclProperty
	{
		/// <summary>
		/// Holds pending values for each property. IsAssigned lets the flush and copy code push
		/// only the values that were actually set, leaving the other native values untouched.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<double> X;
			public Vcl.VclTmpStorage<double> Y;
			public Vcl.VclTmpStorage<bool> Visible;
			public Vcl.VclTmpStorage<global::System.Drawing.Color> Color;
			public Vcl.VclTmpStorage<global::Vcl.PenStyle> Style;
			public Vcl.VclTmpStorage<global::Vcl.PenMode> Mode;
		}

		/// <summary>
		/// When this is non-null it takes priority over the native handle in every getter and
		/// setter. When it is null and there is an own handle, the properties go straight to native
		/// calls.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		Ixvotix.PlotLab.OptionalLabel	__m_VCL_MeasurementLabel;
		/// <summary>
		/// Reports only this object's own pending storage. The copying constructors use it,
		/// together with Get_Own_Handle, to decide whether another instance has anything worth
		/// copying.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Snapshots the current native values into a fresh storage before the base call. Storage
		/// that already exists is kept as is. With no own handle the new storage stays empty, so
		/// nothing is marked assigned.
		/// </summary>
		public override void VCL_PopulateStorage ( bool InvalidateHandle )
		{
			if ( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__();
				// Reading the properties here still goes to the native object, because the new
				// storage is not installed until after these reads.
				if ( Get_Own_Handle() != 0 )
				{
					NewStorage.X.Set( X );
					NewStorage.Y.Set( Y );
					NewStorage.Visible.Set( Visible );
					NewStorage.Color.Set( this.Color );
					NewStorage.Style.Set( Style );
					NewStorage.Mode.Set( Mode );
				}

				__VCL_TMP_Storage__ = NewStorage;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}

		/// <summary>
		/// Flushes pending values back to the native object, but only once an own handle exists.
		/// Without one, the storage stays in place and the base call still runs.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && ( __VCL_TMP_Storage__ != null ))
			{
				__T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
				// Storage is detached before the assignments so each setter below finds it null,
				// sees the own handle and writes natively. Otherwise the values would just be
				// stored again. Example: X = 25 set earlier becomes VCL_SetDoubleProperty(handle,
				// "X", 25).
				__VCL_TMP_Storage__  = null;

				if ( TempStorage.X.IsAssigned() )
					this.X = TempStorage.X.Get();

				if ( TempStorage.Y.IsAssigned() )
					this.Y = TempStorage.Y.Get();

				if ( TempStorage.Visible.IsAssigned() )
					this.Visible = TempStorage.Visible.Get();

				if ( TempStorage.Color.IsAssigned() )
				{
					this.Color = TempStorage.Color.Get();
				}

				if ( TempStorage.Style.IsAssigned() )
					this.Style = TempStorage.Style.Get();

				if ( TempStorage.Mode.IsAssigned() )
					this.Mode = TempStorage.Mode.Get();

				// The storage is disposed only if it implements IDisposable. It is unreachable
				// from this object afterwards.
				global::System.IDisposable disposable = TempStorage as global::System.IDisposable;
				if( disposable != null )
					disposable.Dispose();

			}

			// The base call runs whether or not anything was flushed.
			base.VCL_PopulateFromStorage();
		}


		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Description ( "Specifies the label of the measurement line." )]
		public Ixvotix.PlotLab.OptionalLabel MeasurementLabel
		{
			get
			{
				return __m_VCL_MeasurementLabel;
			}
			// Removes the current label child first. It then builds a new OptionalLabel owned by
			// this line from value, the same way the copying constructors build one from
			// other.MeasurementLabel.
			set
			{
				Remove_VCL_Child( __m_VCL_MeasurementLabel );
				__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel", value );
			}
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Description ( "Specifies the X position of the measurement line in percents ( -100 to +100 )." )]
		public double X
		{
			get
			{
				// Storage wins even when an own handle exists, so values set during a populate
				// phase read back consistently.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.X.Get();
				else if( Get_Own_Handle() != 0 )
				{
					return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "X" );
				}
				// With neither storage nor an own handle there is nothing to read, so zero is
				// returned.
				return 0;
			}
			set
			{
				// A setter with no own handle and no storage creates storage on demand, so the
				// value is kept until the next flush. The value is not clamped to any range here.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.X.Set( value );
				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "X", value );
			}
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Description ( "Specifies the Y position of the measurement line in percents ( -100 to +100 )." )]
		public double Y
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Y.Get();
				else if( Get_Own_Handle() != 0 )
				{
					return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Y" );
				}
				return 0;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Y.Set( value );
				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Y", value );
			}
		}

		[DefaultValue(true)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Description ( "Specifies if the measurement line is visible or not." )]
		public bool Visible
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Visible.Get();
				else if( Get_Own_Handle() != 0 )
				{
					// The native side keeps this as an integer. Any non-zero value reads as true,
					// and the setter writes 1 or 0.
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0;
				}
				// The fallback matches the DefaultValue(true) declared on the property.
				return true;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Visible.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", value ? 1 : 0 );
			}
		}

		[DefaultValue(KnownColor.Yellow)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Description ( "Specifies the color of the measurement line." )]
		public global::System.Drawing.Color Color
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();
				else if( Get_Own_Handle() != 0 )
				{
					// The native color is an integer and is converted back to a Color. The setter
					// does the reverse through GetVCLColor.
					int vclColor = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
					return Vcl.Native.Access.GetFromColorVCL( vclColor );
				}
				// The fallback matches DefaultValue(KnownColor.Yellow).
				return Color.Yellow;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Color.Set( value );
				else
				{
					int vclColor = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", vclColor );
				}
			}
		}

		[DefaultValue(Vcl.PenStyle.Dot)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Description ( "Specifies the pen style of the measurement line." )]
		public Vcl.PenStyle Style
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Style.Get();

				// The enum is cast directly from the native integer, and the setter writes
				// (int)value, so the enum's numeric values must match the native encoding.
				return (Vcl.PenStyle) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Style" );
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Style.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Style", ( int ) value );
			}
		}

		[DefaultValue(Vcl.PenMode.Copy)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Description ( "Specifies the pen mode of the measurement line." )]
		public Vcl.PenMode Mode
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Mode.Get();

				// This is the same direct integer cast as Style, using the PenMode enum.
				return (Vcl.PenMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Mode.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", ( int ) value );
			}
		}

		/// <summary>
		/// Discards pending values without applying them, then cascades to the label and to the
		/// base, in that order.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				global::System.IDisposable disposable = __VCL_TMP_Storage__ as global::System.IDisposable;
				if( disposable != null )
					disposable.Dispose();

				__VCL_TMP_Storage__ = null;
			}

			__m_VCL_MeasurementLabel?.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Wraps an existing handle and creates no storage, so every property starts out reading
		/// and writing natively.
		/// </summary>
		public ScopeMeasurementLine ( int handle ) : base( handle )
		{
			// The flag stays true if creating the label throws. In that case the finally block
			// releases the base before the exception leaves the constructor.
			bool InConstructor = true;
			try
			{
				__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel" );
				InConstructor = false;
			}
			finally
			{
				if( InConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Copies the settings of another instance, if one is given. If this container has storage,
		/// the copied values land in this instance's storage; otherwise the setters route them by
		/// own handle.
		/// </summary>
		public ScopeMeasurementLine ( Vcl.IVclContainer container, int handle, ScopeMeasurementLine other ) : base( container, handle, other )
		{
			bool constructed = false;
			try
			{
				// Storage is created when the container reports storage, so property writes during
				// construction are held rather than sent natively.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel" );
					constructed = true;
					return;
				}
				__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel", other.MeasurementLabel );
				// When the source still has pending storage, only its assigned values are copied.
				// Its unassigned fields are left as this instance's own values.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.X.IsAssigned() )
						this.X = other.__VCL_TMP_Storage__.X.Get();

					if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
						this.Y = other.__VCL_TMP_Storage__.Y.Get();

					if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
						this.Visible = other.__VCL_TMP_Storage__.Visible.Get();

					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					{
						this.Color = other.__VCL_TMP_Storage__.Color.Get();
					}

					if( other.__VCL_TMP_Storage__.Style.IsAssigned() )
						this.Style = other.__VCL_TMP_Storage__.Style.Get();

					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						this.Mode = other.__VCL_TMP_Storage__.Mode.Get();
					constructed = true;
					return;
				}
				// A source with neither storage nor an own handle has nothing to copy, so
				// construction ends here.
				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0  ))
				{
					constructed = true;
					return;
				}

				// Otherwise every property is read through the source's getters, which take its
				// native values, and written through this instance's setters.
				this.X = other.X;
				this.Y = other.Y;
				this.Visible = other.Visible;
				this.Color = other.Color;
				this.Style = other.Style;
				this.Mode = other.Mode;
				constructed = true;
			}
			finally
			{
				// Each successful path sets the flag before returning. Reaching here with it false
				// means an exception was thrown, and the base is disposed before it propagates.
				if( !constructed )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// This is the same as the handle-only form, except that storage is created when the
		/// container holds storage.
		/// </summary>
		public ScopeMeasurementLine ( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool InConstructor = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel" );
				InConstructor = false;
			}
			finally
			{
				if( InConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// This follows the same copy rules as the handle-based copying constructor, but the base
		/// is addressed by property name instead of a handle.
		/// </summary>
		public ScopeMeasurementLine ( Vcl.IVclContainer container, string property_name, ScopeMeasurementLine other ) : base( container, property_name, other )
		{
			bool constructed = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel" );
					constructed = true;
					return;
				}
				__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel", other.MeasurementLabel );
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.X.IsAssigned() )
						this.X = other.__VCL_TMP_Storage__.X.Get();

					if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
						this.Y = other.__VCL_TMP_Storage__.Y.Get();

					if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
						this.Visible = other.__VCL_TMP_Storage__.Visible.Get();

					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					{
						this.Color = other.__VCL_TMP_Storage__.Color.Get();
					}

					if( other.__VCL_TMP_Storage__.Style.IsAssigned() )
						this.Style = other.__VCL_TMP_Storage__.Style.Get();

					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						this.Mode = other.__VCL_TMP_Storage__.Mode.Get();
					constructed = true;
					return;
				}
				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0  ))
				{
					constructed = true;
					return;
				}

				this.X = other.X;
				this.Y = other.Y;
				this.Visible = other.Visible;
				this.Color = other.Color;
				this.Style = other.Style;
				this.Mode = other.Mode;
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Addressed by property name. Storage is created only when the container holds storage.
		/// </summary>
		public ScopeMeasurementLine ( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool InConstructor = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel" );
				InConstructor = false;
			}
			finally
			{
				if( InConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Storage depends on the container, the same way as in the other container-based
		/// constructors.
		/// </summary>
		public ScopeMeasurementLine ( Vcl.IVclContainer container ) : base( container )
		{
			bool InConstructor = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel" );
				InConstructor = false;
			}
			finally
			{
				if( InConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// No handle is involved, so storage is always created. Every property set before a flush
		/// is therefore held locally.
		/// </summary>
		public ScopeMeasurementLine ()
		{
			bool InConstructor = true;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	__m_VCL_MeasurementLabel	=	new Ixvotix.PlotLab.OptionalLabel( this, "MeasurementLabel" );
				InConstructor = false;
			}
			finally
			{
				if( InConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Returns at once if the object is already marked disposed, so a repeated dispose does not
		/// dispose the label twice.
		/// </summary>
		void DisposeFields()
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				global::System.IDisposable disposable = __VCL_TMP_Storage__ as global::System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}

			if( __m_VCL_MeasurementLabel != null )
			{
				__m_VCL_MeasurementLabel.Dispose();
			}
		}

		/// <summary>
		/// On the disposing path, the finally block makes sure the base is disposed even if
		/// disposing the fields throws. The false path skips the managed fields completely.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeFields();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose(false);
		}
	}
}
