/*
 * Wraps a native TSLRealToComplex object as a designer-visible component. It has two OpenWire sink
 * pins, for real and imaginary input, and one source pin for output. It has no settings of its own
 * and keeps no temporary storage, so its work here is creating, registering, deleting and
 * releasing the three pins. Constructors run _VCL_InitializeDefaults, which loads the native
 * library, opens the native object and creates the pins before the base class initializes; Dispose
 * deletes and releases them.
 */
namespace Ixvotix.SignalLab
{
using System;
using Color = System.Drawing.Color;

using Ixvotix_Design_SignalLab_LocalComponentDesigner = Ixvotix.Design.SignalLab.LocalComponentDesigner;
using Ixvotix_SignalLab_Native_TSLRealToComplex = Ixvotix.SignalLab.Native.TSLRealToComplex;
[System.ComponentModel.Designer(typeof(Ixvotix_Design_SignalLab_LocalComponentDesigner)), System.ComponentModel.Description("Converts Real and Imaginary buffers to a Complex buffer."), System.ComponentModel.ToolboxItem(true), System.Drawing.ToolboxBitmap(typeof( Ixvotix.SignalLab.RealToComplex)), System.ComponentModel.TypeConverter(typeof( Vcl.VCLCopmonentConverter))] public class RealToComplex : MultiInput
{


    /// <summary>
    /// The three pin fields are created in _VCL_InitializeDefaults; each property setter replaces
    /// its field with a new pin wrapping the assigned value.
    /// </summary>
    OpenWire.Proxy.SinkPin __m_VCL_RealInputPin;
    [System.ComponentModel.Category("OpenWire"), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Description("The Real part Input Pin of the component.")]
    public OpenWire.Proxy.SinkPin RealInputPin 
    {
        get
        {
            return __m_VCL_RealInputPin;
        }
        set
        {
            // The new SinkPin is bound to this component under the name "RealInputPin" and
            // registered immediately.
            __m_VCL_RealInputPin = new OpenWire.Proxy.SinkPin( this, "RealInputPin", value);
            OpenWire.Proxy.Pin.OWPinRegister( RealInputPin);
        }
    }

    OpenWire.Proxy.SinkPin __m_VCL_ImagInputPin;
    [System.ComponentModel.Category("OpenWire"), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Description("The Imaginary part Input Pin of the component.")]
    public OpenWire.Proxy.SinkPin ImagInputPin 
    {
        get
        {
            return __m_VCL_ImagInputPin;
        }
        set
        {
            // Same as RealInputPin, under the name "ImagInputPin".
            __m_VCL_ImagInputPin = new OpenWire.Proxy.SinkPin( this, "ImagInputPin", value);
            OpenWire.Proxy.Pin.OWPinRegister( ImagInputPin);
        }
    }

    OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    [System.ComponentModel.Category("OpenWire"), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Description("The Complex Output Pin of the component.")]
    public OpenWire.Proxy.SourcePin OutputPin 
    {
        get
        {
            return __m_VCL_OutputPin;
        }
        set
        {
            // The output side uses a SourcePin rather than a SinkPin, named "OutputPin".
            __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value);
            OpenWire.Proxy.Pin.OWPinRegister( OutputPin);
        }
    }

    /// <summary>
    /// Registers the real input, imaginary input and output pins, in that order, before the base
    /// registers its own; _VCL_UnRegisterPins deletes them in the same order before the base.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
        {
            OpenWire.Proxy.Pin.OWPinRegister( RealInputPin);
            OpenWire.Proxy.Pin.OWPinRegister( ImagInputPin);
            OpenWire.Proxy.Pin.OWPinRegister( OutputPin); 
            { base._VCL_RegisterPins();  }
        }	
    }	
	
    public override void _VCL_UnRegisterPins()
    {
        {
            OpenWire.Proxy.Pin.OWPinDeleted( RealInputPin);
            OpenWire.Proxy.Pin.OWPinDeleted( ImagInputPin);
            OpenWire.Proxy.Pin.OWPinDeleted( OutputPin); 
            { base._VCL_UnRegisterPins();  }
        }	
    }	

    /// <summary>
    /// The native library is loaded before OpenVcl, and OpenVcl is skipped while m_InUpdate is
    /// nonzero. All three pins are created and registered before the base initialization runs.
    /// </summary>
    protected void _VCL_InitializeDefaults([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean FormInitSection)
    {
        Ixvotix_SignalLab_Native_TSLRealToComplex._LoagVCLLibrary_();
        if( m_InUpdate == 0 )
            OpenVcl( "TSLRealToComplex", FormInitSection);
        __m_VCL_RealInputPin = new OpenWire.Proxy.SinkPin( this, "RealInputPin");
        OpenWire.Proxy.Pin.OWPinRegister( RealInputPin);
        __m_VCL_ImagInputPin = new OpenWire.Proxy.SinkPin( this, "ImagInputPin");
        OpenWire.Proxy.Pin.OWPinRegister( ImagInputPin);
        __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin");
        OpenWire.Proxy.Pin.OWPinRegister( OutputPin);
        { base._VCL_InitializeDefaults(FormInitSection);  }
    }
    public RealToComplex([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : 
            base(FormInitSection)
    {
        // If initialization throws, the flag stays false and the finally block disposes the base
        // before the exception propagates.
        bool __ConstructionSucceeded = false;
        try
        {
            { _VCL_InitializeDefaults(FormInitSection); }
            __ConstructionSucceeded = true;
        }
        finally
        {
            if (!__ConstructionSucceeded)
                base.Dispose(true);
        } 
    }
    public RealToComplex(System.ComponentModel.IComponent root) : 
            base(root)
    {
        // Initialization gets true for a non-null root and false for a null one.
        System.Boolean formInitSection = (root == null) ? false : true;
        bool __ConstructionSucceeded = false;
        try
        {
            { _VCL_InitializeDefaults(formInitSection); }
            __ConstructionSucceeded = true;
        }
        finally
        {
            if (!__ConstructionSucceeded)
                base.Dispose(true);
        } 
    }
    public RealToComplex() : 
            base() 
    {
        bool __ConstructionSucceeded = false;
        try
        {
            { _VCL_InitializeDefaults(false); }
            __ConstructionSucceeded = true;
        }
        finally
        {
            if (!__ConstructionSucceeded)
                base.Dispose(true);
        } 
    }


    /// <summary>
    /// Deletes the three pins from registration first, then disposes each pin object that
    /// implements IDisposable.
    /// </summary>
    void __DisposeCleanup()
    {
        {
             OpenWire.Proxy.Pin.OWPinDeleted( RealInputPin);
             OpenWire.Proxy.Pin.OWPinDeleted( ImagInputPin);
             OpenWire.Proxy.Pin.OWPinDeleted( OutputPin); 
        }
        {
            if( __m_VCL_RealInputPin is System.IDisposable ) 
                        ((System.IDisposable)__m_VCL_RealInputPin).Dispose();
            if( __m_VCL_ImagInputPin is System.IDisposable ) 
                        ((System.IDisposable)__m_VCL_ImagInputPin).Dispose();
            if( __m_VCL_OutputPin is System.IDisposable ) 
                    ((System.IDisposable)__m_VCL_OutputPin).Dispose();

        }	
    }

    /// <summary>
    /// Cleanup runs only when disposing. base.Dispose(true) sits in a finally block so it still
    /// runs if cleanup throws, while a false argument goes straight to the base.
    /// </summary>
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean disposing)
    {
        if (disposing)
        {
            try
            {
                __DisposeCleanup();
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
