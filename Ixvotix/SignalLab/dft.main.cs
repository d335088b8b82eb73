/*
 * Sets the assembly default so that its public types are not visible to COM. Binds
 * InverseComplexFourier to a TSLInverseComplexFourier object opened by OpenVcl, with one sink pin,
 * InputPin, and one source pin, OutputPin. Both pins are created and registered in
 * _VCL_InitializeDefaults, which every constructor calls. Dispose reports both pins deleted and
 * disposes them, then disposes the base even if one of those steps throws.
 */
[assembly: System.Runtime.InteropServices.ComVisible(false)]

namespace Ixvotix.SignalLab
{

[System.Drawing.ToolboxBitmap(typeof(InverseComplexFourier))]
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Performs Complex Inverse Fast Fourier Transformation (Inverse FFT).")]
[System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
public class InverseComplexFourier : Ixvotix.SignalLab.FourierComponent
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
      // The setter builds a fresh pin from this component, the name and the given value, and
      // registers it.
      __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
      OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
    }
  }

  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Category("OpenWire")]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description("The Complex input pin for the Inverse FFT.")]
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
    // Registers both pins ahead of the base class's registration.
    OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    base._VCL_RegisterPins();
  }

  public override void _VCL_UnRegisterPins()
  {
    // Reports both pins deleted, then hands over to the base.
    OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
    OpenWire.Proxy.Pin.OWPinDeleted( InputPin );

    base._VCL_UnRegisterPins();
  }

  protected void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection )
  {
    // _LoagVCLLibrary_ runs first; OpenVcl opens TSLInverseComplexFourier only when m_InUpdate is
    // 0.
    Ixvotix.SignalLab.Native.TSLInverseComplexFourier._LoagVCLLibrary_();
    if( m_InUpdate == 0 )
      OpenVcl( "TSLInverseComplexFourier", FormInitSection );

    // Pins use their property names and are registered right after creation; the base
    // initialization below runs after both exist.
    __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( OutputPin );

    __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    base._VCL_InitializeDefaults( FormInitSection );
  }

  public InverseComplexFourier( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
  {
    // If initialization throws, constructed stays false, so the base is disposed directly,
    // bypassing this class's Dispose override, and the exception propagates.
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

  public InverseComplexFourier( System.ComponentModel.IComponent root ) : base(root)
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

  public InverseComplexFourier()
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
    // Only a call with Disposing true cleans up the pins; a call with false goes straight to the
    // base.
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
        // In finally, so the base is disposed whether or not the pin steps succeed.
        base.Dispose( true );
      }
    }
    else
      base.Dispose( false );
  }

}
}
