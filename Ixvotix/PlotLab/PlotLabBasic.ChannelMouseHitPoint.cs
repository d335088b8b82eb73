/*
 * Keeps three mouse hit point label settings (Enabled, Color, UseChannelColor) and a nested
 * PointLabel. While the object has no native handle of its own, the settings live in a private
 * temporary storage object; once a handle exists, they are read and written as integer properties
 * on the native object. VCL_PopulateStorage snapshots native values into storage, and
 * VCL_PopulateFromStorage replays them onto the handle. Each constructor builds PointLabel and may
 * copy settings from another instance, and it disposes the base if construction throws.
 */
namespace Ixvotix.PlotLab
{
	[System.ComponentModel.Description("Mouse Hit Point label settings class.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class ChannelMouseHitPoint : Ixvotix.PlotLab.DisplayPersistent
	{
		/// <summary>
		/// Holds a __T_VCL_TMP_STORAGE__ while values are buffered; null means reads and writes go
		/// straight to the native handle.
		/// </summary>
		private System.Object __VCL_TMP_Storage__ = null;
		private Ixvotix.PlotLab.OptionalLabel __m_VCL_PointLabel;
		
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}
		/// <summary>
		/// Creates storage only if none exists. When an own handle is present it seeds the storage
		/// with the current native values; otherwise the storage starts with no slots assigned.
		/// InvalidateHandle is only passed on to the base.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				ChannelMouseHitPoint.__T_VCL_TMP_STORAGE__ localStorage = new ChannelMouseHitPoint.__T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					localStorage.Enabled.Set( Enabled );
					localStorage.Color.Set( Color );
					localStorage.UseChannelColor.Set( UseChannelColor );
				}
				__VCL_TMP_Storage__ = localStorage;
			}
			// The base call runs even when storage already existed, so the base class can do its
			// own buffering.
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		/// <summary>
		/// Does nothing here unless both an own handle and storage exist.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0) && ( __VCL_TMP_Storage__ != null ) )
			{
				ChannelMouseHitPoint.__T_VCL_TMP_STORAGE__ localStorage = (ChannelMouseHitPoint.__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__;
				// The field is cleared before values are applied. The property setters then see a
				// handle and no storage and write to the native object instead of back into the
				// storage. For example, a buffered Enabled=false becomes
				// VCL_SetIntegerProperty(handle, "Enabled", 0).
				__VCL_TMP_Storage__ = null;
				try
				{
					// Only slots that were explicitly set are replayed, so unset settings keep
					// their native values.
					if( localStorage.Enabled.IsAssigned() )
					{
						Enabled = localStorage.Enabled.Get();
					}
					if( localStorage.Color.IsAssigned() )
					{
						Color = localStorage.Color.Get();
					}
					if( localStorage.UseChannelColor.IsAssigned() )
					{
						UseChannelColor = localStorage.UseChannelColor.Get();
					}
				}
				finally
				{
					if( localStorage is System.IDisposable )
					{
						((System.IDisposable)localStorage).Dispose();
					}
				}
			}
			base.VCL_PopulateFromStorage();
		}
		
