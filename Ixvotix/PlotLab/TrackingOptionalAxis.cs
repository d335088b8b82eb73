/*
 * Extends an optional axis with cursor tracking (TrackCursor, TrackColor), a CustomStep event and
 * two owned tick children, MinorTicks and MajorTicks. While temporary storage exists, the two
 * tracking properties read and write that storage. Otherwise they go to the native handle as
 * integer properties, and VCL_PopulateFromStorage replays buffered values once a handle exists.
 * The CustomStep delegate chain is kept in managed code and passed to a dispatch object on add and
 * remove; it is checked again when storage is applied and cleared on disposal. Storage teardown
 * and disposal both cascade into the two tick children.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Vcl;
using Vcl.Native;
using Ixvotix.PlotLab.Native;

namespace Ixvotix.PlotLab
{// TrackingOptionalAxis

[Description ( @"Basic abstract class for optional display tracking axis." )]
[ToolboxItem ( false )]
public class TrackingOptionalAxis : Ixvotix.PlotLab.OptionalAxis
{
	/// <summary>
	/// Buffers both tracking settings while no handle backs the axis. A field is replayed or copied
	/// only when its IsAssigned reports true.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> TrackCursor;
		public Vcl.VclTmpStorage<System.Drawing.Color> TrackColor;
	}

	/// <summary>
	/// Non-null puts TrackCursor and TrackColor into buffered mode regardless of the handle.
	/// Get_Has_Storage exposes this, and the MajorTicks constructors read it when building the
	/// child, so the child follows the same mode.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}

	public override void VCL_PopulateStorage ( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	{
		// An existing buffer is kept. With a handle, the current values are read through the
		// getters, which reach the handle here because storage is still null.
		if ( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			if ( Get_Own_Handle() != 0 )
			{
				storage.TrackCursor.Set(TrackCursor);
				storage.TrackColor.Set(TrackColor);
			}
			__VCL_TMP_Storage__ = storage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
		// CheckReff is called with the current handle and delegate chain whenever a handle exists,
		// even when there is no storage to apply.
		if ( Get_Own_Handle() != 0 )
		{
			if ( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// Cleared first so the TrackCursor and TrackColor setters write through to the
				// handle rather than back into the buffer.
				__VCL_TMP_Storage__ = null;
				if ( ( storage.TrackCursor.IsAssigned() ) )
				{
					TrackCursor = storage.TrackCursor.Get();
				}
				if ( ( storage.TrackColor.IsAssigned() ) )
				{
					TrackColor = storage.TrackColor.Get();
				}
				IDisposable disposable = storage as IDisposable;
				if ( disposable != null )
				{
					disposable.Dispose();
				}
			}
			__m_VCL_OnCustomStepDispatch.CheckReff( Get_Own_Handle(), "OnCustomStep", __m_VCL_OnCustomStep );
		}
		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// Managed delegate chain for CustomStep. It is handed to the dispatch object below under the
	/// name OnCustomStep.
	/// </summary>
	private CustomStepEvent __m_VCL_OnCustomStep = null;
	private Ixvotix.PlotLab.Native.SLScope._CustomStepEvent_ __m_VCL_OnCustomStepDispatch = null;
	[Description ( @"Occurs when a step(distance) is needed for plotting the next tick of the axis grid." )]
	public event Ixvotix.PlotLab.CustomStepEvent CustomStep
	{
	  add
	  {
		// The whole combined chain, not only the new handler, is passed to AddReff, so the
		// dispatch object receives the current chain after each add.
		__m_VCL_OnCustomStep = System.Delegate.Combine(__m_VCL_OnCustomStep, value) as Ixvotix.PlotLab.CustomStepEvent;
		__m_VCL_OnCustomStepDispatch.AddReff( Get_Own_Handle(), "OnCustomStep", __m_VCL_OnCustomStep);
	  }
	  remove
	  {
		// After removal, the remaining chain goes to RemoveReff; Delegate.Remove yields null once
		// the last handler is gone.
		__m_VCL_OnCustomStep = System.Delegate.Remove(__m_VCL_OnCustomStep, value) as Ixvotix.PlotLab.CustomStepEvent;
		__m_VCL_OnCustomStepDispatch.RemoveReff( Get_Own_Handle(), "OnCustomStep", __m_VCL_OnCustomStep );
	  }
	}
	private MinorTicks __m_VCL_MinorTicks = null;
	[Description ( @"Specifies the visual appearance of minor ticks in the axis scale." )]
	[DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible )]
	[Browsable ( true )]
	[Editor ( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public Ixvotix.PlotLab.MinorTicks MinorTicks
	{
		get
		{
			return __m_VCL_MinorTicks;
		}

		set
		{
			// Detaches the old child and wraps the assigned value in a new MinorTicks bound to
			// this axis, so the getter afterwards returns a different object than the one
			// assigned.
			Remove_VCL_Child( __m_VCL_MinorTicks );
			__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks( this, "MinorTicks", value );
		}
	}

	private MajorTicks __m_VCL_MajorTicks = null;
	[Description ( @"Specifies the visual appearance of major ticks in the axis scale." )]
	[DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible )]
	[Browsable ( true )]
	[Editor ( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public Ixvotix.PlotLab.MajorTicks MajorTicks
	{
		get
		{
			return __m_VCL_MajorTicks;
		}

		set
		{
			// Same replacement rule as MinorTicks: the assigned value is copied into a new child
			// named MajorTicks and is not stored itself.
			Remove_VCL_Child( __m_VCL_MajorTicks );
			__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks( this, "MajorTicks", value );
		}
	}

	[DefaultValue ( true )]
	[Description ( @"Enables/Disables the track hair in the axis." )]
	[DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible )]
	[Browsable ( true )]
	[Editor ( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public bool TrackCursor
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool VCL_RetValue;
			// Storage takes precedence over the handle. The native value is an integer where any
			// nonzero value counts as true; for example, 0 reads false and 5 reads true. The
			// constant true is returned only when there is neither storage nor a handle.
			if ( __VCL_TMP_Storage__ != null )
			{
				VCL_RetValue = __VCL_TMP_Storage__.TrackCursor.Get();
			}
			else if (Get_Own_Handle() != 0)
				VCL_RetValue = ( Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "TrackCursor") != 0 );
			else
				VCL_RetValue = true;
			return VCL_RetValue;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// A write before a handle exists creates storage, so the value is buffered. With a
			// handle and no storage, the value is written as 1 or 0.
			if ( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if ( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.TrackCursor.Set(value);
			}
			else
			{
				Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "TrackCursor", value ? 1 : 0);
			}
		}
	}

	[Description ( @"Specifies the color of the track hair in the axis." )]
	[DefaultValue ( System.Drawing.KnownColor.Red )]
	[DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible )]
	[Browsable ( true )]
	[Editor ( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public System.Drawing.Color TrackColor
	{
		get
		{
			System.Drawing.Color VCL_RetValue;
			// Storage takes precedence, and a native integer is converted by
			// Access.GetFromColorVCL. Red is returned only when there is neither storage nor a
			// handle, which matches the DefaultValue attribute.
			if ( __VCL_TMP_Storage__ != null )
			{
				VCL_RetValue = __VCL_TMP_Storage__.TrackColor.Get();
			}
			else if (Get_Own_Handle() != 0)
				VCL_RetValue = Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "TrackColor"));
			else
				VCL_RetValue = System.Drawing.Color.Red;
			return VCL_RetValue;
		}
		set
		{
			if ( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if ( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.TrackColor.Set(value);
			}
			else
			{
				// The color is converted to its native integer form before it is written to the
				// handle.
				int vclColor;
				vclColor = Access.GetVCLColor(value);
				Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "TrackColor", vclColor);
			}
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// Drops the buffered tracking values without applying them, then lets each tick child and
		// the base class discard their own buffers.
		if ( __VCL_TMP_Storage__ != null )
		{
			IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}
			__VCL_TMP_Storage__ = null;
		}
		// A null tick child is skipped.
		if ( __m_VCL_MinorTicks != null )
			__m_VCL_MinorTicks.VCL_DestroyIntStorge();
		if ( __m_VCL_MajorTicks != null )
			__m_VCL_MajorTicks.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public TrackingOptionalAxis(int handle) : base(handle)
	{
		try
		{
			// Each constructor creates the dispatch object, because the event accessors, CheckReff
			// and ClearReff all call it without a null check.
			__m_VCL_OnCustomStepDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomStepEvent_(this);
			__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks");
			__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public TrackingOptionalAxis(Vcl.IVclContainer container, int handle, TrackingOptionalAxis other) : base(container, handle, other)
	{
		try
		{
			// Storage is created before the tick children, so MajorTicks, whose constructors check
			// this container's storage state, also starts buffered.
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnCustomStepDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomStepEvent_(this);
			if ( other == null )
			{
				__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks");
				__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks");
				return;
			}
			// The tick children are copied from the source before the tracking values, each
			// through its own copy constructor.
			__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks", other.MinorTicks);
			__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks", other.MajorTicks);
			// When the source is buffered, only its assigned tracking values are copied and its
			// handle is never read.
			if ( other.__VCL_TMP_Storage__ != null )
			{
				if ( other.__VCL_TMP_Storage__.TrackCursor.IsAssigned() )
				{
					TrackCursor = other.__VCL_TMP_Storage__.TrackCursor.Get();
				}
				if ( other.__VCL_TMP_Storage__.TrackColor.IsAssigned() )
				{
					TrackColor = other.__VCL_TMP_Storage__.TrackColor.Get();
				}
				return;
			}
			// Preserve has storage in Clone.
			if ( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
			{
				// A source with neither storage nor a handle has nothing to copy, so this instance
				// keeps its own state.
				return;
			}
			// Reading through the source's getters fetches its handle values. Each setter then
			// buffers them or writes them to the handle, according to this instance's mode.
			TrackCursor = other.TrackCursor;
			TrackColor = other.TrackColor;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public TrackingOptionalAxis(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnCustomStepDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomStepEvent_(this);
			__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks");
			__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public TrackingOptionalAxis(Vcl.IVclContainer container, string property_name, TrackingOptionalAxis other) : base(container, property_name, other)
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			// The copy runs in the same order as the handle-based copy constructor: dispatch
			// object, tick children, then tracking values.
			__m_VCL_OnCustomStepDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomStepEvent_(this);
			if ( other == null )
			{
				__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks");
				__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks");
				return;
			}
			__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks", other.MinorTicks);
			__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks", other.MajorTicks);
			if ( other.__VCL_TMP_Storage__ != null )
			{
				if ( other.__VCL_TMP_Storage__.TrackCursor.IsAssigned() )
				{
					TrackCursor = other.__VCL_TMP_Storage__.TrackCursor.Get();
				}
				if ( other.__VCL_TMP_Storage__.TrackColor.IsAssigned() )
				{
					TrackColor = other.__VCL_TMP_Storage__.TrackColor.Get();
				}
				return;
			}
			// Preserve has storage in Clone.
			if ( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
			{
				return;
			}
			TrackCursor = other.TrackCursor;
			TrackColor = other.TrackColor;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public TrackingOptionalAxis(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnCustomStepDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomStepEvent_(this);
			__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks");
			__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public TrackingOptionalAxis(Vcl.IVclContainer container) : base(container)
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnCustomStepDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomStepEvent_(this);
			__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks");
			__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public TrackingOptionalAxis()
	{
		try
		{
			// No handle exists here, so the axis always starts buffered, and the MajorTicks child
			// built below sees that storage and starts buffered too.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnCustomStepDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomStepEvent_(this);
			__m_VCL_MinorTicks = new Ixvotix.PlotLab.MinorTicks(this, "MinorTicks");
			__m_VCL_MajorTicks = new Ixvotix.PlotLab.MajorTicks(this, "MajorTicks");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	void DestroyMembers()
	{
		// Because of this guard, a repeated disposal skips member cleanup, including the ClearReff
		// call.
		if ( m_IsDisposed ) return;
		if ( __VCL_TMP_Storage__ != null )
		{
			IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}
		}
		// The CustomStep registration is cleared under the current handle before the tick children
		// are disposed.
		__m_VCL_OnCustomStepDispatch.ClearReff( Get_Own_Handle(), "OnCustomStep" );
		if ( __m_VCL_MinorTicks != null )
		{
			__m_VCL_MinorTicks.Dispose();
		}
		if ( __m_VCL_MajorTicks != null )
		{
			__m_VCL_MajorTicks.Dispose();
		}
	}

	protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		if ( disposing )
		{
			try
			{
				DestroyMembers();
			}
			finally
			{
				// Runs base.Dispose(true) even if releasing the storage, the event registration or
				// a tick child throws.
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
}
