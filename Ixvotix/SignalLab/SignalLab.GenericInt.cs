/*
 * Exposes a native user-defined integer-data filter, opened as "TSLGenericVCInteger", as a .NET
 * component with a SynchronizeType property, ProcessData, Started and Stopped events, and start,
 * stop and send-data commands. Until the component owns a native handle, SynchronizeType is held
 * in a private temporary storage object. VCL_PopulateFromStorage then writes that value to the
 * native object and re-checks each event binding. Every event keeps a managed delegate chain that
 * is mirrored in full to a native dispatcher under a fixed name. Disposal clears those bindings
 * before the base releases the component.
 */
#pragma warning disable 1573, 1591

namespace Ixvotix.SignalLab
{

/// <summary>
/// <para>Represents a user defined filter for Binary data.</para>
/// </summary>
[System.ComponentModel.Description("User defined filter for Binary data.")]
[System.Drawing.ToolboxBitmap(typeof(GenericInt))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.ToolboxItem(true)]
public class GenericInt : CommonIntegerFilter
{
	/// <summary>
	/// Managed delegate chains, one per event; each is always passed whole to its dispatcher.
	/// </summary>
	private IntegerProcessDataEvent __m_VCL_ProcessData;
	private Ixvotix.SignalLab.Native.SLGenericInt._ProcessDataEvent_ __m_VCL_ProcessDataDispatch;
	private IntegerStartEvent __m_VCL_Started;
	private Ixvotix.SignalLab.Native.SLGenericInt._StartEvent_ __m_VCL_StartedDispatch;
	private System.EventHandler __m_VCL_Stopped;
	private Ixvotix.SignalLab.Native.SLGenericInt._StopEvent_ __m_VCL_StoppedDispatch;
	/// <summary>
	/// Set only while SynchronizeType lives in managed storage; Get_Has_Storage returns true
	/// exactly in that state.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	protected void _VCL_InitializeDefaults([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLGenericInt._LoagVCLLibrary_();
		if ( m_InUpdate == 0 )
			OpenVcl("TSLGenericVCInteger", FormInitSection);
		base._VCL_InitializeDefaults(FormInitSection);
		// The dispatchers must exist before any event accessor, VCL_PopulateFromStorage or
		// __ClearEvents runs, because all of them call into these fields.
		__m_VCL_ProcessDataDispatch = new Native.SLGenericInt._ProcessDataEvent_();
		__m_VCL_StartedDispatch = new Native.SLGenericInt._StartEvent_();
		__m_VCL_StoppedDispatch = new Native.SLGenericInt._StopEvent_();
	}

	public override void _VCL_RegisterPins()
	{
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		base._VCL_UnRegisterPins();
	}

