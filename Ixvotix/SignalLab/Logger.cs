/*
 * Exposes a natively implemented component, described as recording the signal to a file, with its
 * pins, settings and events available to the designer and to code. Each setting (FileName,
 * Enabled, Ceiling) goes to the native object through its handle when one exists; without a
 * handle, a write is held in a private __T_VCL_TMP_STORAGE__ instance. VCL_PopulateStorage copies
 * live settings into that storage, and VCL_PopulateFromStorage writes stored values back once a
 * handle exists and then re-checks the event bindings. The Progress and FileClose events keep a
 * managed delegate chain and report each change to a dispatcher tied to the handle. Construction
 * opens the native object and creates four pins, which Dispose unregisters and releases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using OpenWire.Proxy;

namespace Ixvotix.SignalLab
{
    /// <summary>
    /// The settings and the logged-sample count live in the native object reached through
    /// Get_Own_Handle and Get_VCL_Handle; this class forwards to it or buffers for it.
    /// </summary>
    [ToolboxBitmap(typeof(Logger))]
    [TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    [Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
    [Description("Records the signal to file.")]
    [ToolboxItem(true)]
    public class Logger : Vcl.VclComponent
    {
        /// <summary>
        /// Backing fields for the four pins, created in _VCL_InitializeDefaults and replaced
        /// whenever a pin property is assigned.
        /// </summary>
        private SinkPin __m_VCL_InputPin;
        private SinkPin __m_VCL_FileNamePin;
        private SourcePin __m_VCL_ProgressPin;
        private SinkPin __m_VCL_EnablePin;
        /// <summary>
        /// Managed delegate chain for Progress, kept so VCL_PopulateFromStorage can hand the whole
        /// chain to the dispatcher once a handle exists.
        /// </summary>
        private ProgressEvent __m_VCL_OnProgress;
        /// <summary>
        /// Carries OnProgress subscriptions to the native object; it must exist before any handler
        /// is added, because the add accessor calls it directly.
        /// </summary>
        private Native.SLLogger._ProgressEvent_ __m_VCL_OnProgressDispatch;
        /// <summary>
        /// Delegate chain and dispatcher for FileClose, used the same way as the Progress pair
        /// above.
        /// </summary>
        private EventHandler __m_VCL_OnFileClose;
        private Native.SLLogger._EventHandler_ __m_VCL_OnFileCloseDispatch;
        /// <summary>
        /// Null means settings go straight to the native object, or fall back to defaults when
        /// there is no handle either.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        /// <summary>
        /// True while settings are held in temporary storage rather than in the native object.
        /// </summary>
        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        /// <summary>
        /// Copies the current settings into temporary storage, then passes InvalidateHandle on to
        /// the base implementation.
        /// </summary>
        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            // Runs only once: an existing storage object, possibly holding values written while
            // there was no handle, is kept as it is.
            if (__VCL_TMP_Storage__ == null)
            {
                __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
                // The values are read before the field is assigned, so the getters still reach the
                // native object instead of the new, empty storage. Without a handle nothing is
                // copied.
                if (Get_Own_Handle() != 0)
                {
                    storage.FileName.Set(FileName);
                    storage.Enabled.Set(Enabled);
                    storage.Ceiling.Set(Ceiling);
                }
                __VCL_TMP_Storage__ = storage;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        /// <summary>
        /// Runs only when a handle exists. It writes each stored value that was assigned back to
        /// the native object, drops the storage, and refreshes both event dispatchers.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if (Get_Own_Handle() != 0)
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                {
                    // Cleared before the setters run so that they take the native branch; if it
                    // stayed set, each assignment would just go back into the storage being
                    // emptied.
                    __VCL_TMP_Storage__ = null;
                    // Only assigned values are pushed, so any setting left unset keeps whatever
                    // the native object already holds.
                    if (storage.FileName.IsAssigned())
                        FileName = storage.FileName.Get();

                    if (storage.Enabled.IsAssigned())
                        Enabled = storage.Enabled.Get();

                    if (storage.Ceiling.IsAssigned())
                        Ceiling = storage.Ceiling.Get();

                    IDisposable disposable = storage as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                // Hands each dispatcher the current handle with the complete delegate chain held
                // in its backing field.
                __m_VCL_OnProgressDispatch.CheckReff(Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress);
                __m_VCL_OnFileCloseDispatch.CheckReff(Get_Own_Handle(), "OnFileClose", __m_VCL_OnFileClose);
            }
            // Called whether or not a handle exists, so the base class runs its own restore in
            // both cases.
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// The accessors combine or remove the delegate and store the resulting chain, then pass
        /// that whole chain and the current handle to the dispatcher. Removing the last handler
        /// leaves null, and null is what RemoveReff receives.
        /// </summary>
        [Description("Logging progress notification event.")]
        public event ProgressEvent Progress
        {
            add
            {
                ProgressEvent handler = (ProgressEvent)Delegate.Combine(__m_VCL_OnProgress, value);
                __m_VCL_OnProgress = handler;
                __m_VCL_OnProgressDispatch.AddReff(Get_Own_Handle(), "OnProgress", handler);
            }
            remove
            {
                ProgressEvent handler = (ProgressEvent)Delegate.Remove(__m_VCL_OnProgress, value);
                __m_VCL_OnProgress = handler;
                __m_VCL_OnProgressDispatch.RemoveReff(Get_Own_Handle(), "OnProgress", handler);
            }
        }

        /// <summary>
        /// Same pattern as Progress, using the FileClose chain and its dispatcher under the name
        /// OnFileClose.
        /// </summary>
        [Description("Occurs when the file is closed.")]
        public event EventHandler FileClose
        {
            add
            {
                EventHandler handler = (EventHandler)Delegate.Combine(__m_VCL_OnFileClose, value);
                __m_VCL_OnFileClose = handler;
                __m_VCL_OnFileCloseDispatch.AddReff(Get_Own_Handle(), "OnFileClose", handler);
            }
            remove
            {
                EventHandler handler = (EventHandler)Delegate.Remove(__m_VCL_OnFileClose, value);
                __m_VCL_OnFileClose = handler;
                __m_VCL_OnFileCloseDispatch.RemoveReff(Get_Own_Handle(), "OnFileClose", handler);
            }
        }

        /// <summary>
        /// The getter returns the pin created at initialization. The setter builds a new SinkPin
        /// from this component, the fixed name and the assigned value, then registers it.
        /// </summary>
        [Browsable(true)]
        [Category("OpenWire")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The Input Pin of the Logger.")]
        public SinkPin InputPin
        {
            get { return __m_VCL_InputPin; }
            set
            {
                __m_VCL_InputPin = new SinkPin(this, "InputPin", value);
                Pin.OWPinRegister(InputPin);
            }
        }

        [Browsable(true)]
        [Description("The File Name pin of the Logger.")]
        [Category("OpenWire")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public SinkPin FileNamePin
        {
            get { return __m_VCL_FileNamePin; }
            set
            {
                __m_VCL_FileNamePin = new SinkPin(this, "FileNamePin", value);
                Pin.OWPinRegister(FileNamePin);
            }
        }

        /// <summary>
        /// The only source pin among the four; its setter follows the same rebuild-and-register
        /// pattern with SourcePin.
        /// </summary>
        [Description("The logging Progress Pin of the logger.")]
        [Category("OpenWire")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public SourcePin ProgressPin
        {
            get { return __m_VCL_ProgressPin; }
            set
            {
                __m_VCL_ProgressPin = new SourcePin(this, "ProgressPin", value);
                Pin.OWPinRegister(ProgressPin);
            }
        }

        [Category("OpenWire")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The enable pin of the logger.")]
        [Browsable(true)]
        public SinkPin EnablePin
        {
            get { return __m_VCL_EnablePin; }
            set
            {
                __m_VCL_EnablePin = new SinkPin(this, "EnablePin", value);
                Pin.OWPinRegister(EnablePin);
            }
        }

        /// <summary>
        /// Reads come from storage first, then from the native string property; with neither, they
        /// return an empty string, matching DefaultValue.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        [Browsable(true)]
        [Description("Name of the file to be Recorded.")]
        public string FileName
        {
            get
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.FileName.Get();

                if (Get_Own_Handle() != 0)
                    return Vcl.Native.Access.VCL_GetStringProperty(Get_VCL_Handle(), "FileName");

                return "";
            }
            // With no handle and no storage, a write creates storage so the value lasts until
            // VCL_PopulateFromStorage. While storage exists, writes go there even if a handle
            // exists; otherwise they go to the native object.
            set
            {
                if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    storage.FileName.Set(value);
                else
                    Vcl.Native.Access.VCL_SetStringProperty(Get_VCL_Handle(), "FileName", value);
            }
        }

        /// <summary>
        /// Held natively as an integer: any nonzero value reads as true, and writes send 1 or 0.
        /// With neither storage nor handle it reads true, matching DefaultValue(true).
        /// </summary>
        [DefaultValue(true)]
        [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [Description("Enables or disables the Logger.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Enabled
        {
            get
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.Enabled.Get();

                if (Get_Own_Handle() != 0)
                    return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled") != 0;

                return true;
            }
            set
            {
                if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    storage.Enabled.Set(value);
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", value ? 1 : 0);
            }
        }

        /// <summary>
        /// Limit on recorded samples; it reads 0 when there is neither storage nor handle, and
        /// writes follow the same storage-or-native rule as FileName.
        /// </summary>
        [Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [Description("The maximum number of samples to be recorded.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public long Ceiling
        {
            get
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.Ceiling.Get();

                if (Get_Own_Handle() != 0)
                    return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Ceiling");

                return 0L;
            }
            set
            {
                if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                // The native write casts to int, which in an unchecked context keeps only the low
                // 32 bits, so 5000000000 would be sent as 705032704. Storage keeps the full long
                // until it is pushed through this same setter.
                if (storage != null)
                    storage.Ceiling.Set(value);
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Ceiling", (int)value);
            }
        }

        /// <summary>
        /// Read from the native object on every access. It bypasses temporary storage and is hidden
        /// from the property grid and from serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Count of logged samples.")]
        [Browsable(false)]
        public long Logged
        {
            get { return Native.TSLLogger.GetVC_Logged(Get_Own_Handle()); }
        }

        /// <summary>
        /// Registers all four pins before the base class's; _VCL_UnRegisterPins below mirrors this
        /// with OWPinDeleted in the same order.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
            Pin.OWPinRegister(InputPin);
            Pin.OWPinRegister(FileNamePin);
            Pin.OWPinRegister(ProgressPin);
            Pin.OWPinRegister(EnablePin);
            base._VCL_RegisterPins();
        }

        public override void _VCL_UnRegisterPins()
        {
            Pin.OWPinDeleted(InputPin);
            Pin.OWPinDeleted(FileNamePin);
            Pin.OWPinDeleted(ProgressPin);
            Pin.OWPinDeleted(EnablePin);
            base._VCL_UnRegisterPins();
        }

        /// <summary>
        /// Hides the base method with new and is called from every constructor. It calls
        /// TSLLogger._LoagVCLLibrary_, and opens the TSLLogger object only while m_InUpdate is 0.
        /// It then creates the dispatchers and pins, and lets the base class finish.
        /// </summary>
        protected new void _VCL_InitializeDefaults(bool FormInitSection)
        {
            Native.TSLLogger._LoagVCLLibrary_();
            if (m_InUpdate == 0)
                OpenVcl("TSLLogger", FormInitSection);

            // Created before the pins and before any event accessor can run, since add and remove
            // use them without a null check.
            __m_VCL_OnProgressDispatch = new Native.SLLogger._ProgressEvent_(this);
            __m_VCL_OnFileCloseDispatch = new Native.SLLogger._EventHandler_(this);
            // Each pin is created without an initial value and registered right away.
            __m_VCL_InputPin = new SinkPin(this, "InputPin");
            Pin.OWPinRegister(InputPin);
            __m_VCL_FileNamePin = new SinkPin(this, "FileNamePin");
            Pin.OWPinRegister(FileNamePin);
            __m_VCL_ProgressPin = new SourcePin(this, "ProgressPin");
            Pin.OWPinRegister(ProgressPin);
            __m_VCL_EnablePin = new SinkPin(this, "EnablePin");
            Pin.OWPinRegister(EnablePin);
            base._VCL_InitializeDefaults(FormInitSection);
        }

        public Logger(bool FormInitSection)
            : base(FormInitSection)
        {
            _VCL_InitializeDefaults(FormInitSection);
        }

        /// <summary>
        /// Passes whether a root was supplied as the FormInitSection flag.
        /// </summary>
        public Logger(IComponent root)
            : base(root)
        {
            _VCL_InitializeDefaults(root != null);
        }

        public Logger()
        {
            _VCL_InitializeDefaults(false);
        }

        /// <summary>
        /// Releases storage first, then pin registrations and event dispatcher bindings, and
        /// finally the pin objects; each pin is unregistered before it is disposed.
        /// </summary>
        private void ReleaseResources()
        {
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if (storage != null)
            {
                IDisposable disposableStorage = storage as IDisposable;
                if (disposableStorage != null)
                    disposableStorage.Dispose();
            }

            Pin.OWPinDeleted(InputPin);
            Pin.OWPinDeleted(FileNamePin);
            Pin.OWPinDeleted(ProgressPin);
            Pin.OWPinDeleted(EnablePin);
            // Clears both event bindings using the handle current at disposal.
            __m_VCL_OnProgressDispatch.ClearReff(Get_Own_Handle(), "OnProgress");
            __m_VCL_OnFileCloseDispatch.ClearReff(Get_Own_Handle(), "OnFileClose");

            IDisposable inputPin = __m_VCL_InputPin as IDisposable;
            if (inputPin != null)
                inputPin.Dispose();

            IDisposable fileNamePin = __m_VCL_FileNamePin as IDisposable;
            if (fileNamePin != null)
                fileNamePin.Dispose();

            IDisposable progressPin = __m_VCL_ProgressPin as IDisposable;
            if (progressPin != null)
                progressPin.Dispose();

            IDisposable enablePin = __m_VCL_EnablePin as IDisposable;
            if (enablePin != null)
                enablePin.Dispose();
        }

        /// <summary>
        /// Cleanup runs only when disposing is true, and the finally block makes base.Dispose(true)
        /// run even if ReleaseResources throws. When disposing is false, only the base class is
        /// called.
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
        /// Holds one slot per setting while no native handle exists, accessed through Set, Get and
        /// IsAssigned.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<string> FileName;
            public Vcl.VclTmpStorage<bool> Enabled;
            public Vcl.VclTmpStorage<long> Ceiling;
        }
    }
}
