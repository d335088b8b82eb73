/*
 * Adds a Mask setting, the median mask size, to CommonRealFilter for the native TSLMedian object.
 * Mask goes to the native integer property when a handle exists. Otherwise a write is kept in a
 * private __T_VCL_TMP_STORAGE__ until VCL_PopulateFromStorage applies it. VCL_PopulateStorage
 * captures the live value into that storage, and both methods finish in the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Ixvotix.SignalLab.Native;

namespace Ixvotix.SignalLab
{
    [Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
    [ToolboxBitmap(typeof(Median))]
    [TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    [Description("Performs a Median Filter.")]
    [ToolboxItem(true)]
    public class Median : CommonRealFilter
    {
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            // Only the first call creates storage, so values written earlier without a handle are
            // preserved.
            if (__VCL_TMP_Storage__ == null)
            {
                __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
                // Captured before the field is set; otherwise the getter would read the fresh
                // storage instead of the native object.
                if (Get_Own_Handle() != 0)
                    storage.Mask.Set(Mask);

                __VCL_TMP_Storage__ = storage;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        public override void VCL_PopulateFromStorage()
        {
            if (Get_Own_Handle() != 0)
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                {
                    // Nulled before assignment so the Mask setter takes the native branch; an
                    // unassigned Mask leaves the native value alone.
                    __VCL_TMP_Storage__ = null;
                    if (storage.Mask.IsAssigned())
                        Mask = storage.Mask.Get();

                    IDisposable disposable = storage as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
            }
            base.VCL_PopulateFromStorage();
        }

        [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The Median Mask Size.")]
        [Browsable(true)]
        [DefaultValue(3)]
        public int Mask
        {
            // Falls back to 3, matching DefaultValue(3), when there is neither storage nor handle.
            get
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.Mask.Get();

                if (Get_Own_Handle() != 0)
                    return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Mask");

                return 3;
            }
            // A write with no handle creates storage. Any existing storage takes the value before
            // the native object does.
            set
            {
                if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    storage.Mask.Set(value);
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Mask", value);
            }
        }

        /// <summary>
        /// Opens the TSLMedian object only while m_InUpdate is 0, after calling
        /// TSLMedian._LoagVCLLibrary_, and then runs base initialization.
        /// </summary>
        protected new void _VCL_InitializeDefaults(bool FormInitSection)
        {
            TSLMedian._LoagVCLLibrary_();
            if (m_InUpdate == 0)
                OpenVcl("TSLMedian", FormInitSection);

            base._VCL_InitializeDefaults(FormInitSection);
        }

        public Median(bool FormInitSection)
            : base(FormInitSection)
        {
            _VCL_InitializeDefaults(FormInitSection);
        }

        /// <summary>
        /// Uses the presence of a root as the FormInitSection flag.
        /// </summary>
        public Median(IComponent root)
            : base(root)
        {
            _VCL_InitializeDefaults(root != null);
        }

        public Median()
        {
            _VCL_InitializeDefaults(false);
        }

        private void ReleaseResources()
        {
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if (storage != null)
            {
                IDisposable disposable = storage as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// Disposes the storage only when disposing is true, and still calls base.Dispose(true) if
        /// that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Holds the Mask value while the component has no native handle.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<int> Mask;
        }
    }
}
