/*
 * Defines two nested property objects. AxisToolBarButtons holds four DisplayToolBarButton children
 * named ZoomIn, ZoomOut, ZoomOff and ZoomOneDir, and AxisToolBar holds one AxisToolBarButtons
 * under the name "Buttons". Each constructor builds the children with this object as their
 * container and the name of the property that exposes them. In the copy forms, each child is built
 * from the matching property of the source, so copying a toolbar copies its button set, and that
 * copies each of the four buttons. Property setters rebuild the child from the assigned value
 * instead of storing it, and teardown reaches the children before the base.
 */
namespace Ixvotix.PlotLab
{
#region Visual Components

/// <summary>
/// ToolboxItem(false) keeps the type out of the designer toolbox, so it is only reached as the
/// Buttons property of an AxisToolBar or another container.
/// </summary>
[ System.ComponentModel.ToolboxItem( false ) ]
[System.ComponentModel.Description("Axis toolbar button settings.")]
public class AxisToolBarButtons : Vcl.VclProperty
{
	/// <summary>
	/// Each constructor that completes sets all four button fields, and each setter replaces one of
	/// them with a newly built object.
	/// </summary>
	private Ixvotix.PlotLab.DisplayToolBarButton __m_VCL_ZoomIn;
	private Ixvotix.PlotLab.DisplayToolBarButton __m_VCL_ZoomOut;
	private Ixvotix.PlotLab.DisplayToolBarButton __m_VCL_ZoomOff;
	private Ixvotix.PlotLab.DisplayToolBarButton __m_VCL_ZoomOneDir;