	#region VCL.Storage
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.SignalLab.SynchronizeType> SynchronizeType;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		if (__VCL_TMP_Storage__ != null)
			return true;
		return false;
	}

	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		if (__VCL_TMP_Storage__ == null)
		{
			var __VCL_Storage__ = new __T_VCL_TMP_STORAGE__();
			// A live handle lets the current native value be captured. Otherwise the storage holds
			// nothing assigned, and a later VCL_PopulateFromStorage leaves the property alone.
			if (Get_Own_Handle() != 0)
			{
				__VCL_Storage__.SynchronizeType.Set(SynchronizeType);
			}
			__VCL_TMP_Storage__ = __VCL_Storage__;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
		if (Get_Own_Handle() != 0)
		{
			if (__VCL_TMP_Storage__ != null)
			{
				var __VCL_Storage__ = __VCL_TMP_Storage__;
				// Clearing the field before assigning makes the property setter, which now sees a
				// handle and no storage, write to the native object rather than into storage
				// again.
				__VCL_TMP_Storage__ = null;
				if (__VCL_Storage__.SynchronizeType.IsAssigned())
				{
					SynchronizeType = __VCL_Storage__.SynchronizeType.Get();
				}
				if (__VCL_Storage__ is System.IDisposable disposable)
					disposable.Dispose();
			}
			// With a valid handle now present, each current managed chain is checked against the
			// native object.
			__m_VCL_StartedDispatch.CheckReff(Get_Own_Handle(), "OnStart", __m_VCL_Started);
			__m_VCL_StoppedDispatch.CheckReff(Get_Own_Handle(), "OnStop", __m_VCL_Stopped);
			__m_VCL_ProcessDataDispatch.CheckReff(Get_Own_Handle(), "OnProcessData", __m_VCL_ProcessData);
		}
		base.VCL_PopulateFromStorage();
	}
	#endregion

	public GenericInt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection)
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
			constructed = true;
		}
		finally
		{
			// Calling the base implementation directly skips this class's Dispose override, so
			// __ClearEvents never sees dispatchers that a failed initialization left null.
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	public GenericInt(System.ComponentModel.IComponent root) : base(root)
	{
		bool constructed = false;
		try
		{
			// FormInitSection is true only when a root is given.
			_VCL_InitializeDefaults(root != null);
			constructed = true;
		}
		finally
		{
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Root Class")]
	public GenericInt()
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults(false);
			constructed = true;
		}
		finally
		{
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	#region VCL.UserConversion
	void __ClearEvents()
	{
		// The storage is disposed if it implements IDisposable, but the field keeps its reference.
		if (__VCL_TMP_Storage__ != null)
			if (__VCL_TMP_Storage__ is System.IDisposable disposable)
				disposable.Dispose();
		__m_VCL_ProcessDataDispatch.ClearReff(Get_Own_Handle(), "OnProcessData");
		__m_VCL_StartedDispatch.ClearReff(Get_Own_Handle(), "OnStart");
		__m_VCL_StoppedDispatch.ClearReff(Get_Own_Handle(), "OnStop");
	}

	[System.ComponentModel.Description("Specifies the type of thread buffer synchronization.")]
	[System.ComponentModel.DefaultValue(typeof(Ixvotix.SignalLab.SynchronizeType), "Empty")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public Ixvotix.SignalLab.SynchronizeType SynchronizeType
	{
		get
		{
			// Lookup order is pending storage first, then the native integer property cast to
			// SynchronizeType, and Empty when neither is available.
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.SynchronizeType.Get();
			if (Get_Own_Handle() != 0)
			{
				return (Ixvotix.SignalLab.SynchronizeType)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "SynchronizeType");
			}
			return Ixvotix.SignalLab.SynchronizeType.Empty;
		}
		set {
			// Without a handle, a write creates storage and waits there. With a handle and no
			// storage, it is sent to the native property as an int.
			if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if (__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.SynchronizeType.Set(value);
			}
			else
			{
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "SynchronizeType", (int)value);
			}
		}
	}

	[System.ComponentModel.Description("Occurs when a data buffer is received.")]
	public event Ixvotix.SignalLab.IntegerProcessDataEvent ProcessData
	{
		add
		{
			Ixvotix.SignalLab.IntegerProcessDataEvent handler = __m_VCL_ProcessData;
			// The combined chain, not the single handler, is stored and given to the dispatcher;
			// registering the same handler twice makes it fire twice.
			handler = System.Delegate.Combine(handler, value) as Ixvotix.SignalLab.IntegerProcessDataEvent;
			__m_VCL_ProcessData = handler;
			__m_VCL_ProcessDataDispatch.AddReff(Get_Own_Handle(), "OnProcessData", handler);
		}

		remove
		{
			Ixvotix.SignalLab.IntegerProcessDataEvent handler = __m_VCL_ProcessData;
			// Once the last handler is removed Delegate.Remove returns null, and the dispatcher
			// receives that null chain.
			handler = System.Delegate.Remove(handler, value) as Ixvotix.SignalLab.IntegerProcessDataEvent;
			__m_VCL_ProcessData = handler;
			__m_VCL_ProcessDataDispatch.RemoveReff(Get_Own_Handle(), "OnProcessData", handler);
		}
	}

	[System.ComponentModel.Description("Occurs when the data pumping starts.")]
	public event Ixvotix.SignalLab.IntegerStartEvent Started
	{
		add
		{
			Ixvotix.SignalLab.IntegerStartEvent handler = __m_VCL_Started;
			handler = System.Delegate.Combine(handler, value) as Ixvotix.SignalLab.IntegerStartEvent;
			__m_VCL_Started = handler;
			__m_VCL_StartedDispatch.AddReff(Get_Own_Handle(), "OnStart", handler);
		}

		remove
		{
			Ixvotix.SignalLab.IntegerStartEvent handler = __m_VCL_Started;
			handler = System.Delegate.Remove(handler, value) as Ixvotix.SignalLab.IntegerStartEvent;
			__m_VCL_Started = handler;
			__m_VCL_StartedDispatch.RemoveReff(Get_Own_Handle(), "OnStart", handler);
		}
	}

	[System.ComponentModel.Description("Occurs when the data pumping stops.")]
	public event System.EventHandler Stopped
	{
		add
		{
			System.EventHandler handler = __m_VCL_Stopped;
			handler = System.Delegate.Combine(handler, value) as System.EventHandler;
			__m_VCL_Stopped = handler;
			__m_VCL_StoppedDispatch.AddReff(Get_Own_Handle(), "OnStop", handler);
		}

		remove
		{
			System.EventHandler handler = __m_VCL_Stopped;
			handler = System.Delegate.Remove(handler, value) as System.EventHandler;
			__m_VCL_Stopped = handler;
			__m_VCL_StoppedDispatch.RemoveReff(Get_Own_Handle(), "OnStop", handler);
		}
	}

	#endregion
	#region VCL.Methods
	/// <summary>
	/// ABufferSize and ARate are forwarded unchanged to the native block together with the own
	/// handle.
	/// </summary>
	public void SendStartCommand(int ABufferSize, float ARate)
	{
		Ixvotix.SignalLab.Native.TSLGenericInt.SendStartCommand(Get_Own_Handle(), ABufferSize, ARate);
	}

	public void SendStopCommand()
	{
		Ixvotix.SignalLab.Native.TSLGenericInt.SendStopCommand(Get_Own_Handle());
	}

	public void SendData(Ixvotix.SignalLab.IntegerBuffer OutBuffer)
	{
		Ixvotix.SignalLab.Native.TSLGenericInt.SendData(Get_Own_Handle(), OutBuffer);
	}

	#endregion
	#region VCL.Finalization
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing)
	{
		// Explicit disposal clears the event bindings first, and the finally block ensures
		// base.Dispose(true) still runs if that throws. The non-disposing path goes straight to
		// the base.
		if ( Disposing )
		try
		{
			__ClearEvents();
		}
		finally
		{
			base.Dispose(true);
		}
		else
			base.Dispose(Disposing);
	}
	#endregion
}
}

#pragma warning restore 1573, 1591
