/*
 * Describes a FIR filter block backed by a native TSLFir object, whose coefficients live in a
 * Reals collection bound to the native Taps property. Initialization loads the native library,
 * opens the native object unless an update is in progress, binds Taps, then runs the base
 * initialization; disposal disposes Taps before the base.
 */
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix
{
namespace SignalLab
{

[Description(@"Performs a FIR filter over the input signal.")]
[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItemAttribute(true)]
[ToolboxBitmapAttribute(typeof(Fir))]
public class Fir : Ixvotix.SignalLab.CommonRealFilter
{
	Ixvotix.SignalLab.Reals __m_VCL_Taps;
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description(@"The FIR filter Coefficients(Taps).")]
	public Ixvotix.SignalLab.Reals Taps
	{
		get
		{
			return __m_VCL_Taps;
		}
		// Assigning does not keep the given object: it builds a new Reals bound to Taps, which
		// copies the given collection's InternalData when that collection is not null.
		set
		{
			__m_VCL_Taps = new Ixvotix.SignalLab.Reals(this, "Taps", value);
		}
	}
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}
		// A null value is stored as is; any other value gets this component set as its owner.
		set
		{
			fBinaryData = value;
			if(value != null) 
			{
				value.SetOwner(this);
			}
		}
	}
	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLFir._LoagVCLLibrary_();
		if(m_InUpdate == 0)
		{
			OpenVcl("TSLFir", FormInitSection);
		}
		__m_VCL_Taps = new Ixvotix.SignalLab.Reals(this, "Taps");
		base._VCL_InitializeDefaults(FormInitSection);
	}
	public Fir(bool FormInitSection) : 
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
	public Fir(System.ComponentModel.IComponent root) : 
		base(root)
	{
		try
		{
			_VCL_InitializeDefaults(root != null);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
	public Fir() : 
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
		if(__m_VCL_Taps is System.IDisposable)
		{
			((System.IDisposable)__m_VCL_Taps).Dispose();
		}
	}
	/// <summary>
	/// Base disposal runs in finally, even if disposing Taps throws.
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
