/*
 * Binds this component to a TSLInverseDft object opened by OpenVcl, with one sink pin, InputPin,
 * and one source pin, OutputPin, and no settings of its own. Each constructor runs
 * _VCL_InitializeDefaults, which creates and registers both pins. _VCL_RegisterPins and
 * _VCL_UnRegisterPins handle this class's pins before handing over to the base class. Dispose
 * reports both pins deleted and disposes them before disposing the base.
 */
namespace Ixvotix.SignalLab
{

[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.Drawing.ToolboxBitmap(typeof(InverseDft))]
[System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Description("Performs Real Inverse Discrete Fourier Transformation (Inverse DFT).")]
public class InverseDft : Ixvotix.SignalLab.FourierComponent
{
  private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
  private OpenWire.Proxy.SinkPin __m_VCL_InputPin;

  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Category("OpenWire")]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("The Complex output pin of the Inverse DFT.")]
  public OpenWire.Proxy.SourcePin OutputPin
  {
    get
    {
      return __m_VCL_OutputPin;
    }

    set
    {
      // Replaces the field with a pin built from this component, the name and the given value, and
      // registers the new pin.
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
    // This class's pins are registered before the base class's.
    OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    base._VCL_RegisterPins();
  }

  public override void _VCL_UnRegisterPins()
  {
    // Both pins are reported deleted, then the base unregisters its own.
    OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
    OpenWire.Proxy.Pin.OWPinDeleted( InputPin );

    base._VCL_UnRegisterPins();
  }

  protected void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection )
  {
    // _LoagVCLLibrary_ is called before anything else; OpenVcl opens TSLInverseDft only while
    // m_InUpdate is 0.
    Ixvotix.SignalLab.Native.TSLInverseDft._LoagVCLLibrary_();
    if( m_InUpdate == 0 )
      OpenVcl( "TSLInverseDft", FormInitSection );

    // Each pin is created under its property name and registered immediately.
    __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( OutputPin );

    __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    base._VCL_InitializeDefaults( FormInitSection );
  }

  public InverseDft( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
  {
    // On a throw, the finally block disposes the base directly, not through this class's override,
    // and the exception continues.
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

  public InverseDft( System.ComponentModel.IComponent root ) : base(root)
  {
    bool constructed = false;
    try
    {
      // A null root passes false as FormInitSection.
      _VCL_InitializeDefaults( root != null );
      constructed = true;
    }
    finally
    {
      if( ! constructed )
        base.Dispose( true );
    }
  }

  public InverseDft()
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
    // A call with false skips pin cleanup and only disposes the base.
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
        // Kept in finally, so the base is disposed even when a pin step fails.
        base.Dispose( true );
      }
    }
    else
      base.Dispose( false );
  }

}
}
