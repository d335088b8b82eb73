/*
 * Exposes Font and Visible for a label backed by a native VCL object. While the object has no own
 * handle, Visible lives in a private temporary storage. Once it has a handle, Visible is read and
 * written as the native integer property. VCL_PopulateStorage copies the native value into
 * storage, and VCL_PopulateFromStorage writes a buffered value back and drops the storage.
 * Constructors buffer whenever their container does, and can copy Font and a known Visible value
 * from another label.
 */
using System;
using System.ComponentModel;

namespace Ixvotix.PlotLab
{
    [Description("Basic abstract class for optional labels.")]
	public class BasicOptionalLabel : Vcl.VclProperty
	{
		#region VCL
		/// <summary>
		/// IsAssigned separates a value that was set from one never set, so restoring and copying
		/// skip values nobody touched.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<bool> Visible;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		private Vcl.VclFont __m_VCL_Font;

        /// <summary>
        /// Reports only this class's storage; OptionalLabel overrides it to report its own Text
        /// storage instead.
        /// </summary>
        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        /// <summary>
        /// Existing storage is left as it is. With a handle, Visible is read before the new storage
        /// is put in the field, so the getter still reads the native property; assigning first
        /// would make it read the empty storage.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

				if( Get_Own_Handle() != 0 )
				{
					VCL_TMP_Storage.Visible.Set( Visible );
				}

				__VCL_TMP_Storage__ = VCL_TMP_Storage;

			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		/// <summary>
		/// Storage is cleared before Visible is assigned, so the setter sees a handle and no
		/// storage and writes the native property; clearing afterwards would put the value back
		/// into storage. Without a handle the storage stays.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 )
			{
				{
					__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
					if( VCL_TMP_Storage != null )
					{
						__VCL_TMP_Storage__ = null;


						if( VCL_TMP_Storage.Visible.IsAssigned() )
						{
							Visible = VCL_TMP_Storage.Visible.Get();
						}

            			(VCL_TMP_Storage as IDisposable)?.Dispose();

					}
				}
			}
            
			base.VCL_PopulateFromStorage();
		}
		#endregion VCL

		#region VCL_Public
		[Editor(typeof(Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Specifies the font of the label.")]
        [Browsable(true)]
		public Vcl.VclFont Font
		{
			get
			{
				return __m_VCL_Font;
			}
			// Builds a new VclFont bound to this label under "Font" from the given value rather
			// than keeping that object.
			set
			{
				__m_VCL_Font = new Vcl.VclFont( this, "Font", value );
			}
		}

        [Description("Controls the visibility of the Label.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
		[Editor(typeof(Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue( true )]
		public bool Visible
		{
			// Lookup order is storage, then the native property (non-zero means visible), then
			// true, matching DefaultValue.
			get
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				if( VCL_TMP_Storage != null )
				{
					return VCL_TMP_Storage.Visible.Get();
				}

				if( Get_Own_Handle() != 0 )
				{
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0;
				}

				return true;
			}
			// Without an own handle, storage is created on demand so the value is kept. With a
			// handle, existing storage (as after VCL_PopulateStorage) still takes the write; only
			// without storage does the value go out as 1 or 0.
			set
			{
				if( Get_Own_Handle() == 0 )
				{
					if( __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				if( VCL_TMP_Storage != null )
				{
					VCL_TMP_Storage.Visible.Set( value );
				}
				else
				{
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", value ? 1 : 0 );
				}
			}
		}


		public BasicOptionalLabel( int handle ) :
			base( handle )
		{
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
		}
		
		public BasicOptionalLabel( Vcl.IVclContainer container, int handle, BasicOptionalLabel other ) : 
			base( container, handle, other )
		{
            if( container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// With no source to copy from, the label gets a default font and keeps the state set above.
			if( other == null )
			{
				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
				return;
			}
				
			__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font );

			__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = other.__VCL_TMP_Storage__;
			if( VCL_TMP_Storage != null )
			{
				// An unassigned buffered value is skipped, leaving Visible at its default.
				if( !VCL_TMP_Storage.Visible.IsAssigned() )
					return;

				Visible = other.__VCL_TMP_Storage__.Visible.Get();

				return;
			}
           
			// A source with neither storage nor an own handle has no value to give.
			// Get_Has_Storage is virtual, so an OptionalLabel source reports its Text storage
			// here.
			if( ( !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) )
				return;

			Visible = other.Visible;
		}
		

		public BasicOptionalLabel( Vcl.IVclContainer container, int handle ) :
			base( container, handle )
		{
            if( container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
		}
		
		public BasicOptionalLabel( Vcl.IVclContainer container, string property_name, BasicOptionalLabel other ) : 
			base( container, property_name, other )
		{
            if( container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
				return;
			}
				
			__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font );

			__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = other.__VCL_TMP_Storage__;
			if( VCL_TMP_Storage != null )
			{
				if( !VCL_TMP_Storage.Visible.IsAssigned() )
					return;

				Visible = other.__VCL_TMP_Storage__.Visible.Get();

				return;
			}
           
			if( ( !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) )
				return;

			Visible = other.Visible;
		}
		

		public BasicOptionalLabel( Vcl.IVclContainer container, string property_name ) :
			base( container, property_name )
		{
            if( container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
		}
		

		public BasicOptionalLabel( Vcl.IVclContainer container ) :
			base( container )
		{
            if( container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
		}
		

		/// <summary>
		/// Always creates storage, so Visible set on a fresh label is buffered until
		/// VCL_PopulateFromStorage restores it.
		/// </summary>
		public BasicOptionalLabel() :
			base()
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
		}

        private void _Destructor_()
		{
			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			(__m_VCL_Font as IDisposable)?.Dispose();
		}

		/// <summary>
		/// base.Dispose(true) sits in finally so the base still cleans up if disposing the storage
		/// or font throws; when not disposing, only the base runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					_Destructor_();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
		#endregion VCL_Public
		#region VCL_Methods
		#endregion VCL_Methods

	}
}
