/*
 * Wraps native plot objects as .NET components that a designer can edit. It holds two typed
 * collections, one of scope channel markers and one of cursor channel links, plus the link item
 * itself. The collections create items through their CreateInstance overloads and pass editing
 * calls to DisplayCollection; the marker collection can also ask the native side to add markers. A
 * link item keeps UseChannelColor, Size, Shape and ChannelIndex either in a temporary storage
 * object or in the native object behind its handle, and VCL_PopulateStorage and
 * VCL_PopulateFromStorage move values between the two. Its pen, brush and label sub-objects are
 * rebuilt, copied and disposed along with the item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;
using Ixvotix.PlotLab.Native;
using Ixvotix.SignalLab;

namespace Ixvotix.PlotLab
{
    /// <summary>
    /// Typed collection of ScopeChannelMarker items. The Editor attribute gives it its own designer
    /// collection editor, and every list operation is handed to DisplayCollection.
    /// </summary>
    [System.ComponentModel.Editor(typeof(Ixvotix.PlotLab.ScopeChannelMarkersCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
    public class ScopeChannelMarkers : DisplayCollection<ScopeChannelMarker>
    {
        /// <summary>
        /// The base calls this overload when an item must be bound to a named property of a
        /// container, passing other as the source to build from.
        /// </summary>
        protected override ScopeChannelMarker CreateInstance( Vcl.IVclContainer container, string property_name, ScopeChannelMarker other)
        {
            return new ScopeChannelMarker( container, property_name, other );
        }

        /// <summary>
        /// Builds a marker around an existing native collection item identified by CollectionItem.
        /// </summary>
        protected override ScopeChannelMarker CreateInstance( int CollectionItem )
        {
            return new ScopeChannelMarker( CollectionItem );
        }

        /// <summary>
        /// Parameterless creation for the base; the marker's starting state is decided by
        /// ScopeChannelMarker's own constructor.
        /// </summary>
        protected override ScopeChannelMarker CreateInstance()
        {
            return new ScopeChannelMarker();
        }

        /// <summary>
        /// Reads and writes go through GetItem and SetItem, so index checks and replacement
        /// behaviour are those of DisplayCollection.
        /// </summary>
        public  ScopeChannelMarker this[int index]
        {
            get
            {
                return GetItem( index );
            }

            set
            {
                SetItem( index, value );
            }
        }

        /// <summary>
        /// The new modifier hides the base IntAdd only so the result comes back typed as
        /// ScopeChannelMarker. Being internal keeps it out of the public surface.
        /// </summary>
        internal new ScopeChannelMarker IntAdd()
        {
            return base.IntAdd();
        }

        public  void Insert(int index, ScopeChannelMarker value)
        {
            base.Insert( index, value );
        }

        public  void Add(ScopeChannelMarker value)
        {
            base.Add( value );
        }

        public  ScopeChannelMarker Add()
        {
            return base.Add();
        }

        /// <summary>
        /// Only forwards to the base, which adds count items.
        /// </summary>
        public override void Add(int count)
        {
            base.Add( count );
        }

        public  void AddRange(ScopeChannelMarker[] value)
        {
            base.AddRange( value );
        }

        public  void Remove(int index)
        {
            base.Remove( index );
        }

        public  void Remove(ScopeChannelMarker value)
        {
            base.Remove( value );
        }

        /// <summary>
        /// Searches the underlying List directly, so a match follows that list's own equality for
        /// items.
        /// </summary>
        public  int IndexOf(ScopeChannelMarker value)
        {
            return List.IndexOf( value );
        }

        /// <summary>
        /// The native call adds a marker to marker group AMarkerGroupIndex at x position XValue and
        /// returns a handle. The result is a new wrapper built on that handle through the handle
        /// constructor.
        /// </summary>
        public ScopeChannelMarker AddMarkerAt(   int AMarkerGroupIndex, int XValue )
        {
            return new ScopeChannelMarker( Native.TSLScopeChannelMarkers.AddMarkerAt( Get_Own_Handle(),  AMarkerGroupIndex,  XValue) );
        }

        /// <summary>
        /// Same as AddMarkerAt, but the native side chooses the x position from its current
        /// position instead of taking one from the caller.
        /// </summary>
        public ScopeChannelMarker AddMarkerAtCurrentPos(   int AMarkerGroupIndex)
        {
            return new ScopeChannelMarker( Native.TSLScopeChannelMarkers.AddMarkerAtCurrentPos( Get_Own_Handle(),  AMarkerGroupIndex) );
        }

        /// <summary>
        /// Only forwards to the base; the collection holds no buffered values of its own.
        /// </summary>
        public override void  VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Each constructor passes its arguments straight to the matching DisplayCollection
        /// constructor; the class adds no state.
        /// </summary>
        public ScopeChannelMarkers(int handle) : base(handle)
        {
        }

        public ScopeChannelMarkers(Vcl.IVclContainer container, int handle, ScopeChannelMarkers other) : base(container,  handle, other)
        {
        }

        public ScopeChannelMarkers(Vcl.IVclContainer container, int handle) : base(container, handle)
        {
        }

        public ScopeChannelMarkers(Vcl.IVclContainer container, string property_name, ScopeChannelMarkers other) : base(container, property_name, other)
        {
        }

        public ScopeChannelMarkers(Vcl.IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public ScopeChannelMarkers(Vcl.IVclContainer container) : base(container)
        {
        }

        public ScopeChannelMarkers()
        {
        }
    }
}

namespace Ixvotix.PlotLab
{
    /// <summary>
    /// Collection item that links a cursor to one channel and describes the marker drawn for it. It
    /// has three owned sub-objects (pen, brush, label) and four scalar properties that are either
    /// buffered or read from and written to the native object. ToolboxItem(false) keeps it off the
    /// designer toolbox.
    /// </summary>
    [System.ComponentModel.Description("Link between cursor and channel.") ]
    [System.ComponentModel.ToolboxItem(false)	]
    public class DisplayCursorChannelLink : DisplayCollectionItem
    {
        /// <summary>
        /// Buffer with one VclTmpStorage slot for each scalar property. A slot counts only when
        /// IsAssigned reports true, so slots never set are skipped when the buffer is copied or
        /// flushed.
        /// </summary>
        class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage< bool> UseChannelColor;
            public Vcl.VclTmpStorage< uint> Size;
            public Vcl.VclTmpStorage< Ixvotix.PlotLab.DisplayMarkerShape> Shape;
            public Vcl.VclTmpStorage< int> ChannelIndex;
        }

        /// <summary>
        /// While this is non-null, every property getter and setter uses it instead of the native
        /// handle. Null means values go straight to the native object.
        /// </summary>
        __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

        /// <summary>
        /// Pen wrapper owned by this item. It is replaced on set, rebuilt in VCLUpdate and disposed
        /// in _DisposeOf; Brush and ChannelLabel below follow the same lifecycle.
        /// </summary>
        Vcl.VclPen __m_VCL_Pen;
        Ixvotix.SignalLab.DisplayBrush __m_VCL_Brush;
        DisplayLabel __m_VCL_ChannelLabel;

        /// <summary>
        /// After the base update, each sub-object is detached with Remove_VCL_Child before its
        /// replacement is built. The new wrappers bind afresh to the child properties named "Pen",
        /// "Brush" and "ChannelLabel", and no stale wrapper stays registered as a child.
        /// </summary>
        public override void VCLUpdate()
        {
            base.VCLUpdate();

            Remove_VCL_Child(  __m_VCL_Pen );
            __m_VCL_Pen = new Vcl.VclPen( this,  "Pen" );

            Remove_VCL_Child(  __m_VCL_Brush );
            __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush" );

            Remove_VCL_Child(  __m_VCL_ChannelLabel );
            __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel" );
        }

        /// <summary>
        /// True exactly while values are buffered. Constructors of this class ask their container
        /// the same question to decide whether to start with a buffer of their own.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override bool Get_Has_Storage()
        {
            return ( __VCL_TMP_Storage__ != null );
        }

        /// <summary>
        /// Creates the buffer only once. The new buffer is filled before it is assigned to the
        /// field, because the getters read from __VCL_TMP_Storage__ whenever it is non-null;
        /// assigning it first would make UseChannelColor and the others read back the empty buffer.
        /// With no handle, the slots stay unassigned. The base step runs on every call with
        /// InvalidateHandle.
        /// </summary>
        public override void VCL_PopulateStorage([MarshalAs( UnmanagedType.U1 )] bool InvalidateHandle)
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ new_storage = new __T_VCL_TMP_STORAGE__();
                if( Get_Own_Handle() != 0 )
                {
                    new_storage.UseChannelColor.Set( UseChannelColor );
                    new_storage.Size.Set( Size );
                    new_storage.Shape.Set( Shape );
                    new_storage.ChannelIndex.Set( ChannelIndex );
                }
                
                __VCL_TMP_Storage__ = new_storage;
            }

            base.VCL_PopulateStorage( InvalidateHandle );
        }

        /// <summary>
        /// Flushes only when there is both a handle and a buffer. The field is cleared before the
        /// setters run, because a setter writes into the buffer whenever it is non-null; clearing
        /// it first sends every write to the native object. For example, if only Size was set to 5
        /// while buffered, only Size is written natively and the other three keep their native
        /// values.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
            {
                __T_VCL_TMP_STORAGE__ posible_storage = __VCL_TMP_Storage__;
                __VCL_TMP_Storage__ = null;

                if( posible_storage.UseChannelColor.IsAssigned() )
                    UseChannelColor = posible_storage.UseChannelColor.Get();

                if( posible_storage.Size.IsAssigned() )
                    Size = posible_storage.Size.Get();

                if( posible_storage.Shape.IsAssigned() )
                    Shape = posible_storage.Shape.Get();

                if( posible_storage.ChannelIndex.IsAssigned() )
                    ChannelIndex = posible_storage.ChannelIndex.Get();

                (posible_storage as IDisposable)?.Dispose();
            }

            // The base flush runs whether or not this item had anything to write.
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// The getter returns the current wrapper. The setter detaches that wrapper and builds a
        /// new one from value, so the item always owns its own Pen wrapper rather than keeping the
        /// caller's instance.
        /// </summary>
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Specifies the Pen to be used for the intersection marker.") ]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true) ]
        public Vcl.VclPen Pen
        {
            get
            {
                return __m_VCL_Pen;
            }

            set
            {
                Remove_VCL_Child( __m_VCL_Pen );
                __m_VCL_Pen = new Vcl.VclPen( this,  "Pen",  value );
            }
        }

        /// <summary>
        /// Same detach-and-rebuild pattern as Pen, for the brush sub-object.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Description("Specifies the Brush to be used for the intersection marker.") ]
        [System.ComponentModel.Browsable(true) ]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Ixvotix.SignalLab.DisplayBrush Brush
        {
            get
            {
                return __m_VCL_Brush;
            }

            set
            {
                Remove_VCL_Child( __m_VCL_Brush );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush",  value );
            }
        }

        /// <summary>
        /// Same detach-and-rebuild pattern as Pen, for the label sub-object.
        /// </summary>
        [System.ComponentModel.Description("Specifies the Labels of the intersection marker.") ]
        [System.ComponentModel.Browsable(true) ]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Ixvotix.PlotLab.DisplayLabel ChannelLabel
        {
            get
            {
                return __m_VCL_ChannelLabel;
            }

            set
            {
                Remove_VCL_Child( __m_VCL_ChannelLabel );
                __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel",  value );
            }
        }

        /// <summary>
        /// Lookup order is buffer, then native handle, then the default true, which matches
        /// DefaultValue(true). The native value is stored as an integer, and any nonzero value
        /// reads as true. MarshalAs(U1) marshals the bool as a single byte.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.DefaultValue( true ) ]
        [System.ComponentModel.Description("Specifies how the color for the intersection point will be selected.") ]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true) ]
        public bool UseChannelColor
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                bool Result;
                if( __VCL_TMP_Storage__ != null )
                    Result = __VCL_TMP_Storage__.UseChannelColor.Get();
                
                else
                if( ( Get_Own_Handle() != 0 ) )
                {
                    Result = ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "UseChannelColor" ) != 0 );
                }
                else
                    Result = true;
                
                return Result;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                // With neither a handle nor a buffer, a buffer is created so the value is kept
                // until a handle exists. For example, setting false on a new unbound item stores
                // false in the buffer, the getter then returns false, and a later
                // VCL_PopulateFromStorage writes 0 natively.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.UseChannelColor.Set( value );
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "UseChannelColor",  value?1:0 );
            }
        }

        /// <summary>
        /// Same lookup order as UseChannelColor, read through the native cardinal accessor as a
        /// uint. The fallback 3 matches DefaultValue(3) and is returned when there is neither a
        /// buffer nor a handle.
        /// </summary>
        [System.ComponentModel.DefaultValue( 3 ) ]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Specifies the size of the intersection marker.") ]
        [System.ComponentModel.Browsable(true) ]
        public uint Size
        {
            get
            {
                uint Result;
                if( __VCL_TMP_Storage__ != null )
                    Result = __VCL_TMP_Storage__.Size.Get();
                
                else
                if( ( Get_Own_Handle() != 0 ) )
                    Result = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(),"Size");
                else
                    Result = 3;
                
                return Result;
            }

            // Same buffering rule as the other setters: no handle and no buffer creates a buffer,
            // an existing buffer takes the value, and otherwise the value is written through
            // VCL_SetCardinalProperty.
            set
            {
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Size.Set( value );
                else
                    Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(),  "Size",  value);
            }
        }

        /// <summary>
        /// The getter returns the buffered slot when a buffer exists. Otherwise it casts the native
        /// integer property to DisplayMarkerShape.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue( Ixvotix.PlotLab.DisplayMarkerShape.Circle ) ]
        [System.ComponentModel.Description("Specifies the Shape of the intersection marker.") ]
        [System.ComponentModel.Browsable(true) ]
        public Ixvotix.PlotLab.DisplayMarkerShape Shape
        {
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Shape.Get();

                return (Ixvotix.PlotLab.DisplayMarkerShape) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Shape" );
            }
            // Same buffering rule as the other setters. On the native path the enum is written as
            // its underlying int value.
            set
            {
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Shape.Set( value );
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Shape",  (int)value );
            }
        }

        /// <summary>
        /// Hidden from the property grid and not serialized by the designer. When bound, it uses
        /// the dedicated TSLDisplayCursorChannelLink calls on the item's own handle instead of the
        /// generic named-property accessors, and it falls back to 0 when there is neither a buffer
        /// nor a handle.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false) ]
        [System.ComponentModel.Description("Specifies the index of the channel to be linked to the cursor containing the channel link collection.") ]
        public int ChannelIndex
        {
            get
            {
                int Result;
                if( __VCL_TMP_Storage__ != null )
                    Result = __VCL_TMP_Storage__.ChannelIndex.Get();
                
                else
                if( ( Get_Own_Handle() != 0 ) )
                    Result = Native.TSLDisplayCursorChannelLink.GetChannelIndex( Get_Own_Handle() );
                else
                    Result = 0;
                
                return Result;
            }

            set
            {
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.ChannelIndex.Set( value );
                else
                    Ixvotix.PlotLab.Native.TSLDisplayCursorChannelLink.SetChannelIndex( Get_Own_Handle(),  value );
            }
        }

        /// <summary>
        /// Not browsable but serialized. The setter stores the given object itself and, when it is
        /// non-null, makes this item its owner through SetOwner. Null is stored as is.
        /// </summary>
        [System.ComponentModel.Browsable(false) ]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override VclBinaryData InternalData
        {
            get
            {
                return this.fBinaryData;
            }

            set
            {
                this.fBinaryData = value;
                if( this.fBinaryData != null )
                    this.fBinaryData.SetOwner( this );
            }
        }

        /// <summary>
        /// Discards buffered values without flushing them to the native object. It then asks the
        /// pen (through Vcl.IVclContainer), the brush, the label and the base to drop their own
        /// buffers in that order.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;
            }
            
            ((Vcl.IVclContainer)__m_VCL_Pen).VCL_DestroyIntStorge();
            __m_VCL_Brush.VCL_DestroyIntStorge();
            __m_VCL_ChannelLabel.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Wraps an existing native item by handle and creates no buffer, so property access goes
        /// straight to the native object from the start.
        /// </summary>
        public DisplayCursorChannelLink(int handle) : base(handle)
        {
            // constructed starts false so that a throw while the sub-objects are being built
            // disposes this partly built instance before the exception is rethrown.
            bool constructed = false;
            try
            {
                __m_VCL_Pen = new Vcl.VclPen( this,  "Pen" );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush" );
                __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel" );
            }
            catch
            {
                if(!constructed ) Dispose(true);
                throw;
            }

            finally
            {
                constructed = true;
            }
        }

        /// <summary>
        /// Copy constructor. A buffer is created when the container is buffering, so copied values
        /// land in this item's buffer instead of the native object. Values come from other's
        /// assigned buffer slots first. Otherwise, when other reports storage or owns a handle,
        /// they are read through its public properties, and if neither applies no scalar is copied.
        /// </summary>
        public DisplayCursorChannelLink(Vcl.IVclContainer container, int handle, DisplayCursorChannelLink other) : base(container, handle, other)
        {
            bool constructed = false;
            try
            {
                // The container's buffering state decides this item's mode before any setter runs
                // below, which sends the copied values to the buffer or the native object.
                if ( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                // With no source to copy, construction ends early with a default pen, brush and
                // label. The flag is set first so the return does not count as a failure.
                if( other == null )
                {
                    __m_VCL_Pen = new Vcl.VclPen( this,  "Pen" );
                    __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush" );
                    __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel" );
                    constructed = true;
                    return;
                }
                
                // Each sub-object is built from the matching sub-object of other instead of from
                // defaults.
                __m_VCL_Pen = new Vcl.VclPen( this,  "Pen",  other.Pen );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush",  other.Brush );
                __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel",  other.ChannelLabel );
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.UseChannelColor.IsAssigned() )
                        UseChannelColor = other.__VCL_TMP_Storage__.UseChannelColor.Get();
                    
                    if( other.__VCL_TMP_Storage__.Size.IsAssigned() )
                        Size = other.__VCL_TMP_Storage__.Size.Get();
                    
                    if( other.__VCL_TMP_Storage__.Shape.IsAssigned() )
                        Shape = other.__VCL_TMP_Storage__.Shape.Get();
                    
                    if( other.__VCL_TMP_Storage__.ChannelIndex.IsAssigned() )
                        ChannelIndex = other.__VCL_TMP_Storage__.ChannelIndex.Get();
                }
                else
                if( ( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) ) )
                {
                    UseChannelColor = other.UseChannelColor;
                    Size = other.Size;
                    Shape = other.Shape;
                    ChannelIndex = other.ChannelIndex;
                }
                
                // Runs last. The same binary data object is handed over, and the InternalData
                // setter moves its ownership to this item.
                InternalData = other.InternalData;
            }
            catch
            {
                if(!constructed ) Dispose(true);
                throw;
            }

            finally
            {
                constructed = true;
            }
        }

        /// <summary>
        /// Binds to the container by handle with default sub-objects, buffering only when the
        /// container itself buffers.
        /// </summary>
        public DisplayCursorChannelLink(Vcl.IVclContainer container, int handle) : base(container, handle)
        {
            bool constructed = false;
            try
            {
                if ( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                __m_VCL_Pen = new Vcl.VclPen( this,  "Pen" );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush" );
                __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel" );
            }
            catch
            {
                if(!constructed ) Dispose(true);
                throw;
            }

            finally
            {
                constructed = true;
            }
        }

        /// <summary>
        /// Property-name form of the copy constructor, used by
        /// DisplayCursorChannelLinks.CreateInstance. Values are copied in the same order: other's
        /// assigned buffer slots, then its properties, then InternalData.
        /// </summary>
        public DisplayCursorChannelLink(Vcl.IVclContainer container, string property_name, DisplayCursorChannelLink other) : base(container, property_name, other)
        {
            bool constructed = false;
            try
            {
                if ( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                // Same early exit as the handle-based copy constructor: a null source leaves the
                // default sub-objects.
                if( other == null )
                {
                    __m_VCL_Pen = new Vcl.VclPen( this,  "Pen" );
                    __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush" );
                    __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel" );
                    constructed = true;
                    return;
                }
                
                __m_VCL_Pen = new Vcl.VclPen( this,  "Pen",  other.Pen );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush",  other.Brush );
                __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel",  other.ChannelLabel );
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.UseChannelColor.IsAssigned() )
                        UseChannelColor = other.__VCL_TMP_Storage__.UseChannelColor.Get();
                    
                    if( other.__VCL_TMP_Storage__.Size.IsAssigned() )
                        Size = other.__VCL_TMP_Storage__.Size.Get();
                    
                    if( other.__VCL_TMP_Storage__.Shape.IsAssigned() )
                        Shape = other.__VCL_TMP_Storage__.Shape.Get();
                    
                    if( other.__VCL_TMP_Storage__.ChannelIndex.IsAssigned() )
                        ChannelIndex = other.__VCL_TMP_Storage__.ChannelIndex.Get();
                }
                else
                if( ( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) ) )
                {
                    UseChannelColor = other.UseChannelColor;
                    Size = other.Size;
                    Shape = other.Shape;
                    ChannelIndex = other.ChannelIndex;
                }
                
                InternalData = other.InternalData;
            }
            catch
            {
                if(!constructed ) Dispose(true);
                throw;
            }

            finally
            {
                constructed = true;
            }
        }

        /// <summary>
        /// Binds to a named property of the container with default sub-objects, buffering only when
        /// the container buffers.
        /// </summary>
        public DisplayCursorChannelLink(Vcl.IVclContainer container, string property_name) : base(container, property_name)
        {
            bool constructed = false;
            try
            {
                if ( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                __m_VCL_Pen = new Vcl.VclPen( this,  "Pen" );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush" );
                __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel" );
            }
            catch
            {
                if(!constructed ) Dispose(true);
                throw;
            }

            finally
            {
                constructed = true;
            }
        }

        /// <summary>
        /// Binds to the container with default sub-objects, buffering only when the container
        /// buffers.
        /// </summary>
        public DisplayCursorChannelLink(Vcl.IVclContainer container) : base(container)
        {
            bool constructed = false;
            try
            {
                if ( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                __m_VCL_Pen = new Vcl.VclPen( this,  "Pen" );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush" );
                __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel" );
            }
            catch
            {
                if(!constructed ) Dispose(true);
                throw;
            }

            finally
            {
                constructed = true;
            }
        }

        /// <summary>
        /// Always creates a buffer, so every property write on an item made this way is held until
        /// VCL_PopulateFromStorage flushes it.
        /// </summary>
        public DisplayCursorChannelLink()
        {
            bool constructed = false;
            try
            {
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                __m_VCL_Pen = new Vcl.VclPen( this,  "Pen" );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this,  "Brush" );
                __m_VCL_ChannelLabel = new Ixvotix.PlotLab.DisplayLabel( this,  "ChannelLabel" );
            }
            catch
            {
                if(!constructed ) Dispose(true);
                throw;
            }

            finally
            {
                constructed = true;
            }
        }
        /// <summary>
        /// Does nothing once m_IsDisposed is set, so a repeated Dispose(true) does not dispose the
        /// buffer or the sub-objects again.
        /// </summary>
        void _DisposeOf()
        { 
            if( m_IsDisposed )
            { 
                return;
            } 

            if( __VCL_TMP_Storage__ != null )
                (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
            
            // The null-conditional calls cover the sub-objects that a constructor which threw never
            // created.
            __m_VCL_Pen?.Dispose();
            __m_VCL_Brush?.Dispose();
            __m_VCL_ChannelLabel?.Dispose();
        }

        /// <summary>
        /// When disposing is false, only the base runs and the managed sub-objects are left alone.
        /// When it is true, the item's own cleanup runs first and the base Dispose runs in finally,
        /// so it still happens if disposing a sub-object throws.
        /// </summary>
        protected override void Dispose([MarshalAs( UnmanagedType.U1 )] bool disposing)
        {
            if ( !disposing )
                base.Dispose( false );
             else
            {
                try
                {
                    _DisposeOf();
                }
                finally
                {
                    base.Dispose( disposing );
                }
            }
        }
    }
}

namespace Ixvotix.PlotLab
{
    /// <summary>
    /// Typed collection of DisplayCursorChannelLink items. It uses the same forwarding pattern as
    /// ScopeChannelMarkers but has no native add calls, and the Editor attribute attaches its own
    /// designer collection editor.
    /// </summary>
    [System.ComponentModel.Editor(typeof(Ixvotix.PlotLab.DisplayCursorChannelLinksCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
    public class DisplayCursorChannelLinks : DisplayCollection<DisplayCursorChannelLink>
    {
        /// <summary>
        /// Builds a link bound to a named property of container. With other null, the constructor
        /// leaves the default pen, brush and label.
        /// </summary>
        protected override DisplayCursorChannelLink CreateInstance( Vcl.IVclContainer container, string property_name, DisplayCursorChannelLink other)
        {
            return new DisplayCursorChannelLink( container, property_name, other );
        }

        /// <summary>
        /// Wraps an existing native item through the handle constructor, which creates no buffer.
        /// </summary>
        protected override DisplayCursorChannelLink CreateInstance( int CollectionItem )
        {
            return new DisplayCursorChannelLink( CollectionItem );
        }

        /// <summary>
        /// Items made this way always start buffered, because the parameterless constructor creates
        /// a buffer.
        /// </summary>
        protected override DisplayCursorChannelLink CreateInstance()
        {
            return new DisplayCursorChannelLink();
        }

        /// <summary>
        /// Indexer through the base GetItem and SetItem, so the base decides index checks and how a
        /// replacement is stored.
        /// </summary>
        public  DisplayCursorChannelLink this[int index]
        {
            get
            {
                return GetItem( index );
            }

            set
            {
                SetItem( index, value );
            }
        }

        /// <summary>
        /// Hides the base IntAdd only to return the concrete link type, and stays internal.
        /// </summary>
        internal new DisplayCursorChannelLink IntAdd()
        {
            return base.IntAdd();
        }

        public  void Insert(int index, DisplayCursorChannelLink value)
        {
            base.Insert( index, value );
        }

        public  void Add(DisplayCursorChannelLink value)
        {
            base.Add( value );
        }

        public  DisplayCursorChannelLink Add()
        {
            return base.Add();
        }

        public override void Add(int count)
        {
            base.Add( count );
        }

        public  void AddRange(DisplayCursorChannelLink[] value)
        {
            base.AddRange( value );
        }

        public  void Remove(int index)
        {
            base.Remove( index );
        }

        public  void Remove(DisplayCursorChannelLink value)
        {
            base.Remove( value );
        }

        /// <summary>
        /// Searches the underlying List directly, so a match follows that list's equality for
        /// items.
        /// </summary>
        public  int IndexOf(DisplayCursorChannelLink value)
        {
            return List.IndexOf( value );
        }

        /// <summary>
        /// Only forwards; the buffers of the individual links are dropped by their own
        /// VCL_DestroyIntStorge.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Each constructor passes straight to the matching DisplayCollection constructor; the
        /// class keeps no state of its own.
        /// </summary>
        public DisplayCursorChannelLinks(int handle) : base(handle)
        {
        }

        public DisplayCursorChannelLinks(Vcl.IVclContainer container, int handle, DisplayCursorChannelLinks other) : base(container,  handle, other)
        {
        }

        public DisplayCursorChannelLinks(Vcl.IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DisplayCursorChannelLinks(Vcl.IVclContainer container, string property_name, DisplayCursorChannelLinks other) : base(container, property_name, other)
        {
        }

        public DisplayCursorChannelLinks(Vcl.IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public DisplayCursorChannelLinks(Vcl.IVclContainer container) : base(container)
        {
        }

        public DisplayCursorChannelLinks()
        {
        }
    }
}
