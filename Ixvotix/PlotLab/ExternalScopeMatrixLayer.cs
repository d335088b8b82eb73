/*
 * Specializes ExternalScopeElement for a native object of class TSLExternalScopeMatrixLayer. Its
 * _VCL_InitializeDefaults hides the base method of the same signature: it loads its own library,
 * opens the layer's native object, reads BackColor, then runs the base setup with Opened true so
 * the base does not open TSLExternalScopeElement. Its parameterless and int constructors chain to
 * the base int constructor, which sets up without opening, so only the layer's native class is
 * opened there.
 */
namespace Ixvotix
{
namespace PlotLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.TypeConverterAttribute( typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description( "A scope matrix component layer." )]
public class ExternalScopeMatrixLayer : Ixvotix.PlotLab.ExternalScopeElement
{
	protected override int GetIntColorType()
	{
		return 1;
	}

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			// Resolves to this class's hiding _VCL_InitializeDefaults, so the layer's native class
			// is opened rather than the base's.
			_VCL_InitializeDefaults( false, false );
			if( FromAddRange == false )
				VCL_DestroyIntStorge();
		}
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Ixvotix.PlotLab.Native.TSLExternalScopeMatrixLayer._LoagVCLLibrary_();
		if( Opened == false )
			OpenVcl( "TSLExternalScopeMatrixLayer", FormInitSection, (!( ( m_FromDesignMode == false ) && ( m_InUpdate != 0 ) )) );
		if( Get_VCL_Handle() != 0 )
		{
			bool PrevInInit = fInInit;
			base.BackColor = Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ) );

			fInInit = PrevInInit;
		}
		// Runs after this class's OpenVcl, so the base recreates Position and Size after the
		// layer's native object has been opened.
		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	public ExternalScopeMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) :
		base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( (root != null), true );
			-- m_InUpdate;
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalScopeMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection ) :
		base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( (root != null), false );
			-- m_InUpdate;
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalScopeMatrixLayer( bool FormInitSection ) :
		base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalScopeMatrixLayer( System.ComponentModel.IComponent root ) :
		base(root)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( (root != null), false );
			-- m_InUpdate;
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalScopeMatrixLayer( int dummy ) :
		base(100)
	{
		try
		{
			_VCL_InitializeDefaults( false, true );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}	

	/// <summary>
	/// Trace: new ExternalScopeMatrixLayer() runs the ExternalScopeElement(int) setup with Opened
	/// true, then opens TSLExternalScopeMatrixLayer here with Opened false.
	/// </summary>
	public ExternalScopeMatrixLayer() :
		base(100)
	{
		try
		{
			_VCL_InitializeDefaults( false, false );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}	

}
}
}
