/*
 * Managed proxy for the native "TSLHilbert" component, with one real input pin, a complex output
 * pin, a 90-degree shifted output pin and a BufferSize property. Every constructor runs
 * _VCL_InitializeDefaults, which loads the native library, opens the native object unless an
 * update is in progress, creates and registers the three pins, then calls the base. BufferSize
 * uses the same storage scheme as DualReals.Count: it is held locally while there is no handle and
 * pushed to the native property by VCL_PopulateFromStorage. Disposal deletes the pins from
 * OpenWire before disposing them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
namespace Ixvotix.SignalLab
{
	[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
	[ToolboxBitmap(typeof(Hilbert))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Description("Performs a Hilbert transform.")]
	[ToolboxItem(true)]
	public class Hilbert : Vcl.VclComponent
	{
		OpenWire.Proxy.SinkPin	__m_VCL_InputPin;
		OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		OpenWire.Proxy.SourcePin __m_VCL_ShiftedOutputPin;
		
		/// <summary>
		/// Records BufferSize assignments made while there is no native handle.
		/// </summary>
		private	class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int>	BufferSize;
		}

		__T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
		{
		//	PopulateStorage
			if( __VCL_TMP_Storage__ == null )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					// The current native BufferSize is copied only when a handle exists; otherwise
					// the storage starts unassigned.
					__VCL_TMP_Storage__.BufferSize.Set( BufferSize );
				}
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				if( storage != null )
				{
					// The field is cleared first so the BufferSize setter below writes through to
					// the native property instead of back into storage.
					__VCL_TMP_Storage__ = null;
					if( storage.BufferSize.IsAssigned() )
						BufferSize = storage.BufferSize.Get();
					if( storage is IDisposable )
						((IDisposable) storage).Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		// SignalLab.Hilbert.InputPin

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Real(double) Input Pin of the filter.")]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				// Wraps the given pin in a new SinkPin bound to this component under the name
				// "InputPin", then registers the new pin.
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		// SignalLab.Hilbert.OutputPin

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The Complex input pin of the filter.")]
		public OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set
			{
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
		}

		// SignalLab.Hilbert.ShiftedOutputPin

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Category( "OpenWire" )]
		[Description("The 90 dgrees shifted Output Pin of the filter.")]
		public OpenWire.Proxy.SourcePin ShiftedOutputPin
		{
			get { return __m_VCL_ShiftedOutputPin; }
			set
			{
				__m_VCL_ShiftedOutputPin = new OpenWire.Proxy.SourcePin( this, "ShiftedOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( ShiftedOutputPin );
			}
		}

		// SignalLab.Hilbert.BufferSize

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Description("Specifies the size of the buffer for the Hilbert transformation.")]
		[DefaultValue(1024)]
		public int BufferSize
		{
			get
			{
				// Lookup order is storage, then the native "BufferSize" property on the VCL
				// handle, then 1024, which matches DefaultValue. The handle check uses
				// Get_Own_Handle, but the native access uses Get_VCL_Handle.
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				if( storage != null )
					return storage.BufferSize.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "BufferSize" );
				else
					return 1024;
			}
			set
			{
				// Same unbraced nested if as DualReals.Count: storage is created automatically
				// only when there is no handle.
				if( ( Get_Own_Handle() == 0 ) )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				if( storage != null )
					storage.BufferSize.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "BufferSize", value );
			}
		}

		/// <summary>
		/// Registers all three pins before the base does its own registration. _VCL_UnRegisterPins
		/// does the reverse with OWPinDeleted.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
		//	RegisterPins
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( ShiftedOutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
		//	UnRegisterPins
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( ShiftedOutputPin );
			base._VCL_UnRegisterPins();
		}

		protected void _VCL_InitializeDefaults(  [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
		//	CreateHandle
			Ixvotix.SignalLab.Native.TSLHilbert._LoagVCLLibrary_();
			// While m_InUpdate is nonzero the native object is not opened, but the pins below are
			// still created and registered.
			if( m_InUpdate == 0 )
				OpenVcl( "TSLHilbert", FormInitSection );

		//	CreateChildren
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			__m_VCL_ShiftedOutputPin = new OpenWire.Proxy.SourcePin( this, "ShiftedOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( ShiftedOutputPin );

			base._VCL_InitializeDefaults( FormInitSection );
		}

		public Hilbert([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base( FormInitSection )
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

		public Hilbert( System.ComponentModel.IComponent root ) : base(root)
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

		public Hilbert()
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
		//	SignalLab.Hilbert.BeforeDestruction
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if( storage is IDisposable )
				((IDisposable) storage).Dispose();

		//	SignalLab.Hilbert.OnDispose
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( ShiftedOutputPin );
			if( __m_VCL_InputPin is IDisposable )
				((IDisposable)__m_VCL_InputPin).Dispose();
			if( __m_VCL_OutputPin is IDisposable )
				((IDisposable)__m_VCL_OutputPin).Dispose();
			if( __m_VCL_ShiftedOutputPin is IDisposable )
				((IDisposable)__m_VCL_ShiftedOutputPin).Dispose();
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
