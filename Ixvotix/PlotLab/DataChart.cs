/*
 * Wraps a native multi-channel chart control as a managed component. It exposes two OpenWire pin
 * lists, seven sub-objects (axes, legend, title, data view, trails, highlighting), two scalar
 * settings and two mouse events. The scalar settings live in a temporary storage object while the
 * chart has no native handle, and go straight to the native control once it has one.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move those values between the two places and
 * re-link the events. Every constructor runs _VCL_InitializeDefaults to build the dispatchers,
 * pins and sub-objects, and Dispose tears them down again through cp.
 */
namespace Ixvotix.PlotLab
{

//---------------------------------------------------------------------------
[System.ComponentModel.Description("Base abstract class for multi channel data displays.")]
[System.ComponentModel.ToolboxItem(false)]
public class DataChart : DataDisplay
{//2

	/// <summary>
	/// Holds CursorsStayInView and RefreshInterval while no native handle is available. Each slot
	/// records whether it was assigned, and VCL_PopulateFromStorage uses that to push only the
	/// values that were actually set.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> CursorsStayInView;
        public Vcl.VclTmpStorage<uint> RefreshInterval;
	}

	/// <summary>
	/// Y input pins; created and registered in _VCL_InitializeDefaults and replaced by the
	/// InputPins setter.
	/// </summary>
	OpenWire.Proxy.PinList __m_VCL_InputPins;

	OpenWire.Proxy.PinList __m_VCL_XInputPins;

