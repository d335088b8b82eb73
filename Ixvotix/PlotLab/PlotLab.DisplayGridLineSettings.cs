/*
 * Describes one grid line. It is a VisibleDisplayProperty, so it carries the buffered Visible
 * flag, and it adds one VclPen child named "Pen". Each constructor creates the pen with this
 * object as parent, building it from other.Pen in the copy-style constructors when other is
 * non-null. Assigning Pen replaces the child, and Dispose releases the pen before the base class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;


using Vcl;
using Ixvotix.PlotLab;
using Ixvotix.Design.PlotLabBasic;

namespace Ixvotix.PlotLab
{
[ Description("Specifies the way an axis line will be drawn in the data view.") ]
[ ToolboxItem(false) ]
public class DisplayGridLineSettings : VisibleDisplayProperty
{

    // Fields
    private VclPen __m_VCL_Pen;

    #region Pen

    [ Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor)) ]
    [ Browsable(true) ]
    [ Description("Specifies the pen settings for the drawing of the grid line.") ]
    [ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
    public VclPen Pen
    {
    	get { return( __m_VCL_Pen ); }
    	set
    	{
            Remove_VCL_Child( __m_VCL_Pen );
            // The previous pen is detached through Remove_VCL_Child, then a new VclPen is built
            // from value under the name "Pen"; the getter never returns the assigned object
            // itself.
            __m_VCL_Pen = new VclPen( this, "Pen", value );
    	}
    }
    
    #endregion Pen

    // Methods
    public override void VCL_DestroyIntStorge()
    {
        // A null Pen is skipped.
        if( __m_VCL_Pen != null ) __m_VCL_Pen.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }
    // -----------------------------

    #region Constructors & Destructors

    public DisplayGridLineSettings( int handle )
    	: base( handle )
    {
		try
		{
        	// Runs after the base constructor has set up Visible, so only the pen remains to be
        	// made.
        	__m_VCL_Pen = new VclPen( this, "Pen");
		}
		catch
		{
			// A failed pen construction disposes the base part directly, bypassing this class's
			// override, and rethrows.
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridLineSettings( IVclContainer container, int handle, DisplayGridLineSettings other )
    	: base( container, handle, other )
    {
		try
		{
			// When other is null, Pen is made with its defaults.
			if( other == null )
			{
				__m_VCL_Pen = new VclPen( this, "Pen" );
				return;
			}

        	// Visible is copied by the base constructor from the same other; only the pen is
        	// copied here.
        	__m_VCL_Pen = new VclPen( this, "Pen", other.Pen );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridLineSettings( IVclContainer container, int handle )
    	: base( container, handle )
    {
		try
		{
        	__m_VCL_Pen = new VclPen( this, "Pen");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridLineSettings( IVclContainer container, string property_name, DisplayGridLineSettings other )
    	: base( container, property_name, other )
    {
		try
		{
			if( other == null )
			{
				__m_VCL_Pen = new VclPen( this, "Pen" );
				return;
			}

        	__m_VCL_Pen = new VclPen( this, "Pen", other.Pen );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridLineSettings( IVclContainer container, string property_name )
    	: base( container, property_name )
    {
		try
		{
        	__m_VCL_Pen = new VclPen( this, "Pen");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridLineSettings( IVclContainer container )
    	: base( container )
    {
		try
		{
        	__m_VCL_Pen = new VclPen( this, "Pen");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------
	
    public DisplayGridLineSettings()
    {
		try
		{
        	__m_VCL_Pen = new VclPen( this, "Pen");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	}
    // -----------------------------

	#endregion Constructors & Destructors

    // Destructor
    private void UnmanagedDispose( bool Self )
    {
        // Disposal is skipped when the base class already marks this object as disposed.
        if( m_IsDisposed )
            return;

        // A null pen is skipped.
        if( __m_VCL_Pen != null ) __m_VCL_Pen.Dispose();
        ;
    }
    // -----------------------------

    // Destructor
    protected override void Dispose( bool Self )
    {
    	// base.Dispose(true) runs in finally, so the base part is released even if disposing the
    	// pen throws; with Self false only the base class runs.
    	if( Self )
    		try
    		{
    			UnmanagedDispose( Self );
    		}
			finally
			{
    		    base.Dispose( true );
			}

    	else
    		base.Dispose( false );
    }
    // -----------------------------
}
}
