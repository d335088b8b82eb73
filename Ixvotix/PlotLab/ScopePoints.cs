/*
 * Wraps the native settings that control how a scope channel's points are drawn: visibility,
 * shape, pixel size and whether the channel color is used. A brush and a pen are held alongside as
 * child property objects. Each of the four simple settings goes either to a private buffer or, by
 * name, to an integer or cardinal property on the native object, and the choice is made on every
 * call. The Vcl base class moves values between the two through VCL_PopulateStorage and
 * VCL_PopulateFromStorage, and both VCL_DestroyIntStorge and disposal cascade to the brush and
 * pen. Copying constructors rebuild the brush and pen from the source's own and replay its
 * settings through the property setters.
 */
using System;
using Vcl;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Ixvotix.Design.PlotLabBasic;
namespace Ixvotix.PlotLab
{

/// <summary>
/// Every constructor creates the brush and pen, and their setters always replace them with a new
/// object, so Brush and Pen are never null after construction.
/// </summary>
[ToolboxItem(false)]
[Description( @"Look and feel of the scope channel points class." )]
/// <summary>
/// Look and feel of the scope channel points class.
/// </summary>
public class ScopePoints : Vcl.VclProperty
{
    /// <summary>
    /// Buffered settings. IsAssigned separates values that were set from untouched ones, so only
    /// the set values are copied or written back to the native object.
    /// </summary>
    private class VCL_PropertyStorage
    {
        public Vcl.VclTmpStorage<bool> Visible;
        public Vcl.VclTmpStorage<ScopePointsShape> Shape;
        public Vcl.VclTmpStorage<uint> Size;
        public Vcl.VclTmpStorage<bool> UseChannelColor;
    }

    /// <summary>
    /// Non-null means buffered mode: all four setting accessors prefer this object over the native
    /// one, even when a handle exists.
    /// </summary>
    private VCL_PropertyStorage __VCL_TMP_Storage__;

[return: MarshalAsAttribute(UnmanagedType.U1)]    public override bool Get_Has_Storage()
    {
        return ( __VCL_TMP_Storage__ != null );
    }

    public override void VCL_PopulateStorage( [MarshalAsAttribute(UnmanagedType.U1)] bool InvalidateHandle )
    {
        if( __VCL_TMP_Storage__ == null )
        {
            // The new buffer stays local until it is filled. The getters below still see a null
            // __VCL_TMP_Storage__ and so read live native values; assigning the field first would
            // make them read the empty buffer instead.
            VCL_PropertyStorage Storage = new VCL_PropertyStorage();
            if( Get_Own_Handle() != 0 )
            {
                Storage.Visible.Set(Visible) ;
                Storage.Shape.Set(Shape) ;
                Storage.Size.Set(Size) ;
                Storage.UseChannelColor.Set(UseChannelColor) ;
            }
            __VCL_TMP_Storage__ = Storage;
        }
        base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
        if( ( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null ) )
        {
            VCL_PropertyStorage Storage = __VCL_TMP_Storage__;
            // Clearing the buffer before the setters run makes each setter take its native branch,
            // because the handle is non-zero here, instead of writing back into storage. For
            // example, a buffered Size of 5 becomes VCL_SetCardinalProperty(..., "Size", 5).
            __VCL_TMP_Storage__ = null;
            if( Storage.Visible.IsAssigned() ) Visible = Storage.Visible.Get();
            if( Storage.Shape.IsAssigned() ) Shape = Storage.Shape.Get();
            if( Storage.Size.IsAssigned() ) Size = Storage.Size.Get();
            if( Storage.UseChannelColor.IsAssigned() ) UseChannelColor = Storage.UseChannelColor.Get();
            if( Storage is IDisposable ) ((IDisposable)Storage).Dispose();
        }
        base.VCL_PopulateFromStorage();
    }
    
    private Ixvotix.SignalLab.DisplayBrush __m_VCL_Brush;
    /// <summary>
    /// Specifies the Brush to be used for the scope points.
    /// </summary>
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Browsable( true )]
    [Description( @"Specifies the Brush to be used for the scope points." )]
    public Ixvotix.SignalLab.DisplayBrush Brush {
        get { return __m_VCL_Brush; }
        // Assignment detaches the current child and builds a new DisplayBrush from this owner, the
        // name "Brush" and the assigned value. The getter then returns that new instance, not the
        // object passed in.
        set
        {
            Remove_VCL_Child( __m_VCL_Brush );
            __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", value );
        }
    }
    
