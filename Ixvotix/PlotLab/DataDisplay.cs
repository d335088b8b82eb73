/*
 * Wraps a native data display control, reached through Get_Own_Handle() or Get_VCL_Handle(), as a
 * .NET component. NavigateMode, Visible and Hold are kept in a private temporary storage object
 * while no own handle exists, or in a snapshot taken by VCL_PopulateStorage, and
 * VCL_PopulateFromStorage writes them back to the native control once a handle is present. Each
 * public event keeps a managed delegate chain and, after every add or remove, passes the whole
 * chain with the native event name to a dispatch object. Constructors go through
 * _VCL_InitializeDefaults to create the dispatch objects and the ToolBar, Zooming and Elements
 * sub-objects, and Dispose(true) clears the dispatch registrations and disposes those sub-objects
 * before the base class is disposed. Most other members forward directly to TSLDataDisplay with
 * the own handle.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;
using Ixvotix.PlotLab.Native;

namespace Ixvotix.PlotLab
{
	[ToolboxItem( false )]
	[Description( "Basic abstract class for visual data displays." )]
	public partial class DataDisplay : Ixvotix.SignalLab.ControlDrawLayer
	{
		/// <summary>
		/// Returns the constant 1 to the base class for every instance; what the value means is up
		/// to the base class.
		/// </summary>
		protected override int GetIntColorType()
		{
			return 1;
		}
        
        /// <summary>
        /// True while pending property values live in the temporary storage instead of on the
        /// native control. That runs from VCL_PopulateStorage or a setter called without a handle
        /// until VCL_PopulateFromStorage or VCL_DestroyIntStorge clears the field.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Get_Has_Storage()
        {
            return (__VCL_TMP_Storage__ != null);
        }

        /// <summary>
        /// Moves NavigateMode, Visible and Hold into temporary storage before the base class works
        /// with the handle. An existing storage object is kept as it is, so a second call neither
        /// snapshots again nor overwrites values set in the meantime. The base call runs in every
        /// case, and InvalidateHandle is passed to it unchanged.
        /// </summary>
        public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
                // Values are copied only when a native handle exists. Without one there is nothing
                // to read, so the new storage starts with nothing set on it.
                if( Get_Own_Handle() != 0 )
                {
                    // The field is still null here, so these getters read from the native control
                    // rather than from the new storage. Assigning the field before this block
                    // would make them read back from the storage being filled.
                    storage.NavigateMode.Set( this.NavigateMode );
                    storage.Visible.Set( this.Visible );
                    storage.Hold.Set( this.Hold );
                }

                __VCL_TMP_Storage__ = storage;
            }

            base.VCL_PopulateStorage( InvalidateHandle );
        }

        /// <summary>
        /// Reverse of VCL_PopulateStorage: once a native handle exists, applies any stored values
        /// to it and then re-checks all ten event dispatch objects. With no own handle the storage
        /// is left in place, so values keep accumulating until a later call finds a handle. The
        /// base call runs in either case, after this class's own work.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( Get_Own_Handle() != 0 )
            {
                if( __VCL_TMP_Storage__ != null )
                {
                    // The storage is detached before the values are applied. The NavigateMode,
                    // Visible and Hold setters below write to the storage whenever it is non-null, so
                    // clearing it first sends these assignments to the native control instead of
                    // back into the storage.
                    __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                    __VCL_TMP_Storage__ = null;

                    // Only values that were actually set are written, so a property never assigned
                    // while detached keeps whatever the native control already holds.
                    if( storage.NavigateMode.IsAssigned() )
                        this.NavigateMode = storage.NavigateMode.Get();

                    if( storage.Visible.IsAssigned() )
                        this.Visible = storage.Visible.Get();

                    if( storage.Hold.IsAssigned() )
                        this.Hold = storage.Hold.Get();

                    (storage as IDisposable)?.Dispose();
                }
                
                // Event accessors may have run while Get_Own_Handle() returned 0, so here, once a
                // handle is known, each dispatch object is handed the current handle, the native
                // event name and the full delegate chain. Handlers added through MouseClick and
                // MouseDoubleClick are included because they share the OnClick and OnDblClick
                // chains.
                __m_VCL_OnZoomChangedDispatch.CheckReff( this.Get_Own_Handle(), "OnZoomChanged", __m_VCL_OnZoomChanged );
                __m_VCL_OnDataToolTipDispatch.CheckReff( this.Get_Own_Handle(), "OnDataToolTip", __m_VCL_OnDataToolTip );
                __m_VCL_OnKeyDownDispatch.CheckReff( this.Get_Own_Handle(), "OnKeyDown", __m_VCL_OnKeyDown );
                __m_VCL_OnKeyPressDispatch.CheckReff( this.Get_Own_Handle(), "OnKeyPress", __m_VCL_OnKeyPress );
                __m_VCL_OnKeyUpDispatch.CheckReff( this.Get_Own_Handle(), "OnKeyUp", __m_VCL_OnKeyUp );
                __m_VCL_OnClickDispatch.CheckReff( this.Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
                __m_VCL_OnDblClickDispatch.CheckReff( this.Get_Own_Handle(), "OnDblClick", __m_VCL_OnDblClick );
                __m_VCL_OnMouseDownDispatch.CheckReff( this.Get_Own_Handle(), "OnMouseDown", __m_VCL_OnMouseDown );
                __m_VCL_OnMouseMoveDispatch.CheckReff( this.Get_Own_Handle(), "OnMouseMove", __m_VCL_OnMouseMove );
                __m_VCL_OnMouseUpDispatch.CheckReff( this.Get_Own_Handle(), "OnMouseUp", __m_VCL_OnMouseUp );

            }
            
            base.VCL_PopulateFromStorage();
            
        }

		/// <summary>
		/// Adding or removing a handler rebuilds the whole chain with Delegate.Combine or
		/// Delegate.Remove and passes the result, not the single handler, to the dispatch object.
		/// When the last handler is removed the chain becomes null and RemoveReff receives null.
		/// Removing a handler that was never added leaves the chain unchanged. The events below
		/// follow the same pattern with their own fields and native event names.
		/// </summary>
		[Description( "Occurs when the zoom has been changed." )]
		public event Ixvotix.PlotLab.ZoomChangedEvent ZoomChanged
		{
            add
            {
                __m_VCL_OnZoomChanged = ( Ixvotix.PlotLab.ZoomChangedEvent ) Delegate.Combine( __m_VCL_OnZoomChanged, value );
                __m_VCL_OnZoomChangedDispatch.AddReff( this.Get_Own_Handle(), "OnZoomChanged", __m_VCL_OnZoomChanged );
            }
            
            remove
            {
                __m_VCL_OnZoomChanged = ( Ixvotix.PlotLab.ZoomChangedEvent ) Delegate.Remove( __m_VCL_OnZoomChanged, value );
                __m_VCL_OnZoomChangedDispatch.RemoveReff( this.Get_Own_Handle(), "OnZoomChanged", __m_VCL_OnZoomChanged );
            }  
		}

		/// <summary>
		/// Same pattern as ZoomChanged, bound to the native OnDataToolTip event through its own
		/// chain and dispatch object.
		/// </summary>
		[Description( "Occurs when the data tool tip will be shown or updated." )]
		public event Ixvotix.PlotLab.DataToolTipEvent DataToolTip
		{
            add
            {
                __m_VCL_OnDataToolTip = ( Ixvotix.PlotLab.DataToolTipEvent ) Delegate.Combine( __m_VCL_OnDataToolTip, value );
                __m_VCL_OnDataToolTipDispatch.AddReff( this.Get_Own_Handle(), "OnDataToolTip", __m_VCL_OnDataToolTip );
            }
            
            remove
            {
                __m_VCL_OnDataToolTip = ( Ixvotix.PlotLab.DataToolTipEvent ) Delegate.Remove( __m_VCL_OnDataToolTip, value );
                __m_VCL_OnDataToolTipDispatch.RemoveReff( this.Get_Own_Handle(), "OnDataToolTip", __m_VCL_OnDataToolTip );
            }  
		}

        /// <summary>
        /// Keyboard handlers go into this class's own chain and are routed through the native
        /// OnKeyDown event. KeyUp uses a separate chain and dispatch object of the same dispatch
        /// type.
        /// </summary>
        public event KeyEventHandler KeyDown
        {
            add
            {
                __m_VCL_OnKeyDown = ( KeyEventHandler ) Delegate.Combine( __m_VCL_OnKeyDown, value );
                __m_VCL_OnKeyDownDispatch.AddReff( this.Get_Own_Handle(), "OnKeyDown", __m_VCL_OnKeyDown );
            }

            remove
            {
                __m_VCL_OnKeyDown = ( KeyEventHandler ) Delegate.Remove( __m_VCL_OnKeyDown, value );
                __m_VCL_OnKeyDownDispatch.RemoveReff( this.Get_Own_Handle(), "OnKeyDown", __m_VCL_OnKeyDown );
            }
        }

        /// <summary>
        /// KeyPress has its own dispatch type, distinct from the one KeyDown and KeyUp use.
        /// </summary>
        public event KeyPressEventHandler KeyPress
        {
            add
            {
                __m_VCL_OnKeyPress = ( KeyPressEventHandler ) Delegate.Combine( __m_VCL_OnKeyPress, value );
                __m_VCL_OnKeyPressDispatch.AddReff( this.Get_Own_Handle(), "OnKeyPress", __m_VCL_OnKeyPress );
            }

            remove
            {
                __m_VCL_OnKeyPress = ( KeyPressEventHandler ) Delegate.Remove( __m_VCL_OnKeyPress, value );
                __m_VCL_OnKeyPressDispatch.RemoveReff( this.Get_Own_Handle(), "OnKeyPress", __m_VCL_OnKeyPress );
            }
        }

        public event KeyEventHandler KeyUp
        {
            add
            {
                __m_VCL_OnKeyUp = ( KeyEventHandler ) Delegate.Combine( __m_VCL_OnKeyUp, value );
                __m_VCL_OnKeyUpDispatch.AddReff( this.Get_Own_Handle(), "OnKeyUp", __m_VCL_OnKeyUp );
            }

            remove
            {
                __m_VCL_OnKeyUp = ( KeyEventHandler ) Delegate.Remove( __m_VCL_OnKeyUp, value );
                __m_VCL_OnKeyUpDispatch.RemoveReff( this.Get_Own_Handle(), "OnKeyUp", __m_VCL_OnKeyUp );

            }
        }

        /// <summary>
        /// Click and MouseClick both write to the single __m_VCL_OnClick chain and the native
        /// OnClick event. A handler added through Click can therefore be removed through
        /// MouseClick. Adding the same handler through both puts it into the chain twice.
        /// </summary>
        public event EventHandler Click
        {
            add
            {
                __m_VCL_OnClick = ( EventHandler ) Delegate.Combine( __m_VCL_OnClick, value );
                __m_VCL_OnClickDispatch.AddReff( this.Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
            }

            remove
            {
                __m_VCL_OnClick = ( EventHandler ) Delegate.Remove( __m_VCL_OnClick, value );
                __m_VCL_OnClickDispatch.RemoveReff( this.Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
            }
        }

        /// <summary>
        /// Alias of Click: it uses the same field, dispatch object and native event name, so the
        /// two subscription lists cannot diverge.
        /// </summary>
        public event EventHandler MouseClick
        {
            add
            {
                __m_VCL_OnClick = ( EventHandler ) Delegate.Combine( __m_VCL_OnClick, value );
                __m_VCL_OnClickDispatch.AddReff( this.Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
            }

            remove
            {
                __m_VCL_OnClick = ( EventHandler ) Delegate.Remove( __m_VCL_OnClick, value );
                __m_VCL_OnClickDispatch.RemoveReff( this.Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
            }
        }

        /// <summary>
        /// DoubleClick and MouseDoubleClick share __m_VCL_OnDblClick and the native OnDblClick
        /// event, in the same way that Click and MouseClick share OnClick.
        /// </summary>
        public event EventHandler DoubleClick
		{
			add
            {
                __m_VCL_OnDblClick = ( EventHandler ) Delegate.Combine( __m_VCL_OnDblClick, value );
                __m_VCL_OnDblClickDispatch.AddReff( this.Get_Own_Handle(), "OnDblClick", __m_VCL_OnDblClick );
            }

            remove
            {
                __m_VCL_OnDblClick = ( EventHandler ) Delegate.Remove( __m_VCL_OnDblClick, value );
                __m_VCL_OnDblClickDispatch.RemoveReff( this.Get_Own_Handle(), "OnDblClick", __m_VCL_OnDblClick );
            }
		}

        /// <summary>
        /// Alias of DoubleClick; a handler added here can be removed there and the reverse.
        /// </summary>
        public event EventHandler MouseDoubleClick
        {
			add
            {
                __m_VCL_OnDblClick = ( EventHandler ) Delegate.Combine( __m_VCL_OnDblClick, value );
                __m_VCL_OnDblClickDispatch.AddReff( this.Get_Own_Handle(), "OnDblClick", __m_VCL_OnDblClick );
            }

            remove
            {
                __m_VCL_OnDblClick = ( EventHandler ) Delegate.Remove( __m_VCL_OnDblClick, value );
                __m_VCL_OnDblClickDispatch.RemoveReff( this.Get_Own_Handle(), "OnDblClick", __m_VCL_OnDblClick );
            }
        }

        /// <summary>
        /// MouseDown and MouseUp each have their own chain but the same dispatch type. MouseMove
        /// below uses a separate dispatch type.
        /// </summary>
        public event MouseEventHandler MouseDown
        {
            add
            {
                __m_VCL_OnMouseDown = ( MouseEventHandler ) Delegate.Combine( __m_VCL_OnMouseDown, value );
                __m_VCL_OnMouseDownDispatch.AddReff( this.Get_Own_Handle(), "OnMouseDown", __m_VCL_OnMouseDown );
            }

            remove
            {
                __m_VCL_OnMouseDown = ( MouseEventHandler ) Delegate.Remove( __m_VCL_OnMouseDown, value );
                __m_VCL_OnMouseDownDispatch.RemoveReff( this.Get_Own_Handle(), "OnMouseDown", __m_VCL_OnMouseDown );
            }
		}

        /// <summary>
        /// The only mouse event whose dispatch object is a _MouseMoveEventHandler_, while its
        /// managed signature is still MouseEventHandler.
        /// </summary>
        public event MouseEventHandler MouseMove
        {
            add
            {
                __m_VCL_OnMouseMove = ( MouseEventHandler ) Delegate.Combine( __m_VCL_OnMouseMove, value );
                __m_VCL_OnMouseMoveDispatch.AddReff( this.Get_Own_Handle(), "OnMouseMove", __m_VCL_OnMouseMove );
            }

            remove
            {
                __m_VCL_OnMouseMove = ( MouseEventHandler ) Delegate.Remove( __m_VCL_OnMouseMove, value );
                __m_VCL_OnMouseMoveDispatch.RemoveReff( this.Get_Own_Handle(), "OnMouseMove", __m_VCL_OnMouseMove );
            }
		}
		
        public event MouseEventHandler MouseUp
        {
            add
            {
                __m_VCL_OnMouseUp = ( MouseEventHandler ) Delegate.Combine( __m_VCL_OnMouseUp, value );
                __m_VCL_OnMouseUpDispatch.AddReff( this.Get_Own_Handle(), "OnMouseUp", __m_VCL_OnMouseUp );
            }

            remove
            {
                __m_VCL_OnMouseUp = ( MouseEventHandler ) Delegate.Remove( __m_VCL_OnMouseUp, value );
                __m_VCL_OnMouseUpDispatch.RemoveReff( this.Get_Own_Handle(), "OnMouseUp", __m_VCL_OnMouseUp );
            }
        }

		/// <summary>
		/// The backing object is created in _VCL_InitializeDefaults and every set assigns a new
		/// instance, so after construction the getter does not return null.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Description( "The toolbar area of the control." )]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( UITypeEditor ) )]
		[Browsable( true )]
		public DisplayToolBar ToolBar
        {
            get
            {
                return __m_VCL_ToolBar;
            }
            // Setting replaces the sub-object instead of changing it. The current toolbar is
            // detached with Remove_VCL_Child, and a new DisplayToolBar is built from this control,
            // the name ToolBar and the assigned value. The getter afterwards returns that new
            // object, never the instance that was assigned.
            set
            {
                this.Remove_VCL_Child( __m_VCL_ToolBar );
                __m_VCL_ToolBar = new Ixvotix.PlotLab.DisplayToolBar( this, "ToolBar", value );
            }
        }

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		[Description( "Specifies the behavior of the zooming." )]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( UITypeEditor ) )]
        public DisplayZoom Zooming
        {
            get
            {
                return __m_VCL_Zooming;
            }
            // Same replace-not-modify rule as ToolBar, with the child name Zooming.
            set
            {
                this.Remove_VCL_Child( __m_VCL_Zooming );
                __m_VCL_Zooming = new Ixvotix.PlotLab.DisplayZoom( this, "Zooming", value );
            }
        }

		/// <summary>
		/// Unlike ToolBar and Zooming, this is marked for Content serialization, so the designer
		/// writes out the collection's members rather than a replacement value.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Browsable( true )]
		[Description( "Component elements collection." )]
        public Ixvotix.SignalLab.ComponentElements Elements
        {
            get
            {
                return __m_VCL_Elements;
            }
            // Assigning detaches the old collection and builds a fresh ComponentElements from the
            // given value, as ToolBar does.
            set
            {
                this.Remove_VCL_Child( __m_VCL_Elements );
                __m_VCL_Elements = new Ixvotix.SignalLab.ComponentElements( this, "Elements", value );
            }
        }

		[DefaultValue( DisplayNavigateMode.None )]
		[Browsable( true )]
		[Description( "Specifies the navigate mode (Zoom or Pan)." )]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( UITypeEditor ) )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        public DisplayNavigateMode NavigateMode
        {
            // Reads the stored value while storage exists, and otherwise the native integer
            // property cast to the enum. No own-handle check is made here, unlike Visible and
            // Hold, which return false when there is none.
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.NavigateMode.Get();

                return (DisplayNavigateMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "NavigateMode" );
            }
            // With no own handle, storage is created on demand so the value lasts until
            // VCL_PopulateFromStorage. Storage also takes the write whenever it exists, even with
            // a handle, such as between VCL_PopulateStorage and VCL_PopulateFromStorage. Only when
            // there is no storage does the value reach the native property, as its integer value.
            // Example: on a new instance without a handle, setting NavigateMode creates storage
            // and records the value there, and the getter then returns it from storage.
            set
            {
                if( Get_Own_Handle() == 0 )
                    if( __VCL_TMP_Storage__ == null )
                        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.NavigateMode.Set( value );

                else
                    Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "NavigateMode", (int)( value ) );
            }
        }
		
		[DefaultValue( false )]
		[Description( "Specifies if the control will be visible." )]
		[Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( UITypeEditor ) )]
        public bool Visible
        {
            // Sources are tried in order: the stored value, then the native integer property,
            // where any nonzero value reads as true. If there is neither storage nor an own
            // handle, the result is false.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Visible.Get();

                if( Get_Own_Handle() != 0 )
                    return ( Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0 );

                return false;

            }
            // Same storage-or-native rule as NavigateMode; the native side receives 1 for true and
            // 0 for false.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if( Get_Own_Handle() == 0 )
                    if( __VCL_TMP_Storage__ == null )
                        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Visible.Set( value );

                else
                    Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", value ? (1) : (0) );
            }
        }
 
		/// <summary>
		/// These four flags are read live from TSLDataDisplay on every access, with no storage
		/// fallback. They are hidden from the property grid and from designer serialization.
		/// </summary>
		[Browsable( false )]
		[Description( "Can Redo the Zoom." )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool CanRedoZoom { [return: MarshalAs(UnmanagedType.U1)] get { return TSLDataDisplay.GetCanRedoZoom( Get_Own_Handle() ); } }

		[Browsable( false )]
		[Description( "Can Undo the Zoom." )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool CanUndoZoom { [return: MarshalAs(UnmanagedType.U1)] get { return TSLDataDisplay.GetCanUndoZoom( Get_Own_Handle() ); } }

		[Browsable( false )]
		[Description( "Can Zoom In." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool CanZoomOut { [return: MarshalAs(UnmanagedType.U1)] get { return TSLDataDisplay.GetCanZoomOut( Get_Own_Handle() ); } }

		[Browsable( false )]
		[Description( "Can Zoom In." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool CanZoomIn { [return: MarshalAs(UnmanagedType.U1)] get { return TSLDataDisplay.GetCanZoomIn( Get_Own_Handle() ); } }

		/// <summary>
		/// Follows the storage-or-native pattern of Visible, but reaches the native side through
		/// TSLDataDisplay.GetVC_Hold and SetHold rather than a named integer property. It is hidden
		/// from designer serialization, so a value set at design time is not written out.
		/// </summary>
		[Browsable( false )]
		[Description( "Holds (freezes) the samples on the component." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool Hold
        {
            [return: MarshalAs(UnmanagedType.U1)]get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Hold.Get();
                
                if( Get_Own_Handle() != 0 )
                    return TSLDataDisplay.GetVC_Hold( Get_Own_Handle() );

                return false;
            }

            // Writes to storage when there is no own handle or storage already exists; otherwise
            // SetHold applies the value directly.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if( Get_Own_Handle() == 0 )
                    if( __VCL_TMP_Storage__ == null )
                        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Hold.Set( value );

                else
                    TSLDataDisplay.SetHold( Get_Own_Handle(), value );
            }
        }

		/// <summary>
		/// SetToolTipText and the methods after it pass the own handle straight to TSLDataDisplay.
		/// None of them consults the temporary storage, so they act on the native control only.
		/// </summary>
		public void SetToolTipText( string AValue )
		{
            TSLDataDisplay.SetToolTipText( Get_Own_Handle(), AValue );
		}

		public string GetToolTipText()
		{
            return TSLDataDisplay.GetToolTipText( Get_Own_Handle() );
		}

		public void InvalidateRefresh()
		{
            TSLDataDisplay.InvalidateRefresh( Get_Own_Handle() );
		}

		public void PostRefresh()
		{
            TSLDataDisplay.PostRefresh( Get_Own_Handle() );
		}

		public void RefreshView()
		{
            TSLDataDisplay.RefreshView( Get_Own_Handle() );
		}

		/// <summary>
		/// Virtual, like the zoom methods below, so a derived display can replace the native call.
		/// </summary>
		public virtual void Print()
		{
            TSLDataDisplay.Print( Get_Own_Handle() );
		}

		public void CopyToClipboard()
		{
            TSLDataDisplay.CopyToClipboard( Get_Own_Handle() );
		}

		public void SaveToBitmap( string FileName )
		{
            TSLDataDisplay.SaveToBitmap( Get_Own_Handle(), FileName );
		}

		public void SaveToJpeg( string FileName )
		{
            TSLDataDisplay.SaveToJpeg( Get_Own_Handle(), FileName );
		}

		public virtual void ZoomOff()
		{
            TSLDataDisplay.ZoomOff( Get_Own_Handle() );
		}

		/// <summary>
		/// There are four ZoomBy overloads: separate X and Y values or a single AValue, each with
		/// or without SaveHistory. The overloads without SaveHistory call the matching
		/// TSLDataDisplay overload that also lacks it, so this wrapper supplies no value for it.
		/// </summary>
		public virtual void ZoomBy( double XValue, double YValue, [MarshalAs(UnmanagedType.U1)] bool SaveHistory )
		{
            TSLDataDisplay.ZoomBy( Get_Own_Handle(), XValue, YValue, SaveHistory );
		}

		public virtual void ZoomBy( double XValue, double YValue )
		{
            TSLDataDisplay.ZoomBy( Get_Own_Handle(), XValue, YValue );
		}

        public virtual void ZoomBy( double AValue, [MarshalAs(UnmanagedType.U1)] bool SaveHistory )
        {
            TSLDataDisplay.ZoomBy( Get_Own_Handle(), AValue, SaveHistory );
        }

        public virtual void ZoomBy( double AValue )
        {
            TSLDataDisplay.ZoomBy( Get_Own_Handle(), AValue );
        }

		/// <summary>
		/// ZoomTo and ZoomToData take the same four bounds and the optional SaveHistory flag, but
		/// forward to different TSLDataDisplay methods.
		/// </summary>
		public virtual void ZoomTo( double XMin, double XMax, double YMin, double YMax, [MarshalAs(UnmanagedType.U1)] bool SaveHistory )
		{
            TSLDataDisplay.ZoomTo( Get_Own_Handle(), XMin, XMax, YMin, YMax, SaveHistory );
		}

		public virtual void ZoomTo( double XMin, double XMax, double YMin, double YMax )
		{
            TSLDataDisplay.ZoomTo( Get_Own_Handle(), XMin, XMax, YMin, YMax );
		}

		public virtual void ZoomToData( double XMin, double XMax, double YMin, double YMax, [MarshalAs(UnmanagedType.U1)] bool SaveHistory )
		{
            TSLDataDisplay.ZoomToData( Get_Own_Handle(), XMin, XMax, YMin, YMax, SaveHistory );
		}

		public virtual void ZoomToData( double XMin, double XMax, double YMin, double YMax )
		{
            TSLDataDisplay.ZoomToData( Get_Own_Handle(), XMin, XMax, YMin, YMax );
		}

		/// <summary>
		/// UndoZoom, RedoZoom and ClearZoomUndo forward to TSLDataDisplay like the rest.
		/// CanUndoZoom and CanRedoZoom can be read first to see what the same native control
		/// reports.
		/// </summary>
		public virtual void UndoZoom()
		{
            TSLDataDisplay.UndoZoom( Get_Own_Handle() );
		}

		public virtual void RedoZoom()
		{
            TSLDataDisplay.RedoZoom( Get_Own_Handle() );
		}

		public virtual void ClearZoomUndo()
		{
            TSLDataDisplay.ClearZoomUndo( Get_Own_Handle() );
		}

        /// <summary>
        /// Returns the Bitmap built by TSLDataDisplay for the current own handle; the wrapper
        /// neither caches nor copies it.
        /// </summary>
        public System.Drawing.Bitmap GetAsBitmap()
		{
			return TSLDataDisplay.GetAsBitmap( Get_Own_Handle() );
		}

        /// <summary>
        /// Discards the temporary storage without applying it, so values set while detached are
        /// lost. It then asks ToolBar, Zooming and Elements to do the same before calling the base
        /// class. The three sub-objects are dereferenced without null checks, so this must not run
        /// before _VCL_InitializeDefaults has created them.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                ( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
                __VCL_TMP_Storage__ = null;
            }

            __m_VCL_ToolBar.VCL_DestroyIntStorge();
            __m_VCL_Zooming.VCL_DestroyIntStorge();
            __m_VCL_Elements.VCL_DestroyIntStorge();
            
            base.VCL_DestroyIntStorge();
        }
        
        /// <summary>
        /// Each event has a pair of fields: the managed delegate chain and the dispatch object that
        /// links it to the named native event. __m_VCL_OnClick and __m_VCL_OnDblClick each back two
        /// public events. The dispatch objects are created in _VCL_InitializeDefaults, so the event
        /// accessors and VCL_PopulateFromStorage depend on construction having completed.
        /// </summary>
        private ZoomChangedEvent __m_VCL_OnZoomChanged;
        private Native.SLScope._ZoomChangedEvent_ __m_VCL_OnZoomChangedDispatch;
        private DataToolTipEvent __m_VCL_OnDataToolTip;
        private Native.SLScope._DataToolTipEvent_ __m_VCL_OnDataToolTipDispatch;
        private System.Windows.Forms.KeyEventHandler __m_VCL_OnKeyDown;
        private Native.SLScope._KeyEventHandler_ __m_VCL_OnKeyDownDispatch;
        private System.Windows.Forms.KeyPressEventHandler __m_VCL_OnKeyPress;
        private Native.SLScope._KeyPressEventHandler_ __m_VCL_OnKeyPressDispatch;
        private System.Windows.Forms.KeyEventHandler __m_VCL_OnKeyUp;
        private Native.SLScope._KeyEventHandler_ __m_VCL_OnKeyUpDispatch;

        private System.EventHandler __m_VCL_OnClick;
        private Native.SLScope._EventHandler_ __m_VCL_OnClickDispatch;
        private System.EventHandler __m_VCL_OnDblClick;
        private Native.SLScope._EventHandler_ __m_VCL_OnDblClickDispatch;

        private System.Windows.Forms.MouseEventHandler __m_VCL_OnMouseDown;
        private Native.SLScope._MouseEventHandler_ __m_VCL_OnMouseDownDispatch;
        private System.Windows.Forms.MouseEventHandler __m_VCL_OnMouseMove;
        private Native.SLScope._MouseMoveEventHandler_ __m_VCL_OnMouseMoveDispatch;
        private System.Windows.Forms.MouseEventHandler __m_VCL_OnMouseUp;
        private Native.SLScope._MouseEventHandler_ __m_VCL_OnMouseUpDispatch;
        
        /// <summary>
        /// Pending values for the three properties that can be set before a native handle exists.
        /// VCL_PopulateFromStorage applies only the entries whose IsAssigned returns true.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<Ixvotix.PlotLab.DisplayNavigateMode> NavigateMode;
            public Vcl.VclTmpStorage<bool> Visible;
            public Vcl.VclTmpStorage<bool> Hold;
        }
        
        /// <summary>
        /// Null means the native control holds NavigateMode, Visible and Hold. Non-null means their
        /// getters and setters use this object instead.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		/// <summary>
		/// Sub-objects created in _VCL_InitializeDefaults and replaced as a whole by their property
		/// setters. VCL_DestroyIntStorge and ReleaseResources pass cleanup on to them.
		/// </summary>
		private DisplayToolBar __m_VCL_ToolBar;
		private DisplayZoom __m_VCL_Zooming;
        private Ixvotix.SignalLab.ComponentElements __m_VCL_Elements;
        /// <summary>
        /// Runs from every constructor after the base constructor. The default size of 450 by 280
        /// is applied only when a VCL handle already exists, and fInInit is saved and restored
        /// around that assignment so whatever the Size assignment does to it is undone. The ten
        /// dispatch objects are created before the sub-objects and before the base call, because
        /// any event add or remove, or VCL_PopulateFromStorage, uses them.
        /// </summary>
        protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
        {
            if( Get_VCL_Handle() != 0 )
            {
                bool savedInInit = fInInit;
                Size = new System.Drawing.Size( 450, 280 );
                fInInit = savedInInit;
            }

            __m_VCL_OnZoomChangedDispatch = new Native.SLScope._ZoomChangedEvent_( this );
            __m_VCL_OnDataToolTipDispatch = new Native.SLScope._DataToolTipEvent_( this );
            __m_VCL_OnKeyDownDispatch = new Native.SLScope._KeyEventHandler_( this );
            __m_VCL_OnKeyPressDispatch = new Native.SLScope._KeyPressEventHandler_( this );
            __m_VCL_OnKeyUpDispatch = new Native.SLScope._KeyEventHandler_( this );

            __m_VCL_OnClickDispatch = new Native.SLScope._EventHandler_( this );
            __m_VCL_OnDblClickDispatch = new Native.SLScope._EventHandler_( this );
            __m_VCL_OnMouseDownDispatch = new Native.SLScope._MouseEventHandler_( this );
            __m_VCL_OnMouseMoveDispatch = new Native.SLScope._MouseMoveEventHandler_( this );
            __m_VCL_OnMouseUpDispatch = new Native.SLScope._MouseEventHandler_( this );

            // Each sub-object is detached before it is replaced. On first construction the fields
            // are still null, so Remove_VCL_Child receives null here.
            this.Remove_VCL_Child( __m_VCL_ToolBar );
            __m_VCL_ToolBar = new Ixvotix.PlotLab.DisplayToolBar( this, "ToolBar" );
            this.Remove_VCL_Child( __m_VCL_Zooming );
            __m_VCL_Zooming = new Ixvotix.PlotLab.DisplayZoom( this, "Zooming" );
            this.Remove_VCL_Child( __m_VCL_Elements );
            __m_VCL_Elements = new Ixvotix.SignalLab.ComponentElements( this, "Elements" );
            
            // The base class runs its own defaults last, after this class's dispatch objects and
            // sub-objects exist.
            base._VCL_InitializeDefaults( FormInitSection,  true  );
            
        }

		/// <summary>
		/// Each constructor follows one pattern: it runs _VCL_InitializeDefaults and, if that
		/// throws, releases the base with base.Dispose(true) in finally before the exception
		/// propagates. Calling base.Dispose rather than this class's Dispose skips
		/// ReleaseResources, whose ClearReff calls would reach dispatch fields that may still be
		/// null. This overload passes true for Opened and raises m_InUpdate around setup. It gives
		/// _VCL_InitializeDefaults root != null as FormInitSection, so a null root gives false.
		/// </summary>
		public DataDisplay( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			bool constructed = false;
			try
			{
                ++m_InUpdate;
                
                _VCL_InitializeDefaults( root != null ? (true) : (false), true );
                
                --m_InUpdate;
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Same as the overload above, but passes false for Opened.
		/// </summary>
		public DataDisplay( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool constructed = false;
			try
			{
                ++m_InUpdate;
                
                _VCL_InitializeDefaults( root != null ? (true) : (false), false );
                
                --m_InUpdate;
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
		}
		
        /// <summary>
        /// Passes FormInitSection unchanged to both the base and _VCL_InitializeDefaults, and does
        /// not touch m_InUpdate.
        /// </summary>
        public DataDisplay([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base( FormInitSection )
        { 
			bool constructed = false;
			try
			{
                _VCL_InitializeDefaults( FormInitSection,  false  );
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
        }

		/// <summary>
		/// Container form: the FormInitSection used for defaults is container != null, and
		/// m_InUpdate is raised during setup.
		/// </summary>
		public DataDisplay( System.ComponentModel.IContainer container ) : base( container )
        {
			bool constructed = false;
			try
			{
                ++m_InUpdate;
                
                _VCL_InitializeDefaults( container != null ? (true) : (false), false );
                
                --m_InUpdate;
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
        }

		/// <summary>
		/// Root form: works like the container constructor, using root != null.
		/// </summary>
		public DataDisplay( System.ComponentModel.IComponent root ) : base( root )
        {
			bool constructed = false;
			try
			{
                ++m_InUpdate;
                
                _VCL_InitializeDefaults( root != null ? (true) : (false), false );
                
                --m_InUpdate;
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
        }

		/// <summary>
		/// Passes 100 to the base and initializes with FormInitSection false and Opened true,
		/// without touching m_InUpdate.
		/// </summary>
		public DataDisplay( int Reserved ) : base( 100 )
        {
			bool constructed = false;
			try
			{
                _VCL_InitializeDefaults( false,  true  );
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
        }

		/// <summary>
		/// Parameterless form: makes the same base call as above, but Opened is false.
		/// </summary>
		public DataDisplay() : base( 100 )
        {
			bool constructed = false;
			try
			{
                _VCL_InitializeDefaults( false,  false  );
				constructed = true;
			}
			finally
			{
				if( !constructed )
					base.Dispose( true );
			}
        }
		
        /// <summary>
        /// Managed cleanup for Dispose(true); the m_IsDisposed check makes repeated calls return at
        /// once. Registrations are cleared for all ten native events before the sub-objects are
        /// disposed. The sub-objects are disposed with null-conditional calls, so a missing one is
        /// skipped.
        /// </summary>
        private void ReleaseResources()
        {
            if( m_IsDisposed )
                return;

            if( __VCL_TMP_Storage__ != null )
                ( __VCL_TMP_Storage__ as IDisposable )?.Dispose();

            __m_VCL_OnZoomChangedDispatch.ClearReff( this.Get_Own_Handle(), "OnZoomChanged" );
            __m_VCL_OnDataToolTipDispatch.ClearReff( this.Get_Own_Handle(), "OnDataToolTip" );
            __m_VCL_OnKeyDownDispatch.ClearReff( this.Get_Own_Handle(), "OnKeyDown" );
            __m_VCL_OnKeyPressDispatch.ClearReff( this.Get_Own_Handle(), "OnKeyPress" );
            __m_VCL_OnKeyUpDispatch.ClearReff( this.Get_Own_Handle(), "OnKeyUp" );
            __m_VCL_OnClickDispatch.ClearReff( this.Get_Own_Handle(), "OnClick" );
            __m_VCL_OnDblClickDispatch.ClearReff( this.Get_Own_Handle(), "OnDblClick" );
            __m_VCL_OnMouseDownDispatch.ClearReff( this.Get_Own_Handle(), "OnMouseDown" );
            __m_VCL_OnMouseMoveDispatch.ClearReff( this.Get_Own_Handle(), "OnMouseMove" );
            __m_VCL_OnMouseUpDispatch.ClearReff( this.Get_Own_Handle(), "OnMouseUp" );

			__m_VCL_ToolBar?.Dispose();
			__m_VCL_Zooming?.Dispose();
            __m_VCL_Elements?.Dispose();
        }

        /// <summary>
        /// With AData true, the finally block makes sure base.Dispose(true) runs even if
        /// ReleaseResources throws, and that exception still propagates. With AData false only the
        /// base is called, leaving the managed fields, dispatch objects and sub-objects untouched.
        /// </summary>
        protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool AData )
        {
            if( AData )
            {
                try
                {
                    ReleaseResources();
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
