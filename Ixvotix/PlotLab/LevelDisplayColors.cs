/*
 * Defines a collection item holding one Color and the typed collection that creates it. The item
 * keeps Color in a native object reached through its handle when it owns one; otherwise the value
 * lives in a managed temporary storage object. VCL_PopulateStorage snapshots the native value into
 * that storage, VCL_PopulateFromStorage writes it back and drops the storage, and
 * VCL_DestroyIntStorge drops it without writing back. The collection builds items through its
 * CreateInstance overloads and re-exposes the base list operations with the item type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Color collection item for alternative colors in the level axis class." )]
	public class LevelDisplayColor : Vcl.VclCollectionItem
	{
		/// <summary>
		/// Non-null while the value is held in managed storage instead of the native object; the
		/// Color accessors and Get_Has_Storage test it first.
		/// </summary>
		private global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override void VCLUpdate()
		{
			base.VCLUpdate();
		}

		[return: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}
		public override void VCL_PopulateStorage( [global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
		{
			// A repeat call while storage exists keeps the pending values instead of taking a new
			// snapshot.
			if( __VCL_TMP_Storage__ == null )
			{
				// Color is read before the storage is assigned to the field, because the getter
				// would otherwise read from the new storage instead of the native object.
				global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__ storage = new global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					storage.Color.Set( this.Color );
				}
					__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
			// Needs both an own handle and pending storage; otherwise the storage is left as it is
			// and only the base runs.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before Color is assigned so the setter writes to the native
				// object instead of back into storage.
				__VCL_TMP_Storage__ = null;
				// Only a value that was actually set is written back; an untouched Color leaves
				// the native value as it is.
				if( storage.Color.IsAssigned() )
				{
					this.Color = storage.Color.Get();
				}
				System.IDisposable disposable;
				disposable = storage as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// Holds the pending Color; IsAssigned reports whether it was set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Drawing.Color> Color;
		}


        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Black )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( "Specifies the color of the collection item." )]
		public System.Drawing.Color Color
		{
			get
			{
				// Order: pending storage first, then black when there is no own handle, then the
				// native Color property converted from its integer form.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();
				if( Get_Own_Handle() == 0 )
				return System.Drawing.Color.FromArgb(0,0,0);
				int vclColor;
				vclColor = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				return Vcl.Native.Access.GetFromColorVCL( vclColor );
			}
			set
			{
				// With no own handle the first set creates storage, so the value is kept in
				// managed storage.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__();
				// While storage exists, this setter does not write the native object.
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Color.Set( value );
					return;
				}
				int vclColor;
				vclColor = Vcl.Native.Access.GetVCLColor( value );
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", vclColor );
			}

		}
		/// <summary>
		/// Discards pending values without writing them back, then lets the base drop its own
		/// storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable;
				disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		public LevelDisplayColor( int handle ) :
		base(handle)
		{
		}

		public LevelDisplayColor( Vcl.IVclContainer container, int handle, LevelDisplayColor other ) :
			base(container, handle, other)
		{
			try
			{
				// Storage is created before copying so the Color assignments below go into storage
				// when the container holds its values in storage.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__();
				if( !object.ReferenceEquals( other, null ) )
				{
					// From a source with pending storage only an assigned Color is copied;
					// otherwise other.Color is read when other reports storage or owns a handle,
					// and a source with neither leaves this item's Color as it is.
					if( other.__VCL_TMP_Storage__ != null )
					{
						if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						{
							this.Color = other.__VCL_TMP_Storage__.Color.Get();
						}
					}
					else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
					{
						this.Color = other.Color;
					}
				}
			}
			catch( System.Exception )
			{
				base.Dispose( true );
				throw;
			}
		}

		public LevelDisplayColor( Vcl.IVclContainer container, int handle ) :
			base(container, handle)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__();
			}
			catch( System.Exception )
			{
				base.Dispose( true );
				throw;
			}
		}

		public LevelDisplayColor( Vcl.IVclContainer container, string property_name, LevelDisplayColor other ) :
			base(container, property_name, other)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__();
				if( !object.ReferenceEquals( other, null ) )
				{
					if( other.__VCL_TMP_Storage__ != null )
					{
						if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						{
							this.Color = other.__VCL_TMP_Storage__.Color.Get();
						}
					}
					else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
					{
						this.Color = other.Color;
					}
				}
			}
			catch( System.Exception )
			{
				base.Dispose( true );
				throw;
			}
		}

		public LevelDisplayColor( Vcl.IVclContainer container, string property_name ) :
			base(container, property_name)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__();
			}
			catch( System.Exception )
			{
				base.Dispose( true );
				throw;
			}
		}

		public LevelDisplayColor( Vcl.IVclContainer container ) :
			base(container)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__();
			}
			catch( System.Exception )
			{
				base.Dispose( true );
				throw;
			}
		}

		public LevelDisplayColor(  ) :
			base()
		{
			try
			{
				// With no container to consult, a standalone item always starts with storage and
				// keeps Color there until VCL_PopulateFromStorage runs with an own handle.
				__VCL_TMP_Storage__ = new global::Ixvotix.PlotLab.LevelDisplayColor.__T_VCL_TMP_STORAGE__();
			}
			catch( System.Exception )
			{
				base.Dispose( true );
				throw;
			}
		}

		void InternalDisposeAll()
		{
			// Disposes pending storage only while m_IsDisposed is still false.
			if( !m_IsDisposed )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					System.IDisposable disposable;
					disposable = __VCL_TMP_Storage__ as System.IDisposable;
					if( disposable != null )
						disposable.Dispose();
				}
			}
		}

		protected override void Dispose( bool bDisposing )
		{
			// On the finalizer path only the base is disposed; the finally ensures base disposal
			// runs even if disposing the storage throws.
			if( !bDisposing )
				base.Dispose( bDisposing );
			else
				try
				{
					InternalDisposeAll();
				}
				finally
				{
					base.Dispose( bDisposing );
				}
		}

	}

	
	[global::System.ComponentModel.Editor( typeof(Ixvotix.PlotLab.LevelDisplayColorsCollectionEditor), typeof( global::System.Drawing.Design.UITypeEditor ) )]
	public class LevelDisplayColors : Vcl.VclCollectionProperty<LevelDisplayColor >
	{
		/// <summary>
		/// Factory override for building items; this overload copies from other under a container
		/// and property name.
		/// </summary>
		protected override LevelDisplayColor CreateInstance( Vcl.IVclContainer container, string property_name, LevelDisplayColor other )
		{
			return new LevelDisplayColor( container, property_name, other);
		}
		/// <summary>
		/// Wraps an existing native item by its handle, without creating storage.
		/// </summary>
		protected override LevelDisplayColor CreateInstance( int CollectionItem )
		{
			return new LevelDisplayColor( CollectionItem );
		}
		/// <summary>
		/// Builds a standalone item, which starts with storage.
		/// </summary>
		protected override LevelDisplayColor CreateInstance()
		{
			return new LevelDisplayColor();
		}

		/// <summary>
		/// These new members hide the base ones to give typed signatures and forward unchanged to
		/// the base.
		/// </summary>
		new public LevelDisplayColor this[ int index ]
		{
			get { return GetItem( index ); }
			set { SetItem( index, value ); }
		}
		internal new LevelDisplayColor IntAdd()
		{
			return base.IntAdd();
		}

		new public void Insert( int index, LevelDisplayColor value ) { base.Insert( index, value ); }
		new public void Add( LevelDisplayColor value ) { base.Add( value ); }
		new public LevelDisplayColor Add()
		{
			return base.Add();
		}

		public override void Add( int count )
		{
			base.Add( count );
		}
		new public void AddRange( LevelDisplayColor[] value )
		{
			base.AddRange( value );
		}
		new public void Remove( int index ) { base.Remove( index ); }
		new public void Remove( LevelDisplayColor value ) { base.Remove( value ); }
		/// <summary>
		/// Searches List directly instead of calling the base IndexOf.
		/// </summary>
		new public int IndexOf( LevelDisplayColor value )
		{
			return List.IndexOf( value );
		}

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		public LevelDisplayColors( int handle ) :
		base(handle)
		{
		}

		public LevelDisplayColors( Vcl.IVclContainer container, int handle, LevelDisplayColors other ) :
			base(container, handle, other)
		{
		}

		public LevelDisplayColors( Vcl.IVclContainer container, int handle ) :
			base(container, handle)
		{
		}

		public LevelDisplayColors( Vcl.IVclContainer container, string property_name, LevelDisplayColors other ) :
			base(container, property_name, other)
		{
		}

		public LevelDisplayColors( Vcl.IVclContainer container, string property_name ) :
			base(container, property_name)
		{
		}

		public LevelDisplayColors( Vcl.IVclContainer container ) :
			base(container)
		{
		}

		public LevelDisplayColors(  ) :
			base()
		{
		}
	}
}
}
