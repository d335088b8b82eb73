using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Base of the filters; the subclasses create their own pins.
	/// </summary>
	[Description("Base class for the filters.")]
	public class CommonFilter : Vcl.VclComponent
	{

		/// <summary>
		/// The subclass opens the native object; this level only creates its pins.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public CommonFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonFilter( System.ComponentModel.IComponent root ) : base( root )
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

		public CommonFilter()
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
	/// Base of the filters of Real(double) data: an input and an output pin.
	/// </summary>
	[Description("Base class for the Real(double) filters.")]
	public class CommonRealFilter : CommonFilter
	{
		OpenWire.Proxy.SinkPin	__m_VCL_InputPin;
		OpenWire.Proxy.SourcePin	__m_VCL_OutputPin;

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Real(double) Input Pin of the filter.")]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Real(double) Output Pin of the filter.")]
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
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// The subclass opens the native object; this level only creates its pins, once: a subclass
		/// runs this again after the base constructor did.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			if( __m_VCL_InputPin == null )
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public CommonRealFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonRealFilter( System.ComponentModel.IComponent root ) : base( root )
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

		public CommonRealFilter()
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
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			if( __m_VCL_InputPin is IDisposable )
				((IDisposable)__m_VCL_InputPin).Dispose();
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
	/// Base of the filters of Integer data: an input and an output pin.
	/// </summary>
	[Description("Base class for the Integer filters.")]
	public class CommonIntegerFilter : CommonFilter
	{
		OpenWire.Proxy.SinkPin	__m_VCL_InputPin;
		OpenWire.Proxy.SourcePin	__m_VCL_OutputPin;

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Integer Input Pin of the filter.")]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Integer Output Pin of the filter.")]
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
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// The subclass opens the native object; this level only creates its pins, once: a subclass
		/// runs this again after the base constructor did.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			if( __m_VCL_InputPin == null )
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public CommonIntegerFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonIntegerFilter( System.ComponentModel.IComponent root ) : base( root )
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

		public CommonIntegerFilter()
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
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			if( __m_VCL_InputPin is IDisposable )
				((IDisposable)__m_VCL_InputPin).Dispose();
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
	/// Base of the filters of Complex data: an input and an output pin.
	/// </summary>
	[Description("Base class for the Complex filters.")]
	public class CommonComplexFilter : CommonFilter
	{
		OpenWire.Proxy.SinkPin	__m_VCL_InputPin;
		OpenWire.Proxy.SourcePin	__m_VCL_OutputPin;

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Complex Input Pin of the filter.")]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Complex Output Pin of the filter.")]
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
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// The subclass opens the native object; this level only creates its pins, once: a subclass
		/// runs this again after the base constructor did.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			if( __m_VCL_InputPin == null )
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public CommonComplexFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonComplexFilter( System.ComponentModel.IComponent root ) : base( root )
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

		public CommonComplexFilter()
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
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			if( __m_VCL_InputPin is IDisposable )
				((IDisposable)__m_VCL_InputPin).Dispose();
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
