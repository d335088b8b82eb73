/*
 * Wraps native scope objects as .NET classes: a collection of display cursors that raises a
 * position-change event, a display channel item, and a generic channel collection. The channel
 * keeps axis indexes, color, width and mode in a private pending-value object while it has no
 * native handle or while its container has one, and copies them into the native object when
 * VCL_PopulateFromStorage runs. Each property getter reads pending values first, then the native
 * object, then a fixed default, and each setter writes to pending values whenever they exist.
 * Constructors that take another instance copy its settings the same way, and Dispose releases
 * event registrations, pending values and the Points child before the base cleanup.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using Vcl;

namespace Ixvotix.PlotLab
{ 
	/// <summary>
	/// Cursor collection whose PositionChange handlers are registered with the native object
	/// through a dispatch helper keyed by the name "OnPositionChange".
	/// </summary>
	[Editor( typeof( Ixvotix.PlotLab.DisplayCursorsCollectionEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	public class DisplayCursors : Ixvotix.PlotLab.OptionalDisplayCollection < Ixvotix.PlotLab.DisplayCursor >
	{
		/// <summary>
		/// Combined delegate of every handler attached through PositionChange; it is what the
		/// dispatch helper is given on add, remove and repopulate.
		/// </summary>
		private PositionChangeEvent __m_VCL_OnPositionChange;
		/// <summary>
		/// Created in every constructor, before any handler can be attached, so the event accessors
		/// and _Destroy can use it without a null check.
		/// </summary>
		private Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_ __m_VCL_OnPositionChangeDispatch;
		/// <summary>
		/// These three overloads build items for the base collection: one copies another cursor
		/// under a container and property name, one wraps an existing native item, and one creates
		/// an unattached cursor.
		/// </summary>
		protected override Ixvotix.PlotLab.DisplayCursor CreateInstance( Vcl.IVclContainer container, String property_name, Ixvotix.PlotLab.DisplayCursor other )
		{
			return new Ixvotix.PlotLab.DisplayCursor( container, property_name, other );
		}

		protected override Ixvotix.PlotLab.DisplayCursor CreateInstance( System.Int32 CollectionItem )
		{
			return new Ixvotix.PlotLab.DisplayCursor( CollectionItem );
		}

		protected override Ixvotix.PlotLab.DisplayCursor CreateInstance()
		{
			return new Ixvotix.PlotLab.DisplayCursor();
		}

		/// <summary>
		/// Typed indexer that forwards to the base GetItem and SetItem.
		/// </summary>
		public Ixvotix.PlotLab.DisplayCursor this[ int index]
		{
			get
			{
				return base.GetItem( index );
			}

			set
			{
				base.SetItem( index, value );
			}
		}

		/// <summary>
		/// Hides the base IntAdd only to narrow its visibility to internal; the result is the
		/// base's new item.
		/// </summary>
		internal new Ixvotix.PlotLab.DisplayCursor IntAdd()
		{
			return base.IntAdd();
		}

		public void Insert( System.Int32 index, Ixvotix.PlotLab.DisplayCursor value )
		{
			base.Insert( index, value );
		}

		public void Add( Ixvotix.PlotLab.DisplayCursor value )
		{
			base.Add( value );
		}

		/// <summary>
		/// Hides the base parameterless Add so callers get the created DisplayCursor back.
		/// </summary>
		public new Ixvotix.PlotLab.DisplayCursor Add()
		{
			return base.Add();
		}

		public override void Add( System.Int32 count )
		{
			base.Add( count );
		}

		public void AddRange( Ixvotix.PlotLab.DisplayCursor[] value )
		{
			base.AddRange( value );
		}

		public void Remove( System.Int32 
		index )
		{
			base.Remove( index );
		}

		public void Remove( Ixvotix.PlotLab.DisplayCursor value )
		{
			base.Remove( value );
		}

		/// <summary>
		/// Looks the cursor up in the base's List, so the result follows that list's IndexOf.
		/// </summary>
		public System.Int32 IndexOf( Ixvotix.PlotLab.DisplayCursor value )
		{
			return List.IndexOf( value );
		}

		public override void VCL_PopulateFromStorage()
		{
			// With a live handle, the current delegate is checked against the native registration
			// again, so handlers attached before the handle existed are also registered.
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_OnPositionChangeDispatch.CheckReff( Get_Own_Handle(), "OnPositionChange", __m_VCL_OnPositionChange );
			}

			// Runs after the event check so the base repopulates its items with the event
			// registration already in place.
			base.VCL_PopulateFromStorage();
		}

		[Description("Occurs when the position of the cursor has been changed.")]
		public event Ixvotix.PlotLab.PositionChangeEvent PositionChange
		{
			add
			{
				// The combined delegate, not just the new handler, is passed on, so the native
				// side always sees the full current set.
				__m_VCL_OnPositionChange = (Ixvotix.PlotLab.PositionChangeEvent) System.Delegate.Combine( __m_VCL_OnPositionChange, value );
				__m_VCL_OnPositionChangeDispatch.AddReff( Get_Own_Handle(), "OnPositionChange", __m_VCL_OnPositionChange );
			}

			remove
			{
				// After removal the remaining delegate, which may be null when the last handler
				// goes, replaces the registration.
				__m_VCL_OnPositionChange = (Ixvotix.PlotLab.PositionChangeEvent) System.Delegate.Remove( __m_VCL_OnPositionChange, value );
				__m_VCL_OnPositionChangeDispatch.RemoveReff( Get_Own_Handle(), "OnPositionChange", __m_VCL_OnPositionChange );
			}

		}

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		public  DisplayCursors( System.Int32 handle ) : base( handle )
		{
			// The flag stays false only if creating the dispatch helper throws; the finally block
			// then disposes the base before the exception leaves the constructor. All six
			// constructors below follow the same steps.
			bool constructed = false;
			try
			{
				__m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_( this );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayCursors( Vcl.IVclContainer container, System.Int32 handle, Ixvotix.PlotLab.DisplayCursors other ) : base( container, handle, other )
		{
			bool constructed = false;
			try
			{
				__m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_( this );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayCursors( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle )
		{
			bool constructed = false;
			try
			{
				__m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_( this );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayCursors( Vcl.IVclContainer container, String property_name, Ixvotix.PlotLab.DisplayCursors other ) : base( container, property_name, other )
		{
			bool constructed = false;
			try
			{
				__m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_( this );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayCursors( Vcl.IVclContainer container, String property_name ) : base( container, property_name )
		{
			bool constructed = false;
			try
			{
				__m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_( this );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayCursors( Vcl.IVclContainer container ) : base( container )
		{
			bool constructed = false;
			try
			{
				__m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_( this );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayCursors()
		{
			bool constructed = false;
			try
			{
				__m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_( this );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		/// <summary>
		/// Returns early once disposed, so a second Dispose(true) does not touch the registration
		/// again.
		/// </summary>
		private void _Destroy()
		{
			if( m_IsDisposed )
			return;
			__m_VCL_OnPositionChangeDispatch.ClearReff( Get_Own_Handle(), "OnPositionChange" );
		}

		/// <summary>
		/// On explicit disposal the event registration is cleared first, and the finally block
		/// makes the base cleanup run even if clearing throws; finalizer-path disposal skips
		/// _Destroy.
		/// </summary>
		protected override void  Dispose( [MarshalAs( UnmanagedType.U1 )] bool _Dispose )
		{
			if( _Dispose )
			{
				try
				{
					_Destroy();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}

	/// <summary>
	/// Channel item whose settings live either in pending storage or in the native object, and
	/// which owns a Points child created under the property name "Points".
	/// </summary>
	[ToolboxItem( false )]
	[Description( "Base abstract class for visual data displays channels." )]
	public class DisplayChannel : Ixvotix.PlotLab.OptionalDisplayCollectionItem
	{
		/// <summary>
		/// Non-null means settings are pending; it is created when the container reports storage,
		/// by the parameterless constructor, or by the first setter called without a handle.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		private Ixvotix.PlotLab.ScopePoints __m_VCL_Points;
		/// <summary>
		/// Drops the old Points child and creates a fresh one with no source, so any settings held
		/// by the previous child are not carried over.
		/// </summary>
		public override void VCLUpdate()
		{
			base.VCLUpdate();
			Remove_VCL_Child( __m_VCL_Points );
			__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points" );
		}

		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Get_Has_Storage()
		{
			// Storage is reported only while pending values exist; after VCL_PopulateFromStorage
			// clears them this returns false.
			System.Int32 hasStorage = (__VCL_TMP_Storage__ != null) ? (1) : (0);
			return ( hasStorage != 0 );
		}

		public override void VCL_PopulateStorage( [MarshalAs( UnmanagedType.U1 )] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				// Filled into a local, not the field, so that the getters below still read the
				// native object while the field is null.
				var storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					// Skipped with no handle, so the new storage then holds no values read from
					// the native object.
					storage.XAxisIndex.Set( XAxisIndex );
					storage.YAxisIndex.Set( YAxisIndex );
					storage.Color.Set( Color );
					storage.Width.Set( Width );
					storage.ChannelMode.Set( ChannelMode );
				}

				// Published only once filled; later property writes go into this storage instead
				// of the native object.
				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
			{
				__T_VCL_TMP_STORAGE__ storage;
				storage = __VCL_TMP_Storage__;
				// Cleared before the values are applied, so each setter below finds no storage and
				// writes through to the native object; otherwise they would write back into the
				// same pending storage.
				__VCL_TMP_Storage__ = null;
				// Only values that were actually set are applied; unset ones keep whatever the
				// native object already holds.
				if( storage.XAxisIndex.IsAssigned() )
				{
					XAxisIndex = storage.XAxisIndex.Get();
				}

				if( storage.YAxisIndex.IsAssigned() )
				{
					YAxisIndex = storage.YAxisIndex.Get();
				}

				if( storage.Color.IsAssigned() )
				{
					Color = storage.Color.Get();
				}

				if( storage.Width.IsAssigned() )
				{
					Width = storage.Width.Get();
				}

				if( storage.ChannelMode.IsAssigned() )
				{
					ChannelMode = storage.ChannelMode.Get();
				}

				{
					System.IDisposable disposable;
					disposable = storage as System.IDisposable;
					if( disposable != null )
					disposable.Dispose();

				}
			}

			// Runs in every case, even when nothing was pending or there is no handle yet.
			base.VCL_PopulateFromStorage();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Specifies the look and feel of the channel points.")]
		[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Ixvotix.PlotLab.ScopePoints Points
		{
			get
			{
				return __m_VCL_Points;
			}

			set
			{
				// Assigning replaces the child with a new ScopePoints copied from the given value,
				// so the stored child is never the passed-in instance.
				Remove_VCL_Child( __m_VCL_Points );
				__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points", value );
			}

		}

		[Description("Specifies the index of the X axis the channel will be associated with.")]
		[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public System.Int32 XAxisIndex
		{
			get
			{
				System.Int32 result;
				// Reading order is pending storage, then native object, then 0; with storage
				// present the native value is not consulted even if a handle exists.
				if( __VCL_TMP_Storage__ != null )
				{
					result = __VCL_TMP_Storage__.XAxisIndex.Get();
				}
				else
				if( Get_Own_Handle() != 0 )
				{
					result = Ixvotix.PlotLab.Native.TSLDisplayChannel.GetXAxisIndex( Get_Own_Handle() );
				}
				else
				{
					result = 0;
				}

				return result;
			}

			set
			{
				// With no handle and no storage, storage is created on demand, so this value
				// becomes pending; with a handle but existing storage it is also kept pending
				// until VCL_PopulateFromStorage.
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.XAxisIndex.Set( value );
				}
				else
				{
					Ixvotix.PlotLab.Native.TSLDisplayChannel.SetXAxisIndex( Get_Own_Handle(), value );
				}

			}

		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Specifies the index of the Y axis the channel will be associated with.")]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Browsable(true)]
		public System.Int32 YAxisIndex
		{
			get
			{
				System.Int32 result;
				if( __VCL_TMP_Storage__ != null )
				{
					result = __VCL_TMP_Storage__.YAxisIndex.Get();
				}
				else
				if( Get_Own_Handle() != 0 )
				{
					result = Ixvotix.PlotLab.Native.TSLDisplayChannel.GetYAxisIndex( Get_Own_Handle() );
				}
				else
				{
					result = 0;
				}

				return result;
			}

			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.YAxisIndex.Set( value );
				}
				else
				{
					Ixvotix.PlotLab.Native.TSLDisplayChannel.SetYAxisIndex( Get_Own_Handle(), value );
				}

			}

		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Specifies the color for the plotting of the channel data.")]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Browsable(true)]
		public System.Drawing.Color Color
		{
			get
			{
				System.Drawing.Color result;
				if( __VCL_TMP_Storage__ != null )
				{
					result = __VCL_TMP_Storage__.Color.Get();
				}
				else
				if( Get_Own_Handle() != 0 )
				{
					// Color is read by name as an integer property on the VCL handle and converted
					// to System.Drawing.Color.
					result = Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ) );
				}
				else
				{
					// With neither storage nor handle the result is opaque black, since FromArgb
					// with three components sets alpha to 255.
					result = System.Drawing.Color.FromArgb( 0, 0, 0 );
				}

				return result;
			}

			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Color.Set( value );
				}
				else
				{
					// Converted to the native color integer before being written under the
					// property name "Color".
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", Vcl.Native.Access.GetVCLColor( value ) );
				}

			}

		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[DefaultValue( (System.Int32) (1) )]
		[Description("Specifies the width in pixels for the plotting of the channel data.")]
		public System.Int32 Width
		{
			get
			{
				System.Int32 result;
				if( __VCL_TMP_Storage__ != null )
				{
					result = __VCL_TMP_Storage__.Width.Get();
				}
				else
				if( Get_Own_Handle() != 0 )
				{
					result = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );
				}
				else
				{
					// Fallback matches the DefaultValue of 1, so a channel with no storage and no
					// handle reports the value the designer treats as default.
					result = 1;
				}

				return result;
			}

			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Width.Set( value );
				}
				else
				{
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", value );
				}

			}

		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(Ixvotix.PlotLab.ScopeChannelMode.Line)]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Description("Specifies the channel display mode as line, bars or points.")]
		public Ixvotix.PlotLab.ScopeChannelMode ChannelMode
		{
			get
			{
				Ixvotix.PlotLab.ScopeChannelMode result;
				if( __VCL_TMP_Storage__ != null )
				{
					result = __VCL_TMP_Storage__.ChannelMode.Get();
				}
				else
				if( Get_Own_Handle() != 0 )
				{
					// The native integer is cast straight to the enum, so a value outside its
					// members comes back unchanged as a plain number.
					result = (Ixvotix.PlotLab.ScopeChannelMode) ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ChannelMode" ) );
				}
				else
				{
					// Fallback matches the DefaultValue of Line.
					result = Ixvotix.PlotLab.ScopeChannelMode.Line;
				}

				return result;
			}

			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.ChannelMode.Set( value );
				}
				else
				{
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ChannelMode", (System.Int32) ( value ) );
				}

			}

		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
		public override Vcl.VclBinaryData InternalData
		{
			get
			{
				return fBinaryData;
			}

			set
			{
				// Each assigned binary data object is told that this channel owns it; a null value
				// is stored without that call.
				fBinaryData = value;
				{
					Vcl.VclBinaryData binaryData;
					binaryData = fBinaryData;
					if( binaryData != null )
					binaryData.SetOwner( this );

				}
			}

		}

		/// <summary>
		/// Queries the native channel directly with its own handle and ignores pending storage, so
		/// it reflects only settings already applied natively.
		/// </summary>
		public System.Double[] GetXPointsAtValue( System.Double YValue )
		{
		return Ixvotix.PlotLab.Native.TSLDisplayChannel.GetXPointsAtValue( Get_Own_Handle(), YValue );
		}

		public System.Double[] GetYPointsAtValue( System.Double XValue )
		{
		return Ixvotix.PlotLab.Native.TSLDisplayChannel.GetYPointsAtValue( Get_Own_Handle(), XValue );
		}

		/// <summary>
		/// Discards pending values without applying them, then asks the Points child to drop its
		/// own pending storage before the base does the same.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable;
				disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null )
				disposable.Dispose();

				__VCL_TMP_Storage__ = null;
			}

			if( __m_VCL_Points != null )
			__m_VCL_Points.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public  DisplayChannel( System.Int32 handle ) : base( handle )
		{
			bool constructed = false;
			try
			{
				__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points" );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayChannel( Vcl.IVclContainer container, System.Int32 handle, Ixvotix.PlotLab.DisplayChannel other ) : base( container, handle, other )
		{
			bool constructed = false;
			try
			{
				// Pending storage is created only when the container reports storage, so in that
				// case the property copies below are kept pending rather than written natively.
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				// A null source only completes construction. In that case Points gets its defaults,
				// and no settings are copied.
				if( other == null )
				{
					__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points" );
					constructed = true;
				}
				else
				{
					__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points", other.Points );
					// When the source still has pending values, only its assigned ones are copied,
					// so unset source values do not overwrite this channel's defaults.
					if( other.__VCL_TMP_Storage__ != null )
					{
						if( other.__VCL_TMP_Storage__.XAxisIndex.IsAssigned() )
						{
							XAxisIndex = other.__VCL_TMP_Storage__.XAxisIndex.Get();
						}

						if( other.__VCL_TMP_Storage__.YAxisIndex.IsAssigned() )
						{
							YAxisIndex = other.__VCL_TMP_Storage__.YAxisIndex.Get();
						}

						if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						{
							Color = other.__VCL_TMP_Storage__.Color.Get();
						}

						if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						{
							Width = other.__VCL_TMP_Storage__.Width.Get();
						}

						if( other.__VCL_TMP_Storage__.ChannelMode.IsAssigned() )
						{
							ChannelMode = other.__VCL_TMP_Storage__.ChannelMode.Get();
						}

					}
					else
					if(( other.Get_Has_Storage() ) || ( other.Get_Own_Handle() != 0 ))
					{
						// Otherwise the source's effective values are read through its getters,
						// each of which can come from its native object.
						XAxisIndex = other.XAxisIndex;
						YAxisIndex = other.YAxisIndex;
						Color = other.Color;
						Width = other.Width;
						ChannelMode = other.ChannelMode;
					}

					// Shares the source's binary data object and, through the setter, claims
					// ownership of it.
					InternalData = other.InternalData;
					constructed = true;
				}

			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayChannel( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle )
		{
			bool constructed = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points" );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		/// <summary>
		/// Same copying steps as the handle-based copy constructor, for items identified by
		/// container and property name.
		/// </summary>
		public  DisplayChannel( Vcl.IVclContainer container, String property_name, Ixvotix.PlotLab.DisplayChannel other ) : base( container, property_name, other )
		{
			bool constructed = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( other == null )
				{
					__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points" );
					constructed = true;
				}
				else
				{
					__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points", other.Points );
					if( other.__VCL_TMP_Storage__ != null )
					{
						if( other.__VCL_TMP_Storage__.XAxisIndex.IsAssigned() )
						{
							XAxisIndex = other.__VCL_TMP_Storage__.XAxisIndex.Get();
						}

						if( other.__VCL_TMP_Storage__.YAxisIndex.IsAssigned() )
						{
							YAxisIndex = other.__VCL_TMP_Storage__.YAxisIndex.Get();
						}

						if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						{
							Color = other.__VCL_TMP_Storage__.Color.Get();
						}

						if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						{
							Width = other.__VCL_TMP_Storage__.Width.Get();
						}

						if( other.__VCL_TMP_Storage__.ChannelMode.IsAssigned() )
						{
							ChannelMode = other.__VCL_TMP_Storage__.ChannelMode.Get();
						}

					}
					else
					if(( other.Get_Has_Storage() ) || ( other.Get_Own_Handle() != 0 ))
					{
						XAxisIndex = other.XAxisIndex;
						YAxisIndex = other.YAxisIndex;
						Color = other.Color;
						Width = other.Width;
						ChannelMode = other.ChannelMode;
					}

					InternalData = other.InternalData;
					constructed = true;
				}

			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayChannel( Vcl.IVclContainer container, String property_name ) : base( container, property_name )
		{
			bool constructed = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points" );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayChannel( Vcl.IVclContainer container ) : base( container )
		{
			bool constructed = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points" );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		public  DisplayChannel()
		{
			bool constructed = false;
			try
			{
				// Always starts with pending storage, because a channel built this way has no
				// handle to write to.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_Points = new Ixvotix.PlotLab.ScopePoints( this, "Points" );
				constructed = true;
			}
			finally 
			{
				if( !constructed )
				 base.Dispose( true );
			}
		}

		private void _Destroy()
		{
			if( m_IsDisposed )
			return;
			// The pending storage object is disposed only when it implements IDisposable, and the
			// field is not cleared here.
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable;
				disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null )
				disposable.Dispose();

			}

			{
				// Copied to a local so the null check and the Dispose call act on the same
				// reference.
				var points = __m_VCL_Points;
				if( points != null )
				points.Dispose();

			}
		}

		/// <summary>
		/// Mirrors the cursor collection: explicit disposal frees storage and Points first, and the
		/// base cleanup runs in a finally block.
		/// </summary>
		protected override void  Dispose( [MarshalAs( UnmanagedType.U1 )] bool _Dispose )
		{
			if( _Dispose )
			{
				try
				{
					_Destroy();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

		/// <summary>
		/// One VclTmpStorage slot per deferred property; each slot reports through IsAssigned
		/// whether it was set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage < System.Int32 > XAxisIndex;
			public Vcl.VclTmpStorage < System.Int32 > YAxisIndex;
			public Vcl.VclTmpStorage < System.Drawing.Color > Color;
			public Vcl.VclTmpStorage < System.Int32 > Width;
			public Vcl.VclTmpStorage < Ixvotix.PlotLab.ScopeChannelMode > ChannelMode;
		}

	}

	/// <summary>
	/// Abstract typed collection of channel items; the DefaultMember attribute names Item as the
	/// default member for reflection and interop, and each constructor forwards to the matching
	/// base constructor.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	public abstract class DisplayChannels < _TMP_TYPE_ > : Ixvotix.PlotLab.OptionalDisplayCollection < _TMP_TYPE_ > where _TMP_TYPE_ : Vcl.VclCollectionItem
	{
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Adds no state of its own, so every overload simply forwards.
		/// </summary>
		public  DisplayChannels()
		{
		}

		public  DisplayChannels( Vcl.IVclContainer container ) : base( container )
		{
		}

		public  DisplayChannels( Vcl.IVclContainer container, String property_name ) : base( container, property_name )
		{
		}

		public  DisplayChannels( Vcl.IVclContainer container, String property_name, Ixvotix.PlotLab.DisplayChannels < _TMP_TYPE_ > other ) : base( container, property_name, other )
		{
		}

		public  DisplayChannels( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle )
		{
		}

		public  DisplayChannels( Vcl.IVclContainer container, System.Int32 handle, Ixvotix.PlotLab.DisplayChannels < _TMP_TYPE_ > other ) : base( container, handle, other )
		{
		}

		public  DisplayChannels( System.Int32 handle ) : base( handle )
		{
		}

	}
}
