/*
 * Binds this component to a TSLDft object opened by OpenVcl and exposes it through one sink pin
 * (InputPin), two source pins (OutputPin and SpectrumOutputPin) and three settings: WindowType,
 * Alpha and IgnoreDC. Each setting is kept either in a private buffer object or in the native
 * object reached through Get_VCL_Handle, using Vcl.Native.Access calls keyed by the property name.
 * The buffer is used while Get_Own_Handle returns 0, and also from a VCL_PopulateStorage call
 * until the next VCL_PopulateFromStorage call that sees a nonzero handle. That second call copies
 * the assigned values to the native side and drops the buffer. Every constructor creates and
 * registers the pins, and Dispose reports them deleted and disposes them.
 */
namespace Ixvotix.SignalLab
{

[System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
[System.ComponentModel.ToolboxItem(true)]
[System.Drawing.ToolboxBitmap(typeof(Dft))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Performs Discrete Fourier Transformation (DFT).")]
public class Dft : Ixvotix.SignalLab.FourierComponent
{
  private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
  private OpenWire.Proxy.SourcePin __m_VCL_SpectrumOutputPin;
  private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
  /// <summary>
  /// Non-null while the settings are buffered; each property getter and setter checks this field
  /// before it touches the native object.
  /// </summary>
  private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool Get_Has_Storage()
  {
    // Turns true when a setter runs without a handle or VCL_PopulateStorage creates the buffer,
    // and turns false when VCL_PopulateFromStorage clears it.
    return __VCL_TMP_Storage__ != null;
  }

  /// <summary>
  /// Holds one buffered value per setting; VCL_PopulateFromStorage copies back only the values that
  /// report IsAssigned.
  /// </summary>
  private class __T_VCL_TMP_STORAGE__
  {
    public Vcl.VclTmpStorage<Ixvotix.SignalLab.WindowType> WindowType;
    public Vcl.VclTmpStorage<double> Alpha;
    public Vcl.VclTmpStorage<bool> IgnoreDC;
  }

  public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle )
  {
    // An existing buffer is kept as it is, so values set since it was created are not overwritten
    // by a new snapshot.
    if( __VCL_TMP_Storage__ == null )
    {
      __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
      // With no handle there is no native object to read, so the new buffer starts with no values
      // copied into it.
      if( Get_Own_Handle() != 0 )
      {
        Storage.WindowType.Set( WindowType );
        Storage.Alpha.Set( Alpha );
        Storage.IgnoreDC.Set( IgnoreDC );
      }
      // Assigned only after the three reads above: while the field is still null the getters read
      // the native object, but assigning first would make them read back from the new, empty
      // buffer.
      __VCL_TMP_Storage__ = Storage;
    }

    base.VCL_PopulateStorage( InvalidateHandle );
  }

  public override void VCL_PopulateFromStorage()
  {
    // Without a handle the buffer stays in place, so later writes still go to it; the base call
    // below runs in both cases.
    if( Get_Own_Handle() != 0 )
    {
      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
      if( Storage != null )
      {
        // Cleared before the setters run, because a setter writes into the buffer whenever one
        // exists; with the field null and a nonzero handle, each assignment below reaches the
        // native object.
        __VCL_TMP_Storage__ = null;
        if( Storage.WindowType.IsAssigned() )
          WindowType = Storage.WindowType.Get();
        if( Storage.Alpha.IsAssigned() )
          Alpha = Storage.Alpha.Get();
        if( Storage.IgnoreDC.IsAssigned() )
          IgnoreDC = Storage.IgnoreDC.Get();
        (Storage as System.IDisposable)?.Dispose();
      }
    }
    base.VCL_PopulateFromStorage();
  }

  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Category("OpenWire")]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("The Complex output pin of the DFT.")]
  public OpenWire.Proxy.SourcePin OutputPin
  {
    get
    {
      return __m_VCL_OutputPin;
    }

    set
    {
      // Builds a new pin from this component, the pin name and the given value, then registers it;
      // the name matches the one used in _VCL_InitializeDefaults.
      __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
      OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
    }
  }

  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Category("OpenWire")]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("The output pin of the Dft.")]
  public OpenWire.Proxy.SourcePin SpectrumOutputPin
  {
    get
    {
      return __m_VCL_SpectrumOutputPin;
    }

    set
    {
      __m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin( this, "SpectrumOutputPin", value );
      OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );
    }
  }

  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Category("OpenWire")]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("The Real(double) or Complex input pin of the DFT.")]
  public OpenWire.Proxy.SinkPin InputPin
  {
    get
    {
      return __m_VCL_InputPin;
    }

    set
    {
      __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
      OpenWire.Proxy.Pin.OWPinRegister( InputPin );
    }
  }

  [System.ComponentModel.DefaultValue((object)(Ixvotix.SignalLab.WindowType.None))]
  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("Windowing function to be applied on the signal prior performing DFT.")]
  public Ixvotix.SignalLab.WindowType WindowType
  {
    get
    {
      // The field is read once into a local, so the null check and the read use the same buffer.
      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
      // Sources are tried in order: the buffer first, then the native integer property cast to the
      // enum, then None when there is neither.
      if( Storage != null )
        return Storage.WindowType.Get();
      else if( Get_Own_Handle() != 0 )
        return (Ixvotix.SignalLab.WindowType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "WindowType" );
      else
        return Ixvotix.SignalLab.WindowType.None;
    }

    set
    {
      // With no handle and no buffer there is no native object to write to, so a buffer is created
      // to hold the value; once it exists, the other two getters also read from it.
      if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
      // While a buffer exists the value stays there even if a handle is present, until
      // VCL_PopulateFromStorage moves it; otherwise the enum is sent as its integer value.
      if( Storage != null )
        Storage.WindowType.Set( value ); 
      else
        Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "WindowType", (int)( value ) );
    }
  }

  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("Adjustable parameter associated with some of the windowing equations.")]
  public double Alpha
  {
    get
    {
      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
      // Same order as WindowType, and the result is 0 when there is neither a buffer nor a handle.
      if( Storage != null )
        return Storage.Alpha.Get();
      else if( Get_Own_Handle() != 0 )
        return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Alpha" );
      else
        return (double)(0);
    }

    set
    {
      if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
      // Without a buffer, the double goes to the native object unchanged through
      // VCL_SetDoubleProperty.
      if( Storage != null )
        Storage.Alpha.Set( value ); 
      else
        Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Alpha", (double)( value ) );
    }
  }

  [System.ComponentModel.DefaultValue(false)]
  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("Ignores the DC component.")]
  public bool IgnoreDC
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    get
    {
      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
      // On the native side this setting is stored as an integer: any nonzero value reads as true
      // (1 or 2 both give true), and 0 gives false.
      if( Storage != null )
        return Storage.IgnoreDC.Get();
      else if( Get_Own_Handle() != 0 )
        return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "IgnoreDC" ) != 0;
      else
        return false;
    }

    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    set
    {
      if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
      // Written to the native object as 1 for true and 0 for false, which the getter's nonzero
      // test reads back correctly.
      if( Storage != null )
        Storage.IgnoreDC.Set( value ); 
      else
        Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "IgnoreDC", value ? 1 : 0 );
    }
  }

  public override void _VCL_RegisterPins()
  {
    // Registers all three pins before the base class registers its own.
    OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
    OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    base._VCL_RegisterPins();
  }

  public override void _VCL_UnRegisterPins()
  {
    // Mirrors _VCL_RegisterPins: each pin is reported deleted first, then the base runs.
    OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
    OpenWire.Proxy.Pin.OWPinDeleted( SpectrumOutputPin );
    OpenWire.Proxy.Pin.OWPinDeleted( InputPin );

    base._VCL_UnRegisterPins();
  }

  protected void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection )
  {
    // _LoagVCLLibrary_ is called first; OpenVcl opens TSLDft only when m_InUpdate is 0, and
    // otherwise no native object is opened here.
    Ixvotix.SignalLab.Native.TSLDft._LoagVCLLibrary_();
    if( m_InUpdate == 0 )
      OpenVcl( "TSLDft", FormInitSection );

    // Each pin gets the same name as its property and is registered right after it is created.
    __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( OutputPin );

    __m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin( this, "SpectrumOutputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );

    __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    // The base initialization runs last, after this class's pins exist.
    base._VCL_InitializeDefaults( FormInitSection );
  }

  public Dft( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
  {
    // If _VCL_InitializeDefaults throws, constructed stays false and the finally block disposes
    // the base before the exception leaves the constructor. base.Dispose is a direct call, so this
    // class's Dispose override does not run.
    bool constructed = false;
    try
    {
      _VCL_InitializeDefaults( FormInitSection );
      constructed = true;
    }
    finally
    {
      if( ! constructed )
        base.Dispose( true );
    }
  }

  public Dft( System.ComponentModel.IComponent root ) : base(root)
  {
    bool constructed = false;
    try
    {
      // A null root gives FormInitSection false; any non-null root gives true.
      _VCL_InitializeDefaults( root != null );
      constructed = true;
    }
    finally
    {
      if( ! constructed )
        base.Dispose( true );
    }
  }

  public Dft()
  {
    bool constructed = false;
    try
    {
      // With no argument, FormInitSection is false.
      _VCL_InitializeDefaults( false );
      constructed = true;
    }
    finally
    {
      if( ! constructed )
        base.Dispose( true );
    }
  }

  protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing )
  {
    // Only a call with Disposing true touches the buffer and the pins; a call with false goes
    // straight to the base.
    if( Disposing )
    {
      try
      {
        (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
        // Pins are reported deleted before their objects are disposed.
        OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
        OpenWire.Proxy.Pin.OWPinDeleted( SpectrumOutputPin );
        OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
        (__m_VCL_OutputPin as System.IDisposable)?.Dispose();
        (__m_VCL_SpectrumOutputPin as System.IDisposable)?.Dispose();
        (__m_VCL_InputPin as System.IDisposable)?.Dispose();
      }
      finally
      {
        // Placed in finally, so the base is disposed even if a pin step throws.
        base.Dispose( true );
      }
    }
    else
      base.Dispose( false );
  }

}
}
