/*
 * Extends BasicScopeAxisValue with a Tick child, a BasicAxisValue registered on this object under
 * the property name "Tick", and keeps no temporary record of its own. DataValue and Range stay
 * with the base class. Every constructor builds Tick after the base constructor has set up Range
 * and storage, and the copying constructors copy other.Tick. VCL_DestroyIntStorge and Dispose
 * handle Tick before the base class.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix.PlotLab;

namespace Ixvotix.PlotLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Min or Max of an Scope Axis settings class.")]
public class ScopeAxisValue : BasicScopeAxisValue
{
		/// <summary>
		/// Every constructor assigns this field, so Tick is not null after construction.
		/// </summary>
		BasicAxisValue __m_VCL_Tick = null;

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies how the Min and Max Tick display value will be calculated.")]
    public BasicAxisValue Tick
    {
		get
		{
			return __m_VCL_Tick;
		}

		set
		{
			// The old child is removed and replaced by a copy of the assigned value, so the
			// caller's instance is not kept.
			Remove_VCL_Child( __m_VCL_Tick );
			__m_VCL_Tick = new BasicAxisValue( this,  "Tick", value );
		}
    }

public override void VCL_DestroyIntStorge()
{
	// Tick is cleared first, then the base discards the DataValue record and Range storage.
	__m_VCL_Tick.VCL_DestroyIntStorge();

	base.VCL_DestroyIntStorge();
}

	public ScopeAxisValue(int handle) : base(handle)
	{
     __m_VCL_Tick = new BasicAxisValue( this,  "Tick" );
	}

	/// <summary>
	/// Copy constructor; when other is null Tick is made with its defaults.
	/// </summary>
	public ScopeAxisValue(Vcl.IVclContainer container, int handle, ScopeAxisValue other) : base(container, handle, other)
	{
		if (other == null)
		{
			__m_VCL_Tick = new BasicAxisValue( this,  "Tick" );
			return;
		}
          // By this point the base constructor has already copied DataValue and Range from other.
          __m_VCL_Tick = new BasicAxisValue( this,  "Tick", other.Tick );
	}

	public ScopeAxisValue(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
     __m_VCL_Tick = new BasicAxisValue( this,  "Tick" );
	}

	public ScopeAxisValue(Vcl.IVclContainer container, string property_name, ScopeAxisValue other) : base(container, property_name, other)
	{
		if (other == null)
		{
			__m_VCL_Tick = new BasicAxisValue( this,  "Tick" );
			return;
		}
          __m_VCL_Tick = new BasicAxisValue( this,  "Tick", other.Tick );
	}

	public ScopeAxisValue(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
     __m_VCL_Tick = new BasicAxisValue( this,  "Tick" );
	}

	public ScopeAxisValue(Vcl.IVclContainer container) : base(container)
	{
     __m_VCL_Tick = new BasicAxisValue( this,  "Tick" );
	}

	public ScopeAxisValue()
	{
     __m_VCL_Tick = new BasicAxisValue( this,  "Tick" );
	}

	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if( disposing )
		{
			// The finally block runs base cleanup, which releases Range and the DataValue record,
			// even if disposing Tick throws.
			try
			{
				VCL_DO_ON_DESTROY();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}

	private void VCL_DO_ON_DESTROY()
	{
		// Returning early on an already disposed instance keeps Tick from being disposed twice.
		if( m_IsDisposed )
			return;

		System.IDisposable tick = __m_VCL_Tick;
		if( tick != null )
			tick.Dispose();
	}
}; //class  ScopeAxisValue

} // Ixvotix.PlotLab namespace