    /// <summary>
    /// Managed handler chain for OverChannel; the dispatcher below hands this whole chain to the
    /// native "OnOverChannel" event of the owning handle.
    /// </summary>
    OverChannelEvent __m_VCL_OnOverChannel;
    Ixvotix.PlotLab.Native.SLScope._OverChannelEvent_ __m_VCL_OnOverChannelDispatch;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("OpenWire")]
    [System.ComponentModel.Description("The Y input pins for the component.")]
	public OpenWire.Proxy.PinList InputPins { 
		get { return __m_VCL_InputPins; } 

		set {  
			// The assigned list is wrapped in a new PinList owned by this chart under the name
			// "InputPins", and that new wrapper is what gets registered.
			__m_VCL_InputPins = new OpenWire.Proxy.PinList( this, "InputPins", value );
			OpenWire.Proxy.Pin.OWPinRegister( InputPins );  
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("OpenWire")]
    [System.ComponentModel.Description("The X input pins for the component.")]
	public OpenWire.Proxy.PinList XInputPins { 
		get { return __m_VCL_XInputPins; } 

		set {  
			// Same as InputPins: a new PinList named "XInputPins" wraps the value and is then
			// registered.
			__m_VCL_XInputPins = new OpenWire.Proxy.PinList( this, "XInputPins", value );
			OpenWire.Proxy.Pin.OWPinRegister( XInputPins );  
		}
	}

	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The Y Axis of the control.")]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public ScopeYAxis YAxis
	{
        get { return __m_VCL_YAxis; }
		
	    set  {
			// The current child is removed before its replacement is built from the assigned
			// value, so the chart never keeps two YAxis children; every sub-object setter below
			// follows this same order.
			this.Remove_VCL_Child( __m_VCL_YAxis );
			__m_VCL_YAxis = new ScopeYAxis( this, "YAxis", value );
        } 
    }

	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The X Axis of the control.")]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public ScopeXAxis XAxis
	{
        get { return __m_VCL_XAxis; }
		
	    set  {
			this.Remove_VCL_Child( __m_VCL_XAxis );
			__m_VCL_XAxis = new ScopeXAxis( this, "XAxis", value );
        } 
    }

	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The legend area of the control.")]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public ScopeLegendView Legend
	{
        get { return __m_VCL_Legend; }
		
	    set  {
			this.Remove_VCL_Child( __m_VCL_Legend );
			__m_VCL_Legend = new ScopeLegendView( this, "Legend", value );
        } 
    }

	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The title area of the control.")]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public DisplayTitle Title
	{
        get { return __m_VCL_Title; }
		
	    set  {
			this.Remove_VCL_Child( __m_VCL_Title );
			__m_VCL_Title = new DisplayTitle( this, "Title", value );
        } 
    }

	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The data view area of the component.")]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public ScopeDataView DataView
	{
        get { return __m_VCL_DataView; }
		
	    set  {
			this.Remove_VCL_Child( __m_VCL_DataView );
			__m_VCL_DataView = new ScopeDataView( this, "DataView", value );
        } 
    }

	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Specifies the settings for the muse move trails.")]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public DisplayTrails Trails
	{
        get { return __m_VCL_Trails; }
		
	    set  {
			this.Remove_VCL_Child( __m_VCL_Trails );
			__m_VCL_Trails = new DisplayTrails( this, "Trails", value );
        } 
    }

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Description("Specifies the highlighting options.")]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public DisplayHighlighting Highlighting
	{
        get { return __m_VCL_Highlighting; }
		
	    set  {
			this.Remove_VCL_Child( __m_VCL_Highlighting );
			__m_VCL_Highlighting = new DisplayHighlighting( this, "Highlighting", value );
        } 
    }

	protected override int GetIntColorType()
	{
		return 1;
	}

	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		// A non-null storage means the scalar settings are currently held on the managed side
		// rather than in the native control.
		return __VCL_TMP_Storage__ != null;
	}
		
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies if the cursors will remain within the view.")]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(true)]
	public bool CursorsStayInView 
	{
		// Read order: storage first, then the native integer property when a handle exists (any
		// nonzero value reads as true), and otherwise true, which matches DefaultValue.
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {return __VCL_TMP_Storage__ != null ? 
			 __VCL_TMP_Storage__.CursorsStayInView.Get() : 
			 this.Get_Own_Handle() != 0 ?  
			 (Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "CursorsStayInView" ) != 0) 
			 : 
			  true;
			 }
		[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			// With no handle, storage is created on first write so the value survives until a
			// handle exists. Once storage exists it wins even if a handle appears later, until
			// VCL_PopulateFromStorage clears it.
			if( this.Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) 
				__VCL_TMP_Storage__ = new DataChart.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null ) 
				__VCL_TMP_Storage__.CursorsStayInView.Set( value );
			else Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "CursorsStayInView", value ? 1 : 0 );
			}
		}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(100)]
	[System.ComponentModel.Description("Specifies how often the view area will be updated.")]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public uint RefreshInterval 
	{
		// Same three-way read as CursorsStayInView, but the native value comes from TSLDataChart
		// and the fallback is 100, matching DefaultValue(100).
		get {return __VCL_TMP_Storage__ != null ? 
			 __VCL_TMP_Storage__.RefreshInterval.Get() : 
			 this.Get_Own_Handle() != 0 ?  
			 (PlotLab.Native.TSLDataChart.GetRefreshInterval( Get_Own_Handle() )) 
			 : 
			  100;
			 }
		set {
			// Same lazy-storage write rule as CursorsStayInView; the native path goes through
			// TSLDataChart.SetRefreshInterval.
			if( this.Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) 
				__VCL_TMP_Storage__ = new DataChart.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null ) 
				__VCL_TMP_Storage__.RefreshInterval.Set( value );
			else PlotLab.Native.TSLDataChart.SetRefreshInterval( Get_Own_Handle(), value );
			}
		}


