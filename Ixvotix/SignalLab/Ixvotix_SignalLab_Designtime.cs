/*
 * Wraps native signal-processing objects as .NET designer components. Add combines several inputs
 * through its own pin list, while ApplyComplexConst, ApplyIntConst and ApplyRealConst each expose
 * a constant and an apply operation. Their properties read and write the native object through its
 * handle when one exists, and otherwise buffer values in a private storage object.
 * VCL_PopulateStorage copies handle values into that storage, and VCL_PopulateFromStorage writes
 * the assigned ones back once a handle exists and then drops the storage. Every constructor runs
 * _VCL_InitializeDefaults, which loads the native library and opens the native class by name
 * before chaining to the base.
 */
using System;
using Vcl;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Multi-input addition component whose only state beyond RealMultiInput is its own InputPins
	/// list, which it creates, registers with OWPinRegister, and removes with OWPinDeleted on
	/// unregister or dispose.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.TypeConverterAttribute(typeof(global::Vcl.VCLCopmonentConverter))]
	[global::System.Drawing.ToolboxBitmap(typeof(Add))]
	[global::System.ComponentModel.Description("Combines multiple input signals by performing Add operation.")]
	[global::System.ComponentModel.Designer(typeof(Design.SignalLab.LocalComponentDesigner))]
	public class Add : RealMultiInput
	{
		/// <summary>
		/// Backing list for InputPins; it stays null until _VCL_InitializeDefaults or the setter
		/// assigns it.
		/// </summary>
		private global::OpenWire.Proxy.PinListOwner __m_VCL_InputPins;

		/// <summary>
		/// Hides the inherited InputPins with new. With Content visibility, the designer serializes
		/// the list's contents instead of assigning a new list.
		/// </summary>
		[global::System.ComponentModel.Description("The Input Pins for the addition.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		[global::System.ComponentModel.Category("OpenWire")]
		[global::System.ComponentModel.Browsable(true)]
		public new global::OpenWire.Proxy.PinListOwner InputPins
		{
			get
			{
				return __m_VCL_InputPins;
			}
			set
			{
				// The incoming value is not stored as is: it is wrapped in a fresh owner bound to
				// this component under the name "InputPins", and that new list is what gets
				// registered.
				__m_VCL_InputPins = new global::OpenWire.Proxy.PinListOwner(this, "InputPins", value);
				global::OpenWire.Proxy.Pin.OWPinRegister(InputPins);
			}
		}

		/// <summary>
		/// Registers this class's pins first and then lets the base register its own, so both pin
		/// sets are known.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			global::OpenWire.Proxy.Pin.OWPinRegister(InputPins);
			base._VCL_RegisterPins();
		}

		/// <summary>
		/// Mirrors _VCL_RegisterPins: this class's pins are deleted first, then the base
		/// unregisters the rest.
		/// </summary>
		public override void _VCL_UnRegisterPins()
		{
			global::OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// Order matters here: load the native library, open the native "TSLAdd" object, build and
		/// register the pin list, and only then run the base defaults with the same FormInitSection
		/// flag.
		/// </summary>
		protected void _VCL_InitializeDefaults([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
		{
			global::Ixvotix.SignalLab.Native.TSLAdd._LoagVCLLibrary_();
			// A nonzero m_InUpdate skips opening the native object, but the pin list and the base
			// defaults are still set up.
			if(m_InUpdate == 0)
			OpenVcl("TSLAdd", FormInitSection);
			// Created before the base initialization, so InputPins is already non-null for
			// anything the base does afterwards.
			__m_VCL_InputPins = new global::OpenWire.Proxy.PinListOwner(this, "InputPins");
			global::OpenWire.Proxy.Pin.OWPinRegister(InputPins);
			base._VCL_InitializeDefaults(FormInitSection);
		}

		/// <summary>
		/// If initialization throws, initialized stays false and the finally calls
		/// base.Dispose(true) before the exception propagates. That call goes straight to the base
		/// implementation, so this class's VclDispose does not run on that path.
		/// </summary>
		public Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) :
			base(FormInitSection)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Derives FormInitSection from the root: a null root gives false, the same as the
		/// parameterless constructor, and any non-null root gives true.
		/// </summary>
		public Add(global::System.ComponentModel.IComponent root) :
			base(root)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(root != null);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Uses FormInitSection = false; on failure it cleans up the same way as the other
		/// constructors.
		/// </summary>
		public Add()
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Deletes the pin registration before disposing the list. The null check skips Dispose
		/// when no list was ever assigned.
		/// </summary>
		private void VclDispose()
		{
			global::OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
			global::System.IDisposable disposable = __m_VCL_InputPins;
			if(disposable != null)
			disposable.Dispose();
		}

		/// <summary>
		/// When Disposing is true, the try/finally makes base.Dispose(true) run even if VclDispose
		/// throws. The finalizer path (false) does no managed cleanup and only forwards to the
		/// base.
		/// </summary>
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing)
		{
			if(Disposing)
			{
				try
				{
					VclDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Filter with a complex constant held as RealValue and ImagValue plus an ApplyOperation; each
	/// property is backed either by the native handle or by temporary storage.
	/// </summary>
	[global::System.ComponentModel.Description("Applies a Complex constant to each sample.")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(ApplyComplexConst))]
	[global::System.ComponentModel.Designer(typeof(Design.SignalLab.LocalComponentDesigner))]
	[global::System.ComponentModel.TypeConverterAttribute(typeof(global::Vcl.VCLCopmonentConverter))]
	public class ApplyComplexConst : CommonComplexFilter
	{
		/// <summary>
		/// Holds one VclTmpStorage per property while values cannot go to a native handle;
		/// IsAssigned tells VCL_PopulateFromStorage which of them were actually set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public global::Vcl.VclTmpStorage<global::System.Double> RealValue;
			public global::Vcl.VclTmpStorage<global::System.Double> ImagValue;
			public global::Vcl.VclTmpStorage<global::Ixvotix.SignalLab.ComplexApplyOperation> ApplyOperation;
		}

		/// <summary>
		/// Non-null means all three properties read and write this buffer; null means they go
		/// through the handle.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[global::System.ComponentModel.Editor(typeof(Design.SignalLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Description("Real part of a complex constant to apply to each buffer.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		public global::System.Double RealValue
		{
			get
			{
				// Lookup order is storage, then handle, then 0.0. For example, with no handle and
				// nothing ever set, the getter returns 0.0 without creating storage.
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					return storage.RealValue.Get();
				
				if(Get_Own_Handle() != 0)
					return global::Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "RealValue");
				
				return default(System.Double);
			}
			set
			{
				// Storage is created only when there is no handle. If storage already exists while
				// a handle is present, writes still land in storage until VCL_PopulateFromStorage
				// flushes them.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					storage.RealValue.Set(value);
				else
					global::Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "RealValue", value);
			}
		}

		[global::System.ComponentModel.Editor(typeof(Design.SignalLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Description("Imaginary part of a complex constant to apply to each buffer.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		public global::System.Double ImagValue
		{
			get
			{
				// Same lookup order as RealValue: storage, then the handle's "ImagValue", then
				// 0.0.
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					return storage.ImagValue.Get();
				
				if(Get_Own_Handle() != 0)
					return global::Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "ImagValue");
				
				return default(System.Double);
			}
			set
			{
				// Same routing as the RealValue setter: creating the first write without a handle
				// allocates the shared storage for all three properties.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					storage.ImagValue.Set(value);
				else
					global::Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "ImagValue", value);
			}
		}

		/// <summary>
		/// The enum crosses to the native side as an integer through the integer property calls,
		/// with a cast in each direction.
		/// </summary>
		[global::System.ComponentModel.Editor(typeof(Design.SignalLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DefaultValue(ComplexApplyOperation.Multiply)]
		[global::System.ComponentModel.Description("Type of Apply operation to be performed.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		public global::Ixvotix.SignalLab.ComplexApplyOperation ApplyOperation
		{
			get
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					return storage.ApplyOperation.Get();
				
				if(Get_Own_Handle() != 0)
					return (global::Ixvotix.SignalLab.ComplexApplyOperation)global::Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "ApplyOperation");
				
				// Returns the enum's zero value when there is neither storage nor handle; the
				// DefaultValue attribute only guides designer serialization and does not feed this
				// getter.
				return default(global::Ixvotix.SignalLab.ComplexApplyOperation);
			}
			set
			{
				// Same routing rule as the double properties, so a write before the handle exists
				// is buffered.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					storage.ApplyOperation.Set(value);
				else
					global::Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ApplyOperation", (int)value);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			// True for as long as values are buffered, that is, between creating storage and
			// VCL_PopulateFromStorage clearing it.
			return (__VCL_TMP_Storage__ != null);
		}

		/// <summary>
		/// Snapshots current values into new storage unless storage already exists; an existing
		/// buffer is kept unchanged.
		/// </summary>
		public override void VCL_PopulateStorage([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				
				// The reads happen before the field is assigned, so the getters still go to the
				// handle. Assigning the field first would make them read the empty buffer. Without
				// a handle, the storage is left with nothing set.
				if(Get_Own_Handle() != 0)
				{
					storage.RealValue.Set(RealValue);
					storage.ImagValue.Set(ImagValue);
					storage.ApplyOperation.Set(ApplyOperation);
				}
				
				__VCL_TMP_Storage__ = storage;
			}
			
			// The base is called whether or not storage was just created, so its own state is
			// captured too.
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			// Flushing needs a handle; without one, the buffer stays in place and only the base
			// step runs.
			if(Get_Own_Handle() != 0)
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
				{
					// Cleared before the assignments below so the setters route to the handle
					// instead of writing back into this same storage.
					__VCL_TMP_Storage__ = null;
					
					// Only fields that were set are pushed; unset ones keep the native object's
					// current value.
					if(storage.RealValue.IsAssigned())
						RealValue = storage.RealValue.Get();
					
					if(storage.ImagValue.IsAssigned())
						ImagValue = storage.ImagValue.Get();
					
					if(storage.ApplyOperation.IsAssigned())
						ApplyOperation = storage.ApplyOperation.Get();
					
					global::System.IDisposable disposable = storage as global::System.IDisposable;
					if(disposable != null)
						disposable.Dispose();
				}
			}
			
			// Runs even when there was no handle or no storage.
			base.VCL_PopulateFromStorage();
		}


		/// <summary>
		/// Loads the library and opens "TSLApplyComplexConst" unless m_InUpdate is nonzero, then
		/// runs the base defaults; this class adds no pin list.
		/// </summary>
		protected void _VCL_InitializeDefaults([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
		{
			global::Ixvotix.SignalLab.Native.TSLApplyComplexConst._LoagVCLLibrary_();
			if(m_InUpdate == 0)
			OpenVcl("TSLApplyComplexConst", FormInitSection);
			base._VCL_InitializeDefaults(FormInitSection);
		}

		/// <summary>
		/// Same failure handling as Add: if initialization throws, the finally calls
		/// base.Dispose(true).
		/// </summary>
		public ApplyComplexConst([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) :
			base(FormInitSection)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// A null root gives FormInitSection false; a non-null root gives true.
		/// </summary>
		public ApplyComplexConst(global::System.ComponentModel.IComponent root) :
			base(root)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(root != null);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Parameterless form, equivalent to passing FormInitSection = false.
		/// </summary>
		public ApplyComplexConst()
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Leaves __VCL_TMP_Storage__ assigned, so Get_Has_Storage still reports true after
		/// dispose.
		/// </summary>
		private void VclDispose()
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if(storage != null)
			{
				global::System.IDisposable disposable = storage as global::System.IDisposable;
				if(disposable != null)
				disposable.Dispose();
			}
		}

		/// <summary>
		/// The try/finally ensures the base cleanup runs even if VclDispose throws.
		/// </summary>
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing)
		{
			if(Disposing)
			{
				try
				{
					VclDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Integer counterpart of ApplyRealConst: an Int32 Value and an IntApplyOperation, using the
	/// same handle-or-storage routing.
	/// </summary>
	[global::System.ComponentModel.Description("Applies a Integer constant to each sample.")]
	[global::System.Drawing.ToolboxBitmap(typeof(ApplyIntConst))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.Designer(typeof(Design.SignalLab.LocalComponentDesigner))]
	[global::System.ComponentModel.TypeConverterAttribute(typeof(global::Vcl.VCLCopmonentConverter))]
	public class ApplyIntConst : CommonIntegerFilter
	{
		/// <summary>
		/// Buffer for the two properties while no handle exists.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public global::Vcl.VclTmpStorage<global::System.Int32> Value;
			public global::Vcl.VclTmpStorage<global::Ixvotix.SignalLab.IntApplyOperation> ApplyOperation;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[global::System.ComponentModel.Editor(typeof(Design.SignalLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Description("Integer constant to apply to each buffer.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		public global::System.Int32 Value
		{
			get
			{
				// Storage first, then the handle's "Value", then 0.
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					return storage.Value.Get();
				
				if(Get_Own_Handle() != 0)
					return global::Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Value");
				
				return default(System.Int32);
			}
			set
			{
				// The first write without a handle creates storage shared by both properties.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					storage.Value.Set(value);
				else
					global::Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Value", value);
			}
		}

		[global::System.ComponentModel.Editor(typeof(Design.SignalLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DefaultValue(IntApplyOperation.Multiply)]
		[global::System.ComponentModel.Description("Type of Apply operation to be performed.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		public global::Ixvotix.SignalLab.IntApplyOperation ApplyOperation
		{
			get
			{
				// Read as an integer from the handle and cast to IntApplyOperation; the fallback
				// is the zero enum value.
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					return storage.ApplyOperation.Get();
				
				if(Get_Own_Handle() != 0)
					return (global::Ixvotix.SignalLab.IntApplyOperation)global::Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "ApplyOperation");
				
				return default(global::Ixvotix.SignalLab.IntApplyOperation);
			}
			set
			{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					storage.ApplyOperation.Set(value);
				else
					global::Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ApplyOperation", (int)value);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			return (__VCL_TMP_Storage__ != null);
		}

		public override void VCL_PopulateStorage([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
		{
			// Copies Value and ApplyOperation from the handle before publishing the storage, so
			// the getters read the native side.
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				
				if(Get_Own_Handle() != 0)
				{
					storage.Value.Set(Value);
					storage.ApplyOperation.Set(ApplyOperation);
				}
				
				__VCL_TMP_Storage__ = storage;
			}
			
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			if(Get_Own_Handle() != 0)
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
				{
					// Cleared first so the setters below write to the handle.
					__VCL_TMP_Storage__ = null;
					
					if(storage.Value.IsAssigned())
						Value = storage.Value.Get();
					
					if(storage.ApplyOperation.IsAssigned())
						ApplyOperation = storage.ApplyOperation.Get();
					
					global::System.IDisposable disposable = storage as global::System.IDisposable;
					if(disposable != null)
						disposable.Dispose();
				}
			}
			
			base.VCL_PopulateFromStorage();
		}


		protected void _VCL_InitializeDefaults([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
		{
			// Opens "TSLApplyIntConst" unless m_InUpdate is nonzero.
			global::Ixvotix.SignalLab.Native.TSLApplyIntConst._LoagVCLLibrary_();
			if(m_InUpdate == 0)
			OpenVcl("TSLApplyIntConst", FormInitSection);
			base._VCL_InitializeDefaults(FormInitSection);
		}

		/// <summary>
		/// On an exception, base.Dispose(true) runs and the exception propagates.
		/// </summary>
		public ApplyIntConst([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) :
			base(FormInitSection)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// FormInitSection is root != null.
		/// </summary>
		public ApplyIntConst(global::System.ComponentModel.IComponent root) :
			base(root)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(root != null);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		public ApplyIntConst()
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		private void VclDispose()
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if(storage != null)
			{
				global::System.IDisposable disposable = storage as global::System.IDisposable;
				if(disposable != null)
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Disposing true runs VclDispose and then, in any case, base.Dispose(true).
		/// </summary>
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing)
		{
			if(Disposing)
			{
				try
				{
					VclDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Double counterpart of ApplyIntConst: Value is passed through the double property calls and
	/// ApplyOperation as an integer.
	/// </summary>
	[global::System.ComponentModel.Description("Applies a Real constant to each sample.")]
	[global::System.ComponentModel.Designer(typeof(Design.SignalLab.LocalComponentDesigner))]
	[global::System.ComponentModel.TypeConverterAttribute(typeof(global::Vcl.VCLCopmonentConverter))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(ApplyRealConst))]
	public class ApplyRealConst : CommonRealFilter
	{
		private class __T_VCL_TMP_STORAGE__
		{
			public global::Vcl.VclTmpStorage<global::System.Double> Value;
			public global::Vcl.VclTmpStorage<global::Ixvotix.SignalLab.RealApplyOperation> ApplyOperation;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[global::System.ComponentModel.Editor(typeof(Design.SignalLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Description("Real(double) constant to apply to each buffer.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		public global::System.Double Value
		{
			get
			{
				// Storage first, then the handle's "Value", then 0.0.
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					return storage.Value.Get();
				
				if(Get_Own_Handle() != 0)
					return global::Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Value");
				
				return default(System.Double);
			}
			set
			{
				// Buffers the write when no handle exists, creating storage on first use.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					storage.Value.Set(value);
				else
					global::Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Value", value);
			}
		}

		[global::System.ComponentModel.Editor(typeof(Design.SignalLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DefaultValue(RealApplyOperation.Multiply)]
		[global::System.ComponentModel.Description("Type of Apply operation to be performed.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		public global::Ixvotix.SignalLab.RealApplyOperation ApplyOperation
		{
			get
			{
				// Integer from the handle cast to RealApplyOperation, or the zero enum value when
				// neither source exists.
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					return storage.ApplyOperation.Get();
				
				if(Get_Own_Handle() != 0)
					return (global::Ixvotix.SignalLab.RealApplyOperation)global::Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "ApplyOperation");
				
				return default(global::Ixvotix.SignalLab.RealApplyOperation);
			}
			set
			{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
					storage.ApplyOperation.Set(value);
				else
					global::Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ApplyOperation", (int)value);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			return (__VCL_TMP_Storage__ != null);
		}

		public override void VCL_PopulateStorage([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
		{
			// Snapshot happens only once; an existing buffer is kept.
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				
				if(Get_Own_Handle() != 0)
				{
					storage.Value.Set(Value);
					storage.ApplyOperation.Set(ApplyOperation);
				}
				
				__VCL_TMP_Storage__ = storage;
			}
			
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			if(Get_Own_Handle() != 0)
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				
				if(storage != null)
				{
					// Cleared first so the assignments reach the native object.
					__VCL_TMP_Storage__ = null;
					
					if(storage.Value.IsAssigned())
						Value = storage.Value.Get();
					
					if(storage.ApplyOperation.IsAssigned())
						ApplyOperation = storage.ApplyOperation.Get();
					
					global::System.IDisposable disposable = storage as global::System.IDisposable;
					if(disposable != null)
						disposable.Dispose();
				}
			}
			
			base.VCL_PopulateFromStorage();
		}


		protected void _VCL_InitializeDefaults([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection)
		{
			// Opens "TSLApplyRealConst" unless m_InUpdate is nonzero, then runs the base defaults.
			global::Ixvotix.SignalLab.Native.TSLApplyRealConst._LoagVCLLibrary_();
			if(m_InUpdate == 0)
			OpenVcl("TSLApplyRealConst", FormInitSection);
			base._VCL_InitializeDefaults(FormInitSection);
		}

		/// <summary>
		/// Disposes the base on a failed initialization.
		/// </summary>
		public ApplyRealConst([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) :
			base(FormInitSection)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// A null root means FormInitSection false.
		/// </summary>
		public ApplyRealConst(global::System.ComponentModel.IComponent root) :
			base(root)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(root != null);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		public ApplyRealConst()
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false);
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		private void VclDispose()
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if(storage != null)
			{
				global::System.IDisposable disposable = storage as global::System.IDisposable;
				if(disposable != null)
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Base cleanup runs even if VclDispose throws.
		/// </summary>
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing)
		{
			if(Disposing)
			{
				try
				{
					VclDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
