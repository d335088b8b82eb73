/*
 * Exposes the native TSLRealToInt object as a .NET component with a Real sink pin, an Integer
 * source pin and a Round flag. Round sits in a private storage object while no native handle
 * exists, and otherwise is read and written on the native side. VCL_PopulateStorage copies the
 * native value into storage. VCL_PopulateFromStorage, once a handle exists, writes it back and
 * drops the storage.
 */
namespace Ixvotix.SignalLab
{
  [System.ComponentModel.Description("Converts Real data to Integer.")]
  [System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
  [System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  [System.ComponentModel.ToolboxItem(true)]
  [System.Drawing.ToolboxBitmap(typeof(RealToInt))]
  public class RealToInt: 
    Vcl.VclComponent 
  {
    public override bool Get_Has_Storage()
    {
      return (__VCL_TMP_Storage__ != null);
    }

    /// <summary>
    /// A storage object that already exists is kept, so values already stored are not overwritten.
    /// Without a handle, the new storage starts with Round not set.
    /// </summary>
    public override void VCL_PopulateStorage(bool @InvalidateHandle)
    {
      if (__VCL_TMP_Storage__ == null)
      {
        __T_VCL_TMP_STORAGE__ @__VCL_TMP_Storage_Local = new __T_VCL_TMP_STORAGE__();

        if(Get_Own_Handle() != 0)
          @__VCL_TMP_Storage_Local.Round.Set(@Round);

        // Storage is assigned only after the copy, because the Round read above must still find no
        // storage and go to the native property.
        __VCL_TMP_Storage__ = @__VCL_TMP_Storage_Local;
      }

      base.VCL_PopulateStorage(@InvalidateHandle);
    }

    public override void VCL_PopulateFromStorage()
    {
      if(Get_Own_Handle() != 0)
      {
        __T_VCL_TMP_STORAGE__ @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
        if (@__VCL_TMP_Storage_Local != null)
        {
          // Storage is cleared before assigning so that, with a handle present, the Round setter
          // writes to the native property rather than back into storage.
          __VCL_TMP_Storage__ = null;

          // Only a value that was set is pushed; otherwise the native Round keeps whatever it
          // holds.
          if ( @__VCL_TMP_Storage_Local.Round.IsAssigned() )
            Round = @__VCL_TMP_Storage_Local.Round.Get();

          (@__VCL_TMP_Storage_Local as System.IDisposable)?.Dispose();
        }
      }

      base.VCL_PopulateFromStorage();
    }


    OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    [System.ComponentModel.Category("OpenWire")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The Real(double) input pin of the component.")]
    public OpenWire.Proxy.SinkPin InputPin        { get { return __m_VCL_InputPin; } set { __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value); OpenWire.Proxy.Pin.OWPinRegister(InputPin); } }


    OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    [System.ComponentModel.Category("OpenWire")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The Integer output pin of the component.")]
    public OpenWire.Proxy.SourcePin OutputPin        { get { return __m_VCL_OutputPin; } set { __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin", value); OpenWire.Proxy.Pin.OWPinRegister(OutputPin); } }

    /// <summary>
    /// Reads prefer storage, then the native property, then false. Only the low byte of the native
    /// integer counts, so 1 reads as true and 256 reads as false.
    /// </summary>
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Description("Round the samples.")]
    [System.ComponentModel.Browsable(true)]
    public bool Round
    {
      get
      {
        var @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
        if (@__VCL_TMP_Storage_Local != null)
          return @__VCL_TMP_Storage_Local.Round.Get();

        if (Get_Own_Handle() != 0)
          return (byte)(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Round")) != 0;

        return false;

      }
      set
      {
        // Without a handle, storage is created on demand. If storage is still held while a handle
        // exists, the value lands in storage and reaches the native side only through
        // VCL_PopulateFromStorage.
        if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        var @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
        if (@__VCL_TMP_Storage_Local != null)
          @__VCL_TMP_Storage_Local.Round.Set(value);
        else
          Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Round", value ? 1 : 0);
        
      }
    }

    /// <summary>
    /// Registers this class's pins before the base class's pins; _VCL_UnRegisterPins below follows
    /// the same order with OWPinDeleted.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
      OpenWire.Proxy.Pin.OWPinRegister(InputPin);
      OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
      base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
      OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
      OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
      base._VCL_UnRegisterPins();
    }
    /// <summary>
    /// Hides the base method and chains to it last. The native object is opened only while
    /// m_InUpdate is zero, but the pins are created and registered either way.
    /// </summary>
    protected new void _VCL_InitializeDefaults( bool @FormInitSection)
    {
      Native.TSLRealToInt. _LoagVCLLibrary_();
   
    if ( m_InUpdate == 0 )
      OpenVcl( "TSLRealToInt", @FormInitSection );
   
      __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
      OpenWire.Proxy.Pin.OWPinRegister(InputPin);
      __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin");
      OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
      base._VCL_InitializeDefaults(@FormInitSection);
    }

    /// <summary>
    /// If initialization fails, the base Dispose(true) runs and the original exception is rethrown.
    /// </summary>
    public RealToInt(bool @FormInitSection) : base(@FormInitSection)
    {
      try
      {
        _VCL_InitializeDefaults(@FormInitSection);
        
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
     }

    public RealToInt(System.ComponentModel.IComponent root) : base(root)
    {
      try
      {
        // A non-null root maps to FormInitSection true, and a null root maps to false.
        byte @HasRoot;
        if (root == null)
          @HasRoot = (byte)(0);
        else
          @HasRoot = (byte)(1);
        _VCL_InitializeDefaults(@HasRoot != 0);
        
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
     }

    public RealToInt() 
    {
      try
      {
        _VCL_InitializeDefaults(false);
        
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
     }

    class __T_VCL_TMP_STORAGE__
    {
       public Vcl.VclTmpStorage<bool> Round;
    }

    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    /// <summary>
    /// Storage and pins are released only on explicit disposal. base.Dispose(true) sits in finally,
    /// so it runs even if pin cleanup throws.
    /// </summary>
    protected override void Dispose(bool @__Disposing)
    {
      if (@__Disposing)
      {
        try
        {

          var @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
          if (@__VCL_TMP_Storage_Local != null)
          (@__VCL_TMP_Storage_Local as System.IDisposable)?.Dispose();

          OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
          OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
          (__m_VCL_InputPin as System.IDisposable)?.Dispose();
          (__m_VCL_OutputPin as System.IDisposable)?.Dispose();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
