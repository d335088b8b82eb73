/*
 * Describes a divide block whose two inputs are OpenWire sink pins for the divisible and the
 * divider, backed by a native TSLDivide object. Initialization loads the native library, opens the
 * native object unless an update is in progress, creates and registers both pins, and only then
 * runs the base initialization. Each constructor disposes the partly built object and rethrows if
 * initialization fails. Disposal unregisters and disposes the two pins before the base is
 * disposed.
 */
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix
{
namespace SignalLab
{

[Description(@"Combines two input signals by performing Divide operation.")]
[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItemAttribute(true)]
[ToolboxBitmapAttribute(typeof(Divide))]
public class Divide : Ixvotix.SignalLab.RealMultiInput
{
	OpenWire.Proxy.SinkPin __m_VCL_DivisibleInputPin;
	OpenWire.Proxy.SinkPin __m_VCL_DividerInputPin;
	[Category(@"OpenWire")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description(@"The divisible input pin for the subtraction.")]
	public OpenWire.Proxy.SinkPin DivisibleInputPin
	{
		get
		{
			return __m_VCL_DivisibleInputPin;
		}
		// Assigning builds a new SinkPin named DivisibleInputPin from the given value and
		// registers it, so the getter returns that new pin, not the assigned object.
		set
		{
			__m_VCL_DivisibleInputPin = new OpenWire.Proxy.SinkPin(this, "DivisibleInputPin", value);
			OpenWire.Proxy.Pin.OWPinRegister(DivisibleInputPin);
		}
	}
	[Category(@"OpenWire")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description(@"The divider input pin for the subtraction.")]
	public OpenWire.Proxy.SinkPin DividerInputPin
	{
		get
		{
			return __m_VCL_DividerInputPin;
		}
		set
		{
			__m_VCL_DividerInputPin = new OpenWire.Proxy.SinkPin(this, "DividerInputPin", value);
			OpenWire.Proxy.Pin.OWPinRegister(DividerInputPin);
		}
	}
	/// <summary>
	/// Registers this class's two pins before the base registers its own; unregistering below
	/// follows the same order.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister(DivisibleInputPin);
		OpenWire.Proxy.Pin.OWPinRegister(DividerInputPin);
		base._VCL_RegisterPins();
	}
	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(DivisibleInputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(DividerInputPin);
		base._VCL_UnRegisterPins();
	}
	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLDivide._LoagVCLLibrary_();
		// While m_InUpdate is nonzero the native object is not opened here, but the pins are still
		// created and registered.
		if(m_InUpdate == 0)
		{
			OpenVcl("TSLDivide", FormInitSection);
		}
		__m_VCL_DivisibleInputPin = new OpenWire.Proxy.SinkPin(this, "DivisibleInputPin");
		OpenWire.Proxy.Pin.OWPinRegister(DivisibleInputPin);
		__m_VCL_DividerInputPin = new OpenWire.Proxy.SinkPin(this, "DividerInputPin");
		OpenWire.Proxy.Pin.OWPinRegister(DividerInputPin);
		base._VCL_InitializeDefaults(FormInitSection);
	}
	public Divide(bool FormInitSection) : 
		base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
	public Divide(System.ComponentModel.IComponent root) : 
		base(root)
	{
		try
		{
			// A non-null root is treated as the form-initialization case.
			_VCL_InitializeDefaults(root != null);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
	public Divide() : 
		base()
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
	void Destroy()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(DivisibleInputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(DividerInputPin);
		if(__m_VCL_DivisibleInputPin is System.IDisposable)
		{
			((System.IDisposable)__m_VCL_DivisibleInputPin).Dispose();
		}
		if(__m_VCL_DividerInputPin is System.IDisposable)
		{
			((System.IDisposable)__m_VCL_DividerInputPin).Dispose();
		}
	}
	/// <summary>
	/// The finally block makes base disposal run even when Destroy throws; the finalizer path skips
	/// Destroy and touches no pins.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			try
			{
				Destroy();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}

} // namespace SignalLab
} // namespace Ixvotix
