/*
 * Wraps a native TSLPowerSpectrum object as a designer-visible component. The component has an
 * OpenWire input pin, an output pin and two boolean settings. Each setting goes to the native
 * object through its handle when the component owns one, and otherwise to a private temporary
 * storage object. VCL_PopulateStorage snapshots native values into that storage, and
 * VCL_PopulateFromStorage writes the assigned ones back once a handle exists. Constructors run
 * _VCL_InitializeDefaults, which loads the native library, opens the native object and creates the
 * pins; Dispose deletes and releases the pins and the storage.
 */
namespace Ixvotix.SignalLab
{
using System;
using Color = System.Drawing.Color;

using Ixvotix_Design_SignalLab_LocalComponentDesigner = Ixvotix.Design.SignalLab.LocalComponentDesigner;
using Ixvotix_Design_SignalLab_LocalPropertyEditor = Ixvotix.Design.SignalLab.LocalPropertyEditor;
using Ixvotix_SignalLab_Native_TSLPowerSpectrum = Ixvotix.SignalLab.Native.TSLPowerSpectrum;
[System.ComponentModel.ToolboxItem(true), System.ComponentModel.Designer(typeof(Ixvotix_Design_SignalLab_LocalComponentDesigner)), System.ComponentModel.Description("Computes the Power Spectrum or the Magnitude of a Real Buffer."), System.Drawing.ToolboxBitmap(typeof( Ixvotix.SignalLab.PowerSpectrum)), System.ComponentModel.TypeConverter(typeof( Vcl.VCLCopmonentConverter))] public class PowerSpectrum : Vcl.VclComponent
{
	
    #region Class '__T_VCL_TMP_STORAGE__'

    /// <summary>
    /// Holds setting values while the component has no own handle; each field records whether it
    /// was assigned, and only assigned fields are written back in VCL_PopulateFromStorage.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
        public Vcl.VclTmpStorage<bool> ProcessHalf;
        public Vcl.VclTmpStorage<bool> Magnitude;
    }

    #endregion
    
    
    /// <summary>
    /// While non-null, the getters and setters of both settings use this object instead of the
    /// native object.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;


    /// <summary>
    /// Reports whether settings are currently parked in temporary storage rather than on the native
    /// object.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override Boolean Get_Has_Storage()
    {
        return (__VCL_TMP_Storage__ != null) ? true : false;
    }

