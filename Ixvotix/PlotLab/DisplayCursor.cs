/*
 * Wraps a native display cursor object, identified by an integer handle, as a designer-visible
 * component with color, drag, kind and axis-index properties, three mouse events and three child
 * objects (position, channel links and cursor links). Each simple property has two homes: while a
 * temporary storage object exists, reads and writes go to it; otherwise they go straight to the
 * native object when the handle is non-zero, and a fixed default is returned when neither exists.
 * VCL_PopulateStorage moves live values into storage, VCL_PopulateFromStorage pushes stored values
 * back once a handle exists and re-checks event registrations, and VCL_DestroyIntStorge discards
 * storage unapplied. Constructors build the child objects and event dispatchers, optionally
 * copying from another cursor, and dispose the base if any step throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix
{
	namespace PlotLab
	{
		/// <summary>
		/// Kept out of the designer toolbox, so instances come from the constructors below rather
		/// than from the toolbox.
		/// </summary>
		[System.ComponentModel.Description( "Display channel cursor." )]
		[System.ComponentModel.ToolboxItem( false )]
		public class DisplayCursor : OptionalDisplayCollectionItem
		{
			/// <summary>
			/// Combined delegate of all Click subscribers; after every add or remove the whole
			/// chain, not the single handler, is handed to the dispatcher.
			/// </summary>
			System.EventHandler m_VCL_OnClick;
			/// <summary>
			/// Receives the AddReff, RemoveReff, CheckReff and ClearReff calls for the "OnClick"
			/// name with this cursor's handle; recreated in VCLUpdate and in every constructor.
			/// </summary>
			Ixvotix.PlotLab.Native.SLScope._EventHandler_ m_VCL_OnClickDispatch;
			/// <summary>
			/// Combined MouseDown chain, passed whole to its dispatcher in the same way as the
			/// Click chain.
			/// </summary>
			System.Windows.Forms.MouseEventHandler m_VCL_OnMouseDown;
			Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_ m_VCL_OnMouseDownDispatch;
			/// <summary>
			/// Combined MouseUp chain, passed whole to its dispatcher in the same way as the Click
			/// chain.
			/// </summary>
			System.Windows.Forms.MouseEventHandler m_VCL_OnMouseUp;
			Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_ m_VCL_OnMouseUpDispatch;
			/// <summary>
			/// Non-null while property values are held locally instead of in the native object;
			/// every property getter and setter checks it before looking at the handle.
			/// </summary>
			__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
			/// <summary>
			/// Child objects are replaced, never mutated in place, whenever reassigned; the old one
			/// is removed from this container first.
			/// </summary>
			DisplayCursorPosition m_VCL_Position;
			DisplayCursorChannelLinks m_VCL_Channels;

			/// <summary>
			/// Rebuilds dispatchers and child objects against the current handle. Each old child is
			/// removed from this container before its replacement is made, so stale children are
			/// not left registered. Cursor links come from the native list when the handle is
			/// non-zero and are built with handle 0 otherwise. The managed delegate chains in the
			/// m_VCL_On* fields are kept.
			/// </summary>
			public override void VCLUpdate()
			{
				base.VCLUpdate();
				
				m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );
				m_VCL_OnMouseDownDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
				m_VCL_OnMouseUpDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
				
				this.Remove_VCL_Child( m_VCL_Position );
				m_VCL_Position = new DisplayCursorPosition( this, "Position" );
				
				this.Remove_VCL_Child( m_VCL_Channels );
				m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels" );
				
				this.Remove_VCL_Child( m_VCL_CursorLinks );
				if( Get_Own_Handle() != 0 )
					m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ));
				
				else
					m_VCL_CursorLinks = new DisplayCursorLinkList( this, 0 );
				
			}
			
			/// <summary>
			/// The bool return is marshalled as one byte. True exactly while values are being held
			/// in temporary storage rather than in the native object.
			/// </summary>
			[return: MarshalAs(UnmanagedType.U1)]
			public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }
			
			/// <summary>
			/// Holds one slot per simple property; each slot tracks whether it was set
			/// (IsAssigned), so later code pushes only values that were actually written while
			/// detached.
			/// </summary>
			private class __T_VCL_TMP_STORAGE__
			{
				public Vcl.VclTmpStorage<System.Drawing.Color> Color;
				public Vcl.VclTmpStorage<bool> CanDrag;
				public Vcl.VclTmpStorage<DisplayCursorKind> Kind;
				public Vcl.VclTmpStorage<int> XAxisIndex;
				public Vcl.VclTmpStorage<int> YAxisIndex;
			}
			
			/// <summary>
			/// Creates storage only if none exists, so a second call keeps values stored earlier.
			/// InvalidateHandle is only passed on to the base.
			/// </summary>
			public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
			{
				if( __VCL_TMP_Storage__  == null )
				{
					var storage = new __T_VCL_TMP_STORAGE__();
					// With a live handle, current native values are copied in through the getters;
					// they still read the native object because the storage field is assigned only
					// afterwards. With handle 0 the new storage starts with no slot assigned.
					if( Get_Own_Handle() != 0 )
					{
						storage.Color.Set( this.Color );
						storage.CanDrag.Set( this.CanDrag );
						storage.Kind.Set( this.Kind );
						storage.XAxisIndex.Set( this.XAxisIndex );
						storage.YAxisIndex.Set( this.YAxisIndex );
					}

					__VCL_TMP_Storage__ = storage;
				}
				
				base.VCL_PopulateStorage( InvalidateHandle );
			}
			
			/// <summary>
			/// Does nothing of its own unless a native object exists; with handle 0 the stored
			/// values stay in place and only the base runs.
			/// </summary>
			public override void VCL_PopulateFromStorage()
			{
				if( Get_Own_Handle() != 0 )
				{
					// Cursor links are rebuilt from the native list, with the previous list passed
					// as the source for its contents.
					this.Remove_VCL_Child( m_VCL_CursorLinks );
					m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ), m_VCL_CursorLinks );

					if( __VCL_TMP_Storage__ != null )
					{
						var storage = __VCL_TMP_Storage__;
						// Storage is cleared before applying values because each setter writes to
						// storage whenever it is non-null; clearing first makes the setters below
						// write to the native object instead.
						__VCL_TMP_Storage__ = null;

						// Only slots set while detached are pushed, so properties never touched
						// keep the native object's own values.
						if( storage.Color.IsAssigned() )
						{
							this.Color = storage.Color.Get();
						}
						
						if( storage.CanDrag.IsAssigned() )
							this.CanDrag = storage.CanDrag.Get();
						
						if( storage.Kind.IsAssigned() )
							this.Kind = storage.Kind.Get();
						
						if( storage.XAxisIndex.IsAssigned() )
							this.XAxisIndex = storage.XAxisIndex.Get();
						
						if( storage.YAxisIndex.IsAssigned() )
							this.YAxisIndex = storage.YAxisIndex.Get();
						
						{
							// Disposed only if the storage type implements IDisposable.
							System.IDisposable disposable = storage as System.IDisposable;
							if( disposable != null )
								disposable.Dispose();
						}
					}
					
					// Re-checks each event registration now that the handle is live, passing the
					// current chains, which may have been built while the handle was 0.
					m_VCL_OnClickDispatch.CheckReff( Get_Own_Handle(), "OnClick", m_VCL_OnClick );
					m_VCL_OnMouseDownDispatch.CheckReff( Get_Own_Handle(), "OnMouseDown", m_VCL_OnMouseDown );
					m_VCL_OnMouseUpDispatch.CheckReff( Get_Own_Handle(), "OnMouseUp", m_VCL_OnMouseUp );
				}
				
				base.VCL_PopulateFromStorage();
			}
			
			/// <summary>
			/// Add and remove update the managed chain and then hand the whole new chain to the
			/// dispatcher with the current handle; once the last handler is removed,
			/// Delegate.Remove yields null and null is passed on.
			/// </summary>
			[System.ComponentModel.Description( "Occurs when the user clicks the cursor." )]
			public event System.EventHandler Click
			{
				add
				{
					m_VCL_OnClick = (System.EventHandler) System.Delegate.Combine( m_VCL_OnClick, value );
					m_VCL_OnClickDispatch.AddReff( Get_Own_Handle(), "OnClick", m_VCL_OnClick );
				}
				remove
				{
					m_VCL_OnClick = (System.EventHandler) System.Delegate.Remove( m_VCL_OnClick, value );
					m_VCL_OnClickDispatch.RemoveReff( Get_Own_Handle(), "OnClick", m_VCL_OnClick );
				}
			}

			/// <summary>
			/// Same add/remove scheme as Click, under the name "OnMouseDown".
			/// </summary>
			[System.ComponentModel.Description( "Occurs when the user presses a mouse button with the mouse pointer over the cursor." )]
			public event System.Windows.Forms.MouseEventHandler MouseDown
			{
				add
				{
					m_VCL_OnMouseDown = (System.Windows.Forms.MouseEventHandler) System.Delegate.Combine( m_VCL_OnMouseDown, value );
					m_VCL_OnMouseDownDispatch.AddReff( Get_Own_Handle(), "OnMouseDown", m_VCL_OnMouseDown );
				}
				remove
				{
					m_VCL_OnMouseDown = (System.Windows.Forms.MouseEventHandler) System.Delegate.Remove( m_VCL_OnMouseDown, value );
					m_VCL_OnMouseDownDispatch.RemoveReff( Get_Own_Handle(), "OnMouseDown", m_VCL_OnMouseDown );
				}
			}

			/// <summary>
			/// Same add/remove scheme as Click, under the name "OnMouseUp".
			/// </summary>
			[System.ComponentModel.Description( "Occurs when the user releases a mouse button that was pressed with the mouse pointer over the cursor." )]
			public event System.Windows.Forms.MouseEventHandler MouseUp
			{
				add
				{
					m_VCL_OnMouseUp = (System.Windows.Forms.MouseEventHandler) System.Delegate.Combine( m_VCL_OnMouseUp, value );
					m_VCL_OnMouseUpDispatch.AddReff( Get_Own_Handle(), "OnMouseUp", m_VCL_OnMouseUp );
				}
				remove
				{
					m_VCL_OnMouseUp = (System.Windows.Forms.MouseEventHandler) System.Delegate.Remove( m_VCL_OnMouseUp, value );
					m_VCL_OnMouseUpDispatch.RemoveReff( Get_Own_Handle(), "OnMouseUp", m_VCL_OnMouseUp );
				}
			}

			/// <summary>
			/// The setter does not store value itself: it removes the current child and builds a
			/// new DisplayCursorPosition owned by this cursor, with value as its source.
			/// </summary>
			[System.ComponentModel.Browsable( true )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
			[System.ComponentModel.Description( "Specifies the X and Y position of the cursor." )]
			public DisplayCursorPosition Position
			{
				get { return m_VCL_Position; }
				set
				{
					this.Remove_VCL_Child( m_VCL_Position );
					m_VCL_Position = new DisplayCursorPosition( this, "Position", value );
				}
			}

			/// <summary>
			/// Serialized by content; the setter removes the current child and builds a new
			/// DisplayCursorChannelLinks owned by this cursor, with value as its source.
			/// </summary>
			[System.ComponentModel.Browsable( true )]
			[System.ComponentModel.Description( "Collection of channels that will be measured with this cursor." )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			public DisplayCursorChannelLinks Channels
			{
				get { return m_VCL_Channels; }
				set
				{
					this.Remove_VCL_Child( m_VCL_Channels );
					m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels", value );
				}
			}

			/// <summary>
			/// Read-only from outside; the list object is replaced by VCLUpdate,
			/// VCL_PopulateFromStorage and the constructors.
			/// </summary>
			[System.ComponentModel.Description( "Collection of cursor links." )]
			[System.ComponentModel.Browsable( false )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public DisplayCursorLinkList CursorLinks { get { return m_VCL_CursorLinks; } }
			DisplayCursorLinkList m_VCL_CursorLinks;

			/// <summary>
			/// Held natively as an integer "Color" property converted with GetFromColorVCL; with no
			/// storage and handle 0 the getter returns opaque black.
			/// </summary>
			[System.ComponentModel.Browsable( true )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			[System.ComponentModel.Description( "Specifies the color of the cursor." )]
			[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
			public Color Color
			{
				get 
				{ 
					if( __VCL_TMP_Storage__ != null )
						return __VCL_TMP_Storage__.Color.Get();
				
					else if( Get_Own_Handle() != 0 )
					{
						return Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ) );
					}
				
					else return System.Drawing.Color.FromArgb( 0, 0, 0 );
				}
				// With handle 0, storage is created on demand, so a value set before the native
				// object exists is kept until VCL_PopulateFromStorage. Example: on a cursor with
				// handle 0 and no storage, setting red creates storage, records red, and the
				// getter then returns red from storage.
				set 
				{
					if( Get_Own_Handle() == 0 )
						if( __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
					if( __VCL_TMP_Storage__ != null )
						__VCL_TMP_Storage__.Color.Set( value );
				
					else
					{
						// Converted to the native integer color form before being written.
						int vclColor = Vcl.Native.Access.GetVCLColor( value );
						Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", vclColor );
					}
				}
			}

			/// <summary>
			/// Held natively as an integer: any nonzero value reads as true, and true/false are
			/// written as 1/0. With no storage and handle 0 the getter returns true, matching the
			/// DefaultValue attribute. Both accessors marshal the bool as one byte.
			/// </summary>
			[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
			[System.ComponentModel.Browsable( true )]
			[System.ComponentModel.Description( "Specifies if the cursor can be dragged by mouse." )]
			[DefaultValue( true )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public bool CanDrag
			{
				[return:MarshalAs(UnmanagedType.U1)]
				get 
				{
				if( __VCL_TMP_Storage__ != null )
						return __VCL_TMP_Storage__.CanDrag.Get();
				
					else if( Get_Own_Handle() != 0 )
						return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CanDrag" ) != 0;
				
					else return true;
				}
				[param:MarshalAs(UnmanagedType.U1)]
				set 
				{
					if( Get_Own_Handle() == 0 )
						if( __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
					if( __VCL_TMP_Storage__ != null )
						__VCL_TMP_Storage__.CanDrag.Set( value );
				
					else
						Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CanDrag", value ? 1 : 0 );
				}
			}

			/// <summary>
			/// Stored natively as the enum's integer value and cast back on read; with no storage
			/// and handle 0 the getter returns Vertical, matching the DefaultValue attribute.
			/// </summary>
			[System.ComponentModel.Browsable( true )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			[DefaultValue( DisplayCursorKind.Vertical )]
			[System.ComponentModel.Description( "Specifies the cursor kind - Horizontal, Vertical or Both (Crossed)." )]
			[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
			public DisplayCursorKind Kind
			{
				get 
				{ 
					if( __VCL_TMP_Storage__ != null )
						return __VCL_TMP_Storage__.Kind.Get(); 
				
					else if( Get_Own_Handle() != 0 )
						return (DisplayCursorKind) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Kind" );
				
					else return DisplayCursorKind.Vertical;
				}
				set 
				{ 
					if( Get_Own_Handle() == 0 )
						if( __VCL_TMP_Storage__ == null )
							__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
					if( __VCL_TMP_Storage__ != null )
						__VCL_TMP_Storage__.Kind.Set( value );
				
					else
						Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Kind", ((int) value) ); 
				}
			}

			/// <summary>
			/// Unlike Color, CanDrag and Kind, this goes through TSLDisplayCursor accessors on the
			/// own handle rather than a named integer property; the getter returns 0 with no
			/// storage and handle 0.
			/// </summary>
			[System.ComponentModel.Browsable( true )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			[System.ComponentModel.Description( "Specifies the index of the X axis the cursor will be associated with." )]
			[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
			public int XAxisIndex
			{
				get 
				{ 
					if( __VCL_TMP_Storage__ != null )
						return __VCL_TMP_Storage__.XAxisIndex.Get(); 
				
					else if( Get_Own_Handle() != 0 )
						return Native.TSLDisplayCursor.GetXAxisIndex( Get_Own_Handle() );
				
					else return 0;
				}
				set 
				{ 
					if( Get_Own_Handle() == 0 )
						if( __VCL_TMP_Storage__ == null )
							__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
					if( __VCL_TMP_Storage__ != null )
						__VCL_TMP_Storage__.XAxisIndex.Set( value ); 
				
					else
						Native.TSLDisplayCursor.SetXAxisIndex( Get_Own_Handle(), value );
				}
			}

			/// <summary>
			/// Same storage/native scheme as XAxisIndex, using the Y accessors; the getter returns
			/// 0 with no storage and handle 0.
			/// </summary>
			[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
			[System.ComponentModel.Browsable( true )]
			[System.ComponentModel.Description( "Specifies the index of the Y axis the cursor will be associated with." )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public int YAxisIndex
			{
				get 
				{ 
					if( __VCL_TMP_Storage__ != null )
						return __VCL_TMP_Storage__.YAxisIndex.Get(); 
				
					else if( Get_Own_Handle() != 0 )
						return Native.TSLDisplayCursor.GetYAxisIndex( Get_Own_Handle() );
				
					else return 0;
				}
				set 
				{ 
					if( Get_Own_Handle() == 0 )
						if( __VCL_TMP_Storage__ == null )
							__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
					if( __VCL_TMP_Storage__ != null )
						__VCL_TMP_Storage__.YAxisIndex.Set( value ); 
				
					else
						Native.TSLDisplayCursor.SetYAxisIndex( Get_Own_Handle(), value );
				}
			}

			/// <summary>
			/// Reads the native object directly with no storage or handle check, so it queries with
			/// whatever the own handle is, including 0.
			/// </summary>
			[System.ComponentModel.Description( "The cursor is created by the user from inside the component dialog." )]
			[System.ComponentModel.Browsable( false )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public bool IsDynamic { [return:MarshalAs(UnmanagedType.U1)]get { return Native.TSLDisplayCursor.GetVC_IsDynamic( Get_Own_Handle() ); } }

			/// <summary>
			/// The setter calls SetOwner with this cursor on a non-null value; assigning null just
			/// clears the field.
			/// </summary>
			[System.ComponentModel.Browsable( false )]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public override Vcl.VclBinaryData InternalData
			{
				get { return fBinaryData; }
				set
				{
					fBinaryData = value;
					if( fBinaryData != null )
						fBinaryData.SetOwner( this );
				}
			}
			
			/// <summary>
			/// Discards stored values without applying them, then cascades to the three children
			/// and the base. Unlike VCL_PopulateFromStorage, nothing is written to the native
			/// object, so any values still held in storage are lost.
			/// </summary>
			public override void VCL_DestroyIntStorge()
			{
				if( __VCL_TMP_Storage__ != null )
				{
					if( __VCL_TMP_Storage__ is System.IDisposable )
						((System.IDisposable)( __VCL_TMP_Storage__ )).Dispose();
					
					__VCL_TMP_Storage__ = null;
				}
				
				if( m_VCL_Position != null )
					m_VCL_Position.VCL_DestroyIntStorge();
				if( m_VCL_Channels != null )
					m_VCL_Channels.VCL_DestroyIntStorge();
				if( m_VCL_CursorLinks != null )
					m_VCL_CursorLinks.VCL_DestroyIntStorge();
				
				base.VCL_DestroyIntStorge();
			}
			
			/// <summary>
			/// Wraps an existing native object without temporary storage, so property access goes
			/// straight to the handle when it is non-zero.
			/// </summary>
			public DisplayCursor( int handle ) : base( handle )
			{
				// CreatingOK becomes true only after every step; if any step throws, the finally
				// block disposes the base before the exception propagates.
				bool CreatingOK = false;
				try
				{
					
					m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );
					m_VCL_OnMouseDownDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					m_VCL_OnMouseUpDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					
					m_VCL_Position = new DisplayCursorPosition( this, "Position" );
					m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels" );
					
					if( Get_Own_Handle() != 0 )
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ));
					
					else
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, 0 );
				
					CreatingOK = true;
				}
				finally
				{
					if( !CreatingOK )
						base.Dispose( true );
				}
			}
			
			/// <summary>
			/// Copy constructor: storage is made only when the container itself holds storage, so
			/// the values copied below land in storage or in the native object accordingly.
			/// </summary>
			public DisplayCursor( Vcl.IVclContainer container, int handle, DisplayCursor other ) :
				base( container, handle, other )
			{
				bool CreatingOK = false;
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
					m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );
					m_VCL_OnMouseDownDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					m_VCL_OnMouseUpDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					
					// With no source cursor, Position, Channels and CursorLinks are made with
					// their defaults.
					if( other == null )
					{
						m_VCL_Position = new DisplayCursorPosition( this, "Position" );
						m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels" );
						if( Get_Own_Handle() != 0 )
							m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ));
						else
							m_VCL_CursorLinks = new DisplayCursorLinkList( this, 0 );
						CreatingOK = true;
						return;
					}
					
					// Children are built from other's children rather than with defaults.
					m_VCL_Position = new DisplayCursorPosition( this, "Position", other.Position );
					m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels", other.Channels );
					
					if( Get_Own_Handle() != 0 )
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ), other.CursorLinks );

					else
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, 0, other.CursorLinks );


					// When other holds storage, only its assigned slots are copied; unassigned
					// ones leave this cursor's own values as they are.
					if( other.__VCL_TMP_Storage__ != null )
					{
						if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						{
							this.Color = other.__VCL_TMP_Storage__.Color.Get();
						}
							
						if( other.__VCL_TMP_Storage__.CanDrag.IsAssigned() )
							this.CanDrag = other.__VCL_TMP_Storage__.CanDrag.Get();
							
						if( other.__VCL_TMP_Storage__.Kind.IsAssigned() )
							this.Kind = other.__VCL_TMP_Storage__.Kind.Get();
							
						if( other.__VCL_TMP_Storage__.XAxisIndex.IsAssigned() )
							this.XAxisIndex = other.__VCL_TMP_Storage__.XAxisIndex.Get();
							
						if( other.__VCL_TMP_Storage__.YAxisIndex.IsAssigned() )
							this.YAxisIndex = other.__VCL_TMP_Storage__.YAxisIndex.Get();
					}
					
					else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
					{
						this.Color = other.Color;
						this.CanDrag = other.CanDrag;
						this.Kind = other.Kind;
						this.XAxisIndex = other.XAxisIndex;
						this.YAxisIndex = other.YAxisIndex;
					}
					
					// Passes other's data object to the setter, which calls SetOwner with this
					// cursor.
					this.InternalData = other.InternalData;
				
					CreatingOK = true;
				}
				finally
				{
					if( !CreatingOK )
						base.Dispose( true );
				}
			}
			
			/// <summary>
			/// Like the handle-only constructor, but attached to a container whose storage state
			/// decides whether this cursor starts with storage.
			/// </summary>
			public DisplayCursor( Vcl.IVclContainer container, int handle ) : base ( container, handle )
			{
				bool CreatingOK = false;
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
					m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );
					m_VCL_OnMouseDownDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					m_VCL_OnMouseUpDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					
					m_VCL_Position = new DisplayCursorPosition( this, "Position" );
					m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels" );
					
					if( Get_Own_Handle() != 0 )
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ));
					
					else
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, 0 );
				
					CreatingOK = true;
				}
				finally
				{
					if( !CreatingOK )
						base.Dispose( true );
				}
			}
			
			/// <summary>
			/// Same copy logic as the container-and-handle copy constructor, with the cursor
			/// identified by a property name on the container instead of a handle.
			/// </summary>
			public DisplayCursor( Vcl.IVclContainer container, string property_name, DisplayCursor other ) :
					base( container, property_name, other )
			{
				bool CreatingOK = false;
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
					m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );
					m_VCL_OnMouseDownDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					m_VCL_OnMouseUpDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					
					if( other == null )
					{
						m_VCL_Position = new DisplayCursorPosition( this, "Position" );
						m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels" );
						if( Get_Own_Handle() != 0 )
							m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ));
						else
							m_VCL_CursorLinks = new DisplayCursorLinkList( this, 0 );
						CreatingOK = true;
						return;
					}
					
					m_VCL_Position = new DisplayCursorPosition( this, "Position", other.Position );
					m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels", other.Channels );
					
					if( Get_Own_Handle() != 0 )
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ), other.CursorLinks );

					else
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, 0, other.CursorLinks );


					if( other.__VCL_TMP_Storage__ != null )
					{
						if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						{
							this.Color = other.__VCL_TMP_Storage__.Color.Get();
						}
							
						if( other.__VCL_TMP_Storage__.CanDrag.IsAssigned() )
							this.CanDrag = other.__VCL_TMP_Storage__.CanDrag.Get();
							
						if( other.__VCL_TMP_Storage__.Kind.IsAssigned() )
							this.Kind = other.__VCL_TMP_Storage__.Kind.Get();
							
						if( other.__VCL_TMP_Storage__.XAxisIndex.IsAssigned() )
							this.XAxisIndex = other.__VCL_TMP_Storage__.XAxisIndex.Get();
							
						if( other.__VCL_TMP_Storage__.YAxisIndex.IsAssigned() )
							this.YAxisIndex = other.__VCL_TMP_Storage__.YAxisIndex.Get();
					}
					
					else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
					{
						this.Color = other.Color;
						this.CanDrag = other.CanDrag;
						this.Kind = other.Kind;
						this.XAxisIndex = other.XAxisIndex;
						this.YAxisIndex = other.YAxisIndex;
					}
					
					this.InternalData = other.InternalData;
				
					CreatingOK = true;
				}
				finally
				{
					if( !CreatingOK )
						base.Dispose( true );
				}
			}
			
			/// <summary>
			/// Property-name form without a source cursor; children start with defaults.
			/// </summary>
			public DisplayCursor( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
			{
				bool CreatingOK = false;
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
					m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );
					m_VCL_OnMouseDownDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					m_VCL_OnMouseUpDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					
					m_VCL_Position = new DisplayCursorPosition( this, "Position" );
					m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels" );
					
					if( Get_Own_Handle() != 0 )
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, Native.TSLDisplayCursor.GetVC_CursorLinks( Get_Own_Handle() ));
					
					else
						m_VCL_CursorLinks = new DisplayCursorLinkList( this, 0 );
				
					CreatingOK = true;
				}
				finally
				{
					if( !CreatingOK )
						base.Dispose( true );
				}
			}
			
			/// <summary>
			/// Container-only form: cursor links are built without any handle argument.
			/// </summary>
			public DisplayCursor( Vcl.IVclContainer container ) : base( container )
			{
				bool CreatingOK = false;
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
					m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );
					m_VCL_OnMouseDownDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					m_VCL_OnMouseUpDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					
					m_VCL_Position = new DisplayCursorPosition( this, "Position" );
					m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels" );
					
					m_VCL_CursorLinks = new DisplayCursorLinkList( this );
				
					CreatingOK = true;
				}
				finally
				{
					if( !CreatingOK )
						base.Dispose( true );
				}
			}
			
			/// <summary>
			/// Always starts with storage, so every property set before attachment is held locally.
			/// Example: setting XAxisIndex = 2 here records 2 in storage, and XAxisIndex reads back
			/// 2 without touching any native object.
			/// </summary>
			public DisplayCursor()
			{
				bool CreatingOK = false;
				try
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
					m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );
					m_VCL_OnMouseDownDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					m_VCL_OnMouseUpDispatch = new Ixvotix.PlotLab.Native.SLScope._MouseEventHandler_( this );
					
					m_VCL_Position = new DisplayCursorPosition( this, "Position" );
					m_VCL_Channels = new DisplayCursorChannelLinks( this, "Channels" );
					
					m_VCL_CursorLinks = new DisplayCursorLinkList( this );
				
					CreatingOK = true;
				}
				finally
				{
					if( !CreatingOK )
						base.Dispose( true );
				}
			}
			
			/// <summary>
			/// With disposing true and not already disposed, the storage is disposed if it is
			/// disposable, the three event registrations are cleared for the handle, and the
			/// children are disposed; the finally block makes base.Dispose(true) run even if one of
			/// these steps throws. With disposing false only the base runs.
			/// </summary>
			protected override void Dispose( [MarshalAs( UnmanagedType.U1 )]bool disposing )
			{
				if( disposing )
				{
					try
					{
						if( !m_IsDisposed )
						{
			                if( __VCL_TMP_Storage__ != null )
			                {
			                    if( __VCL_TMP_Storage__ is System.IDisposable )
			                        ((System.IDisposable)( __VCL_TMP_Storage__ )).Dispose();
			                }

							// Drops each event's registration under its name for the current
							// handle.
							m_VCL_OnClickDispatch.ClearReff( Get_Own_Handle(), "OnClick" );
							m_VCL_OnMouseDownDispatch.ClearReff( Get_Own_Handle(), "OnMouseDown" );
							m_VCL_OnMouseUpDispatch.ClearReff( Get_Own_Handle(), "OnMouseUp" );
			
							{
								// Each child is disposed only if present; the null checks cover a
								// constructor that failed before the field was set.
								System.IDisposable disposable = m_VCL_Position;
								if( disposable != null )
									disposable.Dispose();
							}
			
							{
								System.IDisposable disposable = m_VCL_Channels;
								if( disposable != null )
									disposable.Dispose();
							}
			
							{
								System.IDisposable disposable = m_VCL_CursorLinks;
								if( disposable != null )
									disposable.Dispose();
							}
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
			
		}
	}
}
