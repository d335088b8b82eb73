/*
 * Adds a Visible flag that can be buffered on top of CustomSizeDisplayView. While a private
 * storage object exists, or while there is no own handle, Visible is read and written there;
 * otherwise it uses the native integer property. VCL_PopulateStorage copies the native value into
 * new storage, and VCL_PopulateFromStorage writes it back once a handle exists, then defers to the
 * base class. The constructors take the mode from the container and can copy Visible from another
 * view.
 */
using System;

namespace Ixvotix.PlotLab
{
	[System.ComponentModel.Description( "Base abstract class for optional display view." )]
	[System.ComponentModel.ToolboxItem( false )]
	public class OptionalView : CustomSizeDisplayView
	{
		/// <summary>
		/// Only Visible is buffered; unassigned entries are skipped when values are written back.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Boolean> Visible;		}
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		public override System.Boolean Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage( System.Boolean InvalidateHandle = true )
		{
			// Storage is built only on the first call, and it captures native Visible only when an
			// own handle exists.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
					storage.Visible.Set( Visible );

				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					// Storage is detached first, so the Visible setter writes to the native
					// property instead of back into the buffer.
					__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
					__VCL_TMP_Storage__ = null;
					if( storage.Visible.IsAssigned() )
						Visible = storage.Visible.Get();
					if( storage is System.IDisposable )
						( ( IDisposable )storage ).Dispose();
				}

			}
			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DefaultValue( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies whether or not the view is visible." )]
		public new System.Boolean Visible
		{
			get
			{
				// Values come from storage, then from the native property, and the default is
				// true, which matches DefaultValue.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Visible.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0;

				return true;
			}

			set
			{
				// The first set without a handle switches the view into buffered mode.
				if ( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Visible.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", value ? 1 : 0 );

			}
		}

		/// <summary>
		/// Destroys the native VCL ineternal storage object & all the related resources.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			// Storage is disposed and dropped, so later reads use the native property or the
			// default true.
			if ( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( ( System.IDisposable )__VCL_TMP_Storage__ ).Dispose();

				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		#region Constructors
		/// <summary>
		/// Construction from a handle alone adds nothing here: there is no storage, so Visible goes
		/// to the native property.
		/// </summary>
		public OptionalView( int handle ) : base( handle )
		{
		}

		/// <summary>
		/// Copy constructor. An assigned buffered Visible from other is copied; if other has no
		/// storage and no handle, nothing is copied; otherwise the native value of other is read.
		/// </summary>
		public OptionalView( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.OptionalView other ) : base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
						Visible = other.__VCL_TMP_Storage__.Visible.Get();

					return;
				}

				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
					return; 
				
				Visible= other.Visible; 
				return;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public OptionalView( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				// The early return leaves storage null, so the view works in direct mode.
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

		public OptionalView( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.OptionalView other ) : base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
						Visible = other.__VCL_TMP_Storage__.Visible.Get();

					return;
				}

				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
					return; 
				
				Visible= other.Visible; 
				return;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public OptionalView( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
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

		public OptionalView(Vcl.IVclContainer container) : base(container)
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

		/// <summary>
		/// The parameterless form always starts buffered.
		/// </summary>
		public OptionalView()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		#endregion // Constructors

		/// <summary>
		/// The disposed check makes repeated calls harmless; the storage is disposed but the field
		/// stays set.
		/// </summary>
		void DisposeProperties()
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null ) 
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( ( System.IDisposable )__VCL_TMP_Storage__ ).Dispose();

			}
		}

		/// <summary>
		/// The finally block makes sure the base is disposed even if releasing the storage throws.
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
