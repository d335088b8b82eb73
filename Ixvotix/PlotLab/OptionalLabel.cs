/*
 * Adds a Text property to the optional label using the same scheme as Visible in
 * BasicOptionalLabel. A private storage holds Text while the label has no own handle; otherwise
 * the native "Text" string property is used. Each storage override handles Text first and then
 * calls the base, so Text and Visible are saved and restored together. Constructors let the base
 * copy Font and Visible, then copy Text.
 */
using System;
using System.ComponentModel;

namespace Ixvotix.PlotLab
{
    [Description("Optional (Visible/Invisible) Label.")]
	public class OptionalLabel : Ixvotix.PlotLab.BasicOptionalLabel
	{
		#region VCL
		/// <summary>
		/// Separate from the base class's storage of the same name; each class buffers only its own
		/// properties.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<string> Text;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

        /// <summary>
        /// Replaces the base's answer: it reports only whether Text is buffered, not Visible.
        /// </summary>
        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        /// <summary>
        /// Text is read through the getter before storage is put in the field, so it comes from the
        /// native property; the base then snapshots Visible.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();

				if( Get_Own_Handle() != 0 )
				{
					storage.Text.Set( Text );
				}

				__VCL_TMP_Storage__ = storage;

			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		/// <summary>
		/// Clearing storage before assigning Text sends the setter to the native property; the base
		/// restores Visible afterwards.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 )
			{
				{
					__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
					if( storage != null )
					{
						__VCL_TMP_Storage__ = null;


						if( storage.Text.IsAssigned() )
						{
							Text = storage.Text.Get();
						}

            			(storage as IDisposable)?.Dispose();

					}
				}
			}
            
			base.VCL_PopulateFromStorage();
		}
		#endregion VCL

		#region VCL_Public

		[Description( "Specifies the text of the label." )]
        [Editor( typeof( Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		public string Text
		{
			// Falls back to the empty string when there is neither storage nor an own handle.
			get
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				if( storage != null )
				{
					return storage.Text.Get();
				}

				if( Get_Own_Handle() != 0 )
				{
					return Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "Text" );
				}

				return "";
			}
			// Same routing as Visible: buffer on demand without an own handle, else write to
			// storage if present, else to the native string property.
			set
			{
				if( Get_Own_Handle() == 0 )
				{
					if( __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				if( storage != null )
				{
					storage.Text.Set( value );
				}
				else
				{
					Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "Text", value );
				}
			}
		}

		public OptionalLabel( int handle ) :
			base( handle )
		{
		}
		
		/// <summary>
		/// The base constructor has already copied Font and Visible. This one copies only Text,
		/// under the same rules: an assigned buffered value, or a source that has storage or an own
		/// handle.
		/// </summary>
		public OptionalLabel( Vcl.IVclContainer container, int handle, OptionalLabel other ) : 
			base( container, handle, other )
		{
            if( container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;
				
			__T_VCL_TMP_STORAGE__ otherStorage = other.__VCL_TMP_Storage__;
			if( otherStorage != null )
			{
				if( !otherStorage.Text.IsAssigned() )
					return;

				Text = other.__VCL_TMP_Storage__.Text.Get();

				return;
			}
           
			if( ( !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) )
				return;

			Text = other.Text;
		}
		

		/// <summary>
		/// Storage stays null unless the container buffers, so with an own handle Text goes
		/// straight to the native object.
		/// </summary>
		public OptionalLabel( Vcl.IVclContainer container, int handle ) :
			base( container, handle )
		{
            if( !container.Get_Has_Storage() )
				return;

            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		
		public OptionalLabel( Vcl.IVclContainer container, string property_name, OptionalLabel other ) : 
			base( container, property_name, other )
		{
            if( container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;
				
			__T_VCL_TMP_STORAGE__ otherStorage = other.__VCL_TMP_Storage__;
			if( otherStorage != null )
			{
				if( !otherStorage.Text.IsAssigned() )
					return;

				Text = other.__VCL_TMP_Storage__.Text.Get();

				return;
			}
           
			if( ( !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) )
				return;

			Text = other.Text;
		}
		

		public OptionalLabel( Vcl.IVclContainer container, string property_name ) :
			base( container, property_name )
		{
            if( !container.Get_Has_Storage() )
				return;

            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		

		public OptionalLabel( Vcl.IVclContainer container ) :
			base( container )
		{
            if( !container.Get_Has_Storage() )
				return;

            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		

		/// <summary>
		/// Always buffers Text, as the base's parameterless constructor does for Visible.
		/// </summary>
		public OptionalLabel() :
			base()
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

        #region VCL
		private void _Destructor_()
		{
			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
		}

		/// <summary>
		/// The finally chains to BasicOptionalLabel's Dispose, which runs its own cleanup after
		/// this class's storage.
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
		#endregion VCL
		#endregion VCL_Public
		#region VCL_Methods
		#endregion VCL_Methods
	}
}
