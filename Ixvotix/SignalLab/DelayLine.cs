/*
 * Wraps the native "TSLDelayLine" object as a filter with an unsigned Delay in samples (default
 * 25) and two OpenWire pins: an input SinkPin and an output SourcePin. Delay uses a temporary
 * storage object while no native handle is owned, and the native integer property otherwise.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move that value between the two. Pins are
 * created and registered in _VCL_InitializeDefaults, registered again by _VCL_RegisterPins,
 * unregistered by _VCL_UnRegisterPins, and both unregistered and disposed on disposal.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Design;
using OpenWire.Proxy;

namespace Ixvotix.SignalLab
{
[ToolboxBitmap( typeof( DelayLine ))]
[ToolboxItem(true)]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner ))]
[Description("Delays the signal.")]
public class DelayLine : CommonFilter
{
    /// <summary>
    /// While non-null, Delay is read from and written to this buffer instead of the native object.
    /// </summary>
    private DelayLine.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

    public override bool Get_Has_Storage()
    {
        return __VCL_TMP_Storage__ != null;
    }

    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
        if( __VCL_TMP_Storage__ == null )
        {
            DelayLine.__T_VCL_TMP_STORAGE__ localStorage = new DelayLine.__T_VCL_TMP_STORAGE__();
            // Without a handle Delay stays unassigned here, so the later write-back skips it.
            if( this.Get_Own_Handle() != 0 )
                localStorage.Delay.Set( Delay );

            __VCL_TMP_Storage__ = localStorage;
        }

        base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
        if( this.Get_Own_Handle() != 0 )
        {
            DelayLine.__T_VCL_TMP_STORAGE__ localStorage = __VCL_TMP_Storage__;
            if( localStorage != null )
            {
                // Nulled before assigning Delay, so the setter writes through to the native
                // property rather than into this buffer.
                __VCL_TMP_Storage__ = null;
                // Only an assigned value is pushed to the native object.
                if( localStorage.Delay.IsAssigned() )
                    Delay = localStorage.Delay.Get();

                IDisposable disposable = localStorage as IDisposable;
                if( disposable != null )
                    disposable.Dispose();
            }
        }

        base.VCL_PopulateFromStorage();
    }

    private SourcePin __m_VCL_OutputPin = null;
    [Browsable(true)]
    [Category("OpenWire")]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Description("The output pin of the Delay Line.")]
    public SourcePin OutputPin
    {
        get { return __m_VCL_OutputPin; }
        set
        {
            // The assigned value is not stored as is; a new SourcePin named "OutputPin" is built
            // from it and registered.
            __m_VCL_OutputPin = new SourcePin( this, "OutputPin", value );
            Pin.OWPinRegister( OutputPin );
        }
    }

    private SinkPin __m_VCL_InputPin = null;
    [Browsable(true)]
    [Category("OpenWire")]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Description("The Real(double), Complex, Binary and Integer Input Pin of the filter.")]
    public SinkPin InputPin
    {
        get { return __m_VCL_InputPin; }
        set
        {
            // In the same way, a new SinkPin named "InputPin" is built from the assigned value and
            // registered.
            __m_VCL_InputPin = new SinkPin( this, "InputPin", value );
            Pin.OWPinRegister( InputPin );
        }
    }

    /*- TSLDelayLine ------------------------------------------------------------------------------------------------*/
    [Browsable(true)]
    [DefaultValue( 25 )]
    [Description("The delay in samples.")]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
    public uint Delay
    {
        get
        {
            DelayLine.__T_VCL_TMP_STORAGE__ localStorage = __VCL_TMP_Storage__;
            if( localStorage != null )
            {
                // Buffered storage takes precedence over the native handle.
                return localStorage.Delay.Get();
            }

            if( this.Get_Own_Handle() != 0 )
                return (uint)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "Delay" );

            // With neither storage nor a handle this matches the DefaultValue of 25.
            return 25;
        }
        set
        {
            // The first write before a handle exists creates the storage, so the value survives
            // until VCL_PopulateFromStorage.
            if( this.Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
            {
                __VCL_TMP_Storage__ = new DelayLine.__T_VCL_TMP_STORAGE__();
            }

            DelayLine.__T_VCL_TMP_STORAGE__ localStorage = __VCL_TMP_Storage__;
            if( localStorage != null )
            {
                localStorage.Delay.Set( value );
            }
            else
            {
                // Values above int.MaxValue wrap when cast, so 3000000000 is sent as -1294967296.
                Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "Delay", (int)value );
            }
        }
    }

    /// <summary>
    /// Registers the output pin, then the input pin, then lets the base register its own pins.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
        Pin.OWPinRegister( OutputPin );
        Pin.OWPinRegister( InputPin );
        base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
        // Unregisters in the same order as registration before the base does its part.
        Pin.OWPinDeleted( OutputPin );
        Pin.OWPinDeleted( InputPin );
        base._VCL_UnRegisterPins();
    }

    /*- TSLDelayLine ------------------------------------------------------------------------------------------------*/
    protected void _VCL_InitializeDefaults( bool FormInitSection )
    {
        Ixvotix.SignalLab.Native.TSLDelayLine._LoagVCLLibrary_();
        if( m_InUpdate == 0 )
            OpenVcl( "TSLDelayLine", FormInitSection );

        // Pins are created after OpenVcl and before base initialization, each one registered right
        // after it is built.
        __m_VCL_OutputPin = new SourcePin( this, "OutputPin" ); 
		Pin.OWPinRegister( OutputPin );
        __m_VCL_InputPin = new SinkPin( this, "InputPin" ); 
		Pin.OWPinRegister( InputPin );

        base._VCL_InitializeDefaults( FormInitSection );
    }

    public DelayLine( bool FormInitSection ):
        base( FormInitSection )
    {
        // If initialization throws, the base is disposed in finally and the exception still
        // propagates.
        bool constructed = false;

        try
        {
            _VCL_InitializeDefaults( FormInitSection );
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }

    public DelayLine( System.ComponentModel.IComponent root ):
        base( root )
    {
        bool constructed = false;

        try
        {
            // A non-null root is passed on as FormInitSection.
            _VCL_InitializeDefaults( root != null );
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }

    public DelayLine()
    {
        bool constructed = false;

        try
        {
            _VCL_InitializeDefaults(false);
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }


    void DestroyVCLStorage()
    {
        DelayLine.__T_VCL_TMP_STORAGE__ localStorage = __VCL_TMP_Storage__;
        if( localStorage != null )
        {
            IDisposable disposable = localStorage as IDisposable;
            if( disposable != null )
                disposable.Dispose();
        }

        // Pins are unregistered before they are disposed, and only after the storage is handled.
        Pin.OWPinDeleted( OutputPin );
        Pin.OWPinDeleted( InputPin );
        (__m_VCL_OutputPin as IDisposable)?.Dispose();
        (__m_VCL_InputPin as IDisposable)?.Dispose();
    }

    protected override void Dispose( bool Disposing )
    {
        if( Disposing )
        {
            try
            {
                // Base disposal sits in finally, so it runs even if pin or storage cleanup throws;
                // the false path touches neither.
                DestroyVCLStorage();
            }

            finally
            {
                base.Dispose(true);
            }
        }
        else
            base.Dispose( false );
    }

    private class __T_VCL_TMP_STORAGE__
    {
        /// <summary>
        /// Holds the Delay value along with a flag for whether it was ever assigned.
        /// </summary>
        public Vcl.VclTmpStorage<uint> Delay;
    }
}
}
