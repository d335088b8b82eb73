/*
 * Managed proxy for the native "TSLIir" filter that adds a Taps coefficient list, held as
 * DualReals, to CommonIirFilter. Initialization loads the library and opens the native object,
 * then creates Taps bound to this component under the property name "Taps", then runs the base
 * defaults. Explicit disposal disposes Taps before the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
namespace Ixvotix.SignalLab
{
	[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
	[ToolboxBitmap(typeof(Iir))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Description("Performs an Arbitrary IIR filter over the input signal.")]
	[ToolboxItem(true)]
	public class Iir : Ixvotix.SignalLab.CommonIirFilter
	{
		// SignalLab.Iir.Taps

		DualReals __m_VCL_Taps;
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Description("The IIR filter Coefficients(Taps).")]
		public DualReals Taps
		{
			get { return __m_VCL_Taps; }
			// The given object is not kept. A new DualReals bound as "Taps" copies Count and
			// InternalData from it, and a null value yields a fresh, empty-bound instance.
			set { __m_VCL_Taps = new DualReals( this, "Taps", value ); }
		}

		protected void _VCL_InitializeDefaults(  [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
		//	CreateHandle
			Ixvotix.SignalLab.Native.TSLIir._LoagVCLLibrary_();
			// A nonzero m_InUpdate skips opening the native object, but Taps is still created.
			if( m_InUpdate == 0 )
				OpenVcl( "TSLIir", FormInitSection );

		//	CreateChildren
			__m_VCL_Taps = new DualReals( this, "Taps" );

			base._VCL_InitializeDefaults( FormInitSection );
		}

		public Iir([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base( FormInitSection )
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

		public Iir( System.ComponentModel.IComponent root ) : base(root)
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

		public Iir()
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

		/// <summary>
		/// Runs only on explicit disposal, so Taps is released before the base component.
		/// </summary>
		void _Dispose()
		{
		//	Destructor
		//	SignalLab.Iir.BeforeDestruction
			if( __m_VCL_Taps is IDisposable )
				((IDisposable)__m_VCL_Taps).Dispose();
		}

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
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
