/*
 * Binds this component to a TSLInverseComplexDft object opened by OpenVcl and exposes it through
 * one sink pin, InputPin, and one source pin, OutputPin. Each constructor calls
 * _VCL_InitializeDefaults, which creates and registers both pins; Dispose reports them deleted and
 * disposes them. The class has no settings and no buffered storage of its own.
 */
namespace Ixvotix.SignalLab
{

[System.Drawing.ToolboxBitmap(typeof(InverseComplexDft))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Performs Complex Inverse Discrete Fourier Transformation (Inverse DFT).")]
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
public class InverseComplexDft : Ixvotix.SignalLab.FourierComponent
{
  private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
  private OpenWire.Proxy.SinkPin __m_VCL_InputPin;

  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Category("OpenWire")]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("The Complex output pin of the Inverse FFT.")]
  public OpenWire.Proxy.SourcePin OutputPin
  {
    get
    {
      return __m_VCL_OutputPin;
    }

    set
    {
      // Builds a new pin from this component, the name "OutputPin" and the given value, then
      // registers it.
      __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
      OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
    }
  }

  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Category("OpenWire")]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("The Complex input pin for the Inverse DFT.")]
  public OpenWire.Proxy.SinkPin InputPin
  {
    get
    {
      return __m_VCL_InputPin;
    }

    set
    {
      // Same pattern as OutputPin, using a SinkPin named "InputPin".
      __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
      OpenWire.Proxy.Pin.OWPinRegister( InputPin );
    }
  }

  public override void _VCL_RegisterPins()
  {
    // Registers both pins before the base class registers its own.
    OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    base._VCL_RegisterPins();
  }

  public override void _VCL_UnRegisterPins()
  {
    // Reports both pins deleted, then lets the base unregister its own.
    OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
    OpenWire.Proxy.Pin.OWPinDeleted( InputPin );

    base._VCL_UnRegisterPins();
  }

  protected void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection )
  {
    // _LoagVCLLibrary_ runs first; OpenVcl opens TSLInverseComplexDft only when m_InUpdate is 0.
    Ixvotix.SignalLab.Native.TSLInverseComplexDft._LoagVCLLibrary_();
    if( m_InUpdate == 0 )
      OpenVcl( "TSLInverseComplexDft", FormInitSection );

    // Pin names match the property names, and each pin is registered as soon as it exists.
    __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( OutputPin );

    __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    base._VCL_InitializeDefaults( FormInitSection );
  }

  public InverseComplexDft( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
  {
    // A throw from _VCL_InitializeDefaults leaves constructed false, so the base is disposed
    // directly, skipping this class's Dispose override, and the exception propagates.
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

  public InverseComplexDft( System.ComponentModel.IComponent root ) : base(root)
  {
    bool constructed = false;
    try
    {
      // FormInitSection is true for any non-null root and false for null.
      _VCL_InitializeDefaults( root != null );
      constructed = true;
    }
    finally
    {
      if( ! constructed )
        base.Dispose( true );
    }
  }

  public InverseComplexDft()
  {
    bool constructed = false;
    try
    {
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
    // With Disposing false, only the base is disposed and the pins are left alone.
    if( Disposing )
    {
      try
      {
        OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
        OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
        (__m_VCL_OutputPin as System.IDisposable)?.Dispose();
        (__m_VCL_InputPin as System.IDisposable)?.Dispose();
      }
      finally
      {
        // Runs even if deleting or disposing a pin throws.
        base.Dispose( true );
      }
    }
    else
      base.Dispose( false );
  }

}
}
