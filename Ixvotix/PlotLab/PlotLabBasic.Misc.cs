/*
 * Keeps an X-axis scale mode either in a private temporary store or on the native object behind a
 * handle. While Get_Own_Handle() returns 0, setting ScaleMode writes into the store. Once a handle
 * exists, VCL_PopulateFromStorage moves an assigned value onto the native property and drops the
 * store, and VCL_PopulateStorage does the reverse by taking a snapshot of the native value into a
 * new store. Reads and writes check the store first, so whether it is null decides where each one
 * goes. Constructors decide at the start whether to begin with a store, and the copy constructors
 * bring over another axis's value from wherever it is held.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Vcl;
namespace Ixvotix.PlotLab
{
    [ToolboxItem(false)]
    [Description("Visual X axis.")]
    public class DisplayXAxis : BasicDisplayXAxis
    {
        /// <summary>
        /// Null means ScaleMode goes through the native handle, and non-null means it is held here.
        /// The setter, the constructors or VCL_PopulateStorage create it; VCL_PopulateFromStorage
        /// and VCL_DestroyIntStorge clear it.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            if(__VCL_TMP_Storage__ == null)
            {
                var storage = new __T_VCL_TMP_STORAGE__();
                // The field is still null at this point, so the ScaleMode getter reads the live
                // native value. With no handle there is nothing to read, and the slot starts
                // unassigned.
                if(Get_Own_Handle() != 0)
                    storage.ScaleMode.Set(ScaleMode);

                __VCL_TMP_Storage__ = storage;
            }

            base.VCL_PopulateStorage(InvalidateHandle);
        }

        public override void VCL_PopulateFromStorage()
        {
            if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
            {
                var storage = __VCL_TMP_Storage__;
                // The field is cleared before the assignment below so the setter, seeing a handle
                // and no store, writes through to the native property instead of back into this
                // store.
                __VCL_TMP_Storage__ = null;
                if(storage.ScaleMode.IsAssigned())
                    ScaleMode = storage.ScaleMode.Get();

                var disposable = storage as System.IDisposable;
                if(disposable != null)
                    disposable.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }

        [Browsable(true)]
        [Description("Specifies the scale mode - logarithmic or linear.")]
        [DefaultValue(ScaleMode.Linear)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public ScaleMode ScaleMode
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ScaleMode.Get();

				return (ScaleMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ScaleMode" );
			}
			set
			{
                // Without a handle the value cannot reach the native side, so a store is made to
                // hold it. With a handle, an existing store still takes the value ahead of the
                // native call.
                if(Get_Own_Handle() == 0)
                    if(__VCL_TMP_Storage__ == null)
                        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if(__VCL_TMP_Storage__ != null)
                    __VCL_TMP_Storage__.ScaleMode.Set(value);
                else
				    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ScaleMode", (Int32)value);
			}
		}

		/// <summary>
		/// The store is released and cleared without being applied anywhere, so a pending ScaleMode
		/// is dropped; from then on the getter reads from the native handle.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
            if(__VCL_TMP_Storage__ != null)
            {
                var disposable = __VCL_TMP_Storage__ as System.IDisposable;
                if(disposable != null)
                    disposable.Dispose();

                __VCL_TMP_Storage__ = null;
            }

			base.VCL_DestroyIntStorge();
		}

        private class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<ScaleMode> ScaleMode;
        }

        public DisplayXAxis(int handle) : base(handle)
        {
        }

        /// <summary>
        /// The source is copied in this order: its store wins if it has one, and only an assigned
        /// ScaleMode is copied; if it has neither store nor handle there is nothing to read;
        /// otherwise its live ScaleMode is read. Assigning through the property routes the value to
        /// this axis's store or native object by the usual rule. Any failure disposes the partly
        /// built axis and rethrows.
        /// </summary>
        public DisplayXAxis(Vcl.IVclContainer container, int handle, DisplayXAxis other) : base(container, handle, other)
        {
            try
            {
                if(container.Get_Has_Storage())
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if(other == null)
			        return;

                if(other.__VCL_TMP_Storage__ != null)
                {
                    if(other.__VCL_TMP_Storage__.ScaleMode.IsAssigned())
                        ScaleMode = other.__VCL_TMP_Storage__.ScaleMode.Get();

                    return;
                }

                if((!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0))
                    return;

                ScaleMode = other.ScaleMode;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public DisplayXAxis(Vcl.IVclContainer container, int handle): base(container, handle)
        {
            try
            {
                if(!container.Get_Has_Storage())
                    return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The copy rules match the handle-based copy constructor, but the base is bound by
        /// property name.
        /// </summary>
        public DisplayXAxis(Vcl.IVclContainer container, String property_name, DisplayXAxis other) : base(container, property_name, other)
        {
            try
            {
                if(container.Get_Has_Storage())
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if(other == null)
			        return;

                if(other.__VCL_TMP_Storage__ != null)
                {
                    if(other.__VCL_TMP_Storage__.ScaleMode.IsAssigned())
                        ScaleMode = other.__VCL_TMP_Storage__.ScaleMode.Get();

                    return;
                }

                if((!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0))
                    return;

                ScaleMode = other.ScaleMode;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public DisplayXAxis(Vcl.IVclContainer container, String property_name): base(container, property_name)
        {
            try
            {
                if(!container.Get_Has_Storage())
                    return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public DisplayXAxis(Vcl.IVclContainer container): base(container)
        {
            try
            {
                if(!container.Get_Has_Storage())
                    return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// With no container to ask, this axis always starts with a store and holds ScaleMode
        /// locally.
        /// </summary>
        public DisplayXAxis()
        {
            try
            {
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

	    private void FreeObjects()
	    {
		    // A second disposal does nothing. Unlike VCL_DestroyIntStorge, this does not clear the
		    // field.
		    if(m_IsDisposed)
			    return;

            if(__VCL_TMP_Storage__ != null)
            {
                var disposable = __VCL_TMP_Storage__ as System.IDisposable;

                if(disposable != null)
                    disposable.Dispose();
            }
	    }		// FreeObjects

	    protected override void Dispose(bool disposing)
	    {
		    if(disposing)
		    {
			    try
			    {
				    FreeObjects();
			    }
			    finally
			    {
				    base.Dispose(true);
			    }
		    }
		    else
			    base.Dispose(false);
	    }		// Dispose
    }
}
