/*
 * Wraps a native inverse FFT object with one complex input pin, one real output pin and a
 * Normalization setting. Normalization is read and written through the native handle when one
 * exists and held in a private storage object otherwise; VCL_PopulateStorage captures the value
 * and VCL_PopulateFromStorage replays it. Initialisation loads the native library, opens the
 * "TSLInverseFourier" object unless an update is in progress, then creates and registers the pins.
 * Disposal unregisters and disposes the pins before chaining to the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;
namespace Ixvotix
{
namespace SignalLab
{
[ ToolboxItem( true ), Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner )), Description( "Performs Real Inverse Fast Fourier Transformation (Inverse FFT)." ), ToolboxBitmap( typeof( InverseFourier )), TypeConverter( typeof( Vcl.VCLCopmonentConverter) )]
public class InverseFourier : Ixvotix.SignalLab.FourierComponent
{
	/// <summary>
	/// Pin proxies, null until _VCL_InitializeDefaults or a property setter creates them.
	/// </summary>
	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin = null;
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin = null;
	/// <summary>
	/// Pending Normalization while there is no handle to write to, or between capture and replay;
	/// when null, accesses go to the native object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	[ return: MarshalAsAttribute( UnmanagedType.U1 )]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	/// <summary>
	/// Reads Normalization through the getter before the field is set, so the snapshot comes from
	/// the native object; existing storage is kept unchanged.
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
				// Cleared before the assignment so that the setter writes to the native object
				// instead of back into storage.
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

	/// <summary>
	/// Assigning wraps the value in a new proxy named OutputPin and registers it.
	/// </summary>
	[ Category( "OpenWire" ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Browsable( true ), Description( "The Real(double) output pin of the Inverse FFT." )]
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
	[ Category( "OpenWire" ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Browsable( true ), Description( "The Complex input pin for the Inverse FFT." )]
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
	[ Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )), Browsable( true ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), Description( "The normalization type for the Inverse FFT operation." ), DefaultValue( Ixvotix.SignalLab.FourierNormalization.None )]
	public Ixvotix.SignalLab.FourierNormalization Normalization
	{
		// Storage takes precedence over the handle. None is returned when neither exists, and the
		// native integer is cast without a range check.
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
				// With no handle, storage is created on the first write; any existing storage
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

	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		base._VCL_RegisterPins();
	}
	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );

		base._VCL_UnRegisterPins();
	}
	/// <summary>
	/// Unlike FourierBase, this creates the pins without a null check, so each call makes and
	/// registers fresh proxies. The native object is opened before the pins are created, and the
	/// base initialisation runs last.
	/// </summary>
	protected void _VCL_InitializeDefaults([ MarshalAsAttribute( UnmanagedType.U1 )] bool FormInitSection )
	{
    		Ixvotix.SignalLab.Native.TSLInverseFourier._LoagVCLLibrary_();
			if( m_InUpdate == 0 )
				OpenVcl( "TSLInverseFourier", FormInitSection );

		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );

		base._VCL_InitializeDefaults( FormInitSection );
	}

	/// <summary>
	/// If initialisation throws, the finally block disposes through the base class before the
	/// exception propagates. The root constructor passes root != null as FormInitSection.
	/// </summary>
	public InverseFourier( [ MarshalAsAttribute( UnmanagedType.U1 )] bool FormInitSection ) : base( FormInitSection )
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
	public InverseFourier( System.ComponentModel.IComponent root ) : base( root )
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
	public InverseFourier() : base()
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
	/// Pins are unregistered from OpenWire before their proxies are disposed.
	/// </summary>
	void __RELEASE()
	{
		if( __VCL_TMP_Storage__ is System.IDisposable ) ( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		if( __m_VCL_OutputPin is System.IDisposable ) ( __m_VCL_OutputPin as System.IDisposable ).Dispose();
		if( __m_VCL_InputPin is System.IDisposable ) ( __m_VCL_InputPin as System.IDisposable ).Dispose();
	}
	/// <summary>
	/// The release runs only on an explicit dispose, and the base is disposed in finally even if
	/// the release throws.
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

}
}
