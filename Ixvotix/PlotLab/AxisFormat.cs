/*
 * Holds three axis label formatting settings: precision mode, digit count and a fixed-precision
 * flag. Each lives either on a native object, reached by property name through Vcl.Native.Access,
 * or in a private buffer. Getters read the buffer when one exists and otherwise ask the native
 * side. Setters create a buffer when there is neither buffer nor handle, then write to whichever
 * side is active. VCL_PopulateStorage snapshots native values into a new buffer, and
 * VCL_PopulateFromStorage writes the assigned buffered values back once a handle exists and then
 * drops the buffer. Constructors that take another instance copy its settings through the same
 * setters.
 */
using System;
namespace Ixvotix.PlotLab
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Axis format settings.")]
    public class AxisFormat : Vcl.VclProperty
    {
        /// <summary>
        /// Pending values kept while the settings are not sent to a native object. When non-null,
        /// every getter and setter uses this buffer instead of the native handle, even if a handle
        /// exists, until VCL_PopulateFromStorage or VCL_DestroyIntStorge clears it.
        /// </summary>
        private AxisFormat.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        /// <summary>
        /// Whether Storage availabe
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Get_Has_Storage()
        {
            int hasStorage;
            // True exactly when a buffer exists; whether a native handle is present plays no part
            // here.
            if (__VCL_TMP_Storage__ != null)
            {
                hasStorage = 1;
            }
            else
            {
                hasStorage = 0;
            }
            return hasStorage != 0;
        }

        /// <summary>
        /// Copy AxisFormat into storage
        /// </summary>
        /// <param name="InvalidateHandle">Invalidate handle</param>
        public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
        {
            AxisFormat.__T_VCL_TMP_STORAGE__ storage;
            // An existing buffer is left as it is, so values already buffered are not overwritten
            // by a second call. The base call runs either way.
            if (__VCL_TMP_Storage__ == null)
            {
                storage = new AxisFormat.__T_VCL_TMP_STORAGE__();
                // Without a handle the new buffer stays empty with nothing marked assigned, so a
                // later VCL_PopulateFromStorage writes none of these settings back.
                if (Get_Own_Handle() != 0)
                {
                    storage.PrecisionMode.Set(this.PrecisionMode);
                    storage.Precision.Set(Precision);
                    storage.FixedPrecision.Set(FixedPrecision);
                }
                __VCL_TMP_Storage__ = storage;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        /// <summary>
        /// Copy storage back into AxisFormat
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            AxisFormat.__T_VCL_TMP_STORAGE__ storage;
            // Needs both a handle to write to and a buffer to read from; otherwise only the base
            // class is called.
            if ((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
            {
                storage = __VCL_TMP_Storage__;
                // The field is cleared before the setters run so that they see no buffer and send
                // each value to the native object, instead of writing it back into the buffer
                // being drained.
                __VCL_TMP_Storage__ = null;
                // Only values that were explicitly set are applied; unset ones keep what the
                // native object already holds.
                if (storage.PrecisionMode.IsAssigned()) this.PrecisionMode = storage.PrecisionMode.Get();
                if (storage.Precision.IsAssigned()) Precision = storage.Precision.Get();
                if (storage.FixedPrecision.IsAssigned()) FixedPrecision = storage.FixedPrecision.Get();
                IDisposable disposable = storage as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// Specifies the precision mode(General or Scientific).
        /// </summary>
        [System.ComponentModel.DefaultValue(PrecisionMode.Variable)]
        [System.ComponentModel.Description("Specifies the precision mode(General or Scientific).")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public PrecisionMode PrecisionMode
        {
            get
            {
                // The buffer wins whenever it exists. Otherwise the native integer is read and
                // cast to the enum; unlike Precision and FixedPrecision, this getter has no
                // zero-handle fallback value.
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.PrecisionMode.Get();

                return (PrecisionMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PrecisionMode" );
            }
            set
            {
                // With no handle and no buffer, a buffer is created on demand, so a value set on a
                // detached instance stays local. With a handle, the value goes native only if no
                // buffer is pending.
                if ((Get_Own_Handle() == 0)
                 && (__VCL_TMP_Storage__ == null))
                {
                    __VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
                }
                if (__VCL_TMP_Storage__ != null)
                {
                    __VCL_TMP_Storage__.PrecisionMode.Set(value);
                }
                else
                {
                    // The enum is sent as its underlying integer, matching the cast in the getter.
                    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "PrecisionMode", (int)(value));
                }
            }
        }

        /// <summary>
        /// Number of digits after the decimal point.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Number of digits after the decimal point.")]
        public int Precision
        {
            get
            {
                int result;
                // Resolution order is buffer, then native handle, then 0 for an instance that has
                // neither.
                if (__VCL_TMP_Storage__ != null)
                {
                    result = __VCL_TMP_Storage__.Precision.Get();
                }
                else if (Get_Own_Handle() != 0)
                {
                    result = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Precision");
                }
                else
                {
                    result = 0;
                }
                return result;
            }
            set
            {
                // Same routing as PrecisionMode: a lazily created buffer when detached, the native
                // property only when a handle exists and no buffer does.
                if ((Get_Own_Handle() == 0)
                 && (__VCL_TMP_Storage__ == null))
                {
                    __VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
                }
                if (__VCL_TMP_Storage__ != null)
                {
                    __VCL_TMP_Storage__.Precision.Set(value);
                }
                else
                {
                    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Precision", value);
                }
            }
        }

        /// <summary>
        /// Enables fixed precision for the labels.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Enables fixed precision for the labels.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public bool FixedPrecision
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool result;
                if (__VCL_TMP_Storage__ != null)
                {
                    result = __VCL_TMP_Storage__.FixedPrecision.Get();
                }
                else if (Get_Own_Handle() != 0)
                {
                    int flag;
                    // The native side holds the flag as an integer; any nonzero value such as 2
                    // reads as true, and 0 reads as false.
                    if (Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "FixedPrecision") != 0)
                    {
                        flag = 1;
                    }
                    else
                    {
                        flag = 0;
                    }
                    result = flag != 0;
                }
                else
                {
                    result = false;
                }
                return result;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if ((Get_Own_Handle() == 0)
                 && (__VCL_TMP_Storage__ == null))
                {
                    __VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
                }
                if (__VCL_TMP_Storage__ != null)
                {
                    __VCL_TMP_Storage__.FixedPrecision.Set(value);
                }
                else
                {
                    // true is written as 1 and false as 0.
                    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "FixedPrecision", value ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// Kill internal storage
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            // Discards pending values without applying them, unlike VCL_PopulateFromStorage;
            // afterwards the getters fall back to the native handle or defaults.
            if (__VCL_TMP_Storage__ != null)
            {
                IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
                if (disposable != null) disposable.Dispose();
                __VCL_TMP_Storage__ = null;
            }
            base.VCL_DestroyIntStorge();
        }

		/// <summary>
		/// Creates no buffer, so values are buffered later only if a setter runs while
		/// Get_Own_Handle returns 0.
		/// </summary>
		public AxisFormat(int handle) : base(handle)
		{
		}

		/// <summary>
		/// Copies another instance's settings. A buffer is created first when the container is
		/// buffering, so the copied values land in it rather than on the native side.
		/// </summary>
		public AxisFormat(Vcl.IVclContainer container, int handle, AxisFormat other) : base(container, handle, other)
		{
			// If any step throws, constructed stays false and the finally block calls
			// base.Dispose(true) to release the partly built base before the exception continues.
			bool constructed = false;
			try
			{
				if (container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
				}
				if (other == null)
				{
					constructed = true;
					return;
				}
				// A buffering source contributes only its assigned values; unassigned ones keep
				// this instance's current values.
				if (other.__VCL_TMP_Storage__ != null)
				{
					if (other.__VCL_TMP_Storage__.PrecisionMode.IsAssigned()) this.PrecisionMode = other.__VCL_TMP_Storage__.PrecisionMode.Get();
					if (other.__VCL_TMP_Storage__.Precision.IsAssigned()) Precision = other.__VCL_TMP_Storage__.Precision.Get();
					if (other.__VCL_TMP_Storage__.FixedPrecision.IsAssigned()) FixedPrecision = other.__VCL_TMP_Storage__.FixedPrecision.Get();
					constructed = true;
					return;
				}
				else if (!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
				{
					constructed = true;
					return;
				}
				// Here the source has no buffer but does have a handle, so its getters read native
				// values.
				this.PrecisionMode = other.PrecisionMode;
				Precision = other.Precision;
				FixedPrecision = other.FixedPrecision;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Buffers from the start only when the container has a buffer; otherwise a setter creates
		/// one later if no handle exists.
		/// </summary>
		public AxisFormat(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			bool constructed = false;
			try
			{
				if (!container.Get_Has_Storage())
				{
					constructed = true;
					return;
				}
				__VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Same copy rules as the handle-based copy constructor, with the base built from a
		/// property name instead of a handle.
		/// </summary>
		public AxisFormat(Vcl.IVclContainer container, string property_name, AxisFormat other) : base(container, property_name, other)
		{
			bool constructed = false;
			try
			{
				if (container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
				}
				if (other == null)
				{
					constructed = true;
					return;
				}
				if (other.__VCL_TMP_Storage__ != null)
				{
					if (other.__VCL_TMP_Storage__.PrecisionMode.IsAssigned()) this.PrecisionMode = other.__VCL_TMP_Storage__.PrecisionMode.Get();
					if (other.__VCL_TMP_Storage__.Precision.IsAssigned()) Precision = other.__VCL_TMP_Storage__.Precision.Get();
					if (other.__VCL_TMP_Storage__.FixedPrecision.IsAssigned()) FixedPrecision = other.__VCL_TMP_Storage__.FixedPrecision.Get();
					constructed = true;
					return;
				}
				else if (!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
				{
					constructed = true;
					return;
				}
				this.PrecisionMode = other.PrecisionMode;
				Precision = other.Precision;
				FixedPrecision = other.FixedPrecision;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public AxisFormat(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
			bool constructed = false;
			try
			{
				if (!container.Get_Has_Storage())
				{
					constructed = true;
					return;
				}
				__VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public AxisFormat(Vcl.IVclContainer container) : base(container)
		{
			bool constructed = false;
			try
			{
				if (!container.Get_Has_Storage())
				{
					constructed = true;
					return;
				}
				__VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Always buffers, so every value set before VCL_PopulateFromStorage runs with a handle
		/// stays local.
		/// </summary>
		public AxisFormat()
		{
			bool constructed = false;
			try
			{
				__VCL_TMP_Storage__ = new AxisFormat.__T_VCL_TMP_STORAGE__();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Returns at once when m_IsDisposed is set; the buffer field itself is not cleared here.
		/// </summary>
		private void ReleaseStorage()
		{
			if (m_IsDisposed)
			{
				return;
			}
			if (__VCL_TMP_Storage__ != null)
			{
				IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
				if (disposable != null) disposable.Dispose();
			}
		}

		/// <summary>
		/// With disposing true, the buffer is released first and base.Dispose(true) runs in finally
		/// even if that throws. With false, only the base is called and managed fields are left
		/// alone.
		/// </summary>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseStorage();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

        /// <summary>
        /// Buffer record with one slot per setting. Each slot keeps a value and whether it was ever
        /// Set, which IsAssigned reports.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<PrecisionMode> PrecisionMode;
            public Vcl.VclTmpStorage<int> Precision;
            public Vcl.VclTmpStorage<bool> FixedPrecision;
        }
    }
}
