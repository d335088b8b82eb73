/*
 * Wraps a native scope data view and exposes grid and zero-line colors, a Border settings child
 * and a binary data object. While private storage exists, or while there is no own handle, the two
 * colors are kept in that storage. Otherwise they are native integer properties, converted to and
 * from System.Drawing.Color through GetFromColorVCL and GetVCLColor. VCL_PopulateStorage captures
 * the native colors, and VCL_PopulateFromStorage writes the assigned ones back once a handle
 * exists. Every constructor builds the Border child, and the copy constructors also take the
 * border, the data and the colors from another view.
 */
using System;

namespace Ixvotix.PlotLab
{
	[System.ComponentModel.Description( "Scope data view class." )]
	[System.ComponentModel.ToolboxItem( false )]
	public class ScopeDataView : CustomColorDisplayView
	{
		/// <summary>
		/// Border child owned by this view, assigned by every constructor.
		/// </summary>
		DisplayGridLineSettings __m_VCL_Border;

		/// <summary>
		/// Buffered grid colors; only entries that report IsAssigned are written back to the native
		/// object.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Drawing.Color> GridColor;
			public Vcl.VclTmpStorage<System.Drawing.Color> ZeroGridColor;
		};
		private ScopeDataView.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}
		/// <summary>
		/// Storage is built only on the first call, and it captures both native colors only when an
		/// own handle exists.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				ScopeDataView.__T_VCL_TMP_STORAGE__ storage = new ScopeDataView.__T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					storage.GridColor.Set( GridColor );
					storage.ZeroGridColor.Set( ZeroGridColor );
				}
				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
			// Values are written only when both a handle and storage exist. Detaching storage
			// first makes the setters write to the native object, and unassigned colors leave the
			// native values unchanged.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				ScopeDataView.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if( storage.GridColor.IsAssigned() )
					GridColor = storage.GridColor.Get();

				if( storage.ZeroGridColor.IsAssigned() )
					ZeroGridColor = storage.ZeroGridColor.Get();
			}
			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.Description( "Specifies the color of the grid." )]
		public System.Drawing.Color GridColor
		{
			get
			{
				// Values come from storage, then from the native integer, and the default is
				// Green.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.GridColor.Get();
				else if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "GridColor" ) );
				else
					return System.Drawing.Color.Green;
			}
			set
			{
				// The first set without a handle switches on buffering for both colors.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new ScopeDataView.__T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.GridColor.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "GridColor", Vcl.Native.Access.GetVCLColor( value ) );
			}
		}

		[System.ComponentModel.Description( "Specifies the color of the zero grid line." )]
		public System.Drawing.Color ZeroGridColor
		{
			get
			{
				// Same lookup order as GridColor, but the default is White.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ZeroGridColor.Get();
				else if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ZeroGridColor" ) );
				else
					return System.Drawing.Color.White;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new ScopeDataView.__T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.ZeroGridColor.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ZeroGridColor", Vcl.Native.Access.GetVCLColor( value ) );
			}
		}

		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies the drawing settings for the data view border." )]
		public Ixvotix.PlotLab.DisplayGridLineSettings Border
		{
			get
			{
				return __m_VCL_Border;
			}

			set
			{
				// Assignment removes the old child and builds a new border owned by this view from
				// value, so the caller's instance is not stored.
				this.Remove_VCL_Child( __m_VCL_Border ); 
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border", value ); 
			}
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public override Vcl.VclBinaryData InternalData
		{
			get
			{
				return fBinaryData;
			}

			set
			{
				// The given object is stored as is; when it is not null, SetOwner makes this view
				// its owner.
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );

			}
		}

		/// <summary>
		/// Destroys the native VCL ineternal storage object & all the related resources.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			// The border releases its storage first; this view's storage is then dropped without a
			// Dispose call, and the base runs last.
			__m_VCL_Border?.VCL_DestroyIntStorge();
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}
		#region Constructors
		/// <summary>
		/// Construction from a handle alone only creates a default border.
		/// </summary>
		public ScopeDataView( int handle ) : base( handle )
		{
			try
			{
				
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.ScopeDataView other ) : base( container, handle, other )
		{
			try
			{
				// With no source view only the base copy runs, and the border gets its defaults.
				if( other == null )
				{
					__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border");
					return;
				}

				// The colors are read through the getters of other, so they come from its storage,
				// its native object or the Green and White defaults. They then pass through this
				// view's setters and land in storage or on the native object, depending on this
				// view's mode.
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border", other.Border); 
				 InternalData = other.InternalData;
				GridColor = other.GridColor;
				ZeroGridColor = other.ZeroGridColor;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Follows the same copy rules as the handle-based copy constructor, but binds by property
		/// name.
		/// </summary>
		public ScopeDataView( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.ScopeDataView other ) : base( container, property_name, other )
		{
			try
			{
				if( other == null )
				{
					__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border");
					return;
				}

				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border", other.Border); 
				 InternalData = other.InternalData;
				GridColor = other.GridColor;
				ZeroGridColor = other.ZeroGridColor;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView(Vcl.IVclContainer container) : base(container)
		{
			try
			{
                __m_VCL_Border = new PlotLab.DisplayGridLineSettings(this, "Border");
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// No storage is created up front; the color setters create it on first use when there is
		/// no handle.
		/// </summary>
		public ScopeDataView()
		{
			try
			{
                __m_VCL_Border = new PlotLab.DisplayGridLineSettings(this, "Border");
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		#endregion // Constructors

		/// <summary>
		/// Only the border is disposed here; the color storage is left alone.
		/// </summary>
		void DisposeProperties()
		{
			if( m_IsDisposed )
				return;

			if( __m_VCL_Border != null )
				( ( System.IDisposable )__m_VCL_Border ).Dispose();
		}

		/// <summary>
		/// The finally block makes sure the base is disposed even if disposing the border throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					DisposeProperties();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );
		}

	}
}