		/// <summary>
		/// Wraps a nested OptionalLabel registered under the name "PointLabel".
		/// </summary>
		[System.ComponentModel.Description("Specifies the settings for the MouseHitPoint label.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable( true )]
		public Ixvotix.PlotLab.OptionalLabel PointLabel
		{
			get
			{
				return __m_VCL_PointLabel;
			}
			set
			{
				// The current child is removed before the replacement is wrapped around the
				// assigned value.
				Remove_VCL_Child( __m_VCL_PointLabel );
				__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel", value );
			}
		}
		//VCL.PointLabel=PointLabel
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Enables the Mouse Hit Point.")]
		[System.ComponentModel.Browsable( true )]
		public bool Enabled
		{
			get
			{
				// Storage takes priority over the handle. While buffering, the stored slot is
				// returned even if the handle is valid.
				if( __VCL_TMP_Storage__ != null )
					return ( (__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__).Enabled.Get();
				// Native booleans are integers, so any non-zero value reads as true.
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;
				// With neither storage nor handle, the declared default true is reported.
				return true;
			}
			set
			{
				// Setting a value with no own handle and no storage creates storage lazily, so the
				// value is buffered rather than sent to a handle.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					((__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__).Enabled.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", ( value ? 1 : 0 ) );
			}
		}

		//VCL.Enabled=Enabled
		[System.ComponentModel.Description("Specifies the Color of the Label box if the UseChannelColor is set to False.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(System.Drawing.KnownColor.Red)]
		[System.ComponentModel.Browsable( true )]
		public System.Drawing.Color Color
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return ( (__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__).Color.Get();
				if( Get_Own_Handle() != 0 )
				{
					// The native colour is an integer that GetFromColorVCL converts back into a
					// System.Drawing.Color.
					int vclColor = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
					return Vcl.Native.Access.GetFromColorVCL( vclColor );
				}
				// Matches the DefaultValue attribute of KnownColor.Red.
				return System.Drawing.Color.Red;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					((__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__).Color.Set( value );
				else
				{
					// The colour is converted to the native integer form before it is written.
					int vclColor = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", vclColor );
				}
			}
		}

		//VCL.Color=Color
		[System.ComponentModel.Description("Specifies what color will be used to draw the MouseHitPoint label.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Browsable( true )]
		public bool UseChannelColor
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return ( (__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__).UseChannelColor.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "UseChannelColor" ) != 0;
				// Same fallback as Enabled: true when there is no storage and no handle.
				return true;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					((__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__).UseChannelColor.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "UseChannelColor", ( value ? 1 : 0 ) );
			}
		}

		//VCL.UseChannelColor=UseChannelColor
		public override void VCL_DestroyIntStorge() 
		{ 
			// Disposes and drops any buffered values without applying them, then has PointLabel
			// and the base discard theirs too.
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( (System.IDisposable)__VCL_TMP_Storage__ ).Dispose();
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_PointLabel?.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// This constructor and the others use the same guard: if anything before constructed=true
		/// throws, the finally block disposes the base.
		/// </summary>
		public ChannelMouseHitPoint( int handle ) : base( handle )
		{
			bool constructed = false;
			try
			{
				__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel" );
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Copy constructor. When the container buffers, this instance starts with storage, so the
		/// settings copied below land in storage instead of on the handle.
		/// </summary>
		public ChannelMouseHitPoint( Vcl.IVclContainer container, int handle, ChannelMouseHitPoint other ) : base( container, handle, other )
		{
			bool constructed = false;
			try
			{
				//Init Start
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				//Init End
				//Copy Start
				if( other == null ) 
				{ 
					// A null other gives a default PointLabel and no copied settings.
					__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel" );
					constructed= true; 
					return; 
				} 
				//Copy End
				__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel", other.PointLabel );
				// If the source is still buffering, only its assigned slots are copied. Its handle
				// is not consulted, and the method returns early.
				if( other.__VCL_TMP_Storage__ != null )
				{
					ChannelMouseHitPoint.__T_VCL_TMP_STORAGE__ otherStorage = (ChannelMouseHitPoint.__T_VCL_TMP_STORAGE__)other.__VCL_TMP_Storage__;
					if( otherStorage.Enabled.IsAssigned() ) 
						Enabled = otherStorage.Enabled.Get();
					if( otherStorage.Color.IsAssigned() )
					{
						Color = otherStorage.Color.Get();
					}
					if( otherStorage.UseChannelColor.IsAssigned() ) 
						UseChannelColor = otherStorage.UseChannelColor.Get();
					constructed= true;
					return;
				}
				// Otherwise the settings are copied through the source's getters, but only if it
				// has storage or an own handle. A source with neither would just report defaults,
				// so those are not copied.
				if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0) )
				{
					Enabled = other.Enabled;
					Color = other.Color;
					UseChannelColor = other.UseChannelColor;
				}
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Creates a fresh instance for a handle. It buffers only if the container does.
		/// </summary>
		public ChannelMouseHitPoint( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool constructed = false;
			try
			{
				//VCL_Create Start
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				//VCL_Create End
				__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel" );
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Same copy logic as the handle-based copy constructor, but the instance is identified by
		/// property name.
		/// </summary>
		public ChannelMouseHitPoint( Vcl.IVclContainer container, string property_name, ChannelMouseHitPoint other ) : base( container, property_name, other )
		{
			bool constructed = false;
			try
			{
				//Init Start
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				//Init End
				//Copy Start
				if( other == null ) 
				{ 
					__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel" );
					constructed= true; 
					return; 
				} 
				//Copy End
				__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel", other.PointLabel );
				if( other.__VCL_TMP_Storage__ != null )
				{
					ChannelMouseHitPoint.__T_VCL_TMP_STORAGE__ otherStorage = (ChannelMouseHitPoint.__T_VCL_TMP_STORAGE__)other.__VCL_TMP_Storage__;
					if( otherStorage.Enabled.IsAssigned() ) 
						Enabled = otherStorage.Enabled.Get();
					if( otherStorage.Color.IsAssigned() )
					{
						Color = otherStorage.Color.Get();
					}
					if( otherStorage.UseChannelColor.IsAssigned() ) 
						UseChannelColor = otherStorage.UseChannelColor.Get();
					constructed= true;
					return;
				}
				if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0) )
				{
					Enabled = other.Enabled;
					Color = other.Color;
					UseChannelColor = other.UseChannelColor;
				}
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Property-name variant with no source to copy from. It buffers only if the container
		/// does.
		/// </summary>
		public ChannelMouseHitPoint( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
		{
			bool constructed = false;
			try
			{
				//VCL_Create Start
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				//VCL_Create End
				__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel" );
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Container-only variant. It buffers only if the container does.
		/// </summary>
		public ChannelMouseHitPoint( Vcl.IVclContainer container ) : base( container )
		{
			bool constructed = false;
			try
			{
				//VCL_Create Start
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				//VCL_Create End
				__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel" );
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// With no container or handle, storage is always created, so every setting made before a
		/// handle exists is buffered.
		/// </summary>
		public ChannelMouseHitPoint() 
		{
			bool constructed = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_PointLabel = new Ixvotix.PlotLab.OptionalLabel( this, "PointLabel" );
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Releases the storage and PointLabel once. The m_IsDisposed check makes a repeated call a
		/// no-op.
		/// </summary>
		private void Internal_Dispose()
		{
			if( m_IsDisposed )
				return;

			// The storage field is not cleared here, unlike in VCL_DestroyIntStorge.
			if( __VCL_TMP_Storage__ != null ) 
			{ 
				if( __VCL_TMP_Storage__ is System.IDisposable ) 
					( (System.IDisposable)__VCL_TMP_Storage__ ).Dispose(); 
			} 
			{
				System.IDisposable disposable=__m_VCL_PointLabel as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}
		}
		
		/// <summary>
		/// The true path releases this class's members and then always reaches base.Dispose(true),
		/// even if that release throws. The false path only forwards to the base.
		/// </summary>
		protected override void Dispose( bool Virtual )
		{
			if( Virtual )
			{ 
				try
				{
					Internal_Dispose();
				}
				finally
				{ 
					base.Dispose( true ); 
				}

				return;
			}

			base.Dispose( false );
		}

		/// <summary>
		/// One VclTmpStorage slot per buffered setting. IsAssigned tells apart a value that was set
		/// from one never touched.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Enabled = new Vcl.VclTmpStorage<bool>();
			public Vcl.VclTmpStorage<System.Drawing.Color> Color = new Vcl.VclTmpStorage<System.Drawing.Color>();
			public Vcl.VclTmpStorage<bool> UseChannelColor = new Vcl.VclTmpStorage<bool>();
		}

	}
}
