/*
 * Wraps the major-tick settings of an axis scale. It keeps a Step value and a StartFrom child
 * either on a native handle or in a private temporary storage object. While storage exists, every
 * Step read and write goes to that storage. Once a handle exists, VCL_PopulateFromStorage pushes
 * the buffered values to the handle and discards the storage; VCL_PopulateStorage does the
 * reverse, copying the handle's values into fresh storage. Constructors decide from the
 * container's storage state whether to start buffered, and copy constructors carry over only the
 * values another instance actually holds.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Vcl;
using Vcl.Native;
using Ixvotix.PlotLab.Native;

namespace Ixvotix.PlotLab
{// MajorTicks

[Description ( @"Visual appearance of the major ticks of an axis scale." )]
[ToolboxItem ( false )]
public class MajorTicks : Ixvotix.PlotLab.MajorTicksParam
{
	/// <summary>
	/// Holds Step while no handle backs this object. Only a value whose IsAssigned reports true is
	/// replayed to a handle or copied to a clone.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<double> Step;
	}

	/// <summary>
	/// Null means Step lives on the handle. Non-null means every Step access goes here, even if a
	/// handle also exists. Get_Has_Storage reports this state.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}

	public override void VCL_PopulateStorage ( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	{
		// An existing storage is kept as it is, so a second call does not overwrite buffered
		// values with handle values.
		if ( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			// Without a handle there is nothing to copy, so the new storage starts with Step
			// unassigned.
			if ( Get_Own_Handle() != 0 )
			{
				storage.Step.Set(Step);
			}
			__VCL_TMP_Storage__ = storage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
		if ( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			// Storage is cleared before Step is assigned, so the setter sees no storage and writes
			// through to the handle instead of back into the buffer.
			__VCL_TMP_Storage__ = null;
			if ( ( storage.Step.IsAssigned() ) )
			{
				Step = storage.Step.Get();
			}
			IDisposable disposable = storage as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}
		}
		base.VCL_PopulateFromStorage();
	}

	private TicksStart __m_VCL_StartFrom = null;
	[Description ( @"Specifies the initial value from which the ticks will start." )]
	[DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible )]
	[Browsable ( true )]
	[Editor ( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public TicksStart StartFrom
	{
		get
		{
			return __m_VCL_StartFrom;
		}

		set
		{
			// The old child is detached and the assigned object is not kept. A new TicksStart is
			// built from it, bound to this instance under the name StartFrom, so the getter then
			// returns a different reference than the one assigned.
			Remove_VCL_Child( __m_VCL_StartFrom );
			__m_VCL_StartFrom = new TicksStart( this, "StartFrom", value );
		}
	}

	[Description ( @"Specifies the step in value between every 2 major ticks." )]
	[DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible )]
	[Browsable ( true )]
	[Editor ( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public double Step
	{
		get
		{
			double result;
			// Storage takes precedence over the handle. With neither, Step reads as 0; for
			// example, a fresh instance with no handle and no storage reports 0.
			if ( __VCL_TMP_Storage__ != null )
			{
				result = __VCL_TMP_Storage__.Step.Get();
			}
			else if (Get_Own_Handle() != 0)
				result = Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Step");
			else
				result = 0D;
			return result;
		}
		set
		{
			// An object with no handle creates storage on its first write, so a value set before a
			// handle exists is buffered and not lost.
			if ( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if ( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Step.Set(value);
			}
			else
			{
				Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Step", value);
			}
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// Buffered values are dropped without being applied; then the StartFrom child and the base
		// class discard their own buffers.
		if ( __VCL_TMP_Storage__ != null )
		{
			IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}
			__VCL_TMP_Storage__ = null;
		}
		// A null StartFrom is skipped.
		if ( __m_VCL_StartFrom != null )
			__m_VCL_StartFrom.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public MajorTicks(int handle) : base(handle)
	{
		try
		{
			__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom");
		}
		catch
		{
			// If building the StartFrom child throws, the base part is disposed before the
			// exception propagates.
			base.Dispose( true );
			throw;
		}
	}

	public MajorTicks(Vcl.IVclContainer container, int handle, MajorTicks other) : base(container, handle, other)
	{
		try
		{
			// Buffering follows the container: if the parent is in storage mode, this child starts
			// in storage mode too.
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			// A null source gives StartFrom its defaults.
			if ( other == null )
			{
				__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom");
				return;
			}
			__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom", other.StartFrom);
			// When the source is buffered, only an assigned Step is copied and the source handle
			// is never read.
			if ( other.__VCL_TMP_Storage__ != null )
			{
				if ( other.__VCL_TMP_Storage__.Step.IsAssigned() )
				{
					Step = other.__VCL_TMP_Storage__.Step.Get();
				}
				return;
			}
			// Preserve has storage in Clone.
			if ( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
			{
				return;
			}
			// Reached only when the source has a handle. The Step setter then stores the value in
			// this instance's storage or on its handle, depending on this instance's own mode.
			Step = other.Step;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public MajorTicks(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public MajorTicks(Vcl.IVclContainer container, string property_name, MajorTicks other) : base(container, property_name, other)
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( other == null )
			{
				__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom");
				return;
			}
			__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom", other.StartFrom);
			if ( other.__VCL_TMP_Storage__ != null )
			{
				if ( other.__VCL_TMP_Storage__.Step.IsAssigned() )
				{
					Step = other.__VCL_TMP_Storage__.Step.Get();
				}
				return;
			}
			// Preserve has storage in Clone.
			if ( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
			{
				return;
			}
			Step = other.Step;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public MajorTicks(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public MajorTicks(Vcl.IVclContainer container) : base(container)
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public MajorTicks()
	{
		try
		{
			// The parameterless form has no handle, so it always starts buffered.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_StartFrom = new Ixvotix.PlotLab.TicksStart(this, "StartFrom");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	void DestroyMembers()
	{
		// This guard makes a repeated disposal skip member cleanup.
		if ( m_IsDisposed ) return;
		if ( __VCL_TMP_Storage__ != null )
		{
			IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}
		}
		if ( __m_VCL_StartFrom != null )
		{
			__m_VCL_StartFrom.Dispose();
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
				// The finally block runs base disposal even when releasing the storage or
				// StartFrom throws.
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
}