    private Vcl.VclPen __m_VCL_Pen;
    /// <summary>
    /// Specifies the Pen to be used for the scope points.
    /// </summary>
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Browsable( true )]
    [Description( @"Specifies the Pen to be used for the scope points." )]
    public VclPen Pen {
        get { return __m_VCL_Pen; }
        // Same replace-on-assign rule as Brush: the old pen is detached and a new VclPen is built
        // under the name "Pen".
        set
        {
            Remove_VCL_Child( __m_VCL_Pen );
            __m_VCL_Pen = new Vcl.VclPen( this, "Pen", value );
        }
    }
    
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [DefaultValueAttribute(false)]
    [Browsable( true )]
    [EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description( @"Specifies the visibility of the points." )]
    public bool Visible
    {
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        get
        {
            if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.Visible.Get();
            // Native booleans travel as integers. Any non-zero value reads as true, and writes
            // send 1 or 0.
            if( Get_Own_Handle() != 0 ) return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0;
            // Each fallback used with neither a buffer nor a handle matches its
            // DefaultValueAttribute (false, Circle, 3, true). The designer compares a value
            // against that attribute when deciding whether to serialize it, so change both
            // together.
            return false;
        }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set
        {
            // With no handle and no buffer, the setter starts buffering. Otherwise an existing
            // buffer takes precedence over the handle.
            if( ( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new VCL_PropertyStorage();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Visible.Set( value );
            else
                Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", value ? 1 : 0 );
        }
    }
    
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [DefaultValueAttribute(ScopePointsShape.Circle)]
    [Browsable( true )]
    [EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description( @"Specifies the shape of the points - Circle, Cross, Plus, Rectangle, Star etc." )]
    public ScopePointsShape Shape
    {
        get
        {
            if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.Shape.Get();
            // The enum travels to and from the native object as its underlying int.
            if( Get_Own_Handle() != 0 ) return (ScopePointsShape) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Shape" );
            return ScopePointsShape.Circle;
        }
        set
        {
            if( ( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new VCL_PropertyStorage();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Shape.Set( value );
            else
                Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Shape", (int) value );
        }
    }
    
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [DefaultValueAttribute(3)]
    [Browsable( true )]
    [EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description( @"Specifies the size of the points in pixels." )]
    public uint Size {
        get {
            if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.Size.Get();
            if( Get_Own_Handle() != 0 )
            {
                // Size is read and written through the cardinal accessors, so it stays a uint in
                // both directions.
                return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Size" );
            }
            return 3;
        }
        set
        {
            if( ( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new VCL_PropertyStorage();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Size.Set( value );
            else
                Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Size", value );
        }
    }
    
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [DefaultValueAttribute(true)]
    [Browsable( true )]
    [EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description( @"Specifies how the points color will be selected." )]
    public bool UseChannelColor
    {
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        get
        {
            if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.UseChannelColor.Get();
            if( Get_Own_Handle() != 0 ) return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "UseChannelColor" ) != 0;
            return true;
        }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set
        {
            if( ( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new VCL_PropertyStorage();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.UseChannelColor.Set( value );
            else
                Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "UseChannelColor", value ? 1 : 0 );
        }
    }
    
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [Browsable(false)]
    public override Vcl.VclBinaryData InternalData
    {
        get
        {
            return fBinaryData ;
        }
        set
        {
            // A non-null data object is also given this wrapper as its owner; assigning null only
            // clears the reference.
            fBinaryData = value ;
            if( fBinaryData != null )
                fBinaryData.SetOwner( this );
        }
    }

    /// <summary>
    /// Discards buffered settings without applying them, then asks the brush and pen to do the
    /// same. The null-conditional calls tolerate a child that has not been created yet.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
            __VCL_TMP_Storage__ = null;
        }
        __m_VCL_Brush?.VCL_DestroyIntStorge();
        __m_VCL_Pen?.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }

    /// <summary>
    /// Binds to an existing handle with no buffer, so settings go straight to the native object.
    /// Only the two children are created here.
    /// </summary>
    public ScopePoints( int handle ) : base( handle )
    {
        __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
        __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
    }

    /// <summary>
    /// A buffering container makes this instance buffer too, so the settings copied below go into
    /// storage rather than to the native object.
    /// </summary>
    public ScopePoints( IVclContainer container, int handle, ScopePoints other ) : base( container, handle, other )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
        // With a null source, the brush and pen are made with their defaults.
        if( other == null )
        {
            __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
            __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
            return;
        }
        __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", other.Brush );
        __m_VCL_Pen = new Vcl.VclPen( this, "Pen", other.Pen );
        // From a buffering source, only assigned settings are copied. For example, a source with
        // only Shape assigned copies Shape and leaves the other three settings as they are here. A
        // source without a buffer but with a handle is read through its getters.
        if( other.__VCL_TMP_Storage__ != null )
        {
            if( other.__VCL_TMP_Storage__.Visible.IsAssigned() ) Visible = other.__VCL_TMP_Storage__.Visible.Get();
            if( other.__VCL_TMP_Storage__.Shape.IsAssigned() ) Shape = other.__VCL_TMP_Storage__.Shape.Get();
            if( other.__VCL_TMP_Storage__.Size.IsAssigned() ) Size = other.__VCL_TMP_Storage__.Size.Get();
            if( other.__VCL_TMP_Storage__.UseChannelColor.IsAssigned() ) UseChannelColor = other.__VCL_TMP_Storage__.UseChannelColor.Get();
        }
        else
            if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
            {
            Visible = other.Visible;
            Shape = other.Shape;
            Size = other.Size;
            UseChannelColor = other.UseChannelColor;
        }
        // Copied after the settings, and only when a source exists; the null-source path returns
        // before this line.
        InternalData = other.InternalData;
    }

    public ScopePoints( IVclContainer container, int handle ) : base( container, handle )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
        __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
        __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
    }

    /// <summary>
    /// Same copying rules as the handle-based constructor above, with the instance identified by
    /// property name instead.
    /// </summary>
    public ScopePoints( IVclContainer container, String property_name, ScopePoints other ) : base( container, property_name, other )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
        if( other == null )
        {
            __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
            __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
            return;
        }
        __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", other.Brush );
        __m_VCL_Pen = new Vcl.VclPen( this, "Pen", other.Pen );
        if( other.__VCL_TMP_Storage__ != null )
        {
            if( other.__VCL_TMP_Storage__.Visible.IsAssigned() ) Visible = other.__VCL_TMP_Storage__.Visible.Get();
            if( other.__VCL_TMP_Storage__.Shape.IsAssigned() ) Shape = other.__VCL_TMP_Storage__.Shape.Get();
            if( other.__VCL_TMP_Storage__.Size.IsAssigned() ) Size = other.__VCL_TMP_Storage__.Size.Get();
            if( other.__VCL_TMP_Storage__.UseChannelColor.IsAssigned() ) UseChannelColor = other.__VCL_TMP_Storage__.UseChannelColor.Get();
        }
        else
            if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
            {
            Visible = other.Visible;
            Shape = other.Shape;
            Size = other.Size;
            UseChannelColor = other.UseChannelColor;
        }
        InternalData = other.InternalData;
    }

    public ScopePoints( IVclContainer container, String property_name ) : base( container, property_name )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
        __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
        __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
    }

    public ScopePoints( IVclContainer container ) : base( container )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
        __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
        __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
    }

    /// <summary>
    /// Always starts buffered. Setting Size to 5 and reading it back gives 5 from storage, and
    /// settings left unset are not written to the native object later.
    /// </summary>
    public ScopePoints()
    {
        __VCL_TMP_Storage__ = new VCL_PropertyStorage();
        __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
        __m_VCL_Pen = new Vcl.VclPen( this, "Pen" );
    }

    /// <summary>
    /// Disposes the buffer if it is disposable, then both children. The whole step is skipped once
    /// m_IsDisposed is set.
    /// </summary>
    private void __dispose_members()
    {
        if( m_IsDisposed )
            return;
        if( __VCL_TMP_Storage__ != null )
            if( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
        if( __m_VCL_Brush != null ) __m_VCL_Brush.Dispose();
        if( __m_VCL_Pen != null ) __m_VCL_Pen.Dispose();
    }

    /// <summary>
    /// base.Dispose(true) runs in finally even if a child's Dispose throws. The finalizer path
    /// leaves the managed children alone.
    /// </summary>
    protected override void Dispose( [MarshalAsAttribute(UnmanagedType.U1)] bool disposing )
    {
        if( disposing )
        {
            try
            {
                __dispose_members() ;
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
