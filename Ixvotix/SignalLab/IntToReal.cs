/*
 * Managed proxy for the native "TSLIntToReal" converter, with an integer input pin and an output
 * pin and no other properties. Each constructor goes through _VCL_InitializeDefaults, which loads
 * the native library, opens the native object unless an update is in progress, and creates and
 * registers both pins before calling the base. Pins are registered with OpenWire again whenever a
 * pin setter runs. _VCL_RegisterPins and _VCL_UnRegisterPins register or delete both pins ahead of
 * the base. Explicit disposal deletes the pins from OpenWire, then disposes them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
namespace Ixvotix.SignalLab
{
	[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
	[ToolboxBitmap(typeof(IntToReal))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Description("Converts Integer data to Real.")]
	[ToolboxItem(true)]
	public class IntToReal : Vcl.VclComponent
	{
		OpenWire.Proxy.SinkPin	__m_VCL_InputPin;
		OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		
		// SignalLab.IntToReal.InputPin

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Integer input pin of the component.")]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				// The given pin is wrapped in a new SinkPin named "InputPin", and that new wrapper
				// is what gets registered.
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		// SignalLab.IntToReal.OutputPin

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The output pin of the component.")]
		public OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set
			{
				// Same pattern for the source side: a new SourcePin named "OutputPin" wraps the
				// value and is registered.
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
		}

		public override void _VCL_RegisterPins()
		{
		//	RegisterPins
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
		//	UnRegisterPins
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			base._VCL_UnRegisterPins();
		}

		protected void _VCL_InitializeDefaults(  [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
		//	CreateHandle
			Ixvotix.SignalLab.Native.TSLIntToReal._LoagVCLLibrary_();
			// While m_InUpdate is nonzero the native object is not opened, but both pins are still
			// created.
			if( m_InUpdate == 0 )
				OpenVcl( "TSLIntToReal", FormInitSection );

		//	CreateChildren
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );

			base._VCL_InitializeDefaults( FormInitSection );
		}

		public IntToReal([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base( FormInitSection )
		{
			bool ok = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection );
				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		public IntToReal( System.ComponentModel.IComponent root ) : base(root)
		{
			bool ok = false;
			try
			{
				// A non-null root counts as a form-initialization context.
				_VCL_InitializeDefaults( root != null );
				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		public IntToReal()
		{
			bool ok = false;
			try
			{
				_VCL_InitializeDefaults( false );
				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		void _Dispose()
		{
		//	Destructor
		//	SignalLab.IntToReal.OnDispose
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			if( __m_VCL_InputPin is IDisposable )
				((IDisposable)__m_VCL_InputPin).Dispose();
			if( __m_VCL_OutputPin is IDisposable )
				((IDisposable)__m_VCL_OutputPin).Dispose();
		}

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			// When finalizing, only the base disposal runs and the pins are left untouched.
			if( disposing )
			{
				try
				{
					_Dispose();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );
		}
	}
}
