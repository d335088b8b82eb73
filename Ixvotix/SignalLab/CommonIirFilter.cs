/*
 * Serves as the base for IIR filters: it exposes the component's binary state through InternalData
 * and otherwise relies on CommonRealFilter, and its initialisation only forwards to the base.
 */
namespace Ixvotix
{
namespace SignalLab
{

[System.ComponentModel.Description("Base abstract class for all the IIR filters.")]
public class CommonIirFilter : CommonRealFilter
{
	/// <summary>
	/// Hidden from the property grid but still serialized by the designer. The setter makes this
	/// component the owner of any non-null data, while null is stored without an owner call.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}
		set
		{
			fBinaryData = value;
			if( value != null )
				value.SetOwner( this );
		}
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection )
	{

		base._VCL_InitializeDefaults( FormInitSection );

	}

	public CommonIirFilter( bool FormInitSection ): base( FormInitSection )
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

	public CommonIirFilter( System.ComponentModel.IComponent root ): base( root )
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

	public CommonIirFilter()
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
