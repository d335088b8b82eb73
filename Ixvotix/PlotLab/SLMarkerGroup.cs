/*
 * Wraps a native marker group object, reached through an integer handle, and a typed collection of
 * scope marker groups that exposes a click event. DisplayMarkerGroup keeps Shape and Size in a
 * private temporary storage object while it has no own handle. Once it has a handle, it reads and
 * writes the native properties through Vcl.Native.Access. VCL_PopulateStorage copies native values
 * into that storage, and VCL_PopulateFromStorage writes the assigned stored values back to the
 * native side and drops the storage. ScopeMarkerGroups builds ScopeMarkerGroup items through its
 * CreateInstance overloads and forwards Click subscriptions to a native dispatch object under
 * "OnClick".
 */
using System;
using Vcl;
using Ixvotix.SignalLab;

namespace Ixvotix.PlotLab
{
    [System.ComponentModel.Description( "Display marker group class." )]
    [System.ComponentModel.ToolboxItem( false )]
    public class DisplayMarkerGroup : OptionalDisplayCollectionItem
    {
        /// <summary>
        /// While non-null, Shape and Size live here rather than on the native object, and
        /// Get_Has_Storage reports true. A null value means the property accessors go straight to
        /// the native handle.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        /// <summary>
        /// Brush, pen and label wrappers are assigned in every constructor, so once construction
        /// succeeds the members below can dereference them without a null check.
        /// </summary>
        private Ixvotix.SignalLab.DisplayBrush __m_VCL_Brush;
        private Vcl.VclPen __m_VCL_Pen;
        private MarkerGroupLabel __m_VCL_Labels;

        /// <summary>
        /// Runs the base update, then recreates each child wrapper with this object as container
        /// and a fixed property name. Each old child is passed to Remove_VCL_Child before its
        /// replacement is created.
        /// </summary>
        public override void VCLUpdate()
		{
			base.VCLUpdate();
			Remove_VCL_Child( __m_VCL_Brush );
			__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(  this, "Brush" );
			Remove_VCL_Child( __m_VCL_Pen );
			__m_VCL_Pen = new Vcl.VclPen(  this, "Pen" );
			Remove_VCL_Child( __m_VCL_Labels );
			__m_VCL_Labels = new Ixvotix.PlotLab.MarkerGroupLabel(  this, "Labels" );
		}

		/// <summary>
		/// The result depends only on whether the temporary storage object exists, not on whether
		/// any value inside it has been assigned.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return ( null != __VCL_TMP_Storage__ );
		}

		/// <summary>
		/// Existing storage is kept as is, so values already stored are never overwritten by native
		/// ones. The new storage is attached to the field only after Shape and Size have been read.
		/// While the field is still null, the getters return the native values instead of reading
		/// back the empty new storage.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
                // Without an own handle there is nothing native to copy, so the storage starts
                // with no values assigned.
                if( this.Get_Own_Handle() != 0 )
                {
                    storage.Shape.Set( this.Shape );
                    storage.Size.Set( this.Size );
                }

