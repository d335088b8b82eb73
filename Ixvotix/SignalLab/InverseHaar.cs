/*
 * Wraps a native component opened under the class name "TSLInverseHaar" on top of RealMultiInput
 * and adds two OpenWire sink pins, one for detail and one for coarse. Initialization loads the
 * native library, opens the native object unless an update is in progress, and creates and
 * registers both pins before the RealMultiInput defaults run. Registration and unregistration
 * handle these two pins before the base's own. Disposal deletes and disposes them, then disposes
 * the base.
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
		[Description("Performs Inverse single-level discrete wavelet Haar transformation.")]
		[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
		[ToolboxBitmap(typeof(InverseHaar))]
		[ToolboxItem(true)]
		[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
		public class InverseHaar : RealMultiInput
		{
			OpenWire.Proxy.SinkPin __m_VCL_DetailInputPin;
			[Category("OpenWire")]
			[Description("Real(double) Input Pin of the component, for the detail \"high frequency” component of the output signal.")]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public OpenWire.Proxy.SinkPin DetailInputPin
			{
				get { return __m_VCL_DetailInputPin; }
				// The assigned value is wrapped in a new SinkPin named after the property, and
				// that new pin is then registered.
				set
				{
					__m_VCL_DetailInputPin = new OpenWire.Proxy.SinkPin( this, "DetailInputPin", value );
					OpenWire.Proxy.Pin.OWPinRegister( DetailInputPin );
				}
			}

			OpenWire.Proxy.SinkPin __m_VCL_CoarseInputPin;
			[Category("OpenWire")]
			[Description("Real(double) Input Pin of the component, for the coarse “low frequency” component of the output signal.")]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public OpenWire.Proxy.SinkPin CoarseInputPin
			{
				get { return __m_VCL_CoarseInputPin; }
				set
				{
					__m_VCL_CoarseInputPin = new OpenWire.Proxy.SinkPin( this, "CoarseInputPin", value );
					OpenWire.Proxy.Pin.OWPinRegister( CoarseInputPin );
				}
			}

		/// <summary>
		/// Only the two pins declared here are listed; any pins inherited from RealMultiInput are
		/// handled by the base call that follows.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( DetailInputPin );
			OpenWire.Proxy.Pin.OWPinRegister( CoarseInputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( DetailInputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( CoarseInputPin );
			base._VCL_UnRegisterPins();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			Ixvotix.SignalLab.Native.TSLInverseHaar._LoagVCLLibrary_();
			// When m_InUpdate is nonzero, the native open is skipped, while pin creation still
			// happens.
			if( m_InUpdate == 0 )
				OpenVcl( "TSLInverseHaar", FormInitSection );
			__m_VCL_DetailInputPin = new OpenWire.Proxy.SinkPin( this, "DetailInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( DetailInputPin );
			__m_VCL_CoarseInputPin = new OpenWire.Proxy.SinkPin( this, "CoarseInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( CoarseInputPin );
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public InverseHaar( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			// On an exception, constructed stays false and the base is disposed before the exception
			// leaves the constructor.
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

		/// <summary>
		/// The root's presence becomes the FormInitSection flag passed to initialization.
		/// </summary>
		public InverseHaar( System.ComponentModel.IComponent root ) : base( root )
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

		public InverseHaar() // Constructor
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
		/// Pins are removed from OpenWire first, then disposed when they implement IDisposable;
		/// null fields are skipped by the as-cast check.
		/// </summary>
		void DefaultDestructor()
		{
		OpenWire.Proxy.Pin.OWPinDeleted( DetailInputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( CoarseInputPin );
		{
			var Disposable = __m_VCL_DetailInputPin as IDisposable;
			if( Disposable != null )
				Disposable.Dispose();
		}
		{
			var Disposable = __m_VCL_CoarseInputPin as IDisposable;
			if( Disposable != null )
				Disposable.Dispose();
		}
		}

		/// <summary>
		/// On the disposing path, the base is disposed in finally so that a failure in pin cleanup
		/// cannot skip it.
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
