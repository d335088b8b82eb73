/*
 * Wraps a native signal generator object as a designer component with a frequency input pin and
 * six writable signal settings. Each setting is read and written in one of three places: a
 * temporary storage object while one exists, the native object when a handle is open, or a fixed
 * default of zero when neither exists. VCL_PopulateStorage copies the current native values into a
 * new storage object. VCL_PopulateFromStorage writes the assigned values back once a handle exists
 * and then drops the storage. Each constructor runs _VCL_InitializeDefaults, which loads the
 * native library, opens the native object and creates and registers the pin, and Dispose removes
 * the pin again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using OpenWire.Proxy;
using Microsoft.VisualC;

namespace Ixvotix
{
namespace SignalLab
{
  [Description("Generates Tone(Sine Wave), Triangle, Rectangle, Ramp or DC signal.")]
  [ToolboxBitmap( typeof(SignalGen))]
  [TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
  [Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  [ToolboxItem(true)]
  public class SignalGen : CommonRealGen
  {
      /// <summary>
      /// Frequency input pin. It is created in _VCL_InitializeDefaults and replaced whenever the
      /// FrequencyPin setter runs.
      /// </summary>
      private OpenWire.Proxy.StatePin __m_VCL_FrequencyPin;
      /// <summary>
      /// Holds property values while no native handle is open, or after the values were moved out
      /// of the native object. Each field tracks whether it was assigned, so only values that were
      /// set are written back.
      /// </summary>
      private class __T_VCL_TMP_STORAGE__
      {
          public Vcl.VclTmpStorage<SignalType> SignalType;
          public Vcl.VclTmpStorage<double> Phase;
          public Vcl.VclTmpStorage<double> Amplitude;
          public Vcl.VclTmpStorage<double> Frequency;
          public Vcl.VclTmpStorage<double> Offset;
          public Vcl.VclTmpStorage<double> Asymmetry;
      }
      /// <summary>
      /// While this is non-null, property reads and writes go to this storage instead of the native
      /// object.
      /// </summary>
      private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    /// <summary>
    /// Reports whether the values currently live in temporary storage rather than in the native
    /// object.
    /// </summary>
    public override bool Get_Has_Storage()
    {
        return ( this.__VCL_TMP_Storage__ != null );
    }
    /// <summary>
    /// Moves the settings out of the native object into new storage before the base class runs, for
    /// example when the handle is about to be invalidated. If storage already exists it is kept as
    /// it is, so values set earlier are not overwritten.
    /// </summary>
    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
        if( this.__VCL_TMP_Storage__ == null )
        {
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = new Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__();
            // With no handle there is nothing to read, so the storage starts empty and only later
            // writes fill it.
            if( this.Get_Own_Handle() != 0 )
            {
                // The storage field is still null at this point, so each property getter here
                // reads from the native object.
                storage.SignalType.Set( this.SignalType );
                storage.Phase.Set( Phase );
                storage.Amplitude.Set( Amplitude );
                storage.Frequency.Set( Frequency );
                storage.Offset.Set( Offset );
                storage.Asymmetry.Set( Asymmetry );
            }
            // The storage is assigned only after the copies are made; otherwise the getters above
            // would read from the half-filled storage.
            this.__VCL_TMP_Storage__ = storage;
        }
        base.VCL_PopulateStorage( InvalidateHandle );
    }
    /// <summary>
    /// Writes the stored values back into the native object once a handle exists. With no handle
    /// this part does nothing, and the storage stays in place for a later call.
    /// </summary>
    public override void VCL_PopulateFromStorage()
    {
        if( this.Get_Own_Handle() != 0 )
        {
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
            {
                // The field is cleared before the assignments so that the property setters below
                // take their native path. With the storage still attached, they would just write
                // back into it.
                this.__VCL_TMP_Storage__ = null;
                // Unassigned fields are skipped, which leaves the native object's own value in
                // place.
                if( storage.SignalType.IsAssigned() )
                    this.SignalType = storage.SignalType.Get();
                if( storage.Phase.IsAssigned() )
                    Phase = storage.Phase.Get();
                if( storage.Amplitude.IsAssigned() )
                    Amplitude = storage.Amplitude.Get();
                if( storage.Frequency.IsAssigned() )
                    Frequency = storage.Frequency.Get();
                if( storage.Offset.IsAssigned() )
                    Offset = storage.Offset.Get();
                if( storage.Asymmetry.IsAssigned() )
                    Asymmetry = storage.Asymmetry.Get();
                // The storage is disposed only if its type implements IDisposable.
                System.IDisposable disposable = storage as System.IDisposable;
                if( disposable != null )
                    disposable.Dispose();
            }
        }
        base.VCL_PopulateFromStorage();
    }
      [BrowsableAttribute(true)]
      [DescriptionAttribute("The frequency input pin of the generator.")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      [CategoryAttribute("OpenWire")]
      public OpenWire.Proxy.StatePin FrequencyPin
      {
        get { return __m_VCL_FrequencyPin; }
        set
        {
          // A new pin wraps the assigned value, with this component as owner and a fixed name. It
          // is registered at once, as the first pin is in _VCL_InitializeDefaults.
          __m_VCL_FrequencyPin = new OpenWire.Proxy.StatePin(this, "FrequencyPin", value);
          OpenWire.Proxy.Pin.OWPinRegister(FrequencyPin);
        }
      }
     [DescriptionAttribute("The signal type - DC, Tone, Triangle, ChainSaw, Square or Jaehne.")]
     [DefaultValueAttribute((Ixvotix.SignalLab.SignalType)(0))]
     [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     [Browsable(true)]
     [EditorAttribute(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public SignalType SignalType
    {
        // Reads in this order: storage first, then the native object by property name, then 0, the
        // first SignalType value, when neither exists.
        get
        {
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
                return storage.SignalType.Get();
            if( this.Get_Own_Handle() != 0 )
                 return ( Ixvotix.SignalLab.SignalType )Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "SignalType" );
            return 0;
        }
        set
        {
            // Without a handle, storage is created on demand, so a value set before the native
            // object opens is kept rather than lost.
            if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                this.__VCL_TMP_Storage__ = new Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__();
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            // Whenever storage exists, even with a handle open, the write stays in storage until
            // VCL_PopulateFromStorage moves it across.
            if( storage != null )
               storage.SignalType.Set( value );
             else
                 Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "SignalType", ( int )( value ) );
        }
    }
    [EditorAttribute(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [BrowsableAttribute(true)]
    [DescriptionAttribute("The initial Phase of the generated periodic signal.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Double Phase
    {
        // Uses the same three-way read as SignalType, but through the typed native accessor keyed
        // by Get_Own_Handle.
        get
        {
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
                return storage.Phase.Get();
            if( this.Get_Own_Handle() != 0 )
                 return Ixvotix.SignalLab.Native.TSLSignalGen.GetPhase( this.Get_Own_Handle() );
            return 0;
        }
        set
        {
            if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                this.__VCL_TMP_Storage__ = new Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__();
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
               storage.Phase.Set( value );
             else
                 Ixvotix.SignalLab.Native.TSLSignalGen.SetPhase( this.Get_Own_Handle(), value );
        }
    }
    [BrowsableAttribute(true)]
     [DescriptionAttribute("The Amplitude of the generated signal.")]
     [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     [EditorAttribute(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Double Amplitude
    {
        // With neither storage nor a handle this returns 0, and an Amplitude set in that state
        // goes into newly created storage.
        get
        {
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
                return storage.Amplitude.Get();
            if( this.Get_Own_Handle() != 0 )
                 return Ixvotix.SignalLab.Native.TSLSignalGen.GetAmplitude( this.Get_Own_Handle() );
            return 0;
        }
        set
        {
            if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                this.__VCL_TMP_Storage__ = new Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__();
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
               storage.Amplitude.Set( value );
             else
                 Ixvotix.SignalLab.Native.TSLSignalGen.SetAmplitude( this.Get_Own_Handle(), value );
        }
    }
    [DescriptionAttribute("The Frequency of the generated periodic signal.")]
     [BrowsableAttribute(true)]
     [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     [EditorAttribute(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Double Frequency
    {
        // Reads and writes of this value do not touch FrequencyPin. They only reach the stored or
        // native setting.
        get
        {
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
                return storage.Frequency.Get();
            if( this.Get_Own_Handle() != 0 )
                 return Ixvotix.SignalLab.Native.TSLSignalGen.GetFrequency( this.Get_Own_Handle() );
            return 0;
        }
        set
        {
            if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                this.__VCL_TMP_Storage__ = new Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__();
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
               storage.Frequency.Set( value );
             else
                 Ixvotix.SignalLab.Native.TSLSignalGen.SetFrequency( this.Get_Own_Handle(), value );
        }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     [DescriptionAttribute("The DC offset of the generated periodic signal.")]
     [BrowsableAttribute(true)]
     [EditorAttribute(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Double Offset
    {
        get
        {
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
                return storage.Offset.Get();
            if( this.Get_Own_Handle() != 0 )
                 return Ixvotix.SignalLab.Native.TSLSignalGen.GetOffset( this.Get_Own_Handle() );
            return 0;
        }
        set
        {
            if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                this.__VCL_TMP_Storage__ = new Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__();
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
               storage.Offset.Set( value );
             else
                 Ixvotix.SignalLab.Native.TSLSignalGen.SetOffset( this.Get_Own_Handle(), value );
        }
    }
    [EditorAttribute(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [BrowsableAttribute(true)]
    [DescriptionAttribute("The Amplitude of generated triangle signal.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Double Asymmetry
    {
        // Follows the same order as the other numeric settings: storage first, native second, zero
        // last.
        get
        {
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
                return storage.Asymmetry.Get();
            if( this.Get_Own_Handle() != 0 )
                 return Ixvotix.SignalLab.Native.TSLSignalGen.GetAsymmetry( this.Get_Own_Handle() );
            return 0;
        }
        set
        {
            if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                this.__VCL_TMP_Storage__ = new Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__();
            Ixvotix.SignalLab.SignalGen.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
               storage.Asymmetry.Set( value );
             else
                 Ixvotix.SignalLab.Native.TSLSignalGen.SetAsymmetry( this.Get_Own_Handle(), value );
        }
    }
    /// <summary>
    /// Read-only, hidden from the designer and not serialized. Unlike Phase, it never looks at
    /// storage and always asks the native object through GetIntPhase.
    /// </summary>
    [DescriptionAttribute("Returns the current phase of the signal generator")]
     [BrowsableAttribute(false)]
     [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Double CurrentPhase
    {
        get
        {
            return Ixvotix.SignalLab.Native.TSLSignalGen.GetIntPhase(this.Get_Own_Handle());
        }
    }
    /// <summary>
    /// Registers the pin before the base class registers its own, and _VCL_UnRegisterPins mirrors
    /// this.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinRegister( FrequencyPin );
        base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinDeleted( FrequencyPin );
        base._VCL_UnRegisterPins();
    }
    /// <summary>
    /// Called from each constructor. The native library is loaded before OpenVcl creates the native
    /// object. While m_InUpdate is nonzero, the native object is not opened here.
    /// </summary>
    protected void _VCL_InitializeDefaults( bool FormInitSection )
    {
        Ixvotix.SignalLab.Native.TSLSignalGen._LoagVCLLibrary_();
        if(m_InUpdate == 0)
        {
          this.OpenVcl("TSLSignalGen", FormInitSection);
        }
        // The pin is created and registered whether or not the native object was opened above.
        __m_VCL_FrequencyPin = new OpenWire.Proxy.StatePin(this, "FrequencyPin");
        OpenWire.Proxy.Pin.OWPinRegister( FrequencyPin );
        base._VCL_InitializeDefaults( FormInitSection );
    }
    /// <summary>
    /// If initialization throws, constructed stays false and the finally block disposes the base
    /// state before the exception propagates. On success nothing extra runs.
    /// </summary>
    public SignalGen( bool FormInitSection )
        : base( FormInitSection )
    {
        bool constructed = false;
        try
        {
              this._VCL_InitializeDefaults( FormInitSection );
              constructed = true;
        }
        finally
        {
              if(!constructed)
                   base.Dispose(true);
        }


    }

    /// <summary>
    /// FormInitSection is true exactly when a root component is given, so a null root initializes
    /// as if false were passed.
    /// </summary>
    public SignalGen( System.ComponentModel.IComponent root )
        : base( root )
    {
        bool constructed = false;
        try
        {
              this._VCL_InitializeDefaults( ( root == null ? ( false ) : ( true ) ) );
              constructed = true;
        }
        finally
        {
              if(!constructed)
                   base.Dispose(true);
        }


    }

    /// <summary>
    /// The parameterless form initializes with FormInitSection set to false.
    /// </summary>
    public SignalGen()
    {
        bool constructed = false;
        try
        {
              this._VCL_InitializeDefaults( false );
              constructed = true;
        }
        finally
        {
              if(!constructed)
                   base.Dispose(true);
        }


    }
#region  Generated by C++0x->.Net++ Translator
    /// <summary>
    /// Storage and pin cleanup run only when __Disposing is true. base.Dispose sits in finally so
    /// it still runs if that cleanup throws.
    /// </summary>
    protected  override void Dispose( bool __Disposing )
    {
        try
        {
              if( __Disposing )
              {
              System.IDisposable disposable = this.__VCL_TMP_Storage__ as System.IDisposable;
              if( disposable != null )
                   disposable.Dispose();
                   // Despite the indentation, this line and the ones after it are not governed by
                   // the disposable check above. They run whenever __Disposing is true.
                   OpenWire.Proxy.Pin.OWPinDeleted( FrequencyPin );
                   // The pin's registration is removed before the pin object itself is disposed.
                   if( __m_VCL_FrequencyPin != null )
                     ((System.IDisposable)__m_VCL_FrequencyPin ).Dispose();
               }
        }
        finally
        {
            base.Dispose( __Disposing );
        }

    }

#endregion
  } // TSLSignalGen 
} // SignalLab 
} // Ixvotix 
