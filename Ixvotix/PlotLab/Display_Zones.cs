/*
 * Managed wrappers for plot display zones and their points. Each wrapper is either bound to a
 * native object through a handle or, when it has none, keeps its values in temporary storage.
 * DisplayZonePoint keeps X and Y in a nested storage object. VCL_PopulateStorage fills that
 * storage from the native object, and VCL_PopulateFromStorage pushes assigned values back once the
 * point has a handle. BasicDisplayZone and DisplayZone hold child wrappers for Brush, Pen and
 * Points, which are rebuilt in VCLUpdate and whenever their properties are assigned.
 * DisplayZonePoints, BasicDisplayZones and DisplayZones are typed collections whose CreateInstance
 * overloads tell the base collection how to build items. Item constructors with a body dispose the
 * base object if that body throws, and the items' Dispose(true) releases their own parts before
 * the base.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixvotix
{
namespace PlotLab
{
    /// <summary>
    /// A single zone point whose X and Y live in one of two places. They are in __VCL_TMP_Storage__
    /// while it exists, and otherwise in the native object reached through the own handle. With
    /// neither, both coordinates read as 0.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description ( "Display zone point collection item." )]
    public class DisplayZonePoint : global::Vcl.VclCollectionItem
    {
        /// <summary>
        /// Adds nothing to the base update, because a point has no child wrappers to rebuild.
        /// </summary>
        public override void VCLUpdate()
        {
            base.VCLUpdate();
        }

        /// <summary>
        /// Temporary holder for X and Y. Every getter and setter checks it first, so while it is
        /// non-null it takes precedence over the native handle. Get_Has_Storage reports whether it
        /// exists.
        /// </summary>
        private Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null; 

        /// <summary>
        /// Child item constructors call this on their container and create their own storage when
        /// it returns true.
        /// </summary>
        [return: MarshalAsAttribute( UnmanagedType.U1 )]
        public override bool Get_Has_Storage()
        {
            return (__VCL_TMP_Storage__ != null);
        }

        /// <summary>
        /// Puts the point into storage mode. If no storage exists, it builds one and, when the
        /// point owns a handle, copies the current native X and Y into it. Existing storage is kept
        /// unchanged. The base call runs afterwards in every case, with InvalidateHandle passed
        /// through.
        /// </summary>
        public override void VCL_PopulateStorage([MarshalAsAttribute( UnmanagedType.U1 )] bool InvalidateHandle)
        {
            if( __VCL_TMP_Storage__ == null )
            {
            Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__ storage = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();
                if( this.Get_Own_Handle() != 0 )
                {storage.X.Set(this.X);
                storage.Y.Set(this.Y);
                }
                
            // The field is set only after the copy. this.X and this.Y read storage first, so
            // publishing it earlier would make them read the new, unfilled storage instead of the
            // native values.
            __VCL_TMP_Storage__ = storage;
            }
            
            base.VCL_PopulateStorage( InvalidateHandle );
        }
        

        /// <summary>
        /// Reverse of VCL_PopulateStorage. It runs only when the point has both an own handle and
        /// storage; otherwise it just calls the base.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
            {
            Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            // The field is cleared before the assignments below. The X and Y setters write to
            // storage whenever it exists, so clearing it first sends the values to the native
            // object instead.
            __VCL_TMP_Storage__ = null;
                // Only coordinates that were set while in storage mode are written. An unassigned
                // one leaves the native value as it was.
                if( storage.X.IsAssigned() )
                    this.X = (double)storage.X.Get();
                if( storage.Y.IsAssigned() )
                    this.Y = (double)storage.Y.Get();

                // The storage is disposed only if it implements IDisposable; either way the field
                // was already cleared above.
                if( storage is IDisposable )
                    ((IDisposable)storage).Dispose();
            }
            base.VCL_PopulateFromStorage();
        }
    
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description ( "Specifies the X position of the point." )]
        public double X
        {
            // Resolution order is storage, then the native property named "X" through the handle,
            // then 0 when neither exists.
            get
            {
                double result;
                
                if( this.__VCL_TMP_Storage__ != null )
                {
                    result = this.__VCL_TMP_Storage__.X.Get();
                }
                else if( Get_Own_Handle() != 0 )
                {
            result = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "X" );
                }
                else
                    result = 0;
                return result;
            }

            // With no handle and no storage, storage is created on demand so the value is kept.
            // Whenever storage exists the value goes there and the setter returns, even if a
            // handle is present. Only otherwise is the native property written.
            set
            {
                
                if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                    this.__VCL_TMP_Storage__ = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                {
                    this.__VCL_TMP_Storage__.X.Set( value );
                    return;
                }

                Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "X", value );
            }            
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description ( "Specifies the Y position of the point." )]
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public double Y
        {
            // Same order as the X getter: storage, then the native property "Y", then 0.
            get
            {
                double result;
                
                if( this.__VCL_TMP_Storage__ != null )
                {
                    result = this.__VCL_TMP_Storage__.Y.Get();
                }
                else if( Get_Own_Handle() != 0 )
                {
            result = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Y" );
                }
                else
                    result = 0;
                return result;
            }

            // Same rule as the X setter, applied to the Y slot and the native property "Y".
            set
            {
                
                if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                    this.__VCL_TMP_Storage__ = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                {
                    this.__VCL_TMP_Storage__.Y.Set( value );
                    return;
                }

                Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Y", value );
            }            
        }

        /// <summary>
        /// Discards storage without pushing its values to the native object, unlike
        /// VCL_PopulateFromStorage, then lets the base discard its own.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                if( __VCL_TMP_Storage__ is System.IDisposable )
                    ((System.IDisposable)__VCL_TMP_Storage__).Dispose();
                __VCL_TMP_Storage__ = null;
            }
        
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Plain holder with one VclTmpStorage per coordinate. IsAssigned on each slot tells
        /// whether a value was set, which is how copies and VCL_PopulateFromStorage skip untouched
        /// coordinates.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<double> X;
            public Vcl.VclTmpStorage<double> Y;
        }
        
        /// <summary>
        /// Binds to an existing native item by handle and creates no storage here, so X and Y
        /// resolve through the handle unless storage is added later.
        /// </summary>
        public DisplayZonePoint( int handle ) : base( handle )
        {

        }

        /// <summary>
        /// Storage is created first when the container is in storage mode, so the setters below
        /// write into it. The copy from other then takes one of four paths. A null other copies
        /// nothing. Storage on other copies only its assigned coordinates. No storage and no own
        /// handle copies nothing, since other reads as 0 anyway. Otherwise the values are read
        /// through other's getters, which here go to its native object.
        /// </summary>
        public DisplayZonePoint( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.DisplayZonePoint other ) : base( container, handle, other )
        {bool SuppressError = false;
        // SuppressError turns true only at the end of each branch. If anything before that throws,
        // the finally block disposes the partly built base object, and the exception still
        // propagates.
        try
        {if( container.Get_Has_Storage() )
                this.__VCL_TMP_Storage__ = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();

            if( other == null )
            {
                SuppressError = true;
                
            }

            else if( other.__VCL_TMP_Storage__ != null )
            {
                if( other.__VCL_TMP_Storage__.X.IsAssigned() )
                    this.X = (double)other.__VCL_TMP_Storage__.X.Get();
                if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
                    this.Y = (double)other.__VCL_TMP_Storage__.Y.Get();
                SuppressError = true;
                
            }

            else if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
            {
                SuppressError = true;
                
            }

            else
            {
                    this.X = (double)other.X;
                    this.Y = (double)other.Y;
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        /// <summary>
        /// Creates storage only when the container reports storage mode; otherwise values resolve
        /// through the handle.
        /// </summary>
        public DisplayZonePoint( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {bool SuppressError = false;
        try
        {if( ! container.Get_Has_Storage() )
            {
                SuppressError = true;
                
            }

            else
            {
            this.__VCL_TMP_Storage__ = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        /// <summary>
        /// Same four-way copy as the handle-based copy constructor, but the item is tied to the
        /// container by property name.
        /// </summary>
        public DisplayZonePoint( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.DisplayZonePoint other ) : base( container, property_name, other )
        {bool SuppressError = false;
        try
        {if( container.Get_Has_Storage() )
                this.__VCL_TMP_Storage__ = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();

            if( other == null )
            {
                SuppressError = true;
                
            }

            else if( other.__VCL_TMP_Storage__ != null )
            {
                if( other.__VCL_TMP_Storage__.X.IsAssigned() )
                    this.X = (double)other.__VCL_TMP_Storage__.X.Get();
                if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
                    this.Y = (double)other.__VCL_TMP_Storage__.Y.Get();
                SuppressError = true;
                
            }

            else if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
            {
                SuppressError = true;
                
            }

            else
            {
                    this.X = (double)other.X;
                    this.Y = (double)other.Y;
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        /// <summary>
        /// Like the container-and-handle constructor: storage is created only when the container
        /// has storage.
        /// </summary>
        public DisplayZonePoint( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {bool SuppressError = false;
        try
        {if( ! container.Get_Has_Storage() )
            {
                SuppressError = true;
                
            }

            else
            {
            this.__VCL_TMP_Storage__ = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        /// <summary>
        /// Storage mode again follows the container alone.
        /// </summary>
        public DisplayZonePoint( Vcl.IVclContainer container ) : base( container )
        {bool SuppressError = false;
        try
        {if( ! container.Get_Has_Storage() )
            {
                SuppressError = true;
                
            }

            else
            {
            this.__VCL_TMP_Storage__ = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        /// <summary>
        /// Always starts in storage mode, with no container to consult, so values set before a
        /// handle exists are kept in storage.
        /// </summary>
        public DisplayZonePoint() : base()
        {bool SuppressError = false;
        try
        {this.__VCL_TMP_Storage__ = new Ixvotix.PlotLab.DisplayZonePoint.__T_VCL_TMP_STORAGE__();
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
    	/// <summary>
    	/// Disposes storage only if it implements IDisposable. Once m_IsDisposed is set it does
    	/// nothing, so a second disposal skips this step.
    	/// </summary>
    	private void __dispose__()
    	{
            if( m_IsDisposed )
                return;
                
            if( __VCL_TMP_Storage__ != null )
            {
                if( __VCL_TMP_Storage__ is System.IDisposable )
                    ((System.IDisposable)__VCL_TMP_Storage__).Dispose();

            }

    	}
        
    	/// <summary>
    	/// With Disposing false, the call goes straight to the base, following the usual
    	/// Dispose(bool) convention. With true, this object's own parts are released first, and the
    	/// finally block ensures the base is disposed even if that step throws.
    	/// </summary>
    	override protected void Dispose( [MarshalAsAttribute(UnmanagedType.U1)] bool Disposing )
    	{
            if( !Disposing )
                base.Dispose( false );
            else
            try
            {
                __dispose__();
            }
            finally
            {
                base.Dispose( true );
            }
    	}

    }
}
}
namespace Ixvotix
{
namespace PlotLab
{
    /// <summary>
    /// Typed collection of DisplayZonePoint, edited in the designer through
    /// DisplayZonePointsCollectionEditor. Most members forward to the generic base and only fix the
    /// item type.
    /// </summary>
    [System.ComponentModel.Editor(typeof(Ixvotix.PlotLab.DisplayZonePointsCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DisplayZonePoints : global::Vcl.VclCollectionProperty<Ixvotix.PlotLab.DisplayZonePoint>
    {
        /// <summary>
        /// The three CreateInstance overloads are how the base builds items. It can build one by
        /// container and property name (copying other when given), from a native item handle, or
        /// with no arguments, which gives a point in storage mode.
        /// </summary>
        protected override Ixvotix.PlotLab.DisplayZonePoint CreateInstance( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.DisplayZonePoint other )
        {
            return new Ixvotix.PlotLab.DisplayZonePoint( container, property_name, other );
        }


        protected override Ixvotix.PlotLab.DisplayZonePoint CreateInstance( int CollectionItem )
        {
            return new Ixvotix.PlotLab.DisplayZonePoint( CollectionItem );
        }

        protected override Ixvotix.PlotLab.DisplayZonePoint CreateInstance()
        {
            return new Ixvotix.PlotLab.DisplayZonePoint();
        }

        /// <summary>
        /// The indexer forwards to GetItem and SetItem, so handling of out-of-range indexes is
        /// decided by the base.
        /// </summary>
        public Ixvotix.PlotLab.DisplayZonePoint this[int index]
        {
            get
            {
                return this.GetItem( index );
            }

            set
            {
                this.SetItem( index, value );
            }
        }
        
		/// <summary>
		/// Internal form of Add that returns the new item from the base.
		/// </summary>
		internal Ixvotix.PlotLab.DisplayZonePoint IntAdd()
		{
            return base.IntAdd();
		}
        
        public void Insert(int index, Ixvotix.PlotLab.DisplayZonePoint value)
        {
            base.Insert( index, value );
        }

        public void Add(Ixvotix.PlotLab.DisplayZonePoint value)
        {
            base.Add( value );
        }

        /// <summary>
        /// Returns the item the base created, which CreateInstance builds.
        /// </summary>
        public Ixvotix.PlotLab.DisplayZonePoint Add()
        {
            return base.Add();
        }

        public override void Add( int count )
        {
            base.Add( count );
        }
        
        public void AddRange(  Ixvotix.PlotLab.DisplayZonePoint[] value )
        {
            base.AddRange( value );
        }

        public void Remove(int index)
        {
            base.Remove( index );
        }

        public void Remove(Ixvotix.PlotLab.DisplayZonePoint value)
        {
            base.Remove( value );
        }

        /// <summary>
        /// Looks the item up in the base's List rather than through GetItem.
        /// </summary>
        public int IndexOf( Ixvotix.PlotLab.DisplayZonePoint value )
        {
            return this.List.IndexOf( value );
        }
        
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Constructors add nothing here. Each passes its arguments, including other in the copying
        /// forms, to the matching base constructor.
        /// </summary>
        public DisplayZonePoints( int handle ) : base( handle )
        {

        }

        public DisplayZonePoints( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.DisplayZonePoints other ) : base( container, handle, other )
        {

        }
        
        public DisplayZonePoints( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {

        }
        
        public DisplayZonePoints( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.DisplayZonePoints other ) : base( container, property_name, other )
        {

        }
        
        public DisplayZonePoints( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {

        }
        
        public DisplayZonePoints( Vcl.IVclContainer container ) : base( container )
        {

        }
        
        public DisplayZonePoints() : base()
        {
        }
    }
}
}
namespace Ixvotix
{
namespace PlotLab
{
    /// <summary>
    /// Zone item with a brush and a pen. Each is a child wrapper bound to this zone under the
    /// property name "Brush" or "Pen". Every constructor creates both, copying from other when one
    /// is given.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description ( "Basic display zone." )]
    public class BasicDisplayZone : Ixvotix.PlotLab.OptionalDisplayCollectionItem
    {
        /// <summary>
        /// After the base update, the old brush and pen wrappers are detached with Remove_VCL_Child
        /// and new ones are bound by name. Brush and Pen therefore return new objects after every
        /// update.
        /// </summary>
        public override void VCLUpdate()
        {
            base.VCLUpdate();
            
            this.Remove_VCL_Child( this.__m_VCL_Brush );
            this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
            this.Remove_VCL_Child( this.__m_VCL_Pen );
            this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
        }

	    /// <summary>
	    /// Non-null after any constructor that completes, which VCL_DestroyIntStorge relies on.
	    /// </summary>
	    private Ixvotix.SignalLab.DisplayBrush __m_VCL_Brush;
	    private Vcl.VclPen __m_VCL_Pen;

        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description ( "Specifies the Brush to be used for the display zone." )]
        public Ixvotix.SignalLab.DisplayBrush Brush
        {
            get
            {
                return this.__m_VCL_Brush;
            }
            
            // The assigned brush is not stored itself. The old wrapper is detached and a new one
            // bound to "Brush" is built with value as its source, so Brush afterwards returns a
            // different object than the one assigned.
            set 
            {
                this.Remove_VCL_Child( this.__m_VCL_Brush );
                this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", value );
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description ( "Specifies the Pen to be used for the display zone." )]
        public Vcl.VclPen Pen
        {
            get
            {
                return this.__m_VCL_Pen;
            }
            
            // Same detach-and-rebuild rule as the Brush setter, with value used as the source for
            // a new pen bound to "Pen".
            set 
            {
                this.Remove_VCL_Child( this.__m_VCL_Pen );
                this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen", value );
            }
        }

        [System.ComponentModel.Description ( "The zone is created by the user from inside the component dialog." )]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public bool IsDynamic
        {
            // Read-only and hidden from the designer. It asks the native zone through the own
            // handle on every read and has no storage fallback.
            [return: MarshalAsAttribute( UnmanagedType.U1 )]
            get
            {
                return Ixvotix.PlotLab.Native.TSLBasicDisplayZone.GetVC_IsDynamic( Get_Own_Handle() );
            }
        
        }

        /// <summary>
        /// Discards child storage in brush, pen, then base order.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            this.__m_VCL_Brush.VCL_DestroyIntStorge();
            this.__m_VCL_Pen.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }
        
        /// <summary>
        /// Every constructor creates both children inside the SuppressError guard, so the base is
        /// disposed if either child construction throws.
        /// </summary>
        public BasicDisplayZone( int handle ) : base( handle )
        {bool SuppressError = false;
        try
        {this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }

        /// <summary>
        /// With a null other both children start fresh. Otherwise each is built from other's Brush
        /// and Pen, which the child constructors take as their source.
        /// </summary>
        public BasicDisplayZone( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.BasicDisplayZone other ) : base( container, handle, other )
        {bool SuppressError = false;
        try
        {if( other == null )
            {
                this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                SuppressError = true;
                
            }

            else
            {
            this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", other.Brush );
            this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen", other.Pen );
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        public BasicDisplayZone( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {bool SuppressError = false;
        // Fresh brush and pen. Their storage mode is left to the child wrappers, which receive
        // this zone as their container.
        try
        {this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        /// <summary>
        /// Same rule as the handle-based copy constructor, with the zone tied to its container by
        /// property name.
        /// </summary>
        public BasicDisplayZone( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.BasicDisplayZone other ) : base( container, property_name, other )
        {bool SuppressError = false;
        try
        {if( other == null )
            {
                this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                SuppressError = true;
                
            }

            else
            {
            this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", other.Brush );
            this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen", other.Pen );
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        public BasicDisplayZone( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {bool SuppressError = false;
        try
        {this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        public BasicDisplayZone( Vcl.IVclContainer container ) : base( container )
        {bool SuppressError = false;
        try
        {this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        /// <summary>
        /// Parameterless form still gives both children this zone as their container.
        /// </summary>
        public BasicDisplayZone() : base()
        {bool SuppressError = false;
        try
        {this.__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
                this.__m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
    	/// <summary>
    	/// Disposes both child wrappers through IDisposable, and returns at once if m_IsDisposed is
    	/// already set.
    	/// </summary>
    	private void __dispose__()
    	{
            if( m_IsDisposed )
                return;
                
            // The null checks cover a construction path that failed before brush or pen were
            // set.
            if( this.__m_VCL_Brush != null )
            {
                ((System.IDisposable)(this.__m_VCL_Brush)).Dispose();
            }
            if( this.__m_VCL_Pen != null )
            {
                ((System.IDisposable)(this.__m_VCL_Pen)).Dispose();
            }

    	}
        
    	/// <summary>
    	/// Same pattern as the point's Dispose: this zone's brush and pen are released, then the
    	/// base is disposed in finally.
    	/// </summary>
    	override protected void Dispose( [MarshalAsAttribute(UnmanagedType.U1)] bool Disposing )
    	{
            if( !Disposing )
                base.Dispose( false );
            else
            try
            {
                __dispose__();
            }
            finally
            {
                base.Dispose( true );
            }
    	}

    }
}
}
namespace Ixvotix
{
namespace PlotLab
{
    /// <summary>
    /// Generic base for zone collections that only exposes the OptionalDisplayCollection
    /// constructors. DefaultMember("Item") names the indexer as the default member for reflection.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public abstract class BasicDisplayZones< _TMP_TYPE_ > : Ixvotix.PlotLab.OptionalDisplayCollection< _TMP_TYPE_ > where _TMP_TYPE_ : Vcl.VclCollectionItem
    {
        

        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        public BasicDisplayZones() : base()
        {

        }

        public BasicDisplayZones( Vcl.IVclContainer container ) : base( container )
        {

        }
        
        public BasicDisplayZones( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {

        }
        
        public BasicDisplayZones( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.BasicDisplayZones< _TMP_TYPE_ > other ) : base( container, property_name, other )
        {

        }

        public BasicDisplayZones( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {

        }
        
        public BasicDisplayZones( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.BasicDisplayZones< _TMP_TYPE_ > other ) : base( container, handle, other )
        {

        }
        
        public BasicDisplayZones( int handle ) : base( handle )
        {

        }
        
    }
}
}
namespace Ixvotix
{
namespace PlotLab
{
    /// <summary>
    /// Zone with a Points collection in addition to the brush and pen from BasicDisplayZone. Base
    /// constructors run first, so brush and pen already exist when Points is created.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description ( "Display zone collection item." )]
    public class DisplayZone : Ixvotix.PlotLab.BasicDisplayZone
    {
        /// <summary>
        /// The base update rebuilds brush and pen first; Points is then detached and rebuilt the
        /// same way.
        /// </summary>
        public override void VCLUpdate()
        {
            base.VCLUpdate();
            
            this.Remove_VCL_Child( this.__m_VCL_Points );
            this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points" );
        }

	    /// <summary>
	    /// Non-null after any constructor that completes, which VCL_DestroyIntStorge relies on.
	    /// </summary>
	    private Ixvotix.PlotLab.DisplayZonePoints __m_VCL_Points;

        /// <summary>
        /// Content visibility makes the designer serialize the points inside the collection rather
        /// than assign a new collection.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Content )]
        [System.ComponentModel.Description ( "Collection of zone points." )]
        public Ixvotix.PlotLab.DisplayZonePoints Points
        {
            get
            {
                return this.__m_VCL_Points;
            }
            
            // As with Brush, the assigned collection is only the source for a new
            // DisplayZonePoints bound to "Points"; the object passed in is not kept.
            set 
            {
                this.Remove_VCL_Child( this.__m_VCL_Points );
                this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points", value );
            }
        }

        /// <summary>
        /// Points storage is discarded before the base discards brush and pen.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            this.__m_VCL_Points.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }
        
        /// <summary>
        /// Each constructor adds only Points under the SuppressError guard; brush and pen come from
        /// the BasicDisplayZone constructor.
        /// </summary>
        public DisplayZone( int handle ) : base( handle )
        {bool SuppressError = false;
        try
        {this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }

        /// <summary>
        /// A null other gives a new Points with no source. Otherwise the new collection is built
        /// from other.Points, while the base constructor copies brush and pen.
        /// </summary>
        public DisplayZone( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.DisplayZone other ) : base( container, handle, other )
        {bool SuppressError = false;
        try
        {if( other == null )
            {
                this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points" );
                SuppressError = true;
                
            }

            else
            {
            this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points", other.Points );
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        public DisplayZone( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {bool SuppressError = false;
        try
        {this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        /// <summary>
        /// Same copy rule as the handle-based form, tied to the container by property name.
        /// </summary>
        public DisplayZone( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.DisplayZone other ) : base( container, property_name, other )
        {bool SuppressError = false;
        try
        {if( other == null )
            {
                this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points" );
                SuppressError = true;
                
            }

            else
            {
            this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points", other.Points );
                SuppressError = true;
            }
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        public DisplayZone( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {bool SuppressError = false;
        try
        {this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        public DisplayZone( Vcl.IVclContainer container ) : base( container )
        {bool SuppressError = false;
        try
        {this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
        public DisplayZone() : base()
        {bool SuppressError = false;
        try
        {this.__m_VCL_Points = new Ixvotix.PlotLab.DisplayZonePoints( this, "Points" );
                SuppressError = true;
        }
        finally
        {
            if( !SuppressError )
                base.Dispose( true );
        }
        
        }
        
    	/// <summary>
    	/// Only Points is disposed here. Brush and pen are released when base.Dispose(true) reaches
    	/// BasicDisplayZone's own disposal.
    	/// </summary>
    	private void __dispose__()
    	{
            if( m_IsDisposed )
                return;
                
            if( this.__m_VCL_Points != null )
            {
                ((System.IDisposable)(this.__m_VCL_Points)).Dispose();
            }

    	}
        
    	/// <summary>
    	/// Runs this class's disposal, then BasicDisplayZone's through the base call, so children
    	/// go before the base object.
    	/// </summary>
    	override protected void Dispose( [MarshalAsAttribute(UnmanagedType.U1)] bool Disposing )
    	{
            if( !Disposing )
                base.Dispose( false );
            else
            try
            {
                __dispose__();
            }
            finally
            {
                base.Dispose( true );
            }
    	}

    }
}
}
namespace Ixvotix
{
namespace PlotLab
{
    /// <summary>
    /// Concrete collection of DisplayZone items, edited through DisplayZonesCollectionEditor. Like
    /// DisplayZonePoints, it forwards to the base, and its CreateInstance overloads decide how new
    /// zones are built.
    /// </summary>
    [System.ComponentModel.Editor(typeof(Ixvotix.PlotLab.DisplayZonesCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DisplayZones : Ixvotix.PlotLab.BasicDisplayZones< Ixvotix.PlotLab.DisplayZone >
    {
        /// <summary>
        /// Builds a zone tied to the container by property name, copying brush, pen and points from
        /// other when it is given.
        /// </summary>
        protected override Ixvotix.PlotLab.DisplayZone CreateInstance( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.DisplayZone other )
        {
            return new Ixvotix.PlotLab.DisplayZone( container, property_name, other );
        }


        /// <summary>
        /// Wraps an existing native zone by its item handle.
        /// </summary>
        protected override Ixvotix.PlotLab.DisplayZone CreateInstance( int CollectionItem )
        {
            return new Ixvotix.PlotLab.DisplayZone( CollectionItem );
        }

        /// <summary>
        /// Gives a zone with newly created brush, pen and Points wrappers.
        /// </summary>
        protected override Ixvotix.PlotLab.DisplayZone CreateInstance()
        {
            return new Ixvotix.PlotLab.DisplayZone();
        }

        public Ixvotix.PlotLab.DisplayZone this[int index]
        {
            get
            {
                return this.GetItem( index );
            }

            set
            {
                this.SetItem( index, value );
            }
        }
        
		/// <summary>
		/// Internal form of Add that returns the new zone from the base.
		/// </summary>
		internal Ixvotix.PlotLab.DisplayZone IntAdd()
		{
            return base.IntAdd();
		}
        
        public void Insert(int index, Ixvotix.PlotLab.DisplayZone value)
        {
            base.Insert( index, value );
        }

        public void Add(Ixvotix.PlotLab.DisplayZone value)
        {
            base.Add( value );
        }

        public Ixvotix.PlotLab.DisplayZone Add()
        {
            return base.Add();
        }

        public override void Add( int count )
        {
            base.Add( count );
        }
        
        public void AddRange(  Ixvotix.PlotLab.DisplayZone[] value )
        {
            base.AddRange( value );
        }

        public void Remove(int index)
        {
            base.Remove( index );
        }

        public void Remove(Ixvotix.PlotLab.DisplayZone value)
        {
            base.Remove( value );
        }

        /// <summary>
        /// Looks the zone up in the base's List rather than through GetItem.
        /// </summary>
        public int IndexOf( Ixvotix.PlotLab.DisplayZone value )
        {
            return this.List.IndexOf( value );
        }
        
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Constructors add nothing here and pass every argument on to BasicDisplayZones.
        /// </summary>
        public DisplayZones( int handle ) : base( handle )
        {

        }

        public DisplayZones( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.DisplayZones other ) : base( container, handle, other )
        {

        }
        
        public DisplayZones( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {

        }
        
        public DisplayZones( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.DisplayZones other ) : base( container, property_name, other )
        {

        }
        
        public DisplayZones( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {

        }
        
        public DisplayZones( Vcl.IVclContainer container ) : base( container )
        {

        }
        
        public DisplayZones() : base()
        {
        }
    }
}
}
