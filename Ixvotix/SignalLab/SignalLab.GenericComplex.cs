/*
 * Exposes a native user-defined complex-data filter, opened as "TSLGenericVCComplex", as a .NET
 * component with a SynchronizeType property, ProcessData, Started and Stopped events, and methods
 * that send start, stop and data commands. While the component has no own native handle,
 * SynchronizeType is kept in a private temporary storage object. VCL_PopulateFromStorage later
 * pushes that value to the native object and re-checks the event bindings. Each event keeps a
 * managed delegate chain and mirrors the whole chain to a native dispatcher under a fixed name.
 * Disposal clears those bindings before the base releases the component.
 */
#pragma warning disable 1573, 1591

namespace Ixvotix.SignalLab
{

/// <summary>
/// <para>Represents a user defined filter for Binary data.</para>
/// </summary>
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.Drawing.ToolboxBitmap(typeof(GenericComplex))]
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Description("User defined filter for Binary data.")]
public class GenericComplex : CommonComplexFilter
{
	/// <summary>
	/// Managed delegate chains, one per event, each passed whole to its dispatcher on add, remove
	/// and CheckReff.
	/// </summary>
	private ComplexProcessDataEvent __m_VCL_ProcessData;
	private Ixvotix.SignalLab.Native.SLGenericComplex._ProcessDataEvent_ __m_VCL_ProcessDataDispatch;
	private ComplexStartEvent __m_VCL_Started;
	private Ixvotix.SignalLab.Native.SLGenericComplex._StartEvent_ __m_VCL_StartedDispatch;
	private System.EventHandler __m_VCL_Stopped;
	private Ixvotix.SignalLab.Native.SLGenericComplex._StopEvent_ __m_VCL_StoppedDispatch;
	/// <summary>
	/// Non-null only while SynchronizeType is held on the managed side instead of on the native
	/// object, and Get_Has_Storage reports exactly this.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	protected void _VCL_InitializeDefaults([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLGenericComplex._LoagVCLLibrary_();
		if ( m_InUpdate == 0 )
			OpenVcl("TSLGenericVCComplex", FormInitSection);
		base._VCL_InitializeDefaults(FormInitSection);
		// The dispatchers are created after the base initialization and must exist before any
		// event accessor, VCL_PopulateFromStorage or __ClearEvents runs, since all of them call
		// into these fields.
		__m_VCL_ProcessDataDispatch = new Native.SLGenericComplex._ProcessDataEvent_();
		__m_VCL_StartedDispatch = new Native.SLGenericComplex._StartEvent_();
		__m_VCL_StoppedDispatch = new Native.SLGenericComplex._StopEvent_();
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
			// With a live handle the current native value is copied into the new storage. Without
			// one the storage starts with nothing assigned, so VCL_PopulateFromStorage will later
			// leave the property untouched.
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
				// The field is cleared before the property is assigned so that the setter, seeing
				// a handle and no storage, writes through to the native object instead of back
				// into storage.
				__VCL_TMP_Storage__ = null;
				if (__VCL_Storage__.SynchronizeType.IsAssigned())
				{
					SynchronizeType = __VCL_Storage__.SynchronizeType.Get();
				}
				if (__VCL_Storage__ is System.IDisposable disposable)
					disposable.Dispose();
			}
			// Each current managed chain is checked against the native object now that a valid
			// handle exists.
			__m_VCL_StartedDispatch.CheckReff(Get_Own_Handle(), "OnStart", __m_VCL_Started);
			__m_VCL_StoppedDispatch.CheckReff(Get_Own_Handle(), "OnStop", __m_VCL_Stopped);
			__m_VCL_ProcessDataDispatch.CheckReff(Get_Own_Handle(), "OnProcessData", __m_VCL_ProcessData);
		}
		base.VCL_PopulateFromStorage();
	}
	#endregion

	public GenericComplex([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection)
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
			constructed = true;
		}
		finally
		{
			// The call goes straight to the base implementation, not this class's Dispose
			// override, so __ClearEvents never touches dispatchers a failed initialization may not
			// have created.
			if ( ! constructed )
				base.Dispose(true);
		}
	}

	public GenericComplex(System.ComponentModel.IComponent root) : base(root)
	{
		bool constructed = false;
		try
		{
			// FormInitSection becomes true only when a root is given.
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
	public GenericComplex()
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
		// The storage is disposed if it implements IDisposable, but the field itself is not set to
		// null.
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
			// Reads prefer pending storage, then the native integer property cast to
			// SynchronizeType, and return Empty when there is neither storage nor a handle.
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.SynchronizeType.Get();
			if (Get_Own_Handle() != 0)
			{
				return (Ixvotix.SignalLab.SynchronizeType)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "SynchronizeType");
			}
			return Ixvotix.SignalLab.SynchronizeType.Empty;
		}
		set {
			// Without a handle, a write creates storage so the value waits for
			// VCL_PopulateFromStorage. With a handle and no storage, it goes straight to the
			// native property as an int.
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
	public event Ixvotix.SignalLab.ComplexProcessDataEvent ProcessData
	{
		add
		{
			Ixvotix.SignalLab.ComplexProcessDataEvent handler = __m_VCL_ProcessData;
			// The combined chain, not just the new handler, is stored and handed to the
			// dispatcher, so adding the same handler twice makes it run twice.
			handler = System.Delegate.Combine(handler, value) as Ixvotix.SignalLab.ComplexProcessDataEvent;
			__m_VCL_ProcessData = handler;
			__m_VCL_ProcessDataDispatch.AddReff(Get_Own_Handle(), "OnProcessData", handler);
		}

		remove
		{
			Ixvotix.SignalLab.ComplexProcessDataEvent handler = __m_VCL_ProcessData;
			// Delegate.Remove yields null once the last handler is gone, and that null chain is
			// what the dispatcher receives.
			handler = System.Delegate.Remove(handler, value) as Ixvotix.SignalLab.ComplexProcessDataEvent;
			__m_VCL_ProcessData = handler;
			__m_VCL_ProcessDataDispatch.RemoveReff(Get_Own_Handle(), "OnProcessData", handler);
		}
	}

	[System.ComponentModel.Description("Occurs when the data pumping starts.")]
	public event Ixvotix.SignalLab.ComplexStartEvent Started
	{
		add
		{
			Ixvotix.SignalLab.ComplexStartEvent handler = __m_VCL_Started;
			handler = System.Delegate.Combine(handler, value) as Ixvotix.SignalLab.ComplexStartEvent;
			__m_VCL_Started = handler;
			__m_VCL_StartedDispatch.AddReff(Get_Own_Handle(), "OnStart", handler);
		}

		remove
		{
			Ixvotix.SignalLab.ComplexStartEvent handler = __m_VCL_Started;
			handler = System.Delegate.Remove(handler, value) as Ixvotix.SignalLab.ComplexStartEvent;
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
	/// ABufferSize and ARate pass unchanged to the native block along with the own handle.
	/// </summary>
	public void SendStartCommand(int ABufferSize, float ARate)
	{
		Ixvotix.SignalLab.Native.TSLGenericComplex.SendStartCommand(Get_Own_Handle(), ABufferSize, ARate);
	}

	public void SendStopCommand()
	{
		Ixvotix.SignalLab.Native.TSLGenericComplex.SendStopCommand(Get_Own_Handle());
	}

	public void SendData(Ixvotix.SignalLab.ComplexBuffer OutBuffer)
	{
		Ixvotix.SignalLab.Native.TSLGenericComplex.SendData(Get_Own_Handle(), OutBuffer);
	}

	#endregion
	#region VCL.Finalization
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing)
	{
		// On explicit disposal the event bindings are cleared first, and the finally block makes
		// sure base.Dispose(true) still runs if clearing throws. The non-disposing path skips the
		// clearing.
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
