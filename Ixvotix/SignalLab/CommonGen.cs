using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Base of the Real(double) generators; the subclasses create their output pins.
	/// </summary>
	[Description("Base class for the Real(double) generators.")]
	public class CommonBaseRealGen : Vcl.VclComponent
	{

		/// <summary>
		/// Lets the generator do pending work; this level has none.
		/// </summary>
		public virtual void Pump()
		{
		}

		/// <summary>
		/// The subclass opens the native object; this level only creates its pins.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public CommonBaseRealGen( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonBaseRealGen( System.ComponentModel.IComponent root ) : base( root )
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

		public CommonBaseRealGen()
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
	/// Base of the Real(double) generators with one output pin.
	/// </summary>
	[Description("Base class for the Real(double) generators.")]
	public class CommonRealGen : CommonBaseRealGen
	{
		OpenWire.Proxy.SourcePin	__m_VCL_OutputPin;

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Real(double) Output Pin of the generator.")]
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

		public CommonRealGen( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonRealGen( System.ComponentModel.IComponent root ) : base( root )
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

		public CommonRealGen()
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

	/// <summary>
	/// Base of the Integer generators: one output pin.
	/// </summary>
	[Description("Base class for the Integer generators.")]
	public class CommonIntGen : Vcl.VclComponent
	{
		OpenWire.Proxy.SourcePin	__m_VCL_OutputPin;

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Integer Output Pin of the generator.")]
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

		public CommonIntGen( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonIntGen( System.ComponentModel.IComponent root ) : base( root )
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

		public CommonIntGen()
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

	/// <summary>
	/// Base of the Complex generators: one output pin.
	/// </summary>
	[Description("Base class for the Complex generators.")]
	public class CommonComplexGen : Vcl.VclComponent
	{
		OpenWire.Proxy.SourcePin	__m_VCL_OutputPin;

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Complex Output Pin of the generator.")]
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

		public CommonComplexGen( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonComplexGen( System.ComponentModel.IComponent root ) : base( root )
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

		public CommonComplexGen()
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
