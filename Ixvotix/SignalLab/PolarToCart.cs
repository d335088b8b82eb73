using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;

namespace Ixvotix.SignalLab {
/// <summary>
/// Designer wrapper for the native TSLPolarToCart; it has no properties of its own, only magnitude
/// and phase input pins and a complex output pin.
/// </summary>
[ToolboxBitmap(typeof(PolarToCart))]
[DesignerAttribute(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
[ToolboxItem(true)]
[Description("Converts the polar form magnitude/phase pairs stored in input signals to Cartesian coordinate form.")]
[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
public class PolarToCart : MultiInput
{
	private OpenWire.Proxy.SinkPin __m_VCL_MagnInputPin;
	private OpenWire.Proxy.SinkPin __m_VCL_PhaseInputPin;
	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("The Magnitude Input Pin of the component.")]
	[Category("OpenWire")]
	public OpenWire.Proxy.SinkPin MagnInputPin
	{
		get { return __m_VCL_MagnInputPin; }
		// Every assignment builds a new pin bound to this component under its fixed name and
		// registers it, replacing the previous pin object.
		set { __m_VCL_MagnInputPin = new OpenWire.Proxy.SinkPin(this, "MagnInputPin", value); OpenWire.Proxy.Pin.OWPinRegister(MagnInputPin); }
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("The Phase Input Pin of the component.")]
	[Category("OpenWire")]
	public OpenWire.Proxy.SinkPin PhaseInputPin
	{
		get { return __m_VCL_PhaseInputPin; }
		set { __m_VCL_PhaseInputPin = new OpenWire.Proxy.SinkPin(this, "PhaseInputPin", value); OpenWire.Proxy.Pin.OWPinRegister(PhaseInputPin); }
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("The Complex output pin of the component.")]
	[Category("OpenWire")]
	public OpenWire.Proxy.SourcePin OutputPin
	{
		get { return __m_VCL_OutputPin; }
		set { __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin", value); OpenWire.Proxy.Pin.OWPinRegister(OutputPin); }
	}

	/// <summary>
	/// Registers this component's three pins before delegating, so the base registers its own pins
	/// afterwards.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister(MagnInputPin);
		OpenWire.Proxy.Pin.OWPinRegister(PhaseInputPin);
		OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(MagnInputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(PhaseInputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
		base._VCL_UnRegisterPins();
	}

	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		// Loads the native library before OpenVcl so TSLPolarToCart can be created; during an
		// update the native object is not opened.
		Ixvotix.SignalLab.Native.TSLPolarToCart._LoagVCLLibrary_();
		if( m_InUpdate == 0 )
			OpenVcl("TSLPolarToCart", FormInitSection);
		// Pins are created and registered before the base initialization runs.
		__m_VCL_MagnInputPin = new OpenWire.Proxy.SinkPin(this, "MagnInputPin");
		OpenWire.Proxy.Pin.OWPinRegister(MagnInputPin);
		__m_VCL_PhaseInputPin = new OpenWire.Proxy.SinkPin(this, "PhaseInputPin");
		OpenWire.Proxy.Pin.OWPinRegister(PhaseInputPin);
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin");
		OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
		base._VCL_InitializeDefaults(FormInitSection);
	}

	public PolarToCart(bool FormInitSection) : base(FormInitSection)
	{
		// Becomes true only after initialization completes; on an exception the finally block
		// disposes the partial object.
		bool constructed = false;	// When the constructor is succesfull we have to suppress the Dispose method in case it was overriden
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose(true); // To completly dispose the object if the constructor has failed (Now virtual Dispose will be used)
		}
	}

	public PolarToCart() : base()
	{
		bool constructed = false;	// When the constructor is succesfull we have to suppress the Dispose method in case it was overriden
		try
		{
			_VCL_InitializeDefaults(false);
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose(true); // To completly dispose the object if the constructor has failed (Now virtual Dispose will be used)
		}
	}

	public PolarToCart(System.ComponentModel.IComponent root) : base(root)
	{
		bool constructed = false;	// When the constructor is succesfull we have to suppress the Dispose method in case it was overriden
		try
		{
			_VCL_InitializeDefaults(root != null);
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose(true); // To completly dispose the object if the constructor has failed (Now virtual Dispose will be used)
		}
	}

	/// <summary>
	/// Pins are unregistered from OpenWire before their objects are disposed, so no registration
	/// refers to a disposed pin.
	/// </summary>
	void Destructor()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(MagnInputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(PhaseInputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
		(__m_VCL_MagnInputPin as IDisposable)?.Dispose();
		(__m_VCL_PhaseInputPin as IDisposable)?.Dispose();
		(__m_VCL_OutputPin as IDisposable)?.Dispose();
	}

	protected override void Dispose(bool VCL_PartialDispose )
	{
		// Only an explicit dispose runs Destructor; the base is still disposed if Destructor
		// throws.
		if( VCL_PartialDispose )
		{
			try
			{
				Destructor(); 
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
