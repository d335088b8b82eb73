/*
 * Exposes a native user-defined integer-data generator, opened as "TSLGenericVCIntegerGen", as a
 * .NET component whose one own member is the Generate event. Its managed delegate chain is
 * mirrored to a native dispatcher under "OnGenerate". VCL_PopulateFromStorage re-checks that
 * binding once a handle exists, and disposal clears it before the base releases the component.
 */
#pragma warning disable 1573, 1591

namespace Ixvotix.SignalLab
{

[System.ComponentModel.Description("User defined generator for Integer data.")][System.ComponentModel.ToolboxItem(true)][System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))][System.Drawing.ToolboxBitmap(typeof(GenericIntGen))]
/// <include file="../Docs/SignalLab.GenericIntGen.xml" path="doc/class/*" />
public class GenericIntGen : CommonIntGen
{
	private IntegerGenerateEvent __m_VCL_Generate;
	private Ixvotix.SignalLab.Native.SLGenericIntGen._GenerateEvent_ __m_VCL_GenerateDispatch;

	protected void _VCL_InitializeDefaults([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLGenericIntGen._LoagVCLLibrary_();
		if ( m_InUpdate == 0 )
			OpenVcl("TSLGenericVCIntegerGen", FormInitSection);
		base._VCL_InitializeDefaults(FormInitSection);
		// Created after base initialization; the Generate accessors, VCL_PopulateFromStorage and
		// __ClearEvents all rely on this dispatcher.
		__m_VCL_GenerateDispatch = new Native.SLGenericIntGen._GenerateEvent_();
	}

	public override void _VCL_RegisterPins()
	{
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		base._VCL_UnRegisterPins();
	}

	#region VCL.Storage
	public override void VCL_PopulateFromStorage()
	{
		// With no handle there is no native object to check against, so only the base step runs.
		if (Get_Own_Handle() != 0)
		{
			__m_VCL_GenerateDispatch.CheckReff(Get_Own_Handle(), "OnGenerate", __m_VCL_Generate);
		}
		base.VCL_PopulateFromStorage();
	}
	#endregion

	public GenericIntGen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection)
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
			constructed = true;
		}
		finally
		{
			// The base implementation is called directly, so __ClearEvents never runs while the
			// dispatcher may still be null.
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	public GenericIntGen(System.ComponentModel.IComponent root) : base(root)
	{
		bool constructed = false;
		try
		{
			// FormInitSection is true only when a root is supplied.
			_VCL_InitializeDefaults(root != null);
			constructed = true;
		}
		finally
		{
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Root Class")]
	public GenericIntGen()
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults(false);
			constructed = true;
		}
		finally
		{
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	#region VCL.UserConversion
	void __ClearEvents()
	{
		__m_VCL_GenerateDispatch.ClearReff(Get_Own_Handle(), "OnGenerate");
	}

	[System.ComponentModel.Description("Occurs when a new buffer of data is generated.")]
	public event Ixvotix.SignalLab.IntegerGenerateEvent Generate
	{
		add
		{
			Ixvotix.SignalLab.IntegerGenerateEvent handler = __m_VCL_Generate;
			// The full combined chain is stored and passed to the dispatcher; adding the same
			// handler twice makes it run twice.
			handler = System.Delegate.Combine(handler, value) as Ixvotix.SignalLab.IntegerGenerateEvent;
			__m_VCL_Generate = handler;
			__m_VCL_GenerateDispatch.AddReff(Get_Own_Handle(), "OnGenerate", handler);
		}

		remove
		{
			Ixvotix.SignalLab.IntegerGenerateEvent handler = __m_VCL_Generate;
			// Removing the last handler leaves a null chain, which is what the dispatcher is then
			// given.
			handler = System.Delegate.Remove(handler, value) as Ixvotix.SignalLab.IntegerGenerateEvent;
			__m_VCL_Generate = handler;
			__m_VCL_GenerateDispatch.RemoveReff(Get_Own_Handle(), "OnGenerate", handler);
		}
	}

	#endregion
	#region VCL.Finalization
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing)
	{
		// The binding is cleared first, and the finally block keeps base.Dispose(true) running
		// even if clearing throws.
		if ( Disposing )
		try
		{
			__ClearEvents();
		}
		finally
		{
			base.Dispose(true);
		}
		else
			base.Dispose(Disposing);
	}
	#endregion
}
}

#pragma warning restore 1573, 1591
