using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Base of the components with several input pins; the subclasses create their pins.
	/// </summary>
	[Description("Base class for the components with several inputs.")]
	public class MultiInput : Vcl.VclComponent
	{

		/// <summary>
		/// The subclass opens the native object; this level only creates its pins.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public MultiInput( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public MultiInput( System.ComponentModel.IComponent root ) : base( root )
		{
			bool ok = false;
			try
			{
				// A non-null root is passed on as FormInitSection = true.
				_VCL_InitializeDefaults( root != null );
				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		public MultiInput()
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
	}

	/// <summary>
	/// Base of the Real(double) components with several input pins, which the subclasses create, and one output pin.
	/// </summary>
	[Description("Base class for the Real(double) components with several inputs.")]
	public class RealMultiInput : MultiInput
	{
		OpenWire.Proxy.SourcePin	__m_VCL_OutputPin;

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Real(double) Output Pin of the component.")]
		public OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set
			{
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
		}

		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// The subclass opens the native object; this level only creates its pins, once: a subclass
		/// runs this again after the base constructor did.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			if( __m_VCL_OutputPin == null )
			{
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public RealMultiInput( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public RealMultiInput( System.ComponentModel.IComponent root ) : base( root )
		{
			bool ok = false;
			try
			{
				// A non-null root is passed on as FormInitSection = true.
				_VCL_InitializeDefaults( root != null );
				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		public RealMultiInput()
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

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				try
				{
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			if( __m_VCL_OutputPin is IDisposable )
				((IDisposable)__m_VCL_OutputPin).Dispose();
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
