/*
 * Exposes four button colours (glyph, border, button, disabled) for a legend view button, adding
 * them to the ViewButtonSettings base. Each colour is either read and written on the native object
 * as an integer property named after it, or buffered in a private storage object while there is no
 * handle. VCL_PopulateStorage snapshots the live colours into the buffer. VCL_PopulateFromStorage
 * replays the assigned colours onto the native object and then drops the buffer. Conversion
 * between System.Drawing.Color and the native integer form goes through GetVCLColor and
 * GetFromColorVCL. Without a handle or buffer, the getters return fixed defaults that match the
 * DefaultValue attributes.
 */
namespace Ixvotix.PlotLab
{
	//---------------------------------------------------------------------------
	[System.ComponentModel.ToolboxItem( false )]
	[System.ComponentModel.Description( "Legend view button settings class." )]
	public class LegendViewButtonSettings : Ixvotix.PlotLab.ViewButtonSettings
	{
		/// <summary>
		/// Buffers the four colours while no native object backs this instance. Each field tracks
		/// whether it was assigned, so later replays and copies touch only colours that were
		/// actually set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Drawing.Color> GlyphColor;
			public Vcl.VclTmpStorage<System.Drawing.Color> BorderColor;
			public Vcl.VclTmpStorage<System.Drawing.Color> ButtonColor;
			public Vcl.VclTmpStorage<System.Drawing.Color> DisabledColor;
		}

		/// <summary>
		/// When this is non-null, all four colour properties use it instead of the native integer
		/// properties.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		/// <summary>
		/// Reports only this class's buffer. The base class keeps its own storage state through the
		/// same virtual methods.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				// With a live handle, all four colours are read from the native object before the
				// buffer replaces it. Without a handle, the buffer starts empty, and reads then
				// come from the buffer rather than the fixed defaults.
				if( Get_Own_Handle() != 0 )
				{
					storage.GlyphColor.Set( GlyphColor );

					storage.BorderColor.Set( BorderColor );

					storage.ButtonColor.Set( ButtonColor );

					storage.DisabledColor.Set( DisabledColor );
				}

