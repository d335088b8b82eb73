/*
 * Wraps a native object opened as TSLSwitch, with an output pin, an input pin and an enable pin,
 * plus two boolean settings, Enabled and ResetOnEnable. While there is no native handle, or after
 * VCL_PopulateStorage has buffered them, the settings live in a private storage object instead of
 * on the native object. VCL_PopulateFromStorage writes the buffered values back once a handle
 * exists and drops the buffer. Pins are created and registered during initialization, and
 * Dispose(true) deletes and disposes them.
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
  [Description("Enables or disables the data to go trough.")]
  [ToolboxItem(true)]
  [Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  [ToolboxBitmap(typeof(Switch))]
  [TypeConverter(typeof(VCLCopmonentConverter))]
  public class Switch : VclComponent
  {
    /// <summary>
    /// A non-null value means the settings are being buffered here; the property accessors,
    /// Get_Has_Storage and both populate methods key off this field.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

    public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
    {
      // An existing buffer is kept as it is, so a second call does not overwrite buffered values
      // with native ones.
      if( __VCL_TMP_Storage__ == null )
      {
        __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
        // The values are read before the new storage is assigned to the field, so the getters
        // still reach the native object; with no handle, the storage starts with nothing assigned.
        if( Get_Own_Handle() != 0 )
        {
          Storage.Enabled.Set( Enabled );
          Storage.ResetOnEnable.Set( ResetOnEnable );
        }
        __VCL_TMP_Storage__ = Storage;
      }
      base.VCL_PopulateStorage(InvalidateHandle);
    }

    public override void VCL_PopulateFromStorage()
    {
      // Without a handle there is nowhere to write the values, so the buffer is kept for a later
      // call.
      if( Get_Own_Handle() != 0 )
      {
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
        {
          // The field is cleared before the setters run, so they write to the native object
          // instead of back into the buffer; only assigned entries are restored, and the others
          // keep their native values.
          __VCL_TMP_Storage__ = null;
          if( Storage.Enabled.IsAssigned() )
            Enabled = Storage.Enabled.Get();
          if( Storage.ResetOnEnable.IsAssigned() )
            ResetOnEnable = Storage.ResetOnEnable.Get();
        }
      }
      base.VCL_PopulateFromStorage();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Get_Has_Storage()
    {
      // Reports whether the settings are currently buffered rather than held by the native object.
      return (__VCL_TMP_Storage__!=null);
    }

    private SourcePin __m_VCL_OutputPin;
    [Browsable(true)]
    [Category("OpenWire")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("The output pin of the filter.")]
    public SourcePin OutputPin
    {
      get
      {
        return __m_VCL_OutputPin;
      }
      set
      {
        // Like the other pin setters, this stores a new pin built from the assigned value and
        // registers it.
        __m_VCL_OutputPin = new SourcePin(this, "OutputPin", value);
        Pin.OWPinRegister(OutputPin);
      }
    }

    private SinkPin __m_VCL_InputPin;
    [Browsable(true)]
    [Category("OpenWire")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("The Input Pin of the filter.")]
    public SinkPin InputPin
    {
      get
      {
        return __m_VCL_InputPin;
      }
      set
      {
        __m_VCL_InputPin = new SinkPin(this, "InputPin", value);
        Pin.OWPinRegister(InputPin);
      }
    }

    private SinkPin __m_VCL_EnabledPin;
    [Browsable(true)]
    [Category("OpenWire")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("The enable pin of the component.")]
    public SinkPin EnabledPin
    {
      get
      {
        return __m_VCL_EnabledPin;
      }
      set
      {
        __m_VCL_EnabledPin = new SinkPin(this, "EnabledPin", value);
        Pin.OWPinRegister(EnabledPin);
      }
    }

    /// <summary>
    /// Holds the buffered boolean settings; each entry records whether it was assigned, and
    /// VCL_PopulateFromStorage checks that before restoring it.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public VclTmpStorage<bool> Enabled;
      public VclTmpStorage<bool> ResetOnEnable;
    }
    [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DefaultValueAttribute(true)]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Enables the data to go trough.")]
    public bool Enabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // The lookup order is the buffer first, then the native integer property, then the default
        // true when there is neither.
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          return Storage.Enabled.Get();
        bool Result;
        // The native value is an integer, and any nonzero value reads as true; for example, 2
        // gives true.
        if( Get_Own_Handle() != 0 )
          Result = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), @"Enabled" ) != 0;
        else
          Result = true;
        return Result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        // With no handle and no buffer yet, a buffer is created so the value is kept. Once a
        // buffer exists, writes go to it even if a handle exists, and they reach the native
        // property as 1 or 0 only when there is no buffer.
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          Storage.Enabled.Set( value );
        else
          Access.VCL_SetIntegerProperty( Get_VCL_Handle(), @"Enabled", value ? 1 : 0 );
      }
    }

    [DefaultValue(false)]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description("Send a Stop/Start command when enabled.")]
    public bool ResetOnEnable
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Uses the same lookup as Enabled, but the fallback with neither buffer nor handle is
        // false.
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          return Storage.ResetOnEnable.Get();
        bool Result;
        if( Get_Own_Handle() != 0 )
          Result = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), @"ResetOnEnable" ) != 0;
        else
          Result = false;
        return Result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        // Buffers the value or writes it through by the same rule as the Enabled setter.
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
        if( Storage != null )
          Storage.ResetOnEnable.Set( value );
        else
          Access.VCL_SetIntegerProperty( Get_VCL_Handle(), @"ResetOnEnable", value ? 1 : 0 );
      }
    }

    /// <summary>
    /// Registers the three pins of this class before the base registers its pins; unregistering
    /// keeps the same order.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
      Pin.OWPinRegister(OutputPin);
      Pin.OWPinRegister(InputPin);
      Pin.OWPinRegister(EnabledPin);
      base._VCL_RegisterPins();
    }
    public override void _VCL_UnRegisterPins()
    {
      Pin.OWPinDeleted(OutputPin);
      Pin.OWPinDeleted(InputPin);
      Pin.OWPinDeleted(EnabledPin);
      base._VCL_UnRegisterPins();
    }

    ///<exclude/>
    protected void _VCL_InitializeDefaults(bool FormInitSection)
    {
      // The native object is opened only when m_InUpdate is zero, while the three pins are created
      // and registered in every case.
      TSLSwitch._LoagVCLLibrary_();
      if( m_InUpdate == 0 )
        OpenVcl( "TSLSwitch", FormInitSection );
      __m_VCL_OutputPin = new SourcePin(this, "OutputPin");
      Pin.OWPinRegister(OutputPin);
      __m_VCL_InputPin = new SinkPin(this, "InputPin");
      Pin.OWPinRegister(InputPin);
      __m_VCL_EnabledPin = new SinkPin(this, "EnabledPin");
      Pin.OWPinRegister(EnabledPin);
      base._VCL_InitializeDefaults( FormInitSection );
    }

    ///<exclude/>
    public Switch( bool FormInitSection ): base( FormInitSection )
    {
      // Constructed marks complete initialization. If it stays false, the finally block disposes the
      // partial component.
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
    public Switch(System.ComponentModel.IComponent root): base(root)
    {
      bool Constructed = false;
      try
      {
        // A non-null root is passed as FormInitSection true and a null root as false.
        _VCL_InitializeDefaults( root != null );
        Constructed = true;
      }
      finally
      {
        if(!Constructed) base.Dispose(true);
      }
    }

    ///<exclude/>
    public Switch()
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
      // Disposes the buffer only if it implements IDisposable, then removes the pins through Pin
      // and disposes those that implement IDisposable.
      if( __VCL_TMP_Storage__ is IDisposable IDisposable_VCL_TMP_Storage___ )
        IDisposable_VCL_TMP_Storage___.Dispose();
      Pin.OWPinDeleted(OutputPin);
      Pin.OWPinDeleted(InputPin);
      Pin.OWPinDeleted(EnabledPin);
      ( __m_VCL_OutputPin as IDisposable )?.Dispose();
      ( __m_VCL_InputPin as IDisposable )?.Dispose();
      ( __m_VCL_EnabledPin as IDisposable )?.Dispose();
    }

    ///<exclude/>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
    {
      if( Disposing )
      {
        // The finally makes base.Dispose(true) run even if DestroyComponent throws.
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
