/*
 * Wraps a native legend group so that its Visible flag, its Caption label and its item-click event
 * can be used both before and after the native object exists. While private storage exists, or
 * while there is no own handle, Visible reads and writes go to that storage; otherwise they go to
 * the native integer property. VCL_PopulateStorage copies native values into storage. Once a
 * handle exists, VCL_PopulateFromStorage writes the assigned values to the native object and
 * passes the click handlers to the dispatcher again. The constructors take buffered or direct mode
 * from the container and can copy state from another group.
 */
using System;
using System.Collections.Generic;

namespace Ixvotix.PlotLab
{
	#region Visual Legend classes
    [System.ComponentModel.ToolboxItem( false )]
	[System.ComponentModel.Description( "Visual Legend group of a display class." )]
	public class BasicLegendGroup : Vcl.VclProperty
	{
		/// <summary>
		/// Links the managed ItemClick delegate to the native side; every add, remove, check and
		/// clear call passes this group's own handle and the name "OnItemClick".
		/// </summary>
		Ixvotix.PlotLab.Native.SLScope._ChartItemClickEvent_ __m_VCL_OnItemClickDispatch = null;

		[System.ComponentModel.Description( "Occurs when an item of the group has been clicked." )]
		public event ChartItemClickEvent ItemClick
		{
		    add
		    {
				// The dispatcher receives the full combined delegate, not just value, so it always
				// holds the current list of handlers.
				__m_VCL_OnItemClick = ( ChartItemClickEvent )System.Delegate.Combine( __m_VCL_OnItemClick, value );
				__m_VCL_OnItemClickDispatch.AddReff( Get_Own_Handle(), "OnItemClick", __m_VCL_OnItemClick );
			}

		    remove
			{
				// Once the last handler is removed the delegate is null, and that null is what
				// RemoveReff receives.
				__m_VCL_OnItemClick = ( ChartItemClickEvent )System.Delegate.Remove( __m_VCL_OnItemClick, value );
				__m_VCL_OnItemClickDispatch.RemoveReff( Get_Own_Handle(), "OnItemClick", __m_VCL_OnItemClick );
			}
		}

		// Event Storage
		ChartItemClickEvent __m_VCL_OnItemClick;

		/// <summary>
		/// Child label owned by this group, assigned by every constructor; VCL_DestroyIntStorge
		/// calls into it without a null check.
		/// </summary>
		DisplayLabel __m_VCL_Caption;

		/// <summary>
		/// Buffered values kept while the group is in storage mode; only entries that report
		/// IsAssigned are later written to the native object.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Boolean> Visible;		}
		/// <summary>
		/// Non-null means buffered mode: Visible reads and writes go here instead of to the native
		/// property.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		public override System.Boolean Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage( System.Boolean InvalidateHandle = true )
		{
			// Only the first call builds storage, so values already buffered are kept; native
			// Visible is captured only when an own handle exists, and otherwise the entry stays
			// unassigned.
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
			// Without an own handle nothing is written and storage is kept for a later call.
			if( Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					// Storage is detached before the values are written, so the Visible setter
					// sees a handle and no storage and writes to the native property instead of
					// back into the buffer.
					__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
					__VCL_TMP_Storage__ = null;
					if( storage.Visible.IsAssigned() )
						Visible = storage.Visible.Get();
					if( storage is System.IDisposable )
						( ( IDisposable )storage ).Dispose();
				}

				// Runs on every call that has a handle, even when there was no storage, so
				// handlers added before the native object existed are passed to the dispatcher for
				// the current handle.
				__m_VCL_OnItemClickDispatch.CheckReff( Get_Own_Handle(), "OnItemClick", __m_VCL_OnItemClick );
			}

			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies the caption of the legend group." )]
		public DisplayLabel Caption
		{
			get
			{
				return __m_VCL_Caption;
			}

			set
			{
				// Assignment removes the old label from the child list and builds a new one owned
				// by this group from value, so the field never holds the caller's instance.
				this.Remove_VCL_Child( __m_VCL_Caption ); 
				__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption", value ); 
			}
		}
 
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DefaultValue( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies the visibility of the legend group." )]
		public new System.Boolean Visible
		{
			get
			{
				// Values are looked up in storage first, then in the native property, and the
				// default is true, which matches the DefaultValue attribute.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Visible.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0;

				return true;
			}

			set
			{
				// A set before any handle exists switches the group into buffered mode, so the
				// value is kept until VCL_PopulateFromStorage.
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
			// Storage is disposed and dropped so later reads fall through to the native property
			// or the default; the caption and the base then release their own parts.
			if ( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( ( System.IDisposable )__VCL_TMP_Storage__ ).Dispose();

				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_Caption.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		#region Constructors
		/// <summary>
		/// Construction from a handle alone creates no storage, so Visible uses the native property
		/// directly.
		/// </summary>
		public BasicLegendGroup( int handle ) : base( handle )
		{
			try
			{
				__m_VCL_OnItemClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ChartItemClickEvent_( this );
				__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption"); 
			}
			catch
			{
				// If member setup throws, the base is disposed before the exception propagates, so
				// a half-built object does not keep its base resources.
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Copy constructor. If other has storage, only an assigned Visible is copied; if it has
		/// neither storage nor a handle, Visible keeps its default; otherwise other.Visible is read
		/// from its native property.
		/// </summary>
		public BasicLegendGroup( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.BasicLegendGroup other ) : base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_OnItemClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ChartItemClickEvent_( this );
				if( other == null )
				{
					__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption"); 
					return;
				}

				__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption", other.Caption); 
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

		public BasicLegendGroup( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_OnItemClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ChartItemClickEvent_( this );
				__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption"); 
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
		public BasicLegendGroup( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.BasicLegendGroup other ) : base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_OnItemClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ChartItemClickEvent_( this );
				if( other == null )
				{
					__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption"); 
					return;
				}

				__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption", other.Caption); 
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

		public BasicLegendGroup( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_OnItemClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ChartItemClickEvent_( this );
				__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public BasicLegendGroup(Vcl.IVclContainer container) : base(container)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_OnItemClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ChartItemClickEvent_( this );
				__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// The parameterless form always starts buffered, so values set before a native object
		/// exists are kept in storage.
		/// </summary>
		public BasicLegendGroup()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnItemClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ChartItemClickEvent_( this );
				__m_VCL_Caption = new PlotLab.DisplayLabel( this, "Caption"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		#endregion // Constructors

		/// <summary>
		/// The m_IsDisposed check turns a repeated call into a no-op. Storage is disposed but the
		/// field stays set, and the dispatcher is cleared for the current handle before the caption
		/// is disposed.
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
			__m_VCL_OnItemClickDispatch.ClearReff( Get_Own_Handle(), "OnItemClick");
			if( __m_VCL_Caption != null )
				( ( System.IDisposable )__m_VCL_Caption ).Dispose();
		}

		/// <summary>
		/// With disposing true, the finally block makes sure the base is disposed even if releasing
		/// the properties throws; the other path skips the managed members.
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
	#endregion //Visual Legend classes
}