                __VCL_TMP_Storage__ = storage;
            }

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		/// <summary>
		/// Does nothing for this object until it has an own handle, so stored values survive until
		/// a native object exists. The base population always runs.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
            if( this.Get_Own_Handle() != 0 )
            {
                if( __VCL_TMP_Storage__ != null )
    			{
                    __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                    // The field is cleared before the assignments below because the Shape and Size
                    // setters write into storage whenever it is non-null. Clearing it first makes
                    // them write to the native handle.
                    __VCL_TMP_Storage__ = null;

                    // Only values that were explicitly set are written. Unassigned slots leave the
                    // native object's own values in place.
                    if( storage.Shape.IsAssigned() )
                        this.Shape = storage.Shape.Get();

                    if( storage.Size.IsAssigned() )
                        this.Size = storage.Size.Get();

                    if( storage is System.IDisposable )
                        ((System.IDisposable)storage).Dispose();
                }
            }

			base.VCL_PopulateFromStorage();
		}

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [System.ComponentModel.Description( "Specifies the Brush to be used for the markers in the marker group." )]
        public Ixvotix.SignalLab.DisplayBrush Brush
        {
            get { return __m_VCL_Brush; }
            set
            {
                Remove_VCL_Child( __m_VCL_Brush );
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", value );
            }
        }

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Description( "Specifies the Pen to be used for the markers in the marker group." )]
        public Vcl.VclPen Pen
        {
            get { return __m_VCL_Pen; }
            set
            {
                Remove_VCL_Child( __m_VCL_Pen );
                __m_VCL_Pen = new Vcl.VclPen( this, "Pen", value );
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Description( "Specifies the setting of labels of the markers of the marker group." )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        public OptionalLabel Labels
        {
            get { return __m_VCL_Labels; }
            set
            {
                Remove_VCL_Child( __m_VCL_Labels );
                __m_VCL_Labels = new MarkerGroupLabel( this, "Labels", value );
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [System.ComponentModel.Description( "Specifies the shapes of the markers in the marker group." )]
        [System.ComponentModel.DefaultValue( typeof( Ixvotix.PlotLab.DisplayMarkerShape ), "4" )]
        public Ixvotix.PlotLab.DisplayMarkerShape Shape
        {
            // A non-null storage answers even for a slot that was never assigned. Otherwise the
            // native integer property "Shape" is cast to the enum.
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Shape.Get();

                return (Ixvotix.PlotLab.DisplayMarkerShape) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Shape" );
            }
            set
            {
                // With neither an own handle nor storage, storage is created on demand so the
                // value is kept until a handle exists. With a handle, the value goes to the native
                // property as an int.
                if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Shape.Set( value );

                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Shape", (int)value );
            }
        }

        [System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [System.ComponentModel.Description( "Specifies the size of the markers in the marker group." )]
        [System.ComponentModel.DefaultValue( 3 )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Browsable( true )]
        public uint Size
        {
            // Lookup order is storage first, then the native "Size" when there is an own handle,
            // else the constant 3. For example, a wrapper built from a container without storage
            // and with no handle yet reads 3, matching the DefaultValue above.
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Size.Get();

                if( Get_Own_Handle() != 0 )
                    return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Size" );

                return 3;
            }
            set
            {
                // Same routing as the Shape setter: create storage when there is no handle and
                // none exists, store there if present, otherwise write the native cardinal
                // property.
                if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Size.Set( value );

                else
                    Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Size", value );
            }
        }

        /// <summary>
        /// Discards the stored Shape and Size without writing them to the native side, unlike
        /// VCL_PopulateFromStorage. The same call then goes to each child wrapper and finally to
        /// the base.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                if( __VCL_TMP_Storage__ is System.IDisposable )
                    ((System.IDisposable)__VCL_TMP_Storage__).Dispose();

                __VCL_TMP_Storage__ = null;
            }

            __m_VCL_Brush.VCL_DestroyIntStorge();
            __m_VCL_Pen.VCL_DestroyIntStorge();
            __m_VCL_Labels.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

        public DisplayMarkerGroup( int handle ) : base( handle )
        {
            // The flag is only set after every child wrapper is created. If any creation throws,
            // the finally block releases what the base constructor acquired, and the exception
            // still propagates to the caller.
            bool constructed = false;
            try
            {
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                __m_VCL_Labels = new MarkerGroupLabel( this, "Labels" );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Storage is created only when the container has storage, so the copied Shape and Size
        /// below land in storage or on the native side according to this object's own state.
        /// </summary>
        public DisplayMarkerGroup( Vcl.IVclContainer container, int handle, DisplayMarkerGroup other ) : base( container, handle, other )
        {
            bool constructed = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                // Child wrappers are built from the other group's Brush, Pen and Labels. A null
                // other falls back to default child wrappers and leaves Shape and Size untouched.
                if( other != null )
                {
                    __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", other.Brush );
                    __m_VCL_Pen = new Vcl.VclPen( this, "Pen", other.Pen );
                    __m_VCL_Labels = new MarkerGroupLabel( this, "Labels", other.Labels );

                    // When the other group is still buffering, only its assigned slots are copied,
                    // so unset values on this object are not overwritten.
                    if( other.__VCL_TMP_Storage__ != null )
                    {
                        if( other.__VCL_TMP_Storage__.Shape.IsAssigned() )
                            Shape = other.__VCL_TMP_Storage__.Shape.Get();

                        if( other.__VCL_TMP_Storage__.Size.IsAssigned() )
                            Size = other.__VCL_TMP_Storage__.Size.Get();
                    }

                    else if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
                    {
                        // These assignments go through the setters. For example, if this object
                        // has no own handle and no storage, the Shape setter creates storage here
                        // first.
                        Shape = other.Shape;
                        Size = other.Size;
                    }
                }
                else
                {
                    __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                    __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                    __m_VCL_Labels = new MarkerGroupLabel( this, "Labels" );
                }

                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Same as the handle-only constructor, except that storage is created when the container
        /// has storage.
        /// </summary>
        public DisplayMarkerGroup( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
            bool constructed = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                __m_VCL_Labels = new MarkerGroupLabel( this, "Labels" );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Mirrors the container-and-handle copy constructor, but identifies the native object by a
        /// property name on the container instead of a handle.
        /// </summary>
        public DisplayMarkerGroup( Vcl.IVclContainer container, string property_name, DisplayMarkerGroup other ) : base( container, property_name, other )
        {
            bool constructed = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( other != null )
                {
                    __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", other.Brush );
                    __m_VCL_Pen = new Vcl.VclPen( this, "Pen", other.Pen );
                    __m_VCL_Labels = new MarkerGroupLabel( this, "Labels", other.Labels );

                    if( other.__VCL_TMP_Storage__ != null )
                    {
                        if( other.__VCL_TMP_Storage__.Shape.IsAssigned() )
                            Shape = other.__VCL_TMP_Storage__.Shape.Get();

                        if( other.__VCL_TMP_Storage__.Size.IsAssigned() )
                            Size = other.__VCL_TMP_Storage__.Size.Get();
                    }

                    else if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
                    {
                        Shape = other.Shape;
                        Size = other.Size;
                    }
                }
                else
                {
                    __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                    __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                    __m_VCL_Labels = new MarkerGroupLabel( this, "Labels" );
                }

                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Creates default child wrappers, and storage only when the container has storage.
        /// </summary>
        public DisplayMarkerGroup( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
            bool constructed = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                __m_VCL_Labels = new MarkerGroupLabel( this, "Labels" );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Follows the same storage and child-wrapper rules as the constructor above, with the base
        /// given only the container.
        /// </summary>
        public DisplayMarkerGroup( Vcl.IVclContainer container ) : base( container )
        {
            bool constructed = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                __m_VCL_Labels = new MarkerGroupLabel( this, "Labels" );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Storage is always created here, since there is no container or handle to hold the values
        /// yet.
        /// </summary>
        public DisplayMarkerGroup()
        {
            bool constructed = false;
            try
            {
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                __m_VCL_Labels = new MarkerGroupLabel( this, "Labels" );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Skipped once the base has marked the object disposed, so a repeated Dispose does not
        /// release the children twice. Each child is disposed only if it was assigned.
        /// </summary>
        private void DisposeChildren()
        {
            if( m_IsDisposed )
                return;

            if( __VCL_TMP_Storage__ is System.IDisposable )
                ((System.IDisposable)__VCL_TMP_Storage__).Dispose();

            if( __m_VCL_Brush != null )
                ((System.IDisposable)__m_VCL_Brush).Dispose();

            if( __m_VCL_Pen != null )
                ((System.IDisposable)__m_VCL_Pen).Dispose();

            if( __m_VCL_Labels != null )
                ((System.IDisposable)__m_VCL_Labels).Dispose();
        }

        /// <summary>
        /// When disposing explicitly, the children are released first. The base disposal sits in
        /// finally, so it still runs if a child throws. The finalizer path goes straight to the
        /// base.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    DisposeChildren();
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
        /// Holds one slot per buffered property. Each slot tracks whether a value was set
        /// (IsAssigned) separately from the value itself (Get), and the populate and copy code
        /// relies on that distinction.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<Ixvotix.PlotLab.DisplayMarkerShape> Shape;
            public Vcl.VclTmpStorage<uint> Size;
        }
	}

    /// <summary>
    /// Typed collection of ScopeMarkerGroup items whose list handling is done by the base class.
    /// This class adds typed accessors and routes marker clicks through a native dispatcher.
    /// </summary>
    [System.ComponentModel.Editor(typeof(ScopeMarkerGroupsCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class ScopeMarkerGroups : OptionalDisplayCollection<ScopeMarkerGroup>
    {
        /// <summary>
        /// Combined delegate of all current Click subscribers. It is the value handed to the
        /// dispatcher on every add, remove and populate.
        /// </summary>
        private MarkerClickEvent __m_VCL_OnClick;
        /// <summary>
        /// Created with this collection as owner in every constructor, so Click and the disposal
        /// code can use it without a null check.
        /// </summary>
        private Ixvotix.PlotLab.Native.SLScope._MarkerClickEvent_ __m_VCL_OnClickDispatch;

        /// <summary>
        /// Factory overloads the base collection calls to build items from a container and property
        /// name, from a collection item handle, or with no arguments.
        /// </summary>
        protected override ScopeMarkerGroup CreateInstance( Vcl.IVclContainer container, string property_name, ScopeMarkerGroup other ) { return new ScopeMarkerGroup( container, property_name, other ); }
        protected override ScopeMarkerGroup CreateInstance( int CollectionItem ) { return new ScopeMarkerGroup( CollectionItem ); }
        protected override ScopeMarkerGroup CreateInstance() { return new ScopeMarkerGroup(); }

        /// <summary>
        /// Typed indexer over the base item access. The base decides what happens for an
        /// out-of-range index.
        /// </summary>
        public ScopeMarkerGroup this[ int index ]
        {
            get { return base.GetItem( index ); }
            set { base.SetItem( index, value ); }
        }

        /// <summary>
        /// Internal add that returns the new item, kept separate from the public Add overloads.
        /// </summary>
        internal ScopeMarkerGroup IntAdd() { return base.IntAdd(); }

        public void Insert( int index, ScopeMarkerGroup value ) { base.Insert( index, value ); }
        public void Add( ScopeMarkerGroup value ) { base.Add( value ); }
        public ScopeMarkerGroup Add() { return base.Add(); }
        public override void Add( int count ) { base.Add( count ); }
        public void AddRange( ScopeMarkerGroup[] value ) { base.AddRange( value ); }
        public void Remove( int index ) { base.Remove( index ); }
        public void Remove( ScopeMarkerGroup value ) { base.Remove( value ); }
        /// <summary>
        /// Searches the base List directly, so the result follows that list's equality and returns
        /// -1 when the item is absent.
        /// </summary>
        public int IndexOf( ScopeMarkerGroup value ) { return base.List.IndexOf( value ); }

        /// <summary>
        /// Only once the collection has its own handle is the current subscriber chain passed to
        /// the dispatcher's CheckReff under "OnClick". The base population runs in every case.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( this.Get_Own_Handle() != 0 )
                __m_VCL_OnClickDispatch.CheckReff( this.Get_Own_Handle(), "OnClick", __m_VCL_OnClick );

            base.VCL_PopulateFromStorage();
        }

        [System.ComponentModel.Description( "Occurs when the user clicks on a Marker." )]
        public event MarkerClickEvent Click
        {
            // The new handler is combined first, so AddReff receives the whole updated chain along
            // with the current own handle, which may still be 0.
            add
            {
                __m_VCL_OnClick += value;
                __m_VCL_OnClickDispatch.AddReff( this.Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
            }
            remove
            {
                // After the last handler is removed, the combined delegate is null, and that null
                // is what RemoveReff receives.
                __m_VCL_OnClick -= value;
                __m_VCL_OnClickDispatch.RemoveReff( this.Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
            }
        }

        /// <summary>
        /// Holds no temporary storage of its own, so it only forwards to the base.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        public ScopeMarkerGroups( int handle ) : base( handle )
        {
            // Same construction guard as the marker group: if the dispatcher cannot be created,
            // base.Dispose(true) runs before the exception leaves the constructor.
            bool constructed = false;
            try
            {
                __m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._MarkerClickEvent_( this );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Creates the click dispatcher and leaves copying from other entirely to the base
        /// constructor.
        /// </summary>
        public ScopeMarkerGroups( Vcl.IVclContainer container, int handle, ScopeMarkerGroups other ) : base( container, handle, other )
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._MarkerClickEvent_( this );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Same dispatcher setup and failure handling as the constructor above.
        /// </summary>
        public ScopeMarkerGroups( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._MarkerClickEvent_( this );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Same dispatcher setup, with the base given a property name and the other collection.
        /// </summary>
        public ScopeMarkerGroups( Vcl.IVclContainer container, string property_name, ScopeMarkerGroups other ) : base( container, property_name, other )
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._MarkerClickEvent_( this );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Same dispatcher setup, with the base given a container and a property name.
        /// </summary>
        public ScopeMarkerGroups( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._MarkerClickEvent_( this );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Same dispatcher setup, with the base given only the container.
        /// </summary>
        public ScopeMarkerGroups( Vcl.IVclContainer container ) : base( container )
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._MarkerClickEvent_( this );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Same dispatcher setup for a collection created with no container or handle.
        /// </summary>
        public ScopeMarkerGroups()
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._MarkerClickEvent_( this );
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Skipped after disposal. Otherwise it asks the dispatcher to clear the "OnClick"
        /// registration for the current own handle.
        /// </summary>
        private void ClearClickDispatch()
        {
            if( m_IsDisposed )
                return;

            __m_VCL_OnClickDispatch.ClearReff( this.Get_Own_Handle(), "OnClick" );
        }

        /// <summary>
        /// Clears the click registration before base disposal. The finally block makes sure the
        /// base is disposed even if clearing throws, and the finalizer path skips the clearing.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    ClearClickDispatch();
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
