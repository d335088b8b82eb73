/*
 * Wraps three axis-scale settings, each of which lives either in a native object reached through a
 * handle or in a managed temporary storage object. While no native handle is owned, a setter
 * creates the storage and records the value there. A getter reads that storage first, then the
 * native property by name, and otherwise falls back to a default. VCL_PopulateStorage copies the
 * current native values into storage, and VCL_PopulateFromStorage writes the assigned stored
 * values back once a handle exists and then drops the storage. TicksStart extends MajorTicksParam
 * and keeps its own separate storage for StartFrom, and each of its overrides calls the base so
 * both levels move together.
 */
using System;
using System.Runtime.InteropServices;

using System.ComponentModel;

using Vcl;
using System.Drawing.Design;

namespace Ixvotix.PlotLab
{
  /// <summary>
  /// Exposes the minor tick Count of an axis, buffering it in managed storage whenever no native
  /// handle is available to hold it.
  /// </summary>
  [ToolboxItem(false)]
  [System.ComponentModel.Description (@"Visual appearance of the minor ticks of an axis scale.")]
	public class MinorTicks : Vcl.VclProperty
	{
		/// <summary>
		/// Holds one pending-value slot per property; IsAssigned separates values that were really
		/// set from slots that were never touched.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<System.UInt32> Count;

		} // class end

