/*
 * Holds the settings of a selection area drawn between two cursors: a Visible flag that is
 * buffered locally or read and written on a native object by name, plus a child DisplayBrush used
 * for painting. Visible follows buffer-or-native routing. Its getter prefers the buffer, its
 * setter creates a buffer when there is neither buffer nor handle, and VCL_PopulateStorage and
 * VCL_PopulateFromStorage move the value between the two. Every constructor creates the brush
 * under the name "Brush". Storage teardown and disposal are passed on to the brush alongside this
 * object's own buffer.
 */
using System;
namespace Ixvotix.PlotLab
{
    [System.ComponentModel.Description("Selection area between 2 cursors settings.")]
    [System.ComponentModel.ToolboxItem(false)]
    public class ScopeSelection : Vcl.VclProperty
    {
        /// <summary>
        /// Pending Visible value while it is not sent to a native object; when non-null, Visible
        /// reads and writes only this buffer.
        /// </summary>
        private ScopeSelection.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        /// <summary>
        /// Child brush; every constructor assigns it, and setting Brush replaces it with a new
        /// object.
        /// </summary>
        private Ixvotix.SignalLab.DisplayBrush __m_VCL_Brush;
        /// <summary>
        /// Whether Storage availabe
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Get_Has_Storage()
        {
            int hasStorage;
            // Reports only on this object's buffer; the brush child's storage is not considered.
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
        /// Copy ScopeSelection into storage
        /// </summary>
        /// <param name="InvalidateHandle">Invalidate handle</param>
        public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
        {
            ScopeSelection.__T_VCL_TMP_STORAGE__ storage;
            // An existing buffer is kept as it is so earlier buffered values survive. Without a
            // handle, the new buffer is left empty.
            if (__VCL_TMP_Storage__ == null)
            {
                storage = new ScopeSelection.__T_VCL_TMP_STORAGE__();
                if (Get_Own_Handle() != 0)
                {
                    storage.Visible.Set(Visible);
                }
                __VCL_TMP_Storage__ = storage;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        /// <summary>
        /// Copy storage back into ScopeSelection
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            ScopeSelection.__T_VCL_TMP_STORAGE__ storage;
            // Acts only when there is both a handle to write to and a buffer to drain.
            if ((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
            {
                storage = __VCL_TMP_Storage__;
                // Clearing the field first makes the Visible setter below go to the native handle
                // instead of back into this buffer.
                __VCL_TMP_Storage__ = null;
                // Visible is written only if it was explicitly set while buffered.
                if (storage.Visible.IsAssigned()) Visible = storage.Visible.Get();
                IDisposable disposable = storage as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// Specifies the Brush to be used for the painting of the selection.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Specifies the Brush to be used for the painting of the selection.")]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Ixvotix.SignalLab.DisplayBrush Brush
        {
            get
            {
                // Returns the field, which after a set is the newly built child, not the object
                // that was passed in.
                return __m_VCL_Brush;
            }
            set
            {
                // The old child is removed from this container, then a new one is built under the
                // same name "Brush" from the given value.
                Remove_VCL_Child(__m_VCL_Brush);
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush", value);
            }
        }

        /// <summary>
        /// Specifies if the selection is visible.
        /// </summary>
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Description("Specifies if the selection is visible.")]
        public bool Visible
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool result;
                // Resolution order is buffer, then native handle, then false for an instance that
                // has neither.
                if (__VCL_TMP_Storage__ != null)
                {
                    result = __VCL_TMP_Storage__.Visible.Get();
                }
                else if (Get_Own_Handle() != 0)
                {
                    int visible;
                    int nativeValue = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Visible");
                    // Any nonzero native integer, for example 3, counts as visible; 0 counts as
                    // hidden.
                    if (nativeValue != 0)
                    {
                        visible = 1;
                    }
                    else
                    {
                        visible = 0;
                    }
                    result = visible != 0;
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
                // With no handle and no buffer, a buffer is created so the value stays local. With
                // a buffer present, the value always goes into it, even if a handle exists.
                if ((Get_Own_Handle() == 0)
                 && (__VCL_TMP_Storage__ == null))
                {
                    __VCL_TMP_Storage__ = new ScopeSelection.__T_VCL_TMP_STORAGE__();
                }
                if (__VCL_TMP_Storage__ != null)
                {
                    __VCL_TMP_Storage__.Visible.Set(value);
                }
                else
                {
                    // true is sent as 1 and false as 0.
                    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Visible", value ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// Kill internal storage
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            // Drops any pending Visible value without applying it, then has the brush child drop
            // its own storage before the base does.
            if (__VCL_TMP_Storage__ != null)
            {
                IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
                if (disposable != null) disposable.Dispose();
                __VCL_TMP_Storage__ = null;
            }
            __m_VCL_Brush.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

		/// <summary>
		/// Makes a brush but no buffer; Visible is buffered later only if set while Get_Own_Handle
		/// returns 0.
		/// </summary>
		public ScopeSelection(int handle) : base(handle)
		{
			// If anything in the try block throws, constructed stays false and base.Dispose(true)
			// releases the partly built base before the exception continues.
			bool constructed = false;
			try
			{
				__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush");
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
        /// Copying constructor. A buffer is created first when the container is buffering, so
        /// copied values are stored in it.
        /// </summary>
        public ScopeSelection(Vcl.IVclContainer container, int handle, ScopeSelection other) : base(container, handle, other)
        {
            bool constructed = false;
            try
            {
                if (container.Get_Has_Storage())
                {
                    __VCL_TMP_Storage__ = new ScopeSelection.__T_VCL_TMP_STORAGE__();
                }
                if (other == null)
                {
                    // Without a source, the brush starts fresh and Visible keeps its default.
                    __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush");
                    constructed = true;
                    return;
                }
                // The brush is built from the source's brush before the source's storage is
                // examined, so it is copied even when the source has neither buffer nor handle.
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush", other.Brush);
                if (other.__VCL_TMP_Storage__ != null)
                {
                    // A buffering source contributes Visible only if it was assigned there.
                    if (other.__VCL_TMP_Storage__.Visible.IsAssigned()) Visible = other.__VCL_TMP_Storage__.Visible.Get();
                    constructed = true;
                    return;
                }
                else if (!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
                {
                    // The source has neither buffer nor handle, so there is no Visible value to
                    // read.
                    constructed = true;
                    return;
                }
                // Here the source has a handle but no buffer, so its getter reads the native
                // value.
                Visible = other.Visible;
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
        /// Buffers from the start when the container does, then always makes a fresh brush.
        /// </summary>
        public ScopeSelection(Vcl.IVclContainer container, int handle) : base(container, handle)
        {
            bool constructed = false;
            try
            {
                if (container.Get_Has_Storage())
                {
                    __VCL_TMP_Storage__ = new ScopeSelection.__T_VCL_TMP_STORAGE__();
                }
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush");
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
        public ScopeSelection(Vcl.IVclContainer container, string property_name, ScopeSelection other) : base(container, property_name, other)
        {
            bool constructed = false;
            try
            {
                if (container.Get_Has_Storage())
                {
                    __VCL_TMP_Storage__ = new ScopeSelection.__T_VCL_TMP_STORAGE__();
                }
                if (other == null)
                {
                    __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush");
                    constructed = true;
                    return;
                }
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush", other.Brush);
                if (other.__VCL_TMP_Storage__ != null)
                {
                    if (other.__VCL_TMP_Storage__.Visible.IsAssigned()) Visible = other.__VCL_TMP_Storage__.Visible.Get();
                    constructed = true;
                    return;
                }
                else if (!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
                {
                    constructed = true;
                    return;
                }
                Visible = other.Visible;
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

        public ScopeSelection(Vcl.IVclContainer container, string property_name) : base(container, property_name)
        {
            bool constructed = false;
            try
            {
                if (container.Get_Has_Storage())
                {
                    __VCL_TMP_Storage__ = new ScopeSelection.__T_VCL_TMP_STORAGE__();
                }
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush");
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

        public ScopeSelection(Vcl.IVclContainer container) : base(container)
        {
            bool constructed = false;
            try
            {
                if (container.Get_Has_Storage())
                {
                    __VCL_TMP_Storage__ = new ScopeSelection.__T_VCL_TMP_STORAGE__();
                }
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush");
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

        public ScopeSelection()
        {
            bool constructed = false;
            try
            {
                // Always buffers, and the buffer is created before the brush.
                __VCL_TMP_Storage__ = new ScopeSelection.__T_VCL_TMP_STORAGE__();
                __m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush(this, "Brush");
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

        private void ReleaseResources()
        {
            // Does nothing once m_IsDisposed is set. Otherwise it disposes the buffer if it
            // implements IDisposable and disposes the brush when present, leaving both fields set.
            if (m_IsDisposed)
            {
                return;
            }
            if (__VCL_TMP_Storage__ != null)
            {
                IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            if (__m_VCL_Brush != null)
            {
                ((IDisposable)(__m_VCL_Brush)).Dispose();
            }
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, the buffer and brush are released first and base.Dispose(true)
            // runs in finally even if that throws. With false, only the base is called and the
            // child objects are left alone.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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
        /// Buffer record for Visible; the slot keeps the value and whether it was Set, which
        /// IsAssigned reports.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<bool> Visible;
        }
    }
}
