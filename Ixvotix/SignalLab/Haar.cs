/*
 * Wraps a native component opened under the class name "TSLHaar" and exposes one OpenWire sink pin
 * and two source pins. Each constructor calls _VCL_InitializeDefaults. That method loads the
 * native library, opens the native object unless an update is in progress, then creates and
 * registers the three pins before running the base defaults. _VCL_RegisterPins and
 * _VCL_UnRegisterPins act on the same three pins and then defer to the base. Dispose(true) deletes
 * and disposes the pins through DefaultDestructor before disposing the base.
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
		[Description("Performs Forward single-level discrete wavelet Haar transformation.")]
		[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
		[ToolboxBitmap(typeof(Haar))]
		[ToolboxItem(true)]
		[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
		public class Haar : Vcl.VclComponent
		{
			OpenWire.Proxy.SinkPin __m_VCL_InputPin;
			[Category("OpenWire")]
			[Description("The Real(double) Input Pin of the filter.")]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public OpenWire.Proxy.SinkPin InputPin
			{
				get { return __m_VCL_InputPin; }
				// The setter does not store the assigned pin. It builds a new SinkPin from this
				// component, the pin name and the assigned value, then registers that new pin.
				set
				{
					__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
					OpenWire.Proxy.Pin.OWPinRegister( InputPin );
				}
			}

			OpenWire.Proxy.SourcePin __m_VCL_DetailOutputPin;
			[Category("OpenWire")]
			[Description("Real(double) Output Pin of the component, for the detail \"high frequency” component of the input signal.")]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public OpenWire.Proxy.SourcePin DetailOutputPin
			{
				get { return __m_VCL_DetailOutputPin; }
				set
				{
					__m_VCL_DetailOutputPin = new OpenWire.Proxy.SourcePin( this, "DetailOutputPin", value );
					OpenWire.Proxy.Pin.OWPinRegister( DetailOutputPin );
				}
			}

			OpenWire.Proxy.SourcePin __m_VCL_CoarseOutputPin;
			[Category("OpenWire")]
			[Description("Real(double) Output Pin of the component, for the coarse “low frequency” component of the input signal.")]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public OpenWire.Proxy.SourcePin CoarseOutputPin
			{
				get { return __m_VCL_CoarseOutputPin; }
				set
				{
					__m_VCL_CoarseOutputPin = new OpenWire.Proxy.SourcePin( this, "CoarseOutputPin", value );
					OpenWire.Proxy.Pin.OWPinRegister( CoarseOutputPin );
				}
			}

		/// <summary>
		/// This class's pins are registered before the base call, so they come ahead of any pins
		/// the base registers.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( DetailOutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( CoarseOutputPin );
			base._VCL_RegisterPins();
		}

		/// <summary>
		/// Mirrors _VCL_RegisterPins: the same three pins are deleted, in the same order, before
		/// the base unregisters its own.
		/// </summary>
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( DetailOutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( CoarseOutputPin );
			base._VCL_UnRegisterPins();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			Ixvotix.SignalLab.Native.TSLHaar._LoagVCLLibrary_();
			// While m_InUpdate is nonzero, no native object is opened here, but the pins below are
			// still created and registered.
			if( m_InUpdate == 0 )
				OpenVcl( "TSLHaar", FormInitSection );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			__m_VCL_DetailOutputPin = new OpenWire.Proxy.SourcePin( this, "DetailOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( DetailOutputPin );
			__m_VCL_CoarseOutputPin = new OpenWire.Proxy.SourcePin( this, "CoarseOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( CoarseOutputPin );
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public Haar( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			// constructed stays false if initialization throws, and the finally block then disposes
			// the base so a partly built native object is released.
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
		/// A non-null root turns into a true FormInitSection flag, and a null root into false.
		/// </summary>
		public Haar( System.ComponentModel.IComponent root ) : base( root )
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

		public Haar() // Constructor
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
		/// Each pin is deleted from OpenWire before it is disposed. The as-cast gives null for a
		/// null field or a pin that is not IDisposable, and such a pin is skipped.
		/// </summary>
		void DefaultDestructor()
		{
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( DetailOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( CoarseOutputPin );
		{
			var Disposable = __m_VCL_InputPin as IDisposable;
			if( Disposable != null )
				Disposable.Dispose();
		}
		{
			var Disposable = __m_VCL_DetailOutputPin as IDisposable;
			if( Disposable != null )
				Disposable.Dispose();
		}
		{
			var Disposable = __m_VCL_CoarseOutputPin as IDisposable;
			if( Disposable != null )
				Disposable.Dispose();
		}
		}

		/// <summary>
		/// The finally block disposes the base even if pin cleanup throws. When Disposing is false,
		/// the pins are left untouched and only the base is disposed.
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
