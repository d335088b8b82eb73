/*
 * Groups two DisplayGridLineSettings children, Lines and ZeroLine, under one display property.
 * Each constructor creates both children with this object as parent. The copy-style constructors
 * build them from the matching children of other, or with defaults when other is null. Assigning
 * either property detaches the old child and builds a new one, and Dispose releases both children
 * before the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;


using Vcl;
using Ixvotix.PlotLab;
using Ixvotix.Design.PlotLabBasic;

namespace Ixvotix.PlotLab
{
[ Description("Specifies the way the axis lines will be drawn in the data view.") ]
[ ToolboxItem(false) ]
public class DisplayGridDirectionalLinesSettings : DisplayProperty
{

    // Fields
    private DisplayGridLineSettings __m_VCL_Lines;
    /// <summary>
    /// Both fields are set in each constructor that completes, with the child names "Lines" and
    /// "ZeroLine".
    /// </summary>
    private DisplayGridLineSettings __m_VCL_ZeroLine;

    #region Lines

    [ Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor)) ]
    [ Browsable(true) ]
    [ Description("Specifies the way the axis lines will be drawn in the data view.") ]
    [ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
    public DisplayGridLineSettings Lines
    {
    	get { return( __m_VCL_Lines ); }
    	set
    	{
            // Remove_VCL_Child detaches the current child from this parent first; the new child is
            // then built from value, so the getter returns a new object, not the one assigned.
            Remove_VCL_Child( __m_VCL_Lines );
            __m_VCL_Lines = new DisplayGridLineSettings( this, "Lines", value );
    	}
    }
    
    #endregion Lines

    #region ZeroLine

    [ Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor)) ]
    [ Browsable(true) ]
    [ Description("Specifies the way the zero axis line will be drawn in the data view.") ]
    [ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
    public DisplayGridLineSettings ZeroLine
    {
    	get { return( __m_VCL_ZeroLine ); }
    	set
    	{
            Remove_VCL_Child( __m_VCL_ZeroLine );
            // Same replacement as Lines, using the name "ZeroLine".
            __m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine", value );
    	}
    }
    
    #endregion ZeroLine

    // Methods
    public override void VCL_DestroyIntStorge()
    {
        // Both children drop their buffers before the base class; a null child is skipped.
        __m_VCL_Lines?.VCL_DestroyIntStorge();
        __m_VCL_ZeroLine?.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }
    // -----------------------------

    #region Constructors & Destructors

    public DisplayGridDirectionalLinesSettings( int handle )
    	: base( handle )
    {
		try
		{
        	// Lines is created before ZeroLine; if the second construction throws, the catch below
        	// runs with Lines already built.
        	__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines");
	        __m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine");
		}
		catch
		{
			// On failure the base part is disposed directly, bypassing this class's Dispose
			// override, and the exception is rethrown so no half-built object is returned.
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridDirectionalLinesSettings( IVclContainer container, int handle, DisplayGridDirectionalLinesSettings other )
    	: base( container, handle, other )
    {
		// This class keeps no buffer of its own, so copying other means only building its two
		// children from other's; buffered Visible values are handled by the
		// DisplayGridLineSettings and VisibleDisplayProperty constructors.
		try
		{
			// A null other gives both children their defaults.
			if( other == null )
			{
				__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines" );
				__m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine" );
				return;
			}

        	// other.Lines and other.ZeroLine are read through their getters, and each one is the
        	// source for the matching new child.
        	__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines", other.Lines );
	        __m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine", other.ZeroLine );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridDirectionalLinesSettings( IVclContainer container, int handle )
    	: base( container, handle )
    {
		try
		{
        	__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines");
	        __m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridDirectionalLinesSettings( IVclContainer container, string property_name, DisplayGridDirectionalLinesSettings other )
    	: base( container, property_name, other )
    {
		try
		{
			// As in the handle-based copy constructor, a null other yields two default children.
			if( other == null )
			{
				__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines" );
				__m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine" );
				return;
			}

        	__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines", other.Lines );
	        __m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine", other.ZeroLine );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridDirectionalLinesSettings( IVclContainer container, string property_name )
    	: base( container, property_name )
    {
		try
		{
        	__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines");
	        __m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public DisplayGridDirectionalLinesSettings( IVclContainer container )
    	: base( container )
    {
		try
		{
        	__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines");
	        __m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------
	
    public DisplayGridDirectionalLinesSettings()
    {
		// Both children get default settings, as in every constructor that takes no other.
		try
		{
        	__m_VCL_Lines = new DisplayGridLineSettings( this, "Lines");
	        __m_VCL_ZeroLine = new DisplayGridLineSettings( this, "ZeroLine");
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
        // m_IsDisposed comes from the base class; when it is set, the children are not disposed
        // again here.
        if( m_IsDisposed )
            return;

        // Lines is released before ZeroLine, and a null field is skipped.
        if( __m_VCL_Lines != null ) __m_VCL_Lines.Dispose();
        if( __m_VCL_ZeroLine != null ) __m_VCL_ZeroLine.Dispose();
        ;
    }
    // -----------------------------

    // Destructor
    protected override void Dispose( bool Self )
    {
    	// With Self true, the children are disposed first and base.Dispose(true) runs in finally
    	// even if that throws; with Self false only base.Dispose(false) runs and the children are
    	// left untouched.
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
