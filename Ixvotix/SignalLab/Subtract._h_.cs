/*
 * Wraps a native object opened as TSLSubtract and adds two sink pins, PositiveInputPin and
 * NegativeInputPin, to the RealMultiInput base. Every constructor runs _VCL_InitializeDefaults,
 * which loads the library, opens the native object unless an update is in progress, creates and
 * registers both pins, and then hands over to the base. The pins stay registered with Pin until
 * Dispose(true) calls DestroyComponent, which deletes and disposes them.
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
  [ToolboxBitmap(typeof(Subtract))]
  [Description("Combines two input signals by performing Subtract operation.")]
  [Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  [ToolboxItem(true)]
  public class Subtract : RealMultiInput
  {
    private SinkPin __m_VCL_PositiveInputPin;
    [Browsable(true)]
    [Category("OpenWire")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("The positive input pin for the subtraction.")]
    public SinkPin PositiveInputPin
    {
      get
      {
        return __m_VCL_PositiveInputPin;
      }
      set
      {
        // Assigning does not store the given value; it builds a fresh SinkPin from that value and
        // registers the new pin under this component.
        __m_VCL_PositiveInputPin = new SinkPin(this, "PositiveInputPin", value);
        Pin.OWPinRegister(PositiveInputPin);
      }
    }

    private SinkPin __m_VCL_NegativeInputPin;
    [Browsable(true)]
    [Category("OpenWire")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("The negative input pin for the subtraction.")]
    public SinkPin NegativeInputPin
    {
      get
      {
        return __m_VCL_NegativeInputPin;
      }
      set
      {
        __m_VCL_NegativeInputPin = new SinkPin(this, "NegativeInputPin", value);
        Pin.OWPinRegister(NegativeInputPin);
      }
    }

    /// <summary>
    /// Registers this class's two pins before the base registers its own pins; unregistering
    /// follows the same order.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
      Pin.OWPinRegister(PositiveInputPin);
      Pin.OWPinRegister(NegativeInputPin);
      base._VCL_RegisterPins();
    }
    public override void _VCL_UnRegisterPins()
    {
      Pin.OWPinDeleted(PositiveInputPin);
      Pin.OWPinDeleted(NegativeInputPin);
      base._VCL_UnRegisterPins();
    }

    ///<exclude/>
    protected void _VCL_InitializeDefaults(bool FormInitSection)
    {
      // The native object is opened only when m_InUpdate is zero, but the pins are created either
      // way, so they exist even while an update runs.
      TSLSubtract._LoagVCLLibrary_();
      if( m_InUpdate == 0 )
        OpenVcl( "TSLSubtract", FormInitSection );
      __m_VCL_PositiveInputPin = new SinkPin(this, "PositiveInputPin");
      Pin.OWPinRegister(PositiveInputPin);
      __m_VCL_NegativeInputPin = new SinkPin(this, "NegativeInputPin");
      Pin.OWPinRegister(NegativeInputPin);
      base._VCL_InitializeDefaults( FormInitSection );
    }

    ///<exclude/>
    public Subtract( bool FormInitSection ): base( FormInitSection )
    {
      // Constructed stays false if initialization throws, so the finally block disposes the partly
      // built component before the exception propagates.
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
    public Subtract(System.ComponentModel.IComponent root): base(root)
    {
      bool Constructed = false;
      try
      {
        // A non-null root is passed on as FormInitSection true and a null root as false; a failed
        // initialization is disposed as in the other constructors.
        _VCL_InitializeDefaults( root != null );
        Constructed = true;
      }
      finally
      {
        if(!Constructed) base.Dispose(true);
      }
    }

    ///<exclude/>
    public Subtract()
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
      // Pins are removed through Pin.OWPinDeleted before they are disposed, and each is disposed
      // only if the pin object implements IDisposable.
      Pin.OWPinDeleted(PositiveInputPin);
      Pin.OWPinDeleted(NegativeInputPin);
      ( __m_VCL_PositiveInputPin as IDisposable )?.Dispose();
      ( __m_VCL_NegativeInputPin as IDisposable )?.Dispose();
    }

    ///<exclude/>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
    {
      if( Disposing )
      {
        // The finally makes base.Dispose(true) run even when DestroyComponent throws; the false
        // branch skips pin cleanup and only disposes the base.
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
