/*
 * Wraps a native component opened under the class name "TSLGoertzOne", with one sink pin, two
 * source pins, a Frequency property and a Calculate event. When there is no native handle,
 * Frequency is kept in a temporary storage object. VCL_PopulateFromStorage later writes the stored
 * value to the native object once a handle exists. VCL_PopulateStorage goes the other way and
 * copies the native value into fresh storage. The Calculate event keeps a managed delegate chain
 * and mirrors each change to a dispatcher object tied to the native handle. Disposal releases
 * storage, pins and the dispatcher references, then disposes the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;
using Vcl;

namespace Ixvotix
{
	namespace SignalLab
	{ // Begin of SignalLab VCL wrappers
		[Description("Computes the Discrete Fourier Transform ( Goertzel DFT ) for a given frequency.")]
		[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
		[ToolboxBitmap(typeof(GoertzOne))]
		[ToolboxItem(true)]
		[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
		public class GoertzOne : Vcl.VclComponent
		{
			OpenWire.Proxy.SinkPin __m_VCL_InputPin;
			[Category("OpenWire")]
			[Description("The Real(double) or Complex input pin of the Goertzel DFT.")]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public OpenWire.Proxy.SinkPin InputPin
			{
				get { return __m_VCL_InputPin; }
				set
				{
					__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
					OpenWire.Proxy.Pin.OWPinRegister( InputPin );
				}
			}

			OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
			[Category("OpenWire")]
			[Description("Single sample Complex Output Pin.")]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public OpenWire.Proxy.SourcePin OutputPin
			{
				get { return __m_VCL_OutputPin; }
				set
				{
					__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
					OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
				}
			}

			OpenWire.Proxy.SourcePin __m_VCL_SpectrumOutputPin;
			[Category("OpenWire")]
			[Description("Real(double) single sample data output pin of the component.")]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public OpenWire.Proxy.SourcePin SpectrumOutputPin
			{
				get { return __m_VCL_SpectrumOutputPin; }
				set
				{
					__m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin( this, "SpectrumOutputPin", value );
					OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );
				}
			}

		/// <summary>
		/// Holds property values while there is no native handle. VclTmpStorage records whether a
		/// value was ever set, which IsAssigned reports.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<double> Frequency = new VclTmpStorage<double>();
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Storage is created only if none exists. With a live handle, the current native Frequency
		/// is copied in. Without a handle, the storage starts empty.
		/// </summary>
		public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				var Storage = new __T_VCL_TMP_STORAGE__();

				if( Get_Own_Handle() != 0 )
				{
					Storage.Frequency.Set( Frequency );
				}

				__VCL_TMP_Storage__ = Storage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 )
			{
				{
					var Storage = __VCL_TMP_Storage__;
					if( Storage != null )
					{
				        // The field is cleared before Frequency is assigned so the setter sees no
				        // storage and writes to the native object. For example, setting Frequency
				        // to 50 with no handle stores 50. Once a handle exists, this block clears
				        // storage and then assigns 50, which reaches VCL_SetDoubleProperty instead
				        // of going back into storage.
				        __VCL_TMP_Storage__ = null;
						if( Storage.Frequency.IsAssigned() )
							Frequency = Storage.Frequency.Get();
						var Disposable = Storage as IDisposable;
						if( Disposable != null )
							Disposable.Dispose();
					}
				}
				// After the stored properties are written, the dispatcher is given the current
				// handler chain for this handle.
				__m_VCL_OnCalculateDispatch.CheckReff( Get_Own_Handle(), "OnCalculate", __m_VCL_OnCalculate );
			}
			base.VCL_PopulateFromStorage();
		}

		ComplexNotifyEvent __m_VCL_OnCalculate;

		private Ixvotix.SignalLab.Native.SLGoertzOne._ComplexNotifyEvent_ __m_VCL_OnCalculateDispatch;

		[Description("Occurs when a new set of values has been calculated.")]
		public event ComplexNotifyEvent Calculate
		{
			// The dispatcher always receives the whole combined chain, not just the added
			// delegate.
			add
			{
				ComplexNotifyEvent Handler = ( ComplexNotifyEvent ) Delegate.Combine( __m_VCL_OnCalculate, value );
				__m_VCL_OnCalculate = Handler;
				__m_VCL_OnCalculateDispatch.AddReff( Get_Own_Handle(), "OnCalculate", Handler );
			}
			remove
			{
				// As in add, the remaining chain after removal is passed to the dispatcher; it may
				// be null once the last handler is gone.
				ComplexNotifyEvent Handler = ( ComplexNotifyEvent ) Delegate.Remove( __m_VCL_OnCalculate, value );
				__m_VCL_OnCalculate = Handler;
				__m_VCL_OnCalculateDispatch.RemoveReff( Get_Own_Handle(), "OnCalculate", Handler );
			}
		}

		[Description("Frequency for the Goertzel DFT.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public double Frequency
		{
			// Storage takes priority over the native object. With neither storage nor a handle,
			// the getter returns 0.
			get
			{
				{
					var Storage = __VCL_TMP_Storage__;
					if( Storage != null )
						return Storage.Frequency.Get();
				}
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Frequency" );
				return 0; // Dummy
			}
			// Without a handle, storage is created on first write, so the value is kept until a
			// handle exists. With a handle and no storage, the value goes straight to the native
			// property.
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				{
					var Storage = __VCL_TMP_Storage__;
					if( Storage != null )
						Storage.Frequency.Set( value );
					else
						Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Frequency", value );
				}
			}
		}

		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( SpectrumOutputPin );
			base._VCL_UnRegisterPins();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			Ixvotix.SignalLab.Native.TSLGoertzOne._LoagVCLLibrary_();
			if( m_InUpdate == 0 )
				OpenVcl( "TSLGoertzOne", FormInitSection );
			// The dispatcher is created here because the Calculate accessors,
			// VCL_PopulateFromStorage and DefaultDestructor all call it.
			__m_VCL_OnCalculateDispatch = new Ixvotix.SignalLab.Native.SLGoertzOne._ComplexNotifyEvent_( this );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			__m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin( this, "SpectrumOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( SpectrumOutputPin );
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public GoertzOne( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			// If initialization throws, constructed stays false and the base is disposed. This
			// releases anything OpenVcl already created before the exception propagates.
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

		public GoertzOne( System.ComponentModel.IComponent root ) : base( root )
		{
			bool constructed = false;
			try
			{
				_VCL_InitializeDefaults( root != null );
				constructed = true;
			}
			finally
			{
				if( ! constructed )
					base.Dispose( true );
			}
		}

		public GoertzOne() // Constructor
		{
			bool constructed = false;
			try
			{
				_VCL_InitializeDefaults( false );
				constructed = true;
			}
			finally
			{
				if( ! constructed )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// The storage is disposed if it implements IDisposable, but the field is not cleared. Then
		/// the pins are deleted, the dispatcher's references for OnCalculate are cleared, and the
		/// pins are disposed.
		/// </summary>
		void DefaultDestructor()
		{
		{
			var Storage = __VCL_TMP_Storage__;
			if( Storage != null )
			{
				var Disposable = Storage as IDisposable;
				if( Disposable != null )
					Disposable.Dispose();
			}
		}
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( SpectrumOutputPin );
			__m_VCL_OnCalculateDispatch.ClearReff( Get_Own_Handle(), "OnCalculate" );
		{
			var Disposable = __m_VCL_InputPin as IDisposable;
			if( Disposable != null )
				Disposable.Dispose();
		}
		{
			var Disposable = __m_VCL_OutputPin as IDisposable;
			if( Disposable != null )
				Disposable.Dispose();
		}
		{
			var Disposable = __m_VCL_SpectrumOutputPin as IDisposable;
			if( Disposable != null )
				Disposable.Dispose();
		}
		}

		/// <summary>
		/// The finally block guarantees base disposal even if DefaultDestructor throws.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
		{
			if( Disposing )
			{
				try
				{
					DefaultDestructor();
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
	} // SignalLab - End of VCL wrapper
} // Ixvotix
