/*
 * Wraps a native array of value pairs (an A and a B double per item), reached through a handle,
 * and forwards Count, item access, Clear, Add and BeginUpdate/EndUpdate to the TSLDualReals native
 * calls. While there is no native handle, Count is kept in a temporary storage object instead.
 * VCL_PopulateStorage copies the live Count into that storage, and VCL_PopulateFromStorage writes
 * it back to the handle and drops the storage once a handle exists. Constructors that take a
 * container create storage only when the container has storage, and those that also take another
 * instance copy its Count and InternalData. Item access, Clear, Add and the update calls always go
 * straight to the handle and never use storage.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace Ixvotix.SignalLab
{
	[Description("Array of Dual Real(double) values.")]
	public class DualReals : Vcl.VclProperty
	{
		/// <summary>
		/// Holds Count while there is no native object; IsAssigned tells whether a value was
		/// actually set, so only set values are replayed.
		/// </summary>
		private	class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int>	Count;
		}

		/// <summary>
		/// Non-null means Count reads and writes go to this storage. Null means they go to the
		/// native handle.
		/// </summary>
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
				// Storage is created even without a handle. Only when a handle exists is the
				// current native Count copied into it, so the value survives the handle being
				// invalidated.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					__VCL_TMP_Storage__.Count.Set( Count );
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
					// The field is cleared before Count is assigned, so the Count setter sees no
					// storage and, with a handle present, calls SetCount instead of writing back
					// into the storage being drained.
					__VCL_TMP_Storage__ = null;
					if( storage.Count.IsAssigned() )
						Count = storage.Count.Get();
					if( storage is IDisposable )
						((IDisposable) storage).Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		// SignalLab.DualReals.Count

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Description("Returns the count of dual values in the array.")]
		public int Count
		{
			get
			{
				// Storage wins over the handle. With neither storage nor a handle, Count reads as
				// 0.
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				if( storage != null )
					return storage.Count.Get();
				
				if( Get_Own_Handle() != 0 )
					return Ixvotix.SignalLab.Native.TSLDualReals.GetCount( Get_Own_Handle() );
				
				return 0;
			}
			set
			{
				// The unbraced nested if creates storage only when there is no handle. With a
				// handle and no storage the value goes to SetCount. With a handle and existing
				// storage it still goes to storage.
				if( ( Get_Own_Handle() == 0 ) )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				if( storage != null )
					storage.Count.Set( value );
				else
					Ixvotix.SignalLab.Native.TSLDualReals.SetCount( Get_Own_Handle(), value );
			}
		}

		// SignalLab.DualReals.AValues

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		[Description( "The A values in the array.")]
		[System.Runtime.CompilerServices.IndexerName( "AValues" )]
		public double this[ int Index ]
		{
			// Exposed to other languages as AValues through IndexerName. It reads the handle
			// directly, with no storage fallback and no index check here.
			get
			{
				return Ixvotix.SignalLab.Native.TSLDualReals.GetAItem( Get_Own_Handle(), Index );
			}
			set
			{
				Ixvotix.SignalLab.Native.TSLDualReals.SetAItem( Get_Own_Handle(), Index, value );
			}
		}

		// SignalLab.DualReals.BValues

		public double get_BValues( int Index )
		{
			return Ixvotix.SignalLab.Native.TSLDualReals.GetBItem( Get_Own_Handle(), Index );
		}

		/// <summary>
		/// BValues has no indexer form, so B items are reached through this method pair and are
		/// passed to the native side unchecked.
		/// </summary>
		public void set_BValues( int Index, double value )
		{
			Ixvotix.SignalLab.Native.TSLDualReals.SetBItem( Get_Own_Handle(), Index, value );
		}
	
	//	Clear

		public void Clear()
		{
			Ixvotix.SignalLab.Native.TSLDualReals.Clear( Get_Own_Handle() );
		}

		// SignalLab.DualReals.Add

		public void Add( double AValue, double BValue )
		{
			Ixvotix.SignalLab.Native.TSLDualReals.Add( Get_Own_Handle(), AValue, BValue );
		}

		// SignalLab.DualReals.BeginUpdate

		public void BeginUpdate()
		{
			// Forwarded unchanged to the native object; no count of open updates is kept on the
			// managed side.
			Ixvotix.SignalLab.Native.TSLDualReals.BeginUpdate( Get_Own_Handle() );
		}

		// SignalLab.DualReals.EndUpdate

		public void EndUpdate()
		{
			Ixvotix.SignalLab.Native.TSLDualReals.EndUpdate( Get_Own_Handle() );
		}
		// OpenWire::AProperty.InternalData

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable(false)]
		public override Vcl.VclBinaryData InternalData
		{
			get { return fBinaryData; }
			set
			{
				// A null value is stored as is. A non-null value is re-owned by this instance.
				fBinaryData = value;
				if( value != null )
					value.SetOwner( this );
			}
		}

	//	Create_1

		public DualReals( int handle ) : base ( handle ) { }

	//	Create_1

		public DualReals( Vcl.IVclContainer container, int handle, DualReals other ) : base ( container, handle, other )
		{
			// If any step throws, ok stays false and finally disposes the base, so a half-built
			// instance does not keep its native resources.
			bool ok = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					ok = true;
					return ;
				}

				// Count is assigned through the setter, so it lands in this instance's storage if
				// that exists, otherwise on its handle. The other's storage is preferred and only
				// an assigned Count is copied. Without storage, the live Count is copied only when
				// the other has a handle.
				__T_VCL_TMP_STORAGE__ storage = other.__VCL_TMP_Storage__;
				if( storage != null )
				{
					if( storage.Count.IsAssigned() )
						Count = other.__VCL_TMP_Storage__.Count.Get();
				}
				else 
					if( ( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) ) )
						Count = other.Count;

				// The other's binary data object is taken by reference and made owned by this
				// instance through the setter.
				InternalData = other.InternalData;

        ok = true;
			}
			finally
			{
        if( !ok )
          base.Dispose( true );
			}
		}

	//	Create_1

		public DualReals( Vcl.IVclContainer container, int handle ) : base ( container, handle )
		{
		//	Create
			bool ok = false;
			try
			{
				// Without container storage, the instance works on its handle directly from the
				// start.
				if( !container.Get_Has_Storage() )
				{
					ok = true;
					return ;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
		//	Destroy
				if( !ok )
					base.Dispose( true );
			}
		}

	//	Create_2

		public DualReals( Vcl.IVclContainer container, string property_name, DualReals other ) : base ( container, property_name, other )
		{
			// Same copy sequence as the handle-based copy constructor, but the base binds by
			// property name instead of handle.
			bool ok = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					ok = true;
					return ;
				}

				__T_VCL_TMP_STORAGE__ storage = other.__VCL_TMP_Storage__;
				if( storage != null )
				{
					if( storage.Count.IsAssigned() )
						Count = other.__VCL_TMP_Storage__.Count.Get();
				}
				else 
					if( ( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) ) )
						Count = other.Count;

				InternalData = other.InternalData;

        ok = true;
			}
			finally
			{
        if( !ok )
          base.Dispose( true );
			}
		}

	//	Create_2

		public DualReals( Vcl.IVclContainer container, string property_name ) : base ( container, property_name )
		{
		//	Create
			bool ok = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					ok = true;
					return ;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
		//	Destroy
				if( !ok )
					base.Dispose( true );
			}
		}

	//	Create_3

		public DualReals( Vcl.IVclContainer container ) : base ( container )
		{
		//	Create
			bool ok = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					ok = true;
					return ;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
		//	Destroy
				if( !ok )
					base.Dispose( true );
			}
		}

	//	Create_4

		public DualReals() 
		{
		//	Create
			bool ok = false;
			try
			{
				// With no container or handle, this form always starts with storage, so Count is
				// buffered until a handle exists.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
		//	Destroy
				if( !ok )
					base.Dispose( true );
			}
		}

		void _Dispose()
		{
		//	Destructor
		//	OpenWire.AProperty.BeforeDestruction
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if( storage is IDisposable )
				((IDisposable) storage).Dispose();
		}

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			// When finalizing, _Dispose is skipped and only the base runs. The finally makes the
			// base run even if disposing the storage throws.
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