				__VCL_TMP_Storage__ = storage;
			}

			// Runs after this class's buffer exists, so the base class snapshots its own settings
			// as well.
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The buffer is detached first so that the colour setters below find no buffer and
				// write through to the native object. If this step were left out, the values would
				// just be stored back into the same buffer.
				__VCL_TMP_Storage__ = null;
				// Only assigned colours are replayed. For example, if only ButtonColor was set
				// while buffered, GlyphColor, BorderColor and DisabledColor keep their native
				// values.
				if( storage.GlyphColor.IsAssigned() )
				{
					GlyphColor = storage.GlyphColor.Get();
				}

				if( storage.BorderColor.IsAssigned() )
				{
					BorderColor = storage.BorderColor.Get();
				}

				if( storage.ButtonColor.IsAssigned() )
				{
					ButtonColor = storage.ButtonColor.Get();
				}

				if( storage.DisabledColor.IsAssigned() )
				{
					DisabledColor = storage.DisabledColor.Get();
				}

				System.IDisposable Disposable = storage as System.IDisposable;
				if( Disposable != null )
					Disposable.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		public LegendViewButtonSettings( int handle ) : base( handle )
		{
		}

		public LegendViewButtonSettings( Vcl.IVclContainer container, int handle, LegendViewButtonSettings other ) : base( container, handle, other )
		{
			// A buffering container makes this instance buffer too, so colours set before the
			// native object exists are not lost.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			// When the source is buffered, its assigned colours are copied and the method returns
			// without touching the source's native object.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.GlyphColor.IsAssigned() )
				{
					GlyphColor = other.__VCL_TMP_Storage__.GlyphColor.Get();
				}

				if( other.__VCL_TMP_Storage__.BorderColor.IsAssigned() )
				{
					BorderColor = other.__VCL_TMP_Storage__.BorderColor.Get();
				}

				if( other.__VCL_TMP_Storage__.ButtonColor.IsAssigned() )
				{
					ButtonColor = other.__VCL_TMP_Storage__.ButtonColor.Get();
				}

				if( other.__VCL_TMP_Storage__.DisabledColor.IsAssigned() )
				{
					DisabledColor = other.__VCL_TMP_Storage__.DisabledColor.Get();
				}

				return;
			}

			// A source with neither a buffer nor a handle has no live colours to copy, so this
			// instance keeps its own state.
			if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				return;

			// The source has a native object, so all four colours are read from it, whether or not
			// they differ from the defaults.
			GlyphColor = other.GlyphColor;
			BorderColor = other.BorderColor;
			ButtonColor = other.ButtonColor;
			DisabledColor = other.DisabledColor;
		}

		public LegendViewButtonSettings( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		public LegendViewButtonSettings( Vcl.IVclContainer container, string property_name, LegendViewButtonSettings other ) : base( container, property_name, other )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			// Same copy rules as the handle-based constructor: prefer the source's buffer,
			// otherwise read its live colours if it has a handle.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.GlyphColor.IsAssigned() )
				{
					GlyphColor = other.__VCL_TMP_Storage__.GlyphColor.Get();
				}

				if( other.__VCL_TMP_Storage__.BorderColor.IsAssigned() )
				{
					BorderColor = other.__VCL_TMP_Storage__.BorderColor.Get();
				}

				if( other.__VCL_TMP_Storage__.ButtonColor.IsAssigned() )
				{
					ButtonColor = other.__VCL_TMP_Storage__.ButtonColor.Get();
				}

				if( other.__VCL_TMP_Storage__.DisabledColor.IsAssigned() )
				{
					DisabledColor = other.__VCL_TMP_Storage__.DisabledColor.Get();
				}

				return;
			}

			if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				return;

			GlyphColor = other.GlyphColor;
			BorderColor = other.BorderColor;
			ButtonColor = other.ButtonColor;
			DisabledColor = other.DisabledColor;
		}

		public LegendViewButtonSettings( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		public LegendViewButtonSettings( Vcl.IVclContainer container ) : base( container )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		/// <summary>
		/// With no container and no handle, every colour set goes into the buffer.
		/// </summary>
		public LegendViewButtonSettings()
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// m_IsDisposed prevents the buffer from being released twice. The finally
					// block ensures base.Dispose(true) runs even if releasing the buffer throws.
					if( ( ! m_IsDisposed ) && ( __VCL_TMP_Storage__ != null ) )
					{
						System.IDisposable Disposable = __VCL_TMP_Storage__ as System.IDisposable;
						if( Disposable != null )
							Disposable.Dispose();
					}
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}

		/// <summary>
		/// Drops the buffer and any colours not yet replayed. Afterwards the getters read the
		/// native object, or return their fixed defaults when there is no handle.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable Disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( Disposable != null )
					Disposable.Dispose();

				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Specifies the glyph color of the button.
		/// </summary>
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Yellow )]
		[System.ComponentModel.Description( "Specifies the glyph color of the button." )]
		[System.ComponentModel.Browsable( true )]
		public System.Drawing.Color GlyphColor
		{
			get
			{
				// The buffer is checked first, so a buffered value shadows the native one until
				// VCL_PopulateFromStorage runs.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.GlyphColor.Get();

				if( Get_Own_Handle() != 0 )
				{
					// The handle check uses Get_Own_Handle, but the native property is read by
					// name through Get_VCL_Handle and converted from the native integer colour.
					int vclColor = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "GlyphColor" );
					return Vcl.Native.Access.GetFromColorVCL( vclColor );
				}

				// This default matches the DefaultValue attribute (Yellow) and is returned when
				// there is no buffer and no handle.
				return System.Drawing.Color.Yellow;
			}

			set
			{
				// A zero handle with no buffer forces a buffer into existence, so a colour set
				// before the native object exists is kept rather than written to handle 0.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ == null )
				{
					// The colour is converted to the native integer form before it is stored in
					// the "GlyphColor" property.
					int vclColor = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "GlyphColor", vclColor );
				}
				else
					__VCL_TMP_Storage__.GlyphColor.Set( value );
			}
		}

		/// <summary>
		/// Specifies the border color of the button.
		/// </summary>
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Green )]
		[System.ComponentModel.Description( "Specifies the border color of the button." )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public System.Drawing.Color BorderColor
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.BorderColor.Get();

				if( Get_Own_Handle() != 0 )
				{
					int vclColor = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "BorderColor" );
					return Vcl.Native.Access.GetFromColorVCL( vclColor );
				}

				// Default border colour when unbacked, matching the Green DefaultValue attribute.
				return System.Drawing.Color.Green;
			}

			set
			{
				// Same routing as GlyphColor: buffer when there is no handle or a buffer is
				// active, otherwise write the converted colour to the native "BorderColor"
				// property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ == null )
				{
					int vclColor = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "BorderColor", vclColor );
				}
				else
					__VCL_TMP_Storage__.BorderColor.Set( value );
			}
		}

		/// <summary>
		/// Specifies the button color.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies the button color." )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Black )]
		public System.Drawing.Color ButtonColor
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ButtonColor.Get();

				if( Get_Own_Handle() != 0 )
				{
					int vclColor = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ButtonColor" );
					return Vcl.Native.Access.GetFromColorVCL( vclColor );
				}

				// Default button colour when unbacked, matching the Black DefaultValue attribute.
				return System.Drawing.Color.Black;
			}

			set
			{
				// Example: with handle 0, setting ButtonColor to Red creates a buffer and stores
				// Red. A later VCL_PopulateFromStorage, once a handle exists, writes the converted
				// Red to the native "ButtonColor" property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ == null )
				{
					int vclColor = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ButtonColor", vclColor );
				}
				else
					__VCL_TMP_Storage__.ButtonColor.Set( value );
			}
		}

		/// <summary>
		/// Specifies the disabled color of the button.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Green )]
		[System.ComponentModel.Description( "Specifies the disabled color of the button." )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public System.Drawing.Color DisabledColor
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.DisabledColor.Get();

				if( Get_Own_Handle() != 0 )
				{
					int vclColor = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "DisabledColor" );
					return Vcl.Native.Access.GetFromColorVCL( vclColor );
				}

				// Default disabled colour when unbacked. It is Green, the same as the border
				// default.
				return System.Drawing.Color.Green;
			}

			set
			{
				// Same routing as the other colours: a zero handle buffers the value, and
				// otherwise it goes to the native "DisabledColor" property unless a buffer is
				// active.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ == null )
				{
					int vclColor = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "DisabledColor", vclColor );
				}
				else
					__VCL_TMP_Storage__.DisabledColor.Set( value );
			}
		}
	}
}
