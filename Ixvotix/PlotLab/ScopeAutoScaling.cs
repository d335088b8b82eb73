/*
 * Manages auto-scaling settings made of two scalars, Enabled and MaxHistory, and two child
 * ScopeAutoScalingSpace objects named SpaceAbove and SpaceBelow. A scalar read first checks a
 * private pending-value store, then the native property read by name through the handle, then a
 * built-in default. Writes go to the store whenever one exists and to the native property
 * otherwise. Every constructor creates both children with this object as their container.
 * VCL_DestroyIntStorge and disposal cascade from the scalars' store to the children.
 */
using System;

namespace Ixvotix.PlotLab
{

[global::System.ComponentModel.ToolboxItem(false)]
[global::System.ComponentModel.Description("Auto Scaling settings class.")]
public class ScopeAutoScaling : global::Vcl.VclProperty
{
	/// <summary>
	/// Each entry holds a pending value and whether it was assigned; the children keep their own
	/// state outside this store.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public global::Vcl.VclTmpStorage<bool> Enabled;
		public global::Vcl.VclTmpStorage<UInt32> MaxHistory;
	}
	
	/// <summary>
	/// Null routes scalar reads and writes to the native object; non-null routes them here, even if
	/// a handle exists.
	/// </summary>
	private ScopeAutoScaling.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
		
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			ScopeAutoScaling.__T_VCL_TMP_STORAGE__ storage = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
		
			// Both getters run before the store is assigned, so they read native values rather
			// than the empty store.
			if( Get_Own_Handle() != 0 )
			{
				storage.Enabled.Set( Enabled );
				storage.MaxHistory.Set( MaxHistory );
			}
			
