/*
 * Wraps a native FFT object so that its settings and OpenWire pins can be used from .NET and the
 * designer. Each property reads and writes the native object through its handle once one exists.
 * Before that, or between VCL_PopulateStorage and VCL_PopulateFromStorage, values sit in a private
 * per-class storage object and are replayed onto the native object later. FourierBase owns the
 * three pins and the window and FFT settings, while Fourier adds Normalization and opens the
 * native "TSLFourier" object. FourierBase's initialisation runs inside the base constructor and
 * again from Fourier's, and disposal unregisters the pins before disposing their proxies and then
 * chains to the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;
namespace Ixvotix
{
namespace SignalLab
{
[ Description( "Base abstract class for FFT components." )]
public class FourierBase : Ixvotix.SignalLab.FourierComponent
{
	/// <summary>
	/// Proxies for the three OpenWire pins; they stay null until _VCL_InitializeDefaults or a
	/// property setter creates them.
	/// </summary>
	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin = null;
	private OpenWire.Proxy.SourcePin __m_VCL_SpectrumOutputPin = null;
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin = null;
	/// <summary>
	/// Holds property values while there is no native handle to write to; when null, reads and
	/// writes go straight to the native object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	/// <summary>
	/// Reports only this class's storage field; Fourier keeps a separate field and answers for its
	/// own.
	/// </summary>
	[ return: MarshalAsAttribute( UnmanagedType.U1 )]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	/// <summary>
	/// Snapshots the current native values into a new storage object so that later reads and writes
	/// go there instead of to the handle. Storage that already exists is kept as it is, so values
	/// set earlier are not overwritten. Without a handle the new storage starts empty. The base
	/// then does the same for its own fields.
	/// </summary>
	public override void	 VCL_PopulateStorage( [ MarshalAsAttribute( UnmanagedType.U1 )] bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = new __T_VCL_TMP_STORAGE__();
			// The getters run while the field is still null, so the values come from the native
			// object rather than from storage; the field is assigned only afterwards.
			if( Get_Own_Handle() != 0 )
			{
				TempVCLStorage.WindowType.Set( WindowType );
				TempVCLStorage.Alpha.Set( Alpha );
				TempVCLStorage.Order.Set( Order );
				TempVCLStorage.IgnoreDC.Set( IgnoreDC );
				TempVCLStorage.SamplingWindowStep.Set( SamplingWindowStep );
			}

			__VCL_TMP_Storage__ = TempVCLStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}
	/// <summary>
	/// Replays stored values onto the native object once a handle exists; without a handle the
	/// storage stays in place and only the base is asked to populate.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
			if( TempVCLStorage != null )
			{
				// The field is cleared before assigning because the setters write to storage
				// whenever it is non-null; if it were left set, each assignment would land back in
				// storage instead of on the native object.
				__VCL_TMP_Storage__ = null;
				// Only slots that were set are pushed, so settings never assigned keep the native
				// object's own values.
				if( TempVCLStorage.WindowType.IsAssigned() )
					WindowType = TempVCLStorage.WindowType.Get();
				if( TempVCLStorage.Alpha.IsAssigned() )
					Alpha = TempVCLStorage.Alpha.Get();
				if( TempVCLStorage.Order.IsAssigned() )
					Order = TempVCLStorage.Order.Get();
				if( TempVCLStorage.IgnoreDC.IsAssigned() )
					IgnoreDC = TempVCLStorage.IgnoreDC.Get();
				if( TempVCLStorage.SamplingWindowStep.IsAssigned() )
					SamplingWindowStep = TempVCLStorage.SamplingWindowStep.Get();

				if( TempVCLStorage is System.IDisposable ) ( TempVCLStorage as System.IDisposable ).Dispose();
			}
		}

		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// Per-class holder of pending values, with one slot per native-backed property of FourierBase;
	/// IsAssigned tells whether a slot was set.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<ExtendedWindowType> WindowType;
		public Vcl.VclTmpStorage<double> Alpha;
		public Vcl.VclTmpStorage<int> Order;
		public Vcl.VclTmpStorage<bool> IgnoreDC;
		public Vcl.VclTmpStorage<uint> SamplingWindowStep;
	};

	/// <summary>
	/// Assigning wraps the given value in a new proxy bound to this component under the fixed pin
	/// name and registers it; reading returns the current proxy.
	/// </summary>
	[ Category( "OpenWire" ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Browsable( true ), Description( "The Complex output pin of the FFT." )]
	public OpenWire.Proxy.SourcePin OutputPin
	{
		get
		{
			return __m_VCL_OutputPin;
		}
        set
        {
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
        }
	}
	[ Category( "OpenWire" ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Browsable( true ), Description( "The Real(double) spectrum output pin." )]
	public OpenWire.Proxy.SourcePin SpectrumOutputPin
	{
		get
		{
			return __m_VCL_SpectrumOutputPin;
		}
        set
        {
			__m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin( this, "SpectrumOutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );
        }
	}
	[ Category( "OpenWire" ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Browsable( true ), Description( "The Real(double) or Complex input pin of the FFT." )]
	public OpenWire.Proxy.SinkPin InputPin
	{
		get
		{
			return __m_VCL_InputPin;
		}
        set
        {
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
        }
	}
	[ Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )), Browsable( true ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Description( "Windowing function to be applied on the signal prior performing FFT." ), DefaultValue( Ixvotix.SignalLab.ExtendedWindowType.None )]
	public Ixvotix.SignalLab.ExtendedWindowType WindowType
	{
		// Storage wins over the handle, so during a storage period the pending value is returned.
		// With neither, the result is None, matching the DefaultValue attribute. The native
		// integer is cast to the enum without a range check.
		get
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
			if( TempVCLStorage != null )
				return TempVCLStorage.WindowType.Get();

			if( Get_Own_Handle() != 0 )
			{
				return ( Ixvotix.SignalLab.ExtendedWindowType ) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "WindowType" );
			};

			return Ixvotix.SignalLab.ExtendedWindowType.None;
		}
        set
        {
				// Without a handle, storage is created on the first write so that the value
				// survives until VCL_PopulateFromStorage. With a handle, writes still go to
				// storage if VCL_PopulateStorage left one in place, and otherwise straight to the
				// native property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
				if( TempVCLStorage != null )
					TempVCLStorage.WindowType.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "WindowType", ( int ) value );
        }
	}
	[ Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )), Browsable( true ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Description( "Adjustable parameter associated with some of the windowing equations." )]
	public double Alpha
	{
		get
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
			if( TempVCLStorage != null )
				return TempVCLStorage.Alpha.Get();

			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Alpha" );
			};

			// Falls back to 0 when there is neither storage nor handle; unlike WindowType and
			// Order, this property declares no DefaultValue.
			return 0;
		}
        set
        {
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
				if( TempVCLStorage != null )
					TempVCLStorage.Alpha.Set( value );
				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Alpha", value );
        }
	}
    [ Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )), Browsable( true ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Description( "The order of the FFT." ), DefaultValue( (int)10 )]
	public int Order
	{
		get
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
			if( TempVCLStorage != null )
				return TempVCLStorage.Order.Get();

			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Order" );
			};

			// 10 matches the DefaultValue attribute on the property.
			return 10;
		}
        set
        {
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
				if( TempVCLStorage != null )
					TempVCLStorage.Order.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Order", value );
        }
	}
	[ Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )), Browsable( true ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Description( "Ignores the DC component." ), DefaultValue( false )]
	public bool IgnoreDC
	{
		[ return: MarshalAsAttribute( UnmanagedType.U1 )]
		get
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
			if( TempVCLStorage != null )
				return TempVCLStorage.IgnoreDC.Get();

			if( Get_Own_Handle() != 0 )
			{
				// The native side keeps the flag as an integer: any nonzero value reads as true,
				// and the setter sends 1 or 0.
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "IgnoreDC" ) != 0;
			};

			return false;
		}
		[ param: MarshalAsAttribute( UnmanagedType.U1 )]
        set
        {
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
				if( TempVCLStorage != null )
					TempVCLStorage.IgnoreDC.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "IgnoreDC", value ? 1 : 0 );
        }
	}
	[ Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )), Browsable( true ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Description( "Step in samples when the next FFT will be applied." )]
	public uint SamplingWindowStep
	{
		get
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
			if( TempVCLStorage != null )
				return TempVCLStorage.SamplingWindowStep.Get();

			if( Get_Own_Handle() != 0 )
			{
				// The native property is a signed integer. In an unchecked context a step of
				// 3000000000 is sent as -1294967296 and read back as 3000000000, so the bits
				// round-trip.
				return ( uint ) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SamplingWindowStep" );
			};

			return 0;
		}
        set
        {
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
				if( TempVCLStorage != null )
					TempVCLStorage.SamplingWindowStep.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "SamplingWindowStep", ( int )( value ));
        }
	}

	/// <summary>
	/// Registers this class's pins before the base's; unregistering follows the same order.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		base._VCL_RegisterPins();
	}
	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( SpectrumOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );

		base._VCL_UnRegisterPins();
	}
	/// <summary>
	/// Creates and registers the three pins with their names, once: Fourier runs this again after
	/// the base constructor did. These names are the strings the proxies are bound to.
	/// </summary>
	protected void _VCL_InitializeDefaults([ MarshalAsAttribute( UnmanagedType.U1 )] bool FormInitSection )
	{
		// Only OutputPin is tested because this block creates all three proxies together, so a
		// non-null OutputPin skips creating every one of them.
		if( __m_VCL_OutputPin == null )
		{
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			__m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin( this, "SpectrumOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		}

		// The chained base initialisation runs on every call, including the second call that comes
		// from Fourier.
		base._VCL_InitializeDefaults( FormInitSection );
	}

	/// <summary>
	/// The flag is set only after initialisation succeeds. If it throws, the finally block disposes
	/// through the base class before the exception continues to the caller.
	/// </summary>
	public FourierBase( [ MarshalAsAttribute( UnmanagedType.U1 )] bool FormInitSection ) : base( FormInitSection )
	{
		bool VCLInitialized = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection );
		    VCLInitialized = true;
		}
		finally
		{
			if( ! VCLInitialized )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Passes root != null as the FormInitSection flag.
	/// </summary>
	public FourierBase( System.ComponentModel.IComponent root ) : base( root )
	{
		bool VCLInitialized = false;
		try
		{
    		_VCL_InitializeDefaults( root != null );
		    VCLInitialized = true;
		}
		finally
		{
			if( ! VCLInitialized )
				base.Dispose( true );
		}
	}
	public FourierBase() : base()
	{
		bool VCLInitialized = false;
		try
		{
			_VCL_InitializeDefaults( false );
		    VCLInitialized = true;
		}
		finally
		{
			if( ! VCLInitialized )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Unregisters each pin from OpenWire first, then disposes any proxy that implements
	/// IDisposable.
	/// </summary>
	void __RELEASE()
	{
		if( __VCL_TMP_Storage__ is System.IDisposable ) ( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( SpectrumOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		if( __m_VCL_OutputPin is System.IDisposable ) ( __m_VCL_OutputPin as System.IDisposable ).Dispose();
		if( __m_VCL_SpectrumOutputPin is System.IDisposable ) ( __m_VCL_SpectrumOutputPin as System.IDisposable ).Dispose();
		if( __m_VCL_InputPin is System.IDisposable ) ( __m_VCL_InputPin as System.IDisposable ).Dispose();
	}
	/// <summary>
	/// On an explicit dispose the release runs first, and the base is disposed in finally even if
	/// the release throws. On the finalizer path only the base is called, so the managed proxies
	/// are left alone.
	/// </summary>
	protected override void Dispose(  [ MarshalAsAttribute( UnmanagedType.U1 )] bool Disposing )
	{
		if( Disposing )
		{
	    	try
			{
				__RELEASE();
			}
			finally
			{
		    	base.Dispose( true );
			}
		}
		else
		    base.Dispose( false );
	}
}

[ ToolboxItem( true ), Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner )), Description( "Performs Fast Fourier Transformation (FFT)." ), ToolboxBitmap( typeof( Fourier )), TypeConverter( typeof( Vcl.VCLCopmonentConverter) )]
public class Fourier : Ixvotix.SignalLab.FourierBase
{
	/// <summary>
	/// Separate from FourierBase's private field of the same name. This one holds only
	/// Normalization, so each class level captures and replays its own settings.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	[ return: MarshalAsAttribute( UnmanagedType.U1 )]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	/// <summary>
	/// Captures Normalization first, then lets FourierBase capture the window and FFT settings into
	/// its own storage.
	/// </summary>
	public override void	 VCL_PopulateStorage( [ MarshalAsAttribute( UnmanagedType.U1 )] bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				TempVCLStorage.Normalization.Set( Normalization );
			}

			__VCL_TMP_Storage__ = TempVCLStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
			if( TempVCLStorage != null )
			{
				// Cleared before the assignment for the same reason as in FourierBase, so that the
				// setter reaches the native object.
				__VCL_TMP_Storage__ = null;
				if( TempVCLStorage.Normalization.IsAssigned() )
					Normalization = TempVCLStorage.Normalization.Get();

				if( TempVCLStorage is System.IDisposable ) ( TempVCLStorage as System.IDisposable ).Dispose();
			}
		}

		base.VCL_PopulateFromStorage();
	}

	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.SignalLab.FourierNormalization> Normalization;
	};

	[ Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )), Browsable( true ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Description( "The normalization type for the FFT operation." ), DefaultValue( Ixvotix.SignalLab.FourierNormalization.None )]
	public Ixvotix.SignalLab.FourierNormalization Normalization
	{
		// Storage wins over the handle; with neither, the result is None, matching the
		// DefaultValue attribute.
		get
		{
			__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
			if( TempVCLStorage != null )
				return TempVCLStorage.Normalization.Get();

			if( Get_Own_Handle() != 0 )
			{
				return ( Ixvotix.SignalLab.FourierNormalization ) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Normalization" );
			};

			return Ixvotix.SignalLab.FourierNormalization.None;
		}
        set
        {
				// Storage is created on the first write without a handle; existing storage
				// receives the value even when a handle exists.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__T_VCL_TMP_STORAGE__ TempVCLStorage = __VCL_TMP_Storage__;
				if( TempVCLStorage != null )
					TempVCLStorage.Normalization.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Normalization", ( int ) value );
            }
	}
	protected void _VCL_InitializeDefaults([ MarshalAsAttribute( UnmanagedType.U1 )] bool FormInitSection )
	{
    		// Loads the native library and, unless an update is in progress (m_InUpdate nonzero),
    		// opens the native TSLFourier object before the base initialisation runs.
    		Ixvotix.SignalLab.Native.TSLFourier._LoagVCLLibrary_();
			if( m_InUpdate == 0 )
				OpenVcl( "TSLFourier", FormInitSection );

		// The base's constructor has created and registered the pins; the base does not make them
		// again.
		base._VCL_InitializeDefaults( FormInitSection );
	}

	/// <summary>
	/// FourierBase's constructor has already run its own initialisation; this call opens the native
	/// object and then repeats the base initialisation. A failure disposes through the base class.
	/// </summary>
	public Fourier( [ MarshalAsAttribute( UnmanagedType.U1 )] bool FormInitSection ) : base( FormInitSection )
	{
		bool VCLInitialized = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection );
		    VCLInitialized = true;
		}
		finally
		{
			if( ! VCLInitialized )
				base.Dispose( true );
		}
	}
	public Fourier( System.ComponentModel.IComponent root ) : base( root )
	{
		bool VCLInitialized = false;
		try
		{
    		_VCL_InitializeDefaults( root != null );
		    VCLInitialized = true;
		}
		finally
		{
			if( ! VCLInitialized )
				base.Dispose( true );
		}
	}
	public Fourier() : base()
	{
		bool VCLInitialized = false;
		try
		{
			_VCL_InitializeDefaults( false );
		    VCLInitialized = true;
		}
		finally
		{
			if( ! VCLInitialized )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Only the storage belongs to this level; the pins are released by FourierBase's Dispose
	/// through the base call.
	/// </summary>
	void __RELEASE()
	{
		if( __VCL_TMP_Storage__ is System.IDisposable ) ( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();
	}
	protected override void Dispose(  [ MarshalAsAttribute( UnmanagedType.U1 )] bool Disposing )
	{
		if( Disposing )
		{
	    	try
			{
				__RELEASE();
			}
			finally
			{
		    	base.Dispose( true );
			}
		}
		else
		    base.Dispose( false );
	}
}

}
}
