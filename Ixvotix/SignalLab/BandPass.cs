/*
 * A concrete band-pass component: every property comes from BandFilter and SimpleFilter, and this
 * class only binds the component to the native TSLBandPass class.
 */
namespace Ixvotix
{
namespace SignalLab
{

[System.ComponentModel.Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner ))]
[System.ComponentModel.ToolboxItem( true )]
[System.ComponentModel.Description("Performs a BandPass filter over the input signal.")]
[System.Drawing.ToolboxBitmap(typeof( global::Ixvotix.SignalLab.BandPass ))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class BandPass : BandFilter
{
	/// <summary>
	/// Loads the native library before OpenVcl creates the TSLBandPass object, skips OpenVcl while
	/// m_InUpdate is non-zero, and then runs the base initialisation.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection )
	{
        Ixvotix.SignalLab.Native.TSLBandPass._LoagVCLLibrary_();
		if( m_InUpdate == 0 )
			OpenVcl( "TSLBandPass", FormInitSection);

		base._VCL_InitializeDefaults( FormInitSection );

	}

	/// <summary>
	/// If initialisation throws, base.Dispose(true) releases the partly built object and the
	/// exception carries on to the caller.
	/// </summary>
	public BandPass( bool FormInitSection ): base( FormInitSection )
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

	public BandPass( System.ComponentModel.IComponent root ): base( root )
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

	public BandPass()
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