			__VCL_TMP_Storage__ = storage;

		}
		
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			ScopeAutoScaling.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			
			// Detaching first makes the setters below write natively instead of back into the
			// store being emptied.
			__VCL_TMP_Storage__ = null;
			
			if( storage.Enabled.IsAssigned() )
			{
				Enabled = storage.Enabled.Get();
			}
			
			// Each scalar is pushed only if assigned; if only MaxHistory was set, Enabled keeps
			// its native value.
			if( storage.MaxHistory.IsAssigned() )
			{
				MaxHistory = storage.MaxHistory.Get();
			}
			
			if( storage is global::System.IDisposable)
			{
				( ( global::System.IDisposable)( storage ) ).Dispose();
			}
		}
		
		base.VCL_PopulateFromStorage();
	}

	[global::System.ComponentModel.Description("Specifies the space above the signal in percentage.")]
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Browsable(true)]
	public ScopeAutoScalingSpace SpaceAbove
	{
		get
		{
			return __m_VCL_SpaceAbove;
		}
		
		set
		{
			// The current child is unlinked through Remove_VCL_Child, then a new child named
			// SpaceAbove is built as a copy of value; the passed object itself is not stored.
			Remove_VCL_Child( __m_VCL_SpaceAbove );
			__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove", value );
		}
	}

	[global::System.ComponentModel.Description("Specifies the space bellow the signal in percentage.")]
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Browsable(true)]
	public ScopeAutoScalingSpace SpaceBelow
	{
		get
		{
			return __m_VCL_SpaceBelow;
		}
		
		set
		{
			// Same replacement pattern as SpaceAbove, under the name SpaceBelow.
			Remove_VCL_Child( __m_VCL_SpaceBelow );
			__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow", value );
		}
	}

	[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Description("Enables the auto scrolling.")]
	[global::System.ComponentModel.DefaultValue(true)]
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.Browsable(true)]
	public bool Enabled
	{
		get
		{
			bool __ret;
			// With no store and no handle the result is true, matching DefaultValue(true).
			if( __VCL_TMP_Storage__ != null)
			{
				__ret = __VCL_TMP_Storage__.Enabled.Get();
			}
			
			else
			if(Get_Own_Handle() != 0)
			{
				__ret = global::Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;
			}
			
			else __ret = true;
			
			return __ret;
		}
		
		set
		{
			// A store is created only when nothing else can hold the value; once a store exists,
			// the native property is not written.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
			
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Enabled.Set( value );
			}
			
			else
			global::Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled",  value ? 1 : 0 );
		}
	}

	[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Description("Specifies how many buffers will be used the find the max and min values for the signal.")]
	[global::System.ComponentModel.DefaultValue(20)]
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.Browsable(true)]
	public UInt32 MaxHistory
	{
		get
		{
			UInt32 __ret;
			if( __VCL_TMP_Storage__ != null)
			{
				__ret = __VCL_TMP_Storage__.MaxHistory.Get();
			}
			
			else
			if(Get_Own_Handle() != 0)
			{
				// Read with the cardinal accessor to match the UInt32 type; with neither store nor
				// handle the result is 20, the same as DefaultValue(20).
				__ret = global::Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "MaxHistory" );
			}
			
			else __ret = 20;
			
			return __ret;
		}
		
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
			
			// Pending values go to the store; otherwise the value is written with the cardinal
			// setter that pairs with the getter's read.
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.MaxHistory.Set( value );
			}
			
			else
			global::Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "MaxHistory", value );
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// Pending scalar values are dropped without being written, then each child clears its own
		// before the base call.
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is global::System.IDisposable )
				( ( global::System.IDisposable )( __VCL_TMP_Storage__ ) ).Dispose();
			
			__VCL_TMP_Storage__ = null;
		}

		// The space fields are checked for null before use.
		if( __m_VCL_SpaceAbove != null )
			__m_VCL_SpaceAbove.VCL_DestroyIntStorge();
		if( __m_VCL_SpaceBelow != null )
			__m_VCL_SpaceBelow.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// With only a handle no store is created, so scalars go straight to the native object, while
	/// both children are still built by name.
	/// </summary>
	public ScopeAutoScaling( int handle ) : base( handle )
	{
		try
		{
		__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove" );
		__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// The children are copied from other's children before the scalars; when other is null, fresh
	/// children are still created, so both fields end up set.
	/// </summary>
	public ScopeAutoScaling( global::Vcl.IVclContainer container, int handle, ScopeAutoScaling other ) : base( container, handle, other )
	{
		try
		{
		if( container.Get_Has_Storage() )
		{
			__VCL_TMP_Storage__ = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
		}
			
		if( other == null )
		{
			__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove" );
			__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow" );
			return;
		}
		__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove", other.SpaceAbove );
		__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow", other.SpaceBelow );
		// Only other's assigned pending values are copied, through the setters, so they land in
		// this object's store or native property.
		if( other.__VCL_TMP_Storage__ != null)
		{
			if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
			{
				Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
			}
	
			if( other.__VCL_TMP_Storage__.MaxHistory.IsAssigned() )
			{
				MaxHistory = other.__VCL_TMP_Storage__.MaxHistory.Get();
			}
			
			return;
		}
		
		else
		if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
		{
			return;
		}
		
		// Reached when other has no pending store but reports storage or a handle, so its getters
		// supply current values; if other reads MaxHistory 50 natively, this object gets 50.
		Enabled = other.Enabled;
		MaxHistory = other.MaxHistory;
		}
		catch
		{
			// On failure the base releases what it set up, then the exception is rethrown.
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Unlike the handle-only constructor, a store is created when the container has one, so scalar
	/// values stay pending.
	/// </summary>
	public ScopeAutoScaling( global::Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		try
		{
		if( container.Get_Has_Storage() )
		{
			__VCL_TMP_Storage__ = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
		}
			
		__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove" );
		__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Same copying rules as the handle-based copy constructor, with the base locating the native
	/// object by property name.
	/// </summary>
	public ScopeAutoScaling( global::Vcl.IVclContainer container, string property_name, ScopeAutoScaling other ) : base( container, property_name, other )
	{
		try
		{
		if( container.Get_Has_Storage() )
		{
			__VCL_TMP_Storage__ = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
		}
			
		if( other == null )
		{
			__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove" );
			__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow" );
			return;
		}
		__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove", other.SpaceAbove );
		__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow", other.SpaceBelow );
		if( other.__VCL_TMP_Storage__ != null)
		{
			if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
			{
				Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
			}
	
			if( other.__VCL_TMP_Storage__.MaxHistory.IsAssigned() )
			{
				MaxHistory = other.__VCL_TMP_Storage__.MaxHistory.Get();
			}
			
			return;
		}
		
		else
		if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
		{
			return;
		}
		
		Enabled = other.Enabled;
		MaxHistory = other.MaxHistory;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ScopeAutoScaling( global::Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
		if( container.Get_Has_Storage() )
		{
			__VCL_TMP_Storage__ = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
		}
			
		__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove" );
		__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ScopeAutoScaling( global::Vcl.IVclContainer container ) : base( container )
	{
		try
		{
		if( container.Get_Has_Storage() )
		{
			__VCL_TMP_Storage__ = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
		}
			
		__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove" );
		__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// The store is created before the children, so it already exists when they are built with this
	/// object as their container.
	/// </summary>
	public ScopeAutoScaling()
	{
		try
		{
		__VCL_TMP_Storage__ = new ScopeAutoScaling.__T_VCL_TMP_STORAGE__ ();
		__m_VCL_SpaceAbove = new ScopeAutoScalingSpace( this, "SpaceAbove" );
		__m_VCL_SpaceBelow = new ScopeAutoScalingSpace( this, "SpaceBelow" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

    protected override void Dispose( bool disposing )
    {
		// The store and children are released inside the try, so the base teardown in finally
		// still runs if one of them throws.
		if( disposing )
		{
			try
			{
				protected_Dispose();
			}
			
			finally
			{
				base.Dispose( true );
			}
		}
		
		else
			base.Dispose( false );

    }
		
	private void protected_Dispose()
	{
		// Returns at once after disposal, so repeated calls do not dispose the store or children
		// again.
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is global::System.IDisposable )
				( ( global::System.IDisposable )( __VCL_TMP_Storage__ ) ).Dispose();
		}
		
		// Children are disposed after the pending store, each only if its field is set.
		if( __m_VCL_SpaceAbove != null )
		{
			__m_VCL_SpaceAbove.Dispose();
		}

		if( __m_VCL_SpaceBelow != null )
		{
			__m_VCL_SpaceBelow.Dispose();
		}
	}
	
	/// <summary>
	/// Child settings owned by this object; the property setters replace them, and
	/// protected_Dispose releases them.
	/// </summary>
	private global::Ixvotix.PlotLab.ScopeAutoScalingSpace __m_VCL_SpaceAbove;
	private global::Ixvotix.PlotLab.ScopeAutoScalingSpace __m_VCL_SpaceBelow;
}
}