    /// <summary>
    /// Creates the storage only if none exists, so a second call keeps the first snapshot. Values
    /// are copied from the native object only when an own handle exists; otherwise the fields stay
    /// unassigned. InvalidateHandle is passed to the base unchanged.
    /// </summary>
    public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean InvalidateHandle)
    {
        if( __VCL_TMP_Storage__ == null ) {
            __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
            if( Get_Own_Handle() != 0 ) {
                storage.ProcessHalf.Set(this.ProcessHalf);
                storage.Magnitude.Set(this.Magnitude);
            }
            __VCL_TMP_Storage__ = storage;
        }
        base.VCL_PopulateStorage(InvalidateHandle);
    }

    public override void VCL_PopulateFromStorage()
    {
        // Without an own handle nothing is restored here, so the storage survives until a handle
        // exists.
        if( Get_Own_Handle() != 0 ) {
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if( storage != null ) {
                // The field is cleared before the setters run, because each setter writes into
                // storage while it is non-null. With the field cleared and a live handle, the
                // assignments below reach the native object.
                __VCL_TMP_Storage__ = null;
                {
                    // Only values that were explicitly assigned are copied back, so native values
                    // for unset settings are left as they are.
                    if (storage.ProcessHalf.IsAssigned())
                        ProcessHalf = storage.ProcessHalf.Get();
                    if (storage.Magnitude.IsAssigned())
                        Magnitude = storage.Magnitude.Get();
                }
                if( storage is System.IDisposable ) 
                    ((System.IDisposable)storage).Dispose();
            }
        }
        base.VCL_PopulateFromStorage();
    }
    OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true), System.ComponentModel.Category("OpenWire"), System.ComponentModel.Description("The output pin of the component.")]
    public OpenWire.Proxy.SourcePin OutputPin 
    {
        get
        {
            return __m_VCL_OutputPin;
        }
        set
        {
            // Each assignment wraps the given value in a new SourcePin bound to this component
            // under the name "OutputPin" and registers it.
            __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value);
            OpenWire.Proxy.Pin.OWPinRegister( OutputPin);
        }
    }

    OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    [System.ComponentModel.Category("OpenWire"), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Description("The Complex input pin for the Power Spectrum.")]
    public OpenWire.Proxy.SinkPin InputPin 
    {
        get
        {
            return __m_VCL_InputPin;
        }
        set
        {
            // Same pattern as OutputPin: a new SinkPin named "InputPin" wraps the assigned value
            // and is registered.
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value);
            OpenWire.Proxy.Pin.OWPinRegister( InputPin);
        }
    }

    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Editor(typeof(Ixvotix_Design_SignalLab_LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.Description("Process only half buffer.")]
    public bool ProcessHalf 
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            {
                // Storage takes priority over the native object, so a value set while handle-less
                // is read back until storage is restored, even if a handle already exists.
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.ProcessHalf.Get();
            }
            // Without storage or handle the result is false, matching the DefaultValue attribute.
            // With a handle, native integer 0 gives false and any other value, such as 2, gives
            // true.
            return (Get_Own_Handle() != 0) ? (Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "ProcessHalf") == 0 ? false : true) : false;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            // With no own handle, storage is created on demand so the value is kept. With a handle
            // and no storage, the value goes straight to the native object as 1 or 0.
            if( Get_Own_Handle() == 0 ) {
                if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if( storage != null )
                storage.ProcessHalf.Set(value);
            else
                Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ProcessHalf", (value == false ? 0 : 1));
        }
    }
	
    [System.ComponentModel.Editor(typeof(Ixvotix_Design_SignalLab_LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Magnitude/Power Spectrum mode.")]
    public bool Magnitude 
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.Magnitude.Get();
            }
            // Same order as ProcessHalf: storage first, then the native integer property
            // "Magnitude" with 0 as false, then false when there is neither.
            return (Get_Own_Handle() != 0) ? (Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Magnitude") == 0 ? false : true) : false;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            // Same routing as ProcessHalf's setter: handle-less writes create and fill storage,
            // otherwise true becomes 1 and false becomes 0 on the native object.
            if( Get_Own_Handle() == 0 ) {
                if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if( storage != null )
                storage.Magnitude.Set(value);
            else
                Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Magnitude", (value == false ? 0 : 1));
        }
    }

    /// <summary>
    /// Registers this component's pins before the base registers its own; _VCL_UnRegisterPins
    /// mirrors this with deletions.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
        {
            OpenWire.Proxy.Pin.OWPinRegister( OutputPin);
            OpenWire.Proxy.Pin.OWPinRegister( InputPin); 
            { base._VCL_RegisterPins();  }
        }	
    }	
	
    public override void _VCL_UnRegisterPins()
    {
        {
            OpenWire.Proxy.Pin.OWPinDeleted( OutputPin);
            OpenWire.Proxy.Pin.OWPinDeleted( InputPin); 
            { base._VCL_UnRegisterPins();  }
        }	
    }	

    /// <summary>
    /// The native library is loaded before OpenVcl opens the "TSLPowerSpectrum" object, and OpenVcl
    /// is skipped while m_InUpdate is nonzero. The pins are created and registered before the base
    /// initialization runs.
    /// </summary>
    protected void _VCL_InitializeDefaults([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean FormInitSection)
    {
        Ixvotix_SignalLab_Native_TSLPowerSpectrum._LoagVCLLibrary_();
        if( m_InUpdate == 0 )
            OpenVcl( "TSLPowerSpectrum", FormInitSection);
        __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin");
        OpenWire.Proxy.Pin.OWPinRegister( OutputPin);
        __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin");
        OpenWire.Proxy.Pin.OWPinRegister( InputPin);
        { base._VCL_InitializeDefaults(FormInitSection);  }
    }
    public PowerSpectrum([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : 
            base(FormInitSection)
    {
        // The flag becomes true only after initialization returns. If initialization throws, the
        // finally block disposes the base and the exception still propagates.
        bool __ConstructionSucceeded = false;
        try
        {
            { _VCL_InitializeDefaults(FormInitSection); }
            __ConstructionSucceeded = true;
        }
        finally
        {
            if (!__ConstructionSucceeded)
                base.Dispose(true);
        } 
    }
    public PowerSpectrum(System.ComponentModel.IComponent root) : 
            base(root)
    {
        // A non-null root passes true to initialization, a null root false.
        System.Boolean formInitSection = (root == null) ? false : true;
        bool __ConstructionSucceeded = false;
        try
        {
            { _VCL_InitializeDefaults(formInitSection); }
            __ConstructionSucceeded = true;
        }
        finally
        {
            if (!__ConstructionSucceeded)
                base.Dispose(true);
        } 
    }
    public PowerSpectrum() : 
            base() 
    {
        bool __ConstructionSucceeded = false;
        try
        {
            { _VCL_InitializeDefaults(false); }
            __ConstructionSucceeded = true;
        }
        finally
        {
            if (!__ConstructionSucceeded)
                base.Dispose(true);
        } 
    }


    /// <summary>
    /// Releases the temporary storage if it implements IDisposable and deletes both pins from
    /// registration. It then disposes each pin object that implements IDisposable.
    /// </summary>
    void __DisposeCleanup()
    {
        {
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if (storage != null)
                if( storage is System.IDisposable ) 
                    ((System.IDisposable)storage).Dispose();
        }
        {
             OpenWire.Proxy.Pin.OWPinDeleted( OutputPin);
             OpenWire.Proxy.Pin.OWPinDeleted( InputPin); 
        }
        {
            if( __m_VCL_OutputPin is System.IDisposable ) 
                        ((System.IDisposable)__m_VCL_OutputPin).Dispose();
            if( __m_VCL_InputPin is System.IDisposable ) 
                    ((System.IDisposable)__m_VCL_InputPin).Dispose();

        }	
    }

    /// <summary>
    /// Managed cleanup runs only when disposing is true, and the finally block makes
    /// base.Dispose(true) run even if cleanup throws. A false argument goes straight to the base.
    /// </summary>
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean disposing)
    {
        if (disposing)
        {
            try
            {
                __DisposeCleanup();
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
