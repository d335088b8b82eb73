/*
 * Wraps a native object opened as TSLToSquare and adds three double settings, Level, High and Low,
 * to the CommonRealFilter base; this class declares no pins of its own. A private storage object
 * holds the settings while there is no native handle, or after VCL_PopulateStorage has run.
 * VCL_PopulateFromStorage moves the assigned values onto the native object once a handle exists.
 * With neither buffer nor handle, each getter returns 0.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Runtime.InteropServices;
using OpenWire.Proxy;
using Vcl;
using Vcl.Native;
using Ixvotix.SignalLab.Native;
namespace Ixvotix.SignalLab
{
  [TypeConverter(typeof(VCLCopmonentConverter))]
  [ToolboxBitmap(typeof(ToSquare))]
  [Description("Converts the input signal to a square signal.")]
  [Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  [ToolboxItem(true)]
  public class ToSquare : CommonRealFilter
  {
    /// <summary>
    /// Non-null while the three settings are buffered; the accessors and populate methods check it
    /// before they touch the native object.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

    public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
    {
      if( __VCL_TMP_Storage__ == null )
      {
        __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
        // Values are captured from the native object before the buffer is assigned to the field,
        // since otherwise the getters would read the empty buffer; a second call keeps the
        // existing buffer.
        if( Get_Own_Handle() != 0 )
        {
          Storage.Level.Set( Level );
          Storage.High.Set( High );
          Storage.Low.Set( Low );
        }
        __VCL_TMP_Storage__ = Storage;
      }
      base.VCL_PopulateStorage(InvalidateHandle);
    }

    public override void VCL_PopulateFromStorage()
    {
      // With no handle, the buffer stays in place for a later call.
      if( Get_Own_Handle() != 0 )
      {
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
        {
          // The field is cleared first so the setters below write through to the native object;
          // restoring runs in the order Level, High, Low, and unassigned entries leave the native
          // values unchanged.
          __VCL_TMP_Storage__ = null;
          if( Storage.Level.IsAssigned() )
            Level = Storage.Level.Get();
          if( Storage.High.IsAssigned() )
            High = Storage.High.Get();
          if( Storage.Low.IsAssigned() )
            Low = Storage.Low.Get();
        }
      }
      base.VCL_PopulateFromStorage();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Get_Has_Storage()
    {
      // True while the settings are held in the buffer.
      return (__VCL_TMP_Storage__!=null);
    }

    /// <summary>
    /// Has one entry per setting; IsAssigned lets restoring skip any entry that was never set.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public VclTmpStorage<double> Level;
      public VclTmpStorage<double> High;
      public VclTmpStorage<double> Low;
    }
    [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("The compare level for the input signal.")]
    public double Level
    {
      get
      {
        // Reads the buffer whenever one exists, even if a handle is present; otherwise it reads
        // the native double, or returns 0 when there is no handle.
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          return Storage.Level.Get();
        double Result;
        if( Get_Own_Handle() != 0 )
          Result = Access.VCL_GetDoubleProperty( Get_VCL_Handle(), @"Level" );
        else
          Result = 0;
        return Result;
      }
      set
      {
        // Without a handle, a buffer is created on the first write. An existing buffer takes the
        // value even when a handle exists, so the value then reaches the native object only
        // through VCL_PopulateFromStorage.
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          Storage.Level.Set( value );
        else
          Access.VCL_SetDoubleProperty( Get_VCL_Handle(), @"Level", value );
      }
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description("The High level for the output signal.")]
    public double High
    {
      get
      {
        // Uses the same lookup order as Level: the buffer, then the native property, then 0.
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          return Storage.High.Get();
        double Result;
        if( Get_Own_Handle() != 0 )
          Result = Access.VCL_GetDoubleProperty( Get_VCL_Handle(), @"High" );
        else
          Result = 0;
        return Result;
      }
      set
      {
        // Buffers the value or writes it through by the same rule as Level.
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          Storage.High.Set( value );
        else
          Access.VCL_SetDoubleProperty( Get_VCL_Handle(), @"High", value );
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Browsable(true)]
    [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description("The Low level for the output signal.")]
    public double Low
    {
      get
      {
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          return Storage.Low.Get();
        double Result;
        if( Get_Own_Handle() != 0 )
          Result = Access.VCL_GetDoubleProperty( Get_VCL_Handle(), @"Low" );
        else
          Result = 0;
        return Result;
      }
      set
      {
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          Storage.Low.Set( value );
        else
          Access.VCL_SetDoubleProperty( Get_VCL_Handle(), @"Low", value );
      }
    }

    ///<exclude/>
    protected void _VCL_InitializeDefaults(bool FormInitSection)
    {
      // Opens the native object only when m_InUpdate is zero, and then always runs the base
      // initialization.
      TSLToSquare._LoagVCLLibrary_();
      if( m_InUpdate == 0 )
        OpenVcl( "TSLToSquare", FormInitSection );
      base._VCL_InitializeDefaults( FormInitSection );
    }

    ///<exclude/>
    public ToSquare( bool FormInitSection ): base( FormInitSection )
    {
      // If initialization throws, Constructed stays false and the finally block disposes the partial
      // component.
      bool Constructed = false;
      try
      {
        _VCL_InitializeDefaults( FormInitSection );
        Constructed = true;
      }
      finally
      {
        if(!Constructed) base.Dispose(true);
      }
    }

    ///<exclude/>
    public ToSquare(System.ComponentModel.IComponent root): base(root)
    {
      bool Constructed = false;
      try
      {
        // A non-null root becomes FormInitSection true and a null root becomes false.
        _VCL_InitializeDefaults( root != null );
        Constructed = true;
      }
      finally
      {
        if(!Constructed) base.Dispose(true);
      }
    }

    ///<exclude/>
    public ToSquare()
    {
      bool Constructed = false;
      try
      {
        _VCL_InitializeDefaults( false );
        Constructed = true;
      }
      finally
      {
        if(!Constructed) base.Dispose(true);
      }
    }
    private void DestroyComponent()
    {
      // Only the buffer is released here, and only if it implements IDisposable; Dispose then
      // calls base.Dispose(true).
      if( __VCL_TMP_Storage__ is IDisposable IDisposable_VCL_TMP_Storage___ )
        IDisposable_VCL_TMP_Storage___.Dispose();
    }

    ///<exclude/>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
    {
      if( Disposing )
      {
        // The finally still runs base.Dispose(true) if DestroyComponent throws.
        try
        {
          DestroyComponent();
        }
        finally
        {
          base.Dispose( true );
        }
      }
      else
        base.Dispose(false);
    }
  }
}
