/*
 * Wraps a native TSLRandomGen object as a designer-visible generator component with three
 * settings: Low and High as doubles and Seed as a ushort. Each setting goes to the native object
 * through its handle when the component owns one, and to a private temporary storage object
 * otherwise. VCL_PopulateStorage and VCL_PopulateFromStorage move values between the two.
 * Constructors run _VCL_InitializeDefaults, which loads the native library and opens the native
 * object before the base class initializes; the component defines no pins of its own.
 */
namespace Ixvotix.SignalLab
{
using System.Drawing;
using System;
using System.ComponentModel;

using Ixvotix_Design_SignalLab_LocalComponentDesigner = Ixvotix.Design.SignalLab.LocalComponentDesigner;
using Ixvotix_Design_SignalLab_LocalPropertyEditor = Ixvotix.Design.SignalLab.LocalPropertyEditor;
using Ixvotix_SignalLab_Native_TSLRandomGen = Ixvotix.SignalLab.Native.TSLRandomGen;
[System.ComponentModel.Designer(typeof(Ixvotix_Design_SignalLab_LocalComponentDesigner)), System.ComponentModel.Description("Generates pseudo-random Real(double) data samples."), System.ComponentModel.ToolboxItem(true), System.Drawing.ToolboxBitmap(typeof( Ixvotix.SignalLab.RandomGen)), System.ComponentModel.TypeConverter(typeof( Vcl.VCLCopmonentConverter))] public class RandomGen : CommonRealGen
{
	
    #region Class '__T_VCL_TMP_STORAGE__'

    /// <summary>
    /// Per-setting temporary values; each field tracks whether it was assigned, and
    /// VCL_PopulateFromStorage writes back only assigned ones.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
        public Vcl.VclTmpStorage<double> Low;
        public Vcl.VclTmpStorage<double> High;
        public Vcl.VclTmpStorage<ushort> Seed;
    }

    #endregion
    
    
    /// <summary>
    /// While non-null, every getter and setter of Low, High and Seed uses this object instead of
    /// the native object.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override Boolean Get_Has_Storage()
    {
        return (__VCL_TMP_Storage__ != null) ? true : false;
    }

    /// <summary>
    /// Keeps an existing snapshot untouched. A new storage is filled from the native object only
    /// when an own handle exists; otherwise its fields stay unassigned. The flag is passed to the
    /// base unchanged.
    /// </summary>
    public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean InvalidateHandle)
    {
        if( __VCL_TMP_Storage__ == null ) {
            __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
            if( this.Get_Own_Handle() != 0 ) {
                storage.Low.Set(this.Low);
                storage.High.Set(this.High);
                storage.Seed.Set(this.Seed);
            }
            __VCL_TMP_Storage__ = storage;
        }
        base.VCL_PopulateStorage(InvalidateHandle);
    }

    public override void VCL_PopulateFromStorage()
    {
        // Without an own handle nothing is restored, so the storage survives until a handle
        // exists.
        if( this.Get_Own_Handle() != 0 ) {
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if( storage != null ) {
                // Cleared before the assignments below, so the setters see no storage and a live
                // handle and write to the native object rather than back into storage.
                __VCL_TMP_Storage__ = null;
                {
                    // Settings never assigned in storage keep whatever the native object already
                    // holds.
                    if (storage.Low.IsAssigned())
                        this.Low = storage.Low.Get();
                    if (storage.High.IsAssigned())
                        this.High = storage.High.Get();
                    if (storage.Seed.IsAssigned())
                        this.Seed = storage.Seed.Get();
                }
                if( storage is System.IDisposable ) 
                    ((System.IDisposable)storage).Dispose();
            }
        }
        base.VCL_PopulateFromStorage();
    }

    [System.ComponentModel.Editor(typeof(Ixvotix_Design_SignalLab_LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true), System.ComponentModel.Description("The minimum value for the generated signal.")]
    public double Low 
    {
        get
        {
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.Low.Get();
            }
            // Storage is read first; without storage or handle the result is 0.
            return (this.Get_Own_Handle() != 0) ? Vcl.Native.Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Low") : 0 ;
        }
        set
        {
            // Handle-less writes create storage on demand. With a handle and no storage, the
            // double is sent to the native property "Low".
            if( this.Get_Own_Handle() == 0 ) {
                if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if( storage != null )
                storage.Low.Set(value);
            else
                Vcl.Native.Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Low", value);
        }
    }

    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true), System.ComponentModel.Editor(typeof(Ixvotix_Design_SignalLab_LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.Description("The maximum value for the generated signal.")]
    public double High 
    {
        get
        {
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.High.Get();
            }
            // High follows the same order as Low: storage, then the native property "High", then
            // 0.
            return (this.Get_Own_Handle() != 0) ? Vcl.Native.Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "High") : 0 ;
        }
        set
        {
            if( this.Get_Own_Handle() == 0 ) {
                if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if( storage != null )
                storage.High.Set(value);
            else
                Vcl.Native.Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "High", value);
        }
    }

    /// <summary>
    /// The DefaultValue of 31192 matches the getter's fallback below, so the value reported without
    /// storage or handle equals the declared default.
    /// </summary>
    [System.ComponentModel.Editor(typeof(Ixvotix_Design_SignalLab_LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(31192), System.ComponentModel.Description("Initial seed value for the pseudo-random number generation.")]
    public ushort Seed 
    {
        get
        {
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                if (storage != null)
                    return storage.Seed.Get();
            }
            // The native integer is narrowed with a cast. In an unchecked context an out-of-range
            // value wraps: 70000 becomes 4464 (70000 − 65536).
            return (this.Get_Own_Handle() != 0) ? (ushort) Vcl.Native.Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "Seed") : (UInt16)(31192) ;
        }
        set
        {
            if( this.Get_Own_Handle() == 0 ) {
                if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            // On write the ushort is widened to the native integer property, so any value from 0
            // to 65535 is passed unchanged.
            if( storage != null )
                storage.Seed.Set(value);
            else
                Vcl.Native.Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "Seed", value);
        }
    }


    

    /// <summary>
    /// Loads the native library and opens the "TSLRandomGen" object unless m_InUpdate is nonzero,
    /// then lets the base class initialize; no pins are created here.
    /// </summary>
    protected void _VCL_InitializeDefaults([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean FormInitSection)
    {
        Ixvotix_SignalLab_Native_TSLRandomGen._LoagVCLLibrary_();
        if( m_InUpdate == 0 )
            OpenVcl( "TSLRandomGen", FormInitSection);
        { base._VCL_InitializeDefaults(FormInitSection);  }
    }
    public RandomGen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : 
            base(FormInitSection)
    {
        // If initialization throws, the flag stays false, the finally block disposes the base, and
        // the exception still propagates.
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
    public RandomGen(System.ComponentModel.IComponent root) : 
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
    public RandomGen() : 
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
    /// Only the temporary storage is released here, and only if it implements IDisposable; this
    /// class has no pins to delete.
    /// </summary>
    void __DisposeCleanup()
    {
        {
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            if (storage != null)
                if( storage is System.IDisposable ) 
                    ((System.IDisposable)storage).Dispose();
        }
    }

    /// <summary>
    /// Cleanup runs only when disposing; the finally block makes base.Dispose(true) run even if
    /// cleanup throws, and a false argument goes straight to the base.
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
