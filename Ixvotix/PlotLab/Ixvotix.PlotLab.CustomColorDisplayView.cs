/*
 * Adds a background child property to a display view. Each constructor builds a
 * DisplayViewBackground named "Background" with this view as its container. The copying
 * constructors take that child's settings from the source view's background, and the others use
 * defaults. Internal-storage teardown and disposal go to the child before the base view. Any
 * failure during construction disposes the partly built base object and rethrows.
 */
namespace Ixvotix
{
namespace PlotLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Base abstract class for display data view.")]
public class CustomColorDisplayView : DisplayView
{
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	[System.ComponentModel.Description("Specifies the background settings.")]
	public DisplayViewBackground Background { 
		get	{ return __m_VCL_Background; }
		// Detaches the current child and builds a new one whose settings are copied from value. A
		// null value goes through the other == null branch of the DisplayViewBackground
		// constructor, so assigning null leaves a background with default settings rather than a
		// null property.
		set	{
			Remove_VCL_Child( __m_VCL_Background ); 
			__m_VCL_Background = new DisplayViewBackground( this, "Background", value ); } }

	DisplayViewBackground __m_VCL_Background;

	/// <summary>
	/// Clears the background child's temporary storage first, then lets the base class clear its
	/// own.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		// A null background is skipped.
		if( __m_VCL_Background != null )
			__m_VCL_Background.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

    public CustomColorDisplayView( int handle )  : base( handle ) 
	{
		try
		{
			__m_VCL_Background = new DisplayViewBackground( this, "Background" );
		}
		catch
		{
			// Disposing the base here releases whatever the base constructor already set up,
			// because a throwing constructor returns no object that a caller could dispose later.
			base.Dispose( true );
			throw;
		}
	}

	public CustomColorDisplayView( Vcl.IVclContainer container, int handle, CustomColorDisplayView other ) : base( container, handle, other )
	{
		try
		{
			// With a null other the background child is made with its defaults.
			if( other == null )
			{
				__m_VCL_Background = new DisplayViewBackground( this, "Background" );
				return;
			}

			// Copies the source view's background settings into the new child, through either its
			// temporary storage or its native values.
			__m_VCL_Background = new DisplayViewBackground( this, "Background", other.Background );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public CustomColorDisplayView( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
	{
		try
		{
			__m_VCL_Background = new DisplayViewBackground( this, "Background" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public CustomColorDisplayView( Vcl.IVclContainer container, string property_name, CustomColorDisplayView other ) : base( container, property_name, other )
	{
		try
		{
			if( other == null )
			{
				__m_VCL_Background = new DisplayViewBackground( this, "Background" );
				return;
			}

			__m_VCL_Background = new DisplayViewBackground( this, "Background", other.Background );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public CustomColorDisplayView( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
	{
		try
		{
			__m_VCL_Background = new DisplayViewBackground( this, "Background" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public CustomColorDisplayView( Vcl.IVclContainer container ) : base( container ) 
	{
		try
		{
			__m_VCL_Background = new DisplayViewBackground( this, "Background" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    public CustomColorDisplayView() : base() 
	{
		try
		{
			__m_VCL_Background = new DisplayViewBackground( this, "Background" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <exclude />
	private void Dispose_VCL_Protected()
	{
		// The disposed flag stops the child from being disposed twice when Dispose runs again.
		if( m_IsDisposed )
			return;

		// Dispose Fields
		if( __m_VCL_Background != null )
			__m_VCL_Background.Dispose();

	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				// Because of the finally below, the base object is still disposed if disposing the
				// child throws.
				Dispose_VCL_Protected();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}


} // CustomColorDisplayView

} // PlotLab
} // Ixvotix
