/*
 * Adds a Frequency setting to SimpleFilter for the native TSLLowPass object. Frequency is read and
 * written through the native handle when one exists. With no handle, a write creates a private
 * __T_VCL_TMP_STORAGE__ that holds the value until VCL_PopulateFromStorage sends it to the native
 * object. VCL_PopulateStorage does the reverse, and each override ends by calling the base class
 * so it runs its own part.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Ixvotix.SignalLab
{
    [ToolboxItem(true)]
    [Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
    [TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    [ToolboxBitmap(typeof(LowPass))]
    [Description("Performs a LowPass filter over the input signal.")]
    public class LowPass : SimpleFilter
    {
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            // An existing storage object is reused, so a value set while there was no handle is
            // not overwritten.
            if (__VCL_TMP_Storage__ == null)
            {
                __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
                // Read before the field is assigned, so the getter still reaches the native object
                // rather than the new storage.
                if (Get_Own_Handle() != 0)
                    storage.Frequency.Set(Frequency);

                __VCL_TMP_Storage__ = storage;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        /// <summary>
        /// With a handle, the storage is detached first so the Frequency setter writes natively,
        /// and an unassigned value is skipped.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if (Get_Own_Handle() != 0)
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                {
                    __VCL_TMP_Storage__ = null;
                    if (storage.Frequency.IsAssigned())
                        Frequency = storage.Frequency.Get();

                    IDisposable disposable = storage as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
            }
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// Reads check storage, then the native double property, and otherwise return 0.
        /// </summary>
        [Description("Cutoff frequency.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(UITypeEditor))]
        public double Frequency
        {
            get
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.Frequency.Get();

                if (Get_Own_Handle() != 0)
                    return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Frequency");

                return 0d;
            }
            // Without a handle, the first write creates storage. While storage exists it receives
            // the value even if a handle is present.
            set
            {
                if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    storage.Frequency.Set(value);
                else
                    Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Frequency", value);
            }
        }

        /// <summary>
        /// Called from every constructor; it opens TSLLowPass only while m_InUpdate is 0, then runs
        /// base initialization.
        /// </summary>
        protected new void _VCL_InitializeDefaults(bool FormInitSection)
        {
            Native.TSLLowPass._LoagVCLLibrary_();
            if (m_InUpdate == 0)
                OpenVcl("TSLLowPass", FormInitSection);

            base._VCL_InitializeDefaults(FormInitSection);
        }

        public LowPass(bool FormInitSection)
            : base(FormInitSection)
        {
            _VCL_InitializeDefaults(FormInitSection);
        }

        /// <summary>
        /// Passes whether a root was given as FormInitSection.
        /// </summary>
        public LowPass(IComponent root)
            : base(root)
        {
            _VCL_InitializeDefaults(root != null);
        }

        public LowPass()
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
        /// ReleaseResources runs only when disposing; the finally block guarantees
        /// base.Dispose(true).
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

        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<double> Frequency;
        }
    }
}
