/*
 * Wraps a native component opened under the class name "TSLHighPass" on top of SimpleFilter and
 * adds one double property, Frequency, with no pins of its own. While there is no native handle,
 * Frequency lives in temporary storage. VCL_PopulateFromStorage writes it to the native object
 * once a handle exists, and VCL_PopulateStorage copies the native value back into storage.
 * Initialization only loads the native library and opens the native object before the SimpleFilter
 * defaults run.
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
		[Description("Performs a HighPass filter over the input signal.")]
		[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
		[ToolboxBitmap(typeof(HighPass))]
		[ToolboxItem(true)]
		[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
		public class HighPass : Ixvotix.SignalLab.SimpleFilter
		{
		/// <summary>
		/// VclTmpStorage tracks whether Frequency was set, so only assigned values are written to
		/// the native object later.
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
		/// Existing storage is kept as is. New storage captures the native Frequency only when a
		/// handle exists.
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
				        // Clearing the field first makes the Frequency setter below bypass storage
				        // and call VCL_SetDoubleProperty, so a stored value such as 1000 reaches
				        // the native filter.
				        __VCL_TMP_Storage__ = null;
						if( Storage.Frequency.IsAssigned() )
							Frequency = Storage.Frequency.Get();
						var Disposable = Storage as IDisposable;
						if( Disposable != null )
							Disposable.Dispose();
					}
				}
			}
			base.VCL_PopulateFromStorage();
		}

		[Description("Cutoff frequency.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public double Frequency
		{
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
			// With no handle, the first write creates storage. Later writes go to storage while it
			// exists, and to the native property otherwise.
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

		/// <summary>
		/// Unlike the pin-bearing wrappers, nothing is created here beyond the native object. When
		/// m_InUpdate is nonzero, even that is skipped.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			Ixvotix.SignalLab.Native.TSLHighPass._LoagVCLLibrary_();
			if( m_InUpdate == 0 )
				OpenVcl( "TSLHighPass", FormInitSection );
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public HighPass( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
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

		public HighPass( System.ComponentModel.IComponent root ) : base( root )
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

		public HighPass() // Constructor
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
		/// Only the temporary storage is released here; all other cleanup happens in the base
		/// disposal.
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
		}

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