		/// <summary>
		/// Null means Count is read and written through the native handle; non-null means Count is
		/// held here until VCL_PopulateFromStorage pushes it across.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		/// <summary>
		/// Constructors of properties created inside this object check this through their container
		/// to decide whether they must start in storage mode as well.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return ( ( __VCL_TMP_Storage__ != null ) ? true : false );

		} // function Get_Has_Storage

		/// <summary>
		/// Enters storage mode only if not already in it, so values already pending are not
		/// overwritten by native ones. Without an own handle, the slot stays unassigned and later
		/// writes nothing back. The base call comes last so the inherited levels also snapshot
		/// their state.
		/// </summary>
		public override void VCL_PopulateStorage(	bool InvalidateHandle )
		{
			if ( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				if ( Get_Own_Handle() != 0 )
				{
							storage.Count.Set( Count );
				}; // if body
				__VCL_TMP_Storage__ = storage;
			}; // if body
			base.VCL_PopulateStorage( InvalidateHandle );
		} // function VCL_PopulateStorage

		/// <summary>
		/// Runs only when a handle exists and storage is pending; with either one missing it does
		/// nothing at this level and only calls the base.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if ( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before Count is assigned, so the setter sees no storage and
				// a non-zero handle and writes to the native object instead of back into storage.
				__VCL_TMP_Storage__ = null;
				// Slots that were never assigned leave the native value untouched rather than
				// overwriting it with a default.
				if ( storage.Count.IsAssigned() )
						Count = storage.Count.Get();
				if ( storage is IDisposable ) ((IDisposable)storage).Dispose();
			}
			base.VCL_PopulateFromStorage();
		} // function VCL_PopulateFromStorage

		[System.ComponentModel.Description (@"Specifies the count of minor ticks.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof ( System.Drawing.Design.UITypeEditor ) )]
		public System.UInt32 Count
		{
			// Pending storage wins even when a handle is owned, so a value set during storage mode
			// hides the native one until it is pushed. With no storage and no own handle, the
			// getter returns 0.
			get
			{
				System.UInt32 result = default( System.UInt32 );
				if ( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.Count.Get();
				}
				else if ( Get_Own_Handle() != 0 )
				{
					// The native property is looked up by the name "Count", so this string must
					// match the property name on the native side.
					result = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Count" );
				}
				else
				{
					result = default (System.UInt32);
				}; // if
				return result;

			} // function Get
			// Without a handle, storage is created on demand so the value is kept rather than
			// lost. With a handle and no storage, the value goes straight to the native object.
			// With storage present, the value is stored even if a handle exists.
			set
			{
				if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Count.Set( value );
				}
				else
				{
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Count", value );
				}; // if
			} // function Set

		} // function property Count

		/// <summary>
		/// Discards pending storage without writing it to the native object, so any value set while
		/// buffering is lost. The base call then clears the inherited levels.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if ( __VCL_TMP_Storage__ != null )
			{
				if ( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		} // function VCL_DestroyIntStorge

			/// <summary>
			/// Creates no storage, so reads and writes use native access whenever Get_Own_Handle is
			/// non-zero.
			/// </summary>
			public MinorTicks( System.Int32 handle ) : base( handle )
		{
		}

		/// <summary>
		/// Copies from other after the base constructor has run, using the Count setter so the
		/// value lands in this object's storage or native handle, whichever is active. If other is
		/// null, nothing is copied. If other has storage, only an assigned slot is copied. If other
		/// has neither storage nor its own handle, nothing is copied. Otherwise other's live Count
		/// is read.
		/// </summary>
		public MinorTicks( Vcl.IVclContainer container, System.Int32 handle, MinorTicks other ) : base( container, handle, other ) 
		{
			System.Boolean bSuccess = false;
			try
			{
				// A container that is itself buffering has no native object to write to, so this
				// property buffers too.
				if ( container.Get_Has_Storage() )
				{
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( other == null )
				{
					bSuccess = true;
					return;
				}; // if body
				if ( other.__VCL_TMP_Storage__ != null )
				{
						if ( other.__VCL_TMP_Storage__.Count.IsAssigned() )
							this.Count = other.__VCL_TMP_Storage__.Count.Get();
					bSuccess = true;
					return;
				}; // if body
				// Reading other.Count here would only return the default, so the copy is skipped
				// and this Count keeps its own state.
				if ( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					bSuccess = true;
					return;
				}; // if body
					this.Count = other.Count;
				bSuccess = true;
			}
			finally
			{
				// bSuccess is set before every return, so the finally block releases the base only
				// when an exception escapes the body.
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Starts in storage mode only when the container is buffering; otherwise all access goes
		/// to the native side.
		/// </summary>
		public MinorTicks( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Behaves like the handle-based copy constructor, but the base is bound through the
		/// container and a property name.
		/// </summary>
		public MinorTicks( Vcl.IVclContainer container, String property_name, MinorTicks other ) : base( container, property_name, other ) 
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( container.Get_Has_Storage() )
				{
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( other == null )
				{
					bSuccess = true;
					return;
				}; // if body
				if ( other.__VCL_TMP_Storage__ != null )
				{
						if ( other.__VCL_TMP_Storage__.Count.IsAssigned() )
							this.Count = other.__VCL_TMP_Storage__.Count.Get();
					bSuccess = true;
					return;
				}; // if body
				if ( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					bSuccess = true;
					return;
				}; // if body
					this.Count = other.Count;
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Buffers only if the container has storage, as in the handle-based form.
		/// </summary>
		public MinorTicks( Vcl.IVclContainer container, String property_name ) : base( container, property_name )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Same storage decision as the other container constructors, with no handle or property
		/// name given to the base.
		/// </summary>
		public MinorTicks( Vcl.IVclContainer container ) : base( container )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Always starts with storage, so Count can be set before any native object exists and
		/// pushed later through VCL_PopulateFromStorage.
		/// </summary>
		public MinorTicks() : base()
		{
			System.Boolean bSuccess = false;
			try
			{
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Returns early if the object is already disposed. It disposes the storage only when the
		/// storage type implements IDisposable and leaves the field as it is.
		/// </summary>
		void __dtor__()
		{
			if ( m_IsDisposed )
			{
				return;
			}
			if ( __VCL_TMP_Storage__ != null )
			{
				if ( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
			}
		} // destructor

		/// <summary>
		/// The try/finally makes sure base.Dispose(true) still runs if __dtor__ throws. The
		/// finalizer path (false) skips the managed storage and only calls the base.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] System.Boolean Disposing )
		{
			if ( Disposing )
			{
		        try
		        {
		            __dtor__();
		        }
				finally
				{
				    base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}; // if
		} // procedure Dispose

	} // class MinorTicks


  /// <summary>
  /// Applies the same handle-or-storage scheme to the major tick Mode, storing the enum natively as
  /// an integer.
  /// </summary>
  [ToolboxItem(false)]
  [System.ComponentModel.Description (@"Major Ticks Mode settings class.")]
	public class MajorTicksParam : Vcl.VclProperty
	{
		/// <summary>
		/// Holds one slot for Mode; an unassigned slot means Mode was never set during storage
		/// mode.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<Ixvotix.PlotLab.MajorTicksMode> Mode;

		} // class end

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		public override bool Get_Has_Storage()
		{
			return ( ( __VCL_TMP_Storage__ != null ) ? true : false );

		} // function Get_Has_Storage

		/// <summary>
		/// Snapshots Mode only when an own handle exists, then lets the base snapshot its own
		/// state.
		/// </summary>
		public override void VCL_PopulateStorage(	bool InvalidateHandle )
		{
			if ( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				if ( Get_Own_Handle() != 0 )
				{
							storage.Mode.Set( Mode );
				}; // if body
				__VCL_TMP_Storage__ = storage;
			}; // if body
			base.VCL_PopulateStorage( InvalidateHandle );
		} // function VCL_PopulateStorage

		/// <summary>
		/// Clears the field before assigning Mode so the setter routes the value to the native
		/// integer property.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if ( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if ( storage.Mode.IsAssigned() )
						Mode = storage.Mode.Get();
				if ( storage is IDisposable ) ((IDisposable)storage).Dispose();
			}
			base.VCL_PopulateFromStorage();
		} // function VCL_PopulateFromStorage

		[System.ComponentModel.Description (@"Specifies the tick mode - mtmAuto or mtmCustom.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue( MajorTicksMode.mtmAutomatic )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof ( System.Drawing.Design.UITypeEditor ) )]
		public Ixvotix.PlotLab.MajorTicksMode Mode
		{
			// Unlike Count, this getter has no own-handle check and no default. Without storage,
			// it always reads the native integer through Get_VCL_Handle and casts it to
			// MajorTicksMode.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Mode.Get();

				return (Ixvotix.PlotLab.MajorTicksMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
			}
			set
			{
				if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Mode.Set( value );
				}
				else
				{
						// The enum travels as its underlying Int32, and the getter casts it back,
						// so values round-trip by number.
						Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", ((System.Int32)( value )) );
				}; // if
			} // function Set

		} // function property Mode

		/// <summary>
		/// Drops any pending Mode without writing it to the native side.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if ( __VCL_TMP_Storage__ != null )
			{
				if ( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		} // function VCL_DestroyIntStorge

			/// <summary>
			/// Creates no storage, so Mode reads and writes go directly to the native side.
			/// </summary>
			public MajorTicksParam( System.Int32 handle ) : base( handle )
		{
		}

		/// <summary>
		/// Copies Mode using the same precedence as the MinorTicks copy constructors: a null source
		/// copies nothing, an assigned stored slot is copied, and otherwise the live value is read
		/// unless the source has neither storage nor its own handle.
		/// </summary>
		public MajorTicksParam( Vcl.IVclContainer container, System.Int32 handle, MajorTicksParam other ) : base( container, handle, other ) 
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( container.Get_Has_Storage() )
				{
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( other == null )
				{
					bSuccess = true;
					return;
				}; // if body
				if ( other.__VCL_TMP_Storage__ != null )
				{
						if ( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
							this.Mode = other.__VCL_TMP_Storage__.Mode.Get();
					bSuccess = true;
					return;
				}; // if body
				if ( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					bSuccess = true;
					return;
				}; // if body
					this.Mode = other.Mode;
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Buffers only when the container reports storage.
		/// </summary>
		public MajorTicksParam( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Same copy rules, with the base bound through a property name.
		/// </summary>
		public MajorTicksParam( Vcl.IVclContainer container, String property_name, MajorTicksParam other ) : base( container, property_name, other ) 
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( container.Get_Has_Storage() )
				{
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( other == null )
				{
					bSuccess = true;
					return;
				}; // if body
				if ( other.__VCL_TMP_Storage__ != null )
				{
						if ( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
							this.Mode = other.__VCL_TMP_Storage__.Mode.Get();
					bSuccess = true;
					return;
				}; // if body
				if ( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					bSuccess = true;
					return;
				}; // if body
					this.Mode = other.Mode;
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Same storage decision as the handle-based container constructor.
		/// </summary>
		public MajorTicksParam( Vcl.IVclContainer container, String property_name ) : base( container, property_name )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Starts in storage mode only if the container has storage.
		/// </summary>
		public MajorTicksParam( Vcl.IVclContainer container ) : base( container )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Always buffers, so Mode can be set before a native object exists.
		/// </summary>
		public MajorTicksParam() : base()
		{
			System.Boolean bSuccess = false;
			try
			{
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Skips the work if already disposed; otherwise disposes the storage when its type
		/// implements IDisposable.
		/// </summary>
		void __dtor__()
		{
			if ( m_IsDisposed )
			{
				return;
			}
			if ( __VCL_TMP_Storage__ != null )
			{
				if ( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
			}
		} // destructor

		/// <summary>
		/// Runs this level's cleanup, then always hands off to the base. TicksStart calls into this
		/// method through its own Dispose, so both levels are cleaned.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] System.Boolean Disposing )
		{
			if ( Disposing )
			{
		        try
		        {
		            __dtor__();
		        }
				finally
				{
				    base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}; // if
		} // procedure Dispose

	} // class MajorTicksParam

  /// <summary>
  /// Adds StartFrom on top of Mode. Its private storage field is separate from the one in
  /// MajorTicksParam, so each level buffers and flushes its own value. Each constructor first runs
  /// the matching MajorTicksParam constructor, which handles Mode, and then handles StartFrom.
  /// </summary>
  [System.ComponentModel.Description (@"Start value of the major ticks of an axis class.")]
  [ToolboxItem(false)]
	public class TicksStart : Ixvotix.PlotLab.MajorTicksParam
	{
		/// <summary>
		/// Holds only StartFrom; Mode stays in the base level's own storage.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<System.Double> StartFrom;

		} // class end

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		/// <summary>
		/// Overrides the base answer, so callers see only whether StartFrom storage is pending, not
		/// Mode storage.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return ( ( __VCL_TMP_Storage__ != null ) ? true : false );

		} // function Get_Has_Storage

		/// <summary>
		/// Snapshots StartFrom first, then the base call snapshots Mode, so one call puts both
		/// levels into storage mode.
		/// </summary>
		public override void VCL_PopulateStorage(	bool InvalidateHandle )
		{
			if ( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				if ( Get_Own_Handle() != 0 )
				{
							storage.StartFrom.Set( StartFrom );
				}; // if body
				__VCL_TMP_Storage__ = storage;
			}; // if body
			base.VCL_PopulateStorage( InvalidateHandle );
		} // function VCL_PopulateStorage

		/// <summary>
		/// Example: new TicksStart(), then StartFrom = 2.5, stores 2.5. Once a handle exists, this
		/// method clears the field, and the setter then calls VCL_SetDoubleProperty with
		/// "StartFrom" and 2.5. The base then pushes Mode.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if ( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if ( storage.StartFrom.IsAssigned() )
						StartFrom = storage.StartFrom.Get();
				if ( storage is IDisposable ) ((IDisposable)storage).Dispose();
			}
			base.VCL_PopulateFromStorage();
		} // function VCL_PopulateFromStorage

		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof ( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description (@"Specifies the stating value for the ticks.")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public System.Double StartFrom
		{
			// Checks storage first, then the native double named "StartFrom", and returns 0.0 when
			// there is neither storage nor an own handle.
			get
			{
				System.Double result = default( System.Double );
				if ( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.StartFrom.Get();
				}
				else if ( Get_Own_Handle() != 0 )
				{
					result = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "StartFrom" );
				}
				else
				{
					result = default (System.Double);
				}; // if
				return result;

			} // function Get
			// Mirrors the Count setter: storage is created when there is no handle, and the value
			// goes to the native side only when no storage is pending.
			set
			{
				if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.StartFrom.Set( value );
				}
				else
				{
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "StartFrom", value );
				}; // if
			} // function Set

		} // function property StartFrom

		/// <summary>
		/// Discards a pending StartFrom, and the base call then discards a pending Mode.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if ( __VCL_TMP_Storage__ != null )
			{
				if ( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		} // function VCL_DestroyIntStorge

			/// <summary>
			/// Neither level creates storage, so both values go directly to the native side.
			/// </summary>
			public TicksStart( System.Int32 handle ) : base( handle )
		{
		}

		/// <summary>
		/// The base constructor has already copied Mode from other, so this body copies only
		/// StartFrom, using the same null, stored, and live precedence.
		/// </summary>
		public TicksStart( Vcl.IVclContainer container, System.Int32 handle, TicksStart other ) : base( container, handle, other ) 
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( container.Get_Has_Storage() )
				{
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( other == null )
				{
					bSuccess = true;
					return;
				}; // if body
				if ( other.__VCL_TMP_Storage__ != null )
				{
						if ( other.__VCL_TMP_Storage__.StartFrom.IsAssigned() )
							this.StartFrom = other.__VCL_TMP_Storage__.StartFrom.Get();
					bSuccess = true;
					return;
				}; // if body
				// Neither storage nor an own handle exists on other, so there is no StartFrom
				// value worth reading.
				if ( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					bSuccess = true;
					return;
				}; // if body
					this.StartFrom = other.StartFrom;
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Both this level and the base create storage only when the container is buffering.
		/// </summary>
		public TicksStart( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Same as the handle-based copy constructor, but bound through a property name.
		/// </summary>
		public TicksStart( Vcl.IVclContainer container, String property_name, TicksStart other ) : base( container, property_name, other ) 
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( container.Get_Has_Storage() )
				{
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}; // if body
				if ( other == null )
				{
					bSuccess = true;
					return;
				}; // if body
				if ( other.__VCL_TMP_Storage__ != null )
				{
						if ( other.__VCL_TMP_Storage__.StartFrom.IsAssigned() )
							this.StartFrom = other.__VCL_TMP_Storage__.StartFrom.Get();
					bSuccess = true;
					return;
				}; // if body
				if ( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					bSuccess = true;
					return;
				}; // if body
					this.StartFrom = other.StartFrom;
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Buffers StartFrom only if the container has storage; the base makes the same decision
		/// for Mode.
		/// </summary>
		public TicksStart( Vcl.IVclContainer container, String property_name ) : base( container, property_name )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Same container-driven storage decision at both levels.
		/// </summary>
		public TicksStart( Vcl.IVclContainer container ) : base( container )
		{
			System.Boolean bSuccess = false;
			try
			{
				if ( !container.Get_Has_Storage() )
				{
					bSuccess = true;
					return;
				}; // if body
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// The base constructor has already given Mode its storage, and this one adds storage for
		/// StartFrom, so both can be set before any handle exists.
		/// </summary>
		public TicksStart() : base()
		{
			System.Boolean bSuccess = false;
			try
			{
					this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose( true );
				}; // if body
			}; // finally
		} // constructor

		/// <summary>
		/// Cleans only this level's storage. The base level's storage is handled when Dispose
		/// passes control to MajorTicksParam.
		/// </summary>
		void __dtor__()
		{
			if ( m_IsDisposed )
			{
				return;
			}
			if ( __VCL_TMP_Storage__ != null )
			{
				if ( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
			}
		} // destructor

		/// <summary>
		/// Disposes StartFrom storage, then base.Dispose(true) runs MajorTicksParam's cleanup, even
		/// if this level's cleanup throws.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] System.Boolean Disposing )
		{
			if ( Disposing )
			{
		        try
		        {
		            __dtor__();
		        }
				finally
				{
				    base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}; // if
		} // procedure Dispose

	} // TicksStart
} // namespace Ixvotix.PlotLab
