/*
 * Wraps a native block that turns buffer values into absolute values, opened under the name
 * "TSLAbs". Nearly all of its behaviour comes from CommonRealFilter. Every constructor runs the
 * same initialization, and if that throws, disposes the base before the exception leaves.
 */
#pragma warning disable 1573, 1591

namespace Ixvotix.SignalLab
{

/// <summary>
/// <para>The Unary block block calculates the absolute value of the magnitude of the input.</para>
/// </summary>
[System.ComponentModel.Description("Converts the values of the buffers to absolute values.")][System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))][System.ComponentModel.ToolboxItem(true)][System.Drawing.ToolboxBitmap(typeof(Abs))][System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class Abs : CommonRealFilter
{
	protected void _VCL_InitializeDefaults([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLAbs._LoagVCLLibrary_();
		// While m_InUpdate is nonzero the native object is not opened here, but the base
		// initialization below still runs.
		if ( m_InUpdate == 0 )
			OpenVcl("TSLAbs", FormInitSection);
		base._VCL_InitializeDefaults(FormInitSection);
	}

	public Abs([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection)
	{
		// The flag is set only after initialization returns, so the finally block disposes the
		// base exactly when initialization threw.
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
			constructed = true;
		}
		finally
		{
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	public Abs(System.ComponentModel.IComponent root) : base(root)
	{
		bool constructed = false;
		try
		{
			// A non-null root counts as form initialization, so FormInitSection is true only when
			// a root is supplied.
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
	public Abs()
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
}
}

#pragma warning restore 1573, 1591
