/*
 * Exposes the native TSLRepack object as a CommonFilter component with an output pin, an input pin
 * and an integer BufferSize. BufferSize sits in a private storage object while no native handle
 * exists, and otherwise is read and written on the native side. VCL_PopulateStorage copies the
 * native value into storage. VCL_PopulateFromStorage, once a handle exists, writes it back and
 * drops the storage. Pins are created during initialization and are unregistered and disposed on
 * Dispose.
 */
namespace Ixvotix.SignalLab
{
  [System.ComponentModel.Description("Rearranges the samples into buffers with a specified size.")]
  [System.Drawing.ToolboxBitmap(typeof(Repack))]
  [System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
  [System.ComponentModel.ToolboxItem(true)]
  [System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  public class Repack: 
    CommonFilter 
  {
    /// <summary>
    /// True while storage is held, which is after a BufferSize set without a handle or after
    /// VCL_PopulateStorage.
    /// </summary>
    public override bool Get_Has_Storage()
    {
      return (__VCL_TMP_Storage__ != null);
    }

    /// <summary>
    /// A storage object that already exists is kept, so a stored BufferSize is not replaced by the
    /// native one.
    /// </summary>
    public override void VCL_PopulateStorage(bool @InvalidateHandle)
    {
      if (__VCL_TMP_Storage__ == null)
      {
        __T_VCL_TMP_STORAGE__ @__VCL_TMP_Storage_Local = new __T_VCL_TMP_STORAGE__();

        if(Get_Own_Handle() != 0)
          @__VCL_TMP_Storage_Local.BufferSize.Set(@BufferSize);

        // Storage is assigned after the copy, so the BufferSize read above still reaches the
        // native property rather than empty storage.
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
          // Storage is cleared before assigning so the BufferSize setter, now with a handle and no
          // storage, writes to the native property.
          __VCL_TMP_Storage__ = null;

          if ( @__VCL_TMP_Storage_Local.BufferSize.IsAssigned() )
            BufferSize = @__VCL_TMP_Storage_Local.BufferSize.Get();

          (@__VCL_TMP_Storage_Local as System.IDisposable)?.Dispose();
        }
      }

      base.VCL_PopulateFromStorage();
    }


    OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    /// <summary>
    /// Setting the pin wraps the given value in a new SourcePin named OutputPin and registers it.
    /// </summary>
    [System.ComponentModel.Category("OpenWire")]
    [System.ComponentModel.Description("The output pin of the filter.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Browsable(true)]
    public OpenWire.Proxy.SourcePin OutputPin        { get { return __m_VCL_OutputPin; } set { __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin", value); OpenWire.Proxy.Pin.OWPinRegister(OutputPin); } }


    OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    [System.ComponentModel.Description("The Input Pin of the filter.")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("OpenWire")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public OpenWire.Proxy.SinkPin InputPin        { get { return __m_VCL_InputPin; } set { __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value); OpenWire.Proxy.Pin.OWPinRegister(InputPin); } }

    /// <summary>
    /// Reads prefer storage, then the native integer, then 1024. For example, setting 512 with no
    /// handle stores 512. Reads then return 512, and VCL_PopulateFromStorage later sends it to the
    /// native object once a handle exists. No range check is made here, so zero or negative values
    /// pass through unchanged.
    /// </summary>
    [System.ComponentModel.Description("Desired buffer size.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DefaultValue(1024)]
    [System.ComponentModel.Browsable(true)]
    public int BufferSize
    {
      get
      {
        var @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
        if (@__VCL_TMP_Storage_Local != null)
          return @__VCL_TMP_Storage_Local.BufferSize.Get();

        if (Get_Own_Handle() != 0)
          return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "BufferSize");

        return 1024;

      }
      set
      {
        if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        // If storage still exists while a handle is present, the value goes to storage, not to the
        // native side.
        var @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
        if (@__VCL_TMP_Storage_Local != null)
          @__VCL_TMP_Storage_Local.BufferSize.Set(value);
        else
          Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "BufferSize", value);
        
      }
    }

    public override void _VCL_RegisterPins()
    {
      OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
      OpenWire.Proxy.Pin.OWPinRegister(InputPin);
      base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
      OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
      OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
      base._VCL_UnRegisterPins();
    }
    /// <summary>
    /// Hides the base method and chains to it last. The native open is skipped while m_InUpdate is
    /// non-zero, but both pins are created and registered either way.
    /// </summary>
    protected new void _VCL_InitializeDefaults( bool @FormInitSection)
    {
      Native.TSLRepack. _LoagVCLLibrary_();
   
    if ( m_InUpdate == 0 )
      OpenVcl( "TSLRepack", @FormInitSection );
   
      __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin");
      OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
      __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
      OpenWire.Proxy.Pin.OWPinRegister(InputPin);
      base._VCL_InitializeDefaults(@FormInitSection);
    }

    public Repack(bool @FormInitSection) : base(@FormInitSection)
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

    public Repack(System.ComponentModel.IComponent root) : base(root)
    {
      try
      {
        // A null root means FormInitSection false and any other root means true. Failures dispose
        // through the base and rethrow.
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

    public Repack() 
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
       public Vcl.VclTmpStorage<int> BufferSize;
    }

    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    /// <summary>
    /// Storage and pins are released only on explicit disposal. base.Dispose(true) runs in finally,
    /// even if pin cleanup throws.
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

          OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
          OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
          (__m_VCL_OutputPin as System.IDisposable)?.Dispose();
          (__m_VCL_InputPin as System.IDisposable)?.Dispose();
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
