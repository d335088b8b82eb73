/*
 * A concrete band-stop component that adds no properties of its own; its cutoffs, taps and window
 * settings are inherited, and it only selects the native TSLBandStop class.
 */
namespace Ixvotix
{
namespace SignalLab
{

[System.ComponentModel.Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner ))]
[System.ComponentModel.ToolboxItem( true )]
[System.ComponentModel.Description("Performs a BandStop filter over the input signal.")]
[System.Drawing.ToolboxBitmap(typeof( global::Ixvotix.SignalLab.BandStop ))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class BandStop : BandFilter
{
	/// <summary>
	/// The library has to be loaded before OpenVcl can create the TSLBandStop object; OpenVcl is
	/// skipped while m_InUpdate is non-zero.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection )
	{
        Ixvotix.SignalLab.Native.TSLBandStop._LoagVCLLibrary_();
		if( m_InUpdate == 0 )
			OpenVcl( "TSLBandStop", FormInitSection);

		base._VCL_InitializeDefaults( FormInitSection );

	}

	/// <summary>
	/// The constructed flag stays false if initialisation throws, so finally disposes the partial
	/// object through the base before the exception leaves.
	/// </summary>
	public BandStop( bool FormInitSection ): base( FormInitSection )
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}

	}

	public BandStop( System.ComponentModel.IComponent root ): base( root )
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults( root != null ? true : false );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}

	}

	public BandStop()
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults( false );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}

	}

}

}

}
