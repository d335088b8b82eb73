/*
 * Wraps a toolbar button's Visible flag and Click event on top of a VclProperty that may or may
 * not have a native handle. While no handle exists, or while the container works in storage mode,
 * Visible is held in a private temporary storage object. VCL_PopulateFromStorage later pushes that
 * value to the native side and re-registers the Click handlers. Each constructor sets up the click
 * dispatch object, optionally creates storage, and copies Visible from another button when one is
 * given. Dispose clears the OnClick registration before the base class releases the rest.
 */
namespace Ixvotix
{
namespace PlotLab
{
[System.ComponentModel.Description("Toolbar button settings class.")]
[System.ComponentModel.ToolboxItem(false)]
public class DisplayToolBarButton : Vcl.VclProperty
{
	/// <summary>
	/// Combined managed handler chain; the whole chain is handed to the dispatch object after every
	/// add or remove.
	/// </summary>
	Ixvotix.PlotLab.ToolBarButtonClickEvent __m_VCL_OnClick;
	/// <summary>
	/// Created in every constructor, because the event accessors and ReleaseResources call it
	/// unconditionally.
	/// </summary>
	Ixvotix.PlotLab.Native.SLScope._ToolBarButtonClickEvent_ __m_VCL_OnClickDispatch;
	#region Initialization helpers
	/// <summary>
	/// Pending property values kept while the button is not yet bound to a live native object; each
	/// VclTmpStorage records whether a value was assigned.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> Visible;
	}
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		// While storage exists, Visible reads and writes go to it instead of the native object.
		return __VCL_TMP_Storage__ != null;
	}
	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			// With no handle there is no live value to capture, so Visible stays unassigned in
			// storage.
			if( Get_Own_Handle() != 0 )
			{
				storage.Visible.Set( Visible );
			}
			__VCL_TMP_Storage__ = storage;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// Storage is cleared before Visible is assigned so that the setter writes to the
				// native object instead of back into storage.
				__VCL_TMP_Storage__ = null;
				if( storage.Visible.IsAssigned() )
					Visible = storage.Visible.Get();
				if( ( storage as System.IDisposable ) != null )
					( ( System.IDisposable )( storage ) ).Dispose();
			}
			// Re-registers the current handler chain under the now-valid handle, so handlers added
			// while deferred take effect.
			__m_VCL_OnClickDispatch.CheckReff( Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
		}
		base.VCL_PopulateFromStorage();
	}
	#endregion
	[System.ComponentModel.Description("Occurs when the user clicks on the button.")]
	public event Ixvotix.PlotLab.ToolBarButtonClickEvent Click
	{
		add
		{
			__m_VCL_OnClick += value;
			// The dispatch object receives the full chain after the change, not just the added
			// delegate.
			__m_VCL_OnClickDispatch.AddReff( Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
		}
		remove
		{
			__m_VCL_OnClick -= value;
			__m_VCL_OnClickDispatch.RemoveReff( Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
		}
	}
	
	#region 'Visible' property
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies if the toolbar button will be visible.")]
	public bool Visible
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			// Lookup order is storage, then native value (nonzero means true), then true, matching
			// DefaultValue(true).
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Visible.Get();
				
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0;
			return true;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// With no handle the value cannot go native, so storage is created on demand to keep
			// it; with a handle and no storage it is written as 1 or 0.
			if( ( Get_Own_Handle() == 0 )&&( __VCL_TMP_Storage__ == null ) )
				 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Visible.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", value ? 1 : 0 );
		}
	}
	
	#endregion 'Visible' property
	
	
	
	/// <summary>
	/// Drops any pending values without applying them, then lets the base class clean up its own
	/// storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( ( __VCL_TMP_Storage__ as System.IDisposable ) != null )
				( ( System.IDisposable )( __VCL_TMP_Storage__ ) ).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// The _Done flag makes the finally block dispose the base object if dispatch construction
	/// throws.
	/// </summary>
	public DisplayToolBarButton( int handle ) : base( handle )
	{
		bool	_Done = false;
		try
		{
			__m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ToolBarButtonClickEvent_( this );
			_Done = true;
		}
		finally
		{
			if( !_Done )
				base.Dispose( true );
        }
	}



	///Copy constructor
	public DisplayToolBarButton( Vcl.IVclContainer container, int handle, DisplayToolBarButton other )	: base( container, handle, other )
	{
		bool	_Done = false;
		try
		{
			// The new button follows the container's storage mode, so its values stay deferred
			// alongside the container's.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ToolBarButtonClickEvent_( this );
			if( other != null )
			{
				// A pending value is copied only if it was assigned; the early return skips
				// reading other.Visible.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
					Visible = other.__VCL_TMP_Storage__.Visible.Get();
					
					_Done = true;
					return;
				}
				// Other has neither storage nor handle, so it holds no value worth copying and the
				// default stays.
				if( ( !other.Get_Has_Storage() )&&( other.Get_Own_Handle() == 0 ) )
				{
					_Done = true;
					return;
				}

				// Reads other's live value and routes it through the setter into storage or the
				// native object.
				Visible = other.Visible;
        	}
			_Done = true;
		}
		finally
		{
			if( !_Done )
				base.Dispose( true );
        }
	}
	public DisplayToolBarButton( Vcl.IVclContainer container, int handle )	: base( container, handle )
	{
		bool	_Done = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ToolBarButtonClickEvent_( this );
			_Done = true;
		}
		finally
		{
			if( !_Done )
				base.Dispose( true );
        }
	}



	/// <summary>
	/// Same copy rules as the handle-based copy constructor, but the base binds by property name.
	/// </summary>
	public DisplayToolBarButton( Vcl.IVclContainer container, string property_name, DisplayToolBarButton other )	: base( container, property_name, other )
	{
		bool	_Done = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ToolBarButtonClickEvent_( this );
			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
					Visible = other.__VCL_TMP_Storage__.Visible.Get();
					
					_Done = true;
					return;
				}
				if( ( !other.Get_Has_Storage() )&&( other.Get_Own_Handle() == 0 ) )
				{
					_Done = true;
					return;
				}

				Visible = other.Visible;
        	}
			_Done = true;
		}
		finally
		{
			if( !_Done )
				base.Dispose( true );
        }
	}
	public DisplayToolBarButton( Vcl.IVclContainer container, string property_name )	: base( container, property_name )
	{
		bool	_Done = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ToolBarButtonClickEvent_( this );
			_Done = true;
		}
		finally
		{
			if( !_Done )
				base.Dispose( true );
        }
	}



	public DisplayToolBarButton( Vcl.IVclContainer container )	: base( container )
	{
		bool	_Done = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ToolBarButtonClickEvent_( this );
			_Done = true;
		}
		finally
		{
			if( !_Done )
				base.Dispose( true );
        }
	}



	public DisplayToolBarButton() : base()
	{
		bool	_Done = false;
		try
		{
			// Always starts in storage mode, so values set before binding are kept.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnClickDispatch = new Ixvotix.PlotLab.Native.SLScope._ToolBarButtonClickEvent_( this );
		
			_Done = true;
        }
		finally
		{
			if( !_Done )
				base.Dispose( true );
        }
	}
	
	private void ReleaseResources()
	{
		// Makes repeated disposal a no-op.
		if( m_IsDisposed == true ) return;
		if( __VCL_TMP_Storage__ != null )
		{
			if( ( __VCL_TMP_Storage__ as System.IDisposable ) != null )
				( ( System.IDisposable )( __VCL_TMP_Storage__ ) ).Dispose();
		}
		// Unregisters all OnClick handlers for this handle.
		__m_VCL_OnClickDispatch.ClearReff( Get_Own_Handle(), "OnClick" );
	}
	
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool disposing )
	{	
		// The finally block ensures base disposal runs even if releasing resources throws.
		if( disposing == true ) 
		{
			try
			{
	       		ReleaseResources();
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
}