// Methods

	public override void ZoomBy( double XValue, double YValue, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool SaveHistory)
	{
		// Unlike the properties, the zoom calls have no storage path; they always pass the current
		// own handle straight to the native routine.
		PlotLab.Native.TSLDataChart.ZoomBy( Get_Own_Handle(), XValue, YValue, SaveHistory);
	}
	
	public override void ZoomTo( double XMin, double XMax, double YMin, double YMax, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool SaveHistory)
	{
		PlotLab.Native.TSLDataChart.ZoomTo( Get_Own_Handle(), XMin, XMax, YMin, YMax, SaveHistory);
	}
	
	public override void ZoomToData( double XMin, double XMax, double YMin, double YMax, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool SaveHistory)
	{
		PlotLab.Native.TSLDataChart.ZoomToData( Get_Own_Handle(), XMin, XMax, YMin, YMax, SaveHistory);
	}

	[System.ComponentModel.Description("Occurs when the mouse has been moved over a scope channel.")]
	public event OverChannelEvent OverChannel {
		add {
			// After combining, the whole new chain goes to AddReff, so the dispatcher always holds
			// the current list rather than the single added handler.
			__m_VCL_OnOverChannel = (OverChannelEvent) System.Delegate.Combine(__m_VCL_OnOverChannel, value);
			__m_VCL_OnOverChannelDispatch.AddReff(Get_Own_Handle(), "OnOverChannel", __m_VCL_OnOverChannel);
		}
		remove {
			// RemoveReff receives the remaining chain, which is null once the last handler has
			// been removed.
			__m_VCL_OnOverChannel = (OverChannelEvent) System.Delegate.Remove(__m_VCL_OnOverChannel, value);
			__m_VCL_OnOverChannelDispatch.RemoveReff(Get_Own_Handle(), "OnOverChannel", __m_VCL_OnOverChannel);
		}
	}

	/// <summary>
	/// LeaveChannel state, using the same combine-then-dispatch pattern as OverChannel but with a
	/// plain EventHandler.
	/// </summary>
	System.EventHandler __m_VCL_OnLeaveChannel;
	Ixvotix.PlotLab.Native.SLScope._EventHandler_ __m_VCL_OnLeaveChannelDispatch;

	[System.ComponentModel.Description("Occurs when the mouse leaves the area above a scope channel.")]
	public event System.EventHandler LeaveChannel {
		add {
			__m_VCL_OnLeaveChannel = (System.EventHandler) System.Delegate.Combine(__m_VCL_OnLeaveChannel, value);
			__m_VCL_OnLeaveChannelDispatch.AddReff(Get_Own_Handle(), "OnLeaveChannel", __m_VCL_OnLeaveChannel);
		}
		remove {
			__m_VCL_OnLeaveChannel = (System.EventHandler) System.Delegate.Remove(__m_VCL_OnLeaveChannel, value);
			__m_VCL_OnLeaveChannelDispatch.RemoveReff(Get_Own_Handle(), "OnLeaveChannel", __m_VCL_OnLeaveChannel);
		}
	}

	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		// Storage is built only if it is absent. While a handle exists, the current native values
		// are copied in by reading the properties. Storage is assigned only after the copy,
		// because the getters would otherwise read the new, empty storage instead of the native
		// control.
		if( __VCL_TMP_Storage__ == null )
		{
			DataChart.__T_VCL_TMP_STORAGE__ Storage = new DataChart.__T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 ) {
				Storage.CursorsStayInView.Set( CursorsStayInView );
				Storage.RefreshInterval.Set( RefreshInterval );
			}
			__VCL_TMP_Storage__ = Storage;	
		}
		
		// The base class stores its own state after this class has stored its settings.
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		// Values and events can be restored only when a native handle exists; without one the
		// storage stays in place.
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				DataChart.__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				// Storage is detached before the properties are set. The setters then see a handle
				// and no storage, so they write to the native control instead of back into
				// storage.
				__VCL_TMP_Storage__ = null;
			
				// Only assigned values are pushed; a setting that was never written keeps whatever
				// the native control holds.
				if( Storage.CursorsStayInView.IsAssigned() )
					CursorsStayInView = Storage.CursorsStayInView.Get();

				if( Storage.RefreshInterval.IsAssigned() )
					RefreshInterval = Storage.RefreshInterval.Get();
				(Storage as System.IDisposable)?.Dispose();
				}

			 // CheckReff re-links both managed handler chains to the current handle, so handlers
			 // added while no handle existed take effect.
			 __m_VCL_OnOverChannelDispatch.CheckReff(Get_Own_Handle(), "OnOverChannel", __m_VCL_OnOverChannel);
			__m_VCL_OnLeaveChannelDispatch.CheckReff(Get_Own_Handle(), "OnLeaveChannel", __m_VCL_OnLeaveChannel);
		}

		base.VCL_PopulateFromStorage();
	}				
	
	public override void _VCL_RegisterPins()
	{
		// Both pin lists are registered before the base registers its own pins;
		// _VCL_UnRegisterPins mirrors this order.
		OpenWire.Proxy.Pin.OWPinRegister( InputPins );
		OpenWire.Proxy.Pin.OWPinRegister( XInputPins );
		base._VCL_RegisterPins();
		} // _RegisterPins

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( InputPins );
		OpenWire.Proxy.Pin.OWPinDeleted( XInputPins );
		base._VCL_UnRegisterPins();
	} // _UnRegisterPins


	ScopeYAxis __m_VCL_YAxis;
	
	ScopeXAxis __m_VCL_XAxis;
	
	ScopeLegendView __m_VCL_Legend;
	
	DisplayTitle __m_VCL_Title;
	
	ScopeDataView __m_VCL_DataView;
	
	DisplayTrails __m_VCL_Trails;
	
	DisplayHighlighting __m_VCL_Highlighting;

    /// <summary>
    /// Stays null until a setting is written without a handle or VCL_PopulateStorage runs.
    /// </summary>
    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	
	/// <summary>
	/// Discards any pending settings without pushing them to a native control, then asks each
	/// sub-object and finally the base class to do the same. The sub-object calls rely on
	/// _VCL_InitializeDefaults having created all seven.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		__m_VCL_YAxis.VCL_DestroyIntStorge();
		__m_VCL_XAxis.VCL_DestroyIntStorge();
		__m_VCL_Legend.VCL_DestroyIntStorge();
		__m_VCL_Title.VCL_DestroyIntStorge();
		__m_VCL_DataView.VCL_DestroyIntStorge();
		__m_VCL_Trails.VCL_DestroyIntStorge();
		__m_VCL_Highlighting.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	protected void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool Opened)
	{
		// The dispatchers are created first because the event accessors, VCL_PopulateFromStorage
		// and cp all call into them.
		__m_VCL_OnOverChannelDispatch = new Ixvotix.PlotLab.Native.SLScope._OverChannelEvent_( this );//OnOverChannel
		__m_VCL_OnLeaveChannelDispatch = new Ixvotix.PlotLab.Native.SLScope._EventHandler_( this );//OnLeaveChannel
		 // Each pin list is registered right after it is created, in the same way as the pin list
		 // setters.
		 __m_VCL_InputPins = new OpenWire.Proxy.PinList( this, "InputPins" );
		OpenWire.Proxy.Pin.OWPinRegister( InputPins );//_RegisterPins
		
		 __m_VCL_XInputPins = new OpenWire.Proxy.PinList( this, "XInputPins" );
		OpenWire.Proxy.Pin.OWPinRegister( XInputPins );//_RegisterPins
		
		// Sub-objects are rebuilt with the remove-then-create order used by the property setters,
		// here with default settings and no source value.
		this.Remove_VCL_Child( __m_VCL_YAxis );
		__m_VCL_YAxis = new ScopeYAxis( this, "YAxis" );
		
		this.Remove_VCL_Child( __m_VCL_XAxis );
		__m_VCL_XAxis = new ScopeXAxis( this, "XAxis" );
		
		this.Remove_VCL_Child( __m_VCL_Legend );
		__m_VCL_Legend = new ScopeLegendView( this, "Legend" );
		
		this.Remove_VCL_Child( __m_VCL_Title );
		__m_VCL_Title = new DisplayTitle( this, "Title" );
		
		this.Remove_VCL_Child( __m_VCL_DataView );
		__m_VCL_DataView = new ScopeDataView( this, "DataView" );
		
		this.Remove_VCL_Child( __m_VCL_Trails );
		__m_VCL_Trails = new DisplayTrails( this, "Trails" );
		
		this.Remove_VCL_Child( __m_VCL_Highlighting );
		__m_VCL_Highlighting = new DisplayHighlighting( this, "Highlighting" );
		

		// The Opened argument is not forwarded; the base class always receives true here.
		base._VCL_InitializeDefaults(FormInitSection, true);
		} // _InitSVN

	/// <summary>
	/// m_InUpdate is raised while defaults are set up. If initialization throws, constructed stays
	/// false and the finally block disposes the base. The other constructors use the same guard.
	/// </summary>
	public DataChart(System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool __unnamed002) : base( root, FormInitSection, false )
	{ //2
		bool constructed = false;
		try //finally
		{
			++ m_InUpdate;
			// This overload passes Opened as true, while the base constructor above receives
			// false.
			_VCL_InitializeDefaults( root != null, true );
			--m_InUpdate;
			constructed = true;
		} //try-finally
		finally
		{
			if( !constructed )
    			base.Dispose(true);
			} // finally
		} // _Init

	public DataChart(System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base( root, FormInitSection, false )
	{ //2
		bool constructed = false;
		try //finally
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			constructed = true;
		} //try-finally
		finally
		{
			if( !constructed )
    			base.Dispose(true);
			} // finally
		} // _Init

	public DataChart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base( FormInitSection )
	{ //2
		bool constructed = false;
		try //finally
		{
			// This overload, like the two parameterless ones below, leaves m_InUpdate unchanged.
			_VCL_InitializeDefaults( FormInitSection, false );
			constructed = true;
		} //try-finally
		finally
		{
			if( !constructed )
    			base.Dispose(true);
			} // finally
		} // _Init

	public DataChart(System.ComponentModel.IContainer container) : base(container)
	{ //2
		bool constructed = false;
		try //finally
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
			constructed = true;
		} //try-finally
		finally
		{
			if( !constructed )
    			base.Dispose(true);
			} // finally
		} // _Init
	
	public DataChart(System.ComponentModel.IComponent root) : base(root)
	{ //2
		bool constructed = false;
		try //finally
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			constructed = true;
		} //try-finally
		finally
		{
			if( !constructed )
    			base.Dispose(true);
			} // finally
		} // _Init
	
	/// <summary>
	/// The int argument is not used; the constructor differs from the parameterless one only in
	/// passing Opened as true.
	/// </summary>
	public DataChart(int _) : base(100)
	{ //2
		bool constructed = false;
		try //finally
		{
			_VCL_InitializeDefaults( false, true );
			constructed = true;
		} //try-finally
		finally
		{
			if( !constructed )
    			base.Dispose(true);
			} // finally
		} // _Init
	
	public DataChart() : base(100)
	{ //2
		bool constructed = false;
		try //finally
		{
			_VCL_InitializeDefaults( false, false );
			constructed = true;
		} //try-finally
		finally
		{
			if( !constructed )
    			base.Dispose(true);
			} // finally
		} // _Init

	/// <summary>
	/// Shared cleanup for Dispose. It returns early if the object is already marked disposed, and
	/// otherwise disposes any pending storage.
	/// </summary>
	void cp() {
		if (m_IsDisposed)
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
		}

		// Pins are unregistered and the native event links cleared while the pin lists and handle
		// are still usable; only then are the pin lists disposed.
		OpenWire.Proxy.Pin.OWPinDeleted( InputPins );
		OpenWire.Proxy.Pin.OWPinDeleted( XInputPins );
		__m_VCL_OnOverChannelDispatch.ClearReff(Get_Own_Handle(), "OnOverChannel");
		__m_VCL_OnLeaveChannelDispatch.ClearReff(Get_Own_Handle(), "OnLeaveChannel");

		__m_VCL_InputPins?.Dispose();
		__m_VCL_XInputPins?.Dispose();
		
		// The null-conditional calls tolerate sub-objects that were never created when
		// construction failed partway.
		__m_VCL_YAxis?.Dispose();
		__m_VCL_XAxis?.Dispose();
		__m_VCL_Legend?.Dispose();
		__m_VCL_Title?.Dispose();
		__m_VCL_DataView?.Dispose();
		__m_VCL_Trails?.Dispose();
		__m_VCL_Highlighting?.Dispose();
		}
	/// <summary>
	/// cp runs only for explicit disposal, and base.Dispose sits in a finally block so the base
	/// still cleans up if cp throws.
	/// </summary>
	protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
		try {
			if( disposing )
				cp();
			}
		finally {
			base.Dispose( disposing );
			} // finally
	}
}; //_ClassDef_
//---------------------------------------------------------------------------
}