	/// <summary>
	/// Get_Own_Handle is called ahead of the base populate, so this object's own handle is
	/// requested before the base reads from storage.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		Get_Own_Handle();
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the \"Zoom In\" button settings.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.PlotLabBasic.LocalPropertyEditor, PlotLabBasic", typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.PlotLab.DisplayToolBarButton ZoomIn
	{
		get { return __m_VCL_ZoomIn; }
		// The setter does not keep value. It builds a new button owned by this object from value,
		// so after assignment ZoomIn returns a different instance from the one assigned.
		set
		{
			// The old child goes to Remove_VCL_Child before the field is overwritten.
			Remove_VCL_Child( __m_VCL_ZoomIn );
			__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the \"Zoom Out\" button settings.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.PlotLabBasic.LocalPropertyEditor, PlotLabBasic", typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.PlotLab.DisplayToolBarButton ZoomOut
	{
		get { return __m_VCL_ZoomOut; }
		set
		{
			// Same replace order as ZoomIn: the old child is passed to Remove_VCL_Child, then a
			// new child is built from value.
			Remove_VCL_Child( __m_VCL_ZoomOut );
			__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the \"Zoom Off\" button settings.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.PlotLabBasic.LocalPropertyEditor, PlotLabBasic", typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.PlotLab.DisplayToolBarButton ZoomOff
	{
		get { return __m_VCL_ZoomOff; }
		set
		{
			// Same replace order as ZoomIn, with the name "ZoomOff".
			Remove_VCL_Child( __m_VCL_ZoomOff );
			__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the \"Zoom One Direction\" button settings.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.PlotLabBasic.LocalPropertyEditor, PlotLabBasic", typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.PlotLab.DisplayToolBarButton ZoomOneDir
	{
		get { return __m_VCL_ZoomOneDir; }
		set
		{
			// Same replace order as ZoomIn, with the name "ZoomOneDir".
			Remove_VCL_Child( __m_VCL_ZoomOneDir );
			__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir", value );
		}
	}

	/// <summary>
	/// Child storage is destroyed before the base storage. The calls are null-conditional, so a
	/// null field is skipped.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_ZoomIn?.VCL_DestroyIntStorge();
		__m_VCL_ZoomOut?.VCL_DestroyIntStorge();
		__m_VCL_ZoomOff?.VCL_DestroyIntStorge();
		__m_VCL_ZoomOneDir?.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	public AxisToolBarButtons( int handle ) : 
		base( handle )
	{
		// If creating any button throws, constructed stays false. The finally block then calls
		// base.Dispose(true) before the exception leaves the constructor. The flag must be set
		// only after the last child is created.
		bool constructed = false;
		try
		{
			__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn" );
			__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut" );
			__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff" );
			__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// The four source buttons are read through other's public getters, and each is handed to a new
	/// child whose container is this object.
	/// </summary>
	public AxisToolBarButtons( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.AxisToolBarButtons other ) : 
		base( container, handle, other )
	{
		bool constructed = false;
		try
		{
			// With a null source the base copy still runs, and the four buttons get their defaults.
			if( other == null )
			{
				__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn" );
				__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut" );
				__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff" );
				__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir" );
				// constructed must be set before the return, because finally also runs on return
				// and would otherwise dispose the base after a successful null-source build.
				constructed = true;
				return;
			}

			__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn", other.ZoomIn );
			__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut", other.ZoomOut );
			__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff", other.ZoomOff );
			__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir", other.ZoomOneDir );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	public AxisToolBarButtons( Vcl.IVclContainer container, int handle ) : 
		base( container, handle )
	{
		bool constructed = false;
		try
		{
			__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn" );
			__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut" );
			__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff" );
			__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// AxisToolBar's Buttons setter and its copy constructors build the button set through this
	/// property-name form.
	/// </summary>
	public AxisToolBarButtons( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.AxisToolBarButtons other ) : 
		base( container, property_name, other )
	{
		bool constructed = false;
		try
		{
			if( other == null )
			{
				__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn" );
				__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut" );
				__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff" );
				__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir" );
				constructed = true;
				return;
			}

			__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn", other.ZoomIn );
			__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut", other.ZoomOut );
			__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff", other.ZoomOff );
			__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir", other.ZoomOneDir );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// The AxisToolBar constructors that build default buttons use this form with the name
	/// "Buttons".
	/// </summary>
	public AxisToolBarButtons( Vcl.IVclContainer container, string property_name ) : 
		base( container, property_name )
	{
		bool constructed = false;
		try
		{
			__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn" );
			__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut" );
			__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff" );
			__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	public AxisToolBarButtons( Vcl.IVclContainer container ) : 
		base( container )
	{
		bool constructed = false;
		try
		{
			__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn" );
			__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut" );
			__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff" );
			__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	public AxisToolBarButtons() : 
		base()
	{
		bool constructed = false;
		try
		{
			__m_VCL_ZoomIn = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomIn" );
			__m_VCL_ZoomOut = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOut" );
			__m_VCL_ZoomOff = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOff" );
			__m_VCL_ZoomOneDir = new Ixvotix.PlotLab.DisplayToolBarButton( this, "ZoomOneDir" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// MarshalAs U1 marshals the flag as a one-byte bool. With disposing false, only the base runs
	/// and the children are not touched.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
	{
		if( !disposing )
		{
			base.Dispose( false );
			return;
		}

		try
		{
			// A second Dispose(true) call returns here without touching the children, but the
			// finally block still calls base.Dispose(true) again.
			if( m_IsDisposed )
				return;

			// The null-conditional calls skip the buttons that a constructor which threw never
			// created.
			__m_VCL_ZoomIn?.Dispose();
			__m_VCL_ZoomOut?.Dispose();
			__m_VCL_ZoomOff?.Dispose();
			__m_VCL_ZoomOneDir?.Dispose();
		}
		finally
		{
			// Runs on every disposing path: after the children, after the early return, or after a
			// child Dispose throws.
			base.Dispose( true );
		}
	}

}
/// <summary>
/// Adds a single AxisToolBarButtons child, named "Buttons", to the base toolbar.
/// </summary>
[ System.ComponentModel.ToolboxItem( false ) ]
[System.ComponentModel.Description("The toolbar area of the control axis.")]
public class AxisToolBar : Ixvotix.PlotLab.BasicDisplayToolBar
{
	private Ixvotix.PlotLab.AxisToolBarButtons __m_VCL_Buttons;

	public override void VCL_PopulateFromStorage()
	{
		// Same order as in AxisToolBarButtons: the handle is requested before the base populate.
		Get_Own_Handle();
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the button settings for the toolbar.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.PlotLabBasic.LocalPropertyEditor, PlotLabBasic", typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.PlotLab.AxisToolBarButtons Buttons
	{
		get { return __m_VCL_Buttons; }
		set
		{
			Remove_VCL_Child( __m_VCL_Buttons );
			// A null value takes the copy constructor's null branch and yields default buttons. A
			// non-null value yields a copy of its four buttons.
			__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons", value );
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// The button set's storage goes first, and that destroys its four buttons before its own
		// base storage, so teardown runs from the leaves upward.
		__m_VCL_Buttons.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	public AxisToolBar( int handle ) : 
		base( handle )
	{
		// If building the button set throws, constructed stays false and the base is disposed
		// before the exception leaves.
		bool constructed = false;
		try
		{
			__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// other.Buttons is passed to the AxisToolBarButtons copy constructor, which in turn reads the
	/// source's four buttons.
	/// </summary>
	public AxisToolBar( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.AxisToolBar other ) : 
		base( container, handle, other )
	{
		bool constructed = false;
		try
		{
			// With a null source the base copy still runs, and Buttons gets its defaults.
			if( other == null )
			{
				__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons" );
				constructed = true;
				// constructed is already true here, so the finally block leaves the object alive
				// after this early return.
				return;
			}

			__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons", other.Buttons );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	public AxisToolBar( Vcl.IVclContainer container, int handle ) : 
		base( container, handle )
	{
		bool constructed = false;
		try
		{
			__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	public AxisToolBar( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.AxisToolBar other ) : 
		base( container, property_name, other )
	{
		bool constructed = false;
		try
		{
			if( other == null )
			{
				__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons" );
				constructed = true;
				return;
			}

			__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons", other.Buttons );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	public AxisToolBar( Vcl.IVclContainer container, string property_name ) : 
		base( container, property_name )
	{
		bool constructed = false;
		try
		{
			__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	public AxisToolBar( Vcl.IVclContainer container ) : 
		base( container )
	{
		bool constructed = false;
		try
		{
			__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Like the other forms, this builds a default button set that this toolbar owns.
	/// </summary>
	public AxisToolBar() : 
		base()
	{
		bool constructed = false;
		try
		{
			__m_VCL_Buttons = new Ixvotix.PlotLab.AxisToolBarButtons( this, "Buttons" );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Follows the same disposal order as AxisToolBarButtons: the child set first, then the base.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
	{
		if( !disposing )
		{
			base.Dispose( false );
			return;
		}

		try
		{
			if( m_IsDisposed )
				return;

			// Buttons is checked for null before use.
			__m_VCL_Buttons?.Dispose();
		}
		finally
		{
			// Runs even when the m_IsDisposed check returned early, so the base sees each
			// disposing call.
			base.Dispose( true );
		}
	}

}
#endregion // Visual Components

}
