/*
 * Exposes a native user-defined complex-data generator, opened as "TSLGenericVCComplexGen", as a
 * .NET component whose only own member is the Generate event. The event keeps a managed delegate
 * chain and mirrors it to a native dispatcher under "OnGenerate". VCL_PopulateFromStorage
 * re-checks that binding once a handle exists, and disposal clears it before the base releases the
 * component.
 */
#pragma warning disable 1573, 1591

namespace Ixvotix.SignalLab
{

[System.ComponentModel.ToolboxItem(true)][System.ComponentModel.Description("User defined generator for Complex data.")][System.Drawing.ToolboxBitmap(typeof(GenericComplexGen))][System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
/// <include file="../Docs/SignalLab.GenericComplexGen.xml" path="doc/class/*" />
public class GenericComplexGen : CommonComplexGen
{
	private ComplexGenerateEvent __m_VCL_Generate;
	private Ixvotix.SignalLab.Native.SLGenericComplexGen._GenerateEvent_ __m_VCL_GenerateDispatch;

	protected void _VCL_InitializeDefaults([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLGenericComplexGen._LoagVCLLibrary_();
		if ( m_InUpdate == 0 )
			OpenVcl("TSLGenericVCComplexGen", FormInitSection);
		base._VCL_InitializeDefaults(FormInitSection);
		// Created after base initialization; the Generate accessors, VCL_PopulateFromStorage and
		// __ClearEvents all depend on this dispatcher existing.
		__m_VCL_GenerateDispatch = new Native.SLGenericComplexGen._GenerateEvent_();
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
		// Without a handle there is no native object to check the binding against, so only the
		// base step runs.
		if (Get_Own_Handle() != 0)
		{
			__m_VCL_GenerateDispatch.CheckReff(Get_Own_Handle(), "OnGenerate", __m_VCL_Generate);
		}
		base.VCL_PopulateFromStorage();
	}
	#endregion

	public GenericComplexGen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection)
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
			constructed = true;
		}
		finally
		{
			// The call goes to the base implementation directly, so __ClearEvents is not reached
			// when the dispatcher may still be null.
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	public GenericComplexGen(System.ComponentModel.IComponent root) : base(root)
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
	public GenericComplexGen()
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
	public event Ixvotix.SignalLab.ComplexGenerateEvent Generate
	{
		add
		{
			Ixvotix.SignalLab.ComplexGenerateEvent handler = __m_VCL_Generate;
			// The whole combined chain is stored and passed to the dispatcher; a handler added
			// twice runs twice.
			handler = System.Delegate.Combine(handler, value) as Ixvotix.SignalLab.ComplexGenerateEvent;
			__m_VCL_Generate = handler;
			__m_VCL_GenerateDispatch.AddReff(Get_Own_Handle(), "OnGenerate", handler);
		}

		remove
		{
			Ixvotix.SignalLab.ComplexGenerateEvent handler = __m_VCL_Generate;
			// After the last handler is removed the chain is null, and the dispatcher is given
			// that null.
			handler = System.Delegate.Remove(handler, value) as Ixvotix.SignalLab.ComplexGenerateEvent;
			__m_VCL_Generate = handler;
			__m_VCL_GenerateDispatch.RemoveReff(Get_Own_Handle(), "OnGenerate", handler);
		}
	}

	#endregion
	#region VCL.Finalization
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing)
	{
		// The binding is cleared before the base disposes, and the finally block keeps
		// base.Dispose(true) running even if clearing throws.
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
