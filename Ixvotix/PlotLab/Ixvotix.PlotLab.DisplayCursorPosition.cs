/*
 * Exposes an X/Y cursor position as two double properties. Each value either goes straight to a
 * native object through this instance's handle or is buffered in a private storage object while no
 * handle is available. VCL_PopulateStorage snapshots the native values into that buffer.
 * VCL_PopulateFromStorage later pushes the assigned buffered values back to the native side and
 * drops the buffer. The copy constructors take values from another instance's buffer when it has
 * one, and otherwise from its live properties.
 */
namespace Ixvotix.PlotLab
{
	//---------------------------------------------------------------------------
	[System.ComponentModel.ToolboxItem( false )]
	[System.ComponentModel.Description( "Cursor X and Y position settings class." )]
	public class DisplayCursorPosition : Vcl.VclProperty
	{
		/// <summary>
		/// Holds property values while no native object backs this instance. Each field records
		/// whether it was assigned, so only values that were actually set are replayed later.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<double> X;
			public Vcl.VclTmpStorage<double> Y;
		}

		/// <summary>
		/// When this is non-null, reads and writes use the buffer instead of the native object.
		/// When it is null and the handle is zero, reads return 0.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				// With a live handle, the current native values are captured so they survive when
				// the handle goes away. Without a handle, the new buffer starts with nothing
				// assigned.
				if( Get_Own_Handle() != 0 )
				{
					storage.X.Set( X );

					storage.Y.Set( Y );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before the assignments below so that the X and Y setters
				// see no buffer and write through to the native object, instead of back into this
				// same storage.
				__VCL_TMP_Storage__ = null;
				// Unassigned fields are skipped, so the native object keeps whatever value it
				// already had for them.
				if( storage.X.IsAssigned() )
				{
					X = storage.X.Get();
				}

				if( storage.Y.IsAssigned() )
				{
					Y = storage.Y.Get();
				}

				System.IDisposable Disposable = storage as System.IDisposable;
				if( Disposable != null )
					Disposable.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		public DisplayCursorPosition( int handle ) : base( handle )
		{
		}

		public DisplayCursorPosition( Vcl.IVclContainer container, int handle, DisplayCursorPosition other ) : base( container, handle, other )
		{
			// When the container buffers its values, this child buffers too, so settings made
			// before the native side exists are kept.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			// A buffered source is copied field by field, only where a value was assigned, and its
			// native object is not read.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.X.IsAssigned() )
				{
					X = other.__VCL_TMP_Storage__.X.Get();
				}

				if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
				{
					Y = other.__VCL_TMP_Storage__.Y.Get();
				}

				return;
			}

			// A source with neither a buffer nor a handle has nothing to copy, so this instance
			// keeps its own state.
			if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				return;

			X = other.X;
			Y = other.Y;
		}

		public DisplayCursorPosition( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		public DisplayCursorPosition( Vcl.IVclContainer container, string property_name, DisplayCursorPosition other ) : base( container, property_name, other )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.X.IsAssigned() )
				{
					X = other.__VCL_TMP_Storage__.X.Get();
				}

				if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
				{
					Y = other.__VCL_TMP_Storage__.Y.Get();
				}

				return;
			}

			if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				return;

			X = other.X;
			Y = other.Y;
		}

		public DisplayCursorPosition( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		public DisplayCursorPosition( Vcl.IVclContainer container ) : base( container )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		/// <summary>
		/// With no container and no handle, every value set goes into the buffer.
		/// </summary>
		public DisplayCursorPosition()
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// m_IsDisposed prevents a second Dispose from releasing the buffer again. The
					// finally block runs base cleanup even if releasing the buffer throws.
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
		/// Discards the buffer together with any values not yet pushed to the native side.
		/// Afterwards reads go to the native object, or return 0 when there is no handle.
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
		/// The X (Horizontal) cursor position.
		/// </summary>
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Description( "The X (Horizontal) cursor position." )]
		public double X
		{
			get
			{
				// The buffer takes priority over the native object, so values set before
				// VCL_PopulateFromStorage are the ones callers read back.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.X.Get();

				if( Get_Own_Handle() != 0 )
					return Ixvotix.PlotLab.Native.TSLDisplayCursorPosition.GetX( Get_Own_Handle() );

				return 0;
			}

			set
			{
				// Example: with handle 0 and no buffer, setting X to 2.5 creates a buffer and
				// stores 2.5 there. With a nonzero handle and no buffer, 2.5 goes straight to
				// SetX.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ == null )
					Ixvotix.PlotLab.Native.TSLDisplayCursorPosition.SetX( Get_Own_Handle(), value );
				else
					__VCL_TMP_Storage__.X.Set( value );
			}
		}

		/// <summary>
		/// The Y (Vertical) cursor position.
		/// </summary>
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Description( "The Y (Vertical) cursor position." )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		public double Y
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Y.Get();

				if( Get_Own_Handle() != 0 )
					return Ixvotix.PlotLab.Native.TSLDisplayCursorPosition.GetY( Get_Own_Handle() );

				return 0;
			}

			set
			{
				// Same routing as X: a zero handle forces buffering, and otherwise the value goes
				// to the native object unless a buffer is active.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ == null )
					Ixvotix.PlotLab.Native.TSLDisplayCursorPosition.SetY( Get_Own_Handle(), value );
				else
					__VCL_TMP_Storage__.Y.Set( value );
			}
		}
	}
}
