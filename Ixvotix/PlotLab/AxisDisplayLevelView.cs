/*
 * Gives a level display view an Axis child and ties the axis's lifetime to the view. Each
 * constructor first runs the base constructor, then builds the axis, either with defaults or
 * copied from another view's axis. If that step throws, the base part is disposed and the
 * exception is rethrown. Storage teardown and disposal deal with the axis first and then hand on
 * to the base class.
 */
using System;

namespace Ixvotix.PlotLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Basic abstract class for level display views.")]
public class AxisDisplayLevelView : BasicLevelDisplayLevelView
{
	private LevelAxis __m_VCL_Axis;

	/// <summary>
	/// Get_Own_Handle is called and its result discarded before the base class restores its stored
	/// values.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		Get_Own_Handle();

		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("The axis of the level view.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public LevelAxis Axis
	{
		get
		{
			return __m_VCL_Axis;
		}
		// The assigned object is not kept: the old axis is removed as a child, and a new LevelAxis
		// built from value replaces it.
		set
		{
			Remove_VCL_Child( __m_VCL_Axis );
			__m_VCL_Axis = new LevelAxis( this, "Axis", value );
		}
	}

	/// <summary>
	/// Clears the axis's storage before the base class's. The axis is expected to be non-null here,
	/// since every constructor that completes assigns it.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Axis.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public AxisDisplayLevelView( Int32 handle ) : base( handle )
	{
		try
		{
		__m_VCL_Axis = new LevelAxis( this, "Axis" );
		}
		catch( System.Exception )
		{
			// A direct base.Dispose call skips this class's __DestroyMembers, so only what the
			// base constructor acquired is released.
			base.Dispose( true );
			throw;
		}
	}

	public AxisDisplayLevelView( Vcl.IVclContainer container, Int32 handle, AxisDisplayLevelView other ) : base( container, handle, other )
	{
		try
		{
		// A null other gives a default Axis.
		if( other == null )
		{
			__m_VCL_Axis = new LevelAxis( this, "Axis" );
			return;
		}
		__m_VCL_Axis = new LevelAxis( this, "Axis", other.Axis );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public AxisDisplayLevelView( Vcl.IVclContainer container, Int32 handle ) : base( container, handle )
	{
		try
		{
		__m_VCL_Axis = new LevelAxis( this, "Axis" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public AxisDisplayLevelView( Vcl.IVclContainer container, string property_name, AxisDisplayLevelView other ) : base( container, property_name, other )
	{
		try
		{
		if( other == null )
		{
			__m_VCL_Axis = new LevelAxis( this, "Axis" );
			return;
		}
		__m_VCL_Axis = new LevelAxis( this, "Axis", other.Axis );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public AxisDisplayLevelView( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
		__m_VCL_Axis = new LevelAxis( this, "Axis" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public AxisDisplayLevelView( Vcl.IVclContainer container ) : base( container )
	{
		try
		{
		__m_VCL_Axis = new LevelAxis( this, "Axis" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public AxisDisplayLevelView()
	{
		try
		{
		__m_VCL_Axis = new LevelAxis( this, "Axis" );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Returns at once when m_IsDisposed is set, so a repeated Dispose does not dispose the axis
	/// again.
	/// </summary>
	void __DestroyMembers()
	{
		if( m_IsDisposed )
			return;

		{
		System.IDisposable axis = __m_VCL_Axis;
		if( axis != null ) axis.Dispose();
		}
	}

	/// <summary>
	/// The finally block means base.Dispose(true) runs even if disposing the axis throws.
	/// Dispose(false) leaves the axis untouched.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
	{
		if( disposing )
		{
			try
			{
			__DestroyMembers();
			}
			finally
			{
			base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
}
