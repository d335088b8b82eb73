/*
 * Exposes five view-button settings of a native VCL object, four colors and an enabled flag, as
 * designer-visible .NET properties. Each accessor uses a temporary storage object when one exists.
 * Otherwise, when the own handle is nonzero, it uses the native integer property of the same name,
 * with colors converted through GetVCLColor and GetFromColorVCL. Storage comes from constructors
 * whose container reports storage, from setters called with no handle, or from
 * VCL_PopulateStorage, which snapshots native values. VCL_PopulateFromStorage writes the assigned
 * values back and drops the storage. The copy constructors take values from another instance's
 * storage or from its live properties, and disposal releases the storage before the base.
 */
using System;
using Vcl.Native;
using Vcl;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace Ixvotix.PlotLab
{
	[ToolboxItem(false),Description("View button settings class.")]
	public class ViewButtonSettings : Vcl.VclProperty
	{
		/// <summary>
		/// Holds one slot per property; IsAssigned marks the slots that were set, so copying or
		/// writing back touches only those properties.
		/// </summary>
		class __T_VCL_TMP_STORAGE__ 
		{
			public Vcl.VclTmpStorage<System.Drawing.Color> MouseOverBorderColor;
			public Vcl.VclTmpStorage<System.Drawing.Color> MouseOverColor;
			public Vcl.VclTmpStorage<System.Drawing.Color> MouseDownBorderColor;
			public Vcl.VclTmpStorage<System.Drawing.Color> MouseDownColor;
			public Vcl.VclTmpStorage<bool> Enabled;
		};
		/// <summary>
		/// While non-null, every property getter and setter goes to this object instead of the
		/// native side.
		/// </summary>
		private ViewButtonSettings.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}
		/// <summary>
		/// Only builds storage when none exists, so a repeated call keeps the values already
		/// stored; with a zero handle the new storage captures no values.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				ViewButtonSettings.__T_VCL_TMP_STORAGE__ storage = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				// Values are read before the field is assigned at the end, because once it is set
				// the getters would return the storage's own contents instead of the native
				// values.
				if( Get_Own_Handle() != 0 )
				{
					{
						storage.MouseOverBorderColor.Set( MouseOverBorderColor );
					};
					{
						storage.MouseOverColor.Set( MouseOverColor );
					};
					{
						storage.MouseDownBorderColor.Set( MouseDownBorderColor );
					};
					{
						storage.MouseDownColor.Set( MouseDownColor );
					};
					{
						storage.Enabled.Set( Enabled );
					};
				}
				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
			// With no handle the storage is left in place, so the values survive until a handle
			// exists.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				ViewButtonSettings.__T_VCL_TMP_STORAGE__ storage =  __VCL_TMP_Storage__;
				// The field must be cleared before the setters run: they write to the native side
				// only while storage is null, and otherwise would just write back into the storage
				// being emptied.
				__VCL_TMP_Storage__ = null;
				if( storage.MouseOverBorderColor.IsAssigned() )
				{
					MouseOverBorderColor = storage.MouseOverBorderColor.Get();
				};
				if( storage.MouseOverColor.IsAssigned() )
				{
					MouseOverColor = storage.MouseOverColor.Get();
				};
				if( storage.MouseDownBorderColor.IsAssigned() )
				{
					MouseDownBorderColor = storage.MouseDownBorderColor.Get();
				};
				if( storage.MouseDownColor.IsAssigned() )
				{
					MouseDownColor = storage.MouseDownColor.Get();
				};
				if( storage.Enabled.IsAssigned() )
				{
					Enabled = storage.Enabled.Get();
				};
				if( (storage as IDisposable) != null )
				{
					((IDisposable)storage).Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// The getter falls back to Lime, the same color as DefaultValue, when there is neither
		/// storage nor a handle.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ), Browsable(true), DefaultValue(KnownColor.Lime), Description("Specifies the border color of a button when the mouse button is over it.")]
		public System.Drawing.Color MouseOverBorderColor
		{
			get
			{
				// Storage is checked before the handle, so after VCL_PopulateStorage the snapshot
				// wins over the live native value.
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.MouseOverBorderColor.Get();
				}
				else if( Get_Own_Handle() != 0 )
				{
					int VCL_Color = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "MouseOverBorderColor" );
					return Vcl.Native.Access.GetFromColorVCL( VCL_Color );
				}
				else
					return System.Drawing.Color.Lime;
			}
			set
			{
				// With no handle and no storage, the value is kept in new storage rather than
				// lost; with a handle but existing storage, it also goes to storage and reaches
				// the native side only through VCL_PopulateFromStorage.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.MouseOverBorderColor.Set( value );
				}
				else
				{
					// The Color is converted to the native integer form before being sent; the
					// getter applies the reverse conversion.
					int VCL_Color = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "MouseOverBorderColor", VCL_Color );
				};
			}
		}
		/// <summary>
		/// Same storage, native and default order as MouseOverBorderColor, with Green as the
		/// fallback.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ), Browsable(true), DefaultValue(KnownColor.Green), Description("Specifies the background color of a button when the mouse button is over it.")]
		public System.Drawing.Color MouseOverColor
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.MouseOverColor.Get();
				}
				else if( Get_Own_Handle() != 0 )
				{
					int VCL_Color = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "MouseOverColor" );
					return Vcl.Native.Access.GetFromColorVCL( VCL_Color );
				}
				else
					return System.Drawing.Color.Green;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.MouseOverColor.Set( value );
				}
				else
				{
					int VCL_Color = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "MouseOverColor", VCL_Color );
				};
			}
		}
		/// <summary>
		/// Same pattern, with Yellow as the fallback.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ), Browsable(true), DefaultValue(KnownColor.Yellow), Description("Specifies the border color of a button when the mouse button is down over it.")]
		public System.Drawing.Color MouseDownBorderColor
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.MouseDownBorderColor.Get();
				}
				else if( Get_Own_Handle() != 0 )
				{
					int VCL_Color = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "MouseDownBorderColor" );
					return Vcl.Native.Access.GetFromColorVCL( VCL_Color );
				}
				else
					return System.Drawing.Color.Yellow;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.MouseDownBorderColor.Set( value );
				}
				else
				{
					int VCL_Color = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "MouseDownBorderColor", VCL_Color );
				};
			}
		}
		/// <summary>
		/// Same pattern, with Olive as the fallback.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ), Browsable(true), DefaultValue(KnownColor.Olive), Description("Specifies the background color of a button when the mouse button is down over it.")]
		public System.Drawing.Color MouseDownColor
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.MouseDownColor.Get();
				}
				else if( Get_Own_Handle() != 0 )
				{
					int VCL_Color = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "MouseDownColor" );
					return Vcl.Native.Access.GetFromColorVCL( VCL_Color );
				}
				else
					return System.Drawing.Color.Olive;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.MouseDownColor.Set( value );
				}
				else
				{
					int VCL_Color = Vcl.Native.Access.GetVCLColor( value );
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "MouseDownColor", VCL_Color );
				};
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ), Browsable(true), DefaultValue(true), Description("Enables the View buttons.")]
		public bool Enabled
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.Enabled.Get();
				}
				else if( Get_Own_Handle() != 0 )
				{
					// The native side holds an integer; any nonzero value reads as true, so 1
					// gives true and 0 gives false.
					return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0 );
				}
				else
					return true;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Enabled.Set( value );
				}
				else
				{
					// true is sent as 1 and false as 0, matching the nonzero test in the getter.
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", (value) ? 1 : 0 );
				};
			}
		}
		/// <summary>
		/// Discards the storage without writing it back, so values set since the last snapshot are
		/// lost.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				if( (__VCL_TMP_Storage__ as IDisposable) != null )
				{
					((IDisposable)__VCL_TMP_Storage__).Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// No storage is created here, so with a nonzero handle every accessor goes straight to the
		/// native side.
		/// </summary>
		public ViewButtonSettings( int handle ):
			base( handle )
		{
		}
		/// <summary>
		/// Copies the settings of other into this instance; each assignment goes through this
		/// instance's setters, so it lands in this storage or on the native side depending on this
		/// instance's state.
		/// </summary>
		public ViewButtonSettings( Vcl.IVclContainer container, int handle, ViewButtonSettings other ):
			base( container, handle, other )
		{
			// constructed is set on every normal exit. If an exception leaves it false, the finally block
			// disposes the half-built base so that the native side is not left behind.
			bool constructed = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				}
				if( other == null )
				{
					constructed = true;
					return;
				}
				// Only slots that other actually assigned are copied; the rest keep this
				// instance's current values.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.MouseOverBorderColor.IsAssigned() )
					{
						MouseOverBorderColor = other.__VCL_TMP_Storage__.MouseOverBorderColor.Get();
					}
					if( other.__VCL_TMP_Storage__.MouseOverColor.IsAssigned() )
					{
						MouseOverColor = other.__VCL_TMP_Storage__.MouseOverColor.Get();
					}
					if( other.__VCL_TMP_Storage__.MouseDownBorderColor.IsAssigned() )
					{
						MouseDownBorderColor = other.__VCL_TMP_Storage__.MouseDownBorderColor.Get();
					}
					if( other.__VCL_TMP_Storage__.MouseDownColor.IsAssigned() )
					{
						MouseDownColor = other.__VCL_TMP_Storage__.MouseDownColor.Get();
					}
					if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					{
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
					}
					constructed = true;
					return;
				}
				// Reading other with neither storage nor handle would only yield the hard-coded
				// defaults, so nothing is copied.
				if(
					( other.Get_Has_Storage() == false ) &&
					( other.Get_Own_Handle() == 0 ) )
				{
					constructed = true;
					return;
				}
				{
					// Here other has a handle and no storage, so its getters read the live native
					// values.
					MouseOverBorderColor = other.MouseOverBorderColor;
				};
				{
					MouseOverColor = other.MouseOverColor;
				};
				{
					MouseDownBorderColor = other.MouseDownBorderColor;
				};
				{
					MouseDownColor = other.MouseDownColor;
				};
				{
					Enabled = other.Enabled;
				};
				constructed = true;
			}
			finally
			{
				if( !constructed )
				{
					base.Dispose( true );
				}
			}
		}
		/// <summary>
		/// Storage is created only when the container holds storage; otherwise the accessors rely
		/// on the handle.
		/// </summary>
		public ViewButtonSettings( Vcl.IVclContainer container, int handle ):
			base( container, handle )
		{
			bool constructed = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					constructed = true;
					return;
				}
				__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				constructed = true;
			}
			finally
			{
				if( !constructed )
				{
					base.Dispose( true );
				}
			}
		}
		/// <summary>
		/// Follows the same copy rules as the handle-based copy constructor, with the base located
		/// by property name instead of handle.
		/// </summary>
		public ViewButtonSettings( Vcl.IVclContainer container, string property_name, ViewButtonSettings other ):
			base( container, property_name, other )
		{
			bool constructed = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				}
				if( other == null )
				{
					constructed = true;
					return;
				}
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.MouseOverBorderColor.IsAssigned() )
					{
						MouseOverBorderColor = other.__VCL_TMP_Storage__.MouseOverBorderColor.Get();
					}
					if( other.__VCL_TMP_Storage__.MouseOverColor.IsAssigned() )
					{
						MouseOverColor = other.__VCL_TMP_Storage__.MouseOverColor.Get();
					}
					if( other.__VCL_TMP_Storage__.MouseDownBorderColor.IsAssigned() )
					{
						MouseDownBorderColor = other.__VCL_TMP_Storage__.MouseDownBorderColor.Get();
					}
					if( other.__VCL_TMP_Storage__.MouseDownColor.IsAssigned() )
					{
						MouseDownColor = other.__VCL_TMP_Storage__.MouseDownColor.Get();
					}
					if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					{
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
					}
					constructed = true;
					return;
				}
				if(
					( other.Get_Has_Storage() == false ) &&
					( other.Get_Own_Handle() == 0 ) )
				{
					constructed = true;
					return;
				}
				{
					MouseOverBorderColor = other.MouseOverBorderColor;
				};
				{
					MouseOverColor = other.MouseOverColor;
				};
				{
					MouseDownBorderColor = other.MouseDownBorderColor;
				};
				{
					MouseDownColor = other.MouseDownColor;
				};
				{
					Enabled = other.Enabled;
				};
				constructed = true;
			}
			finally
			{
				if( !constructed )
				{
					base.Dispose( true );
				}
			}
		}
		/// <summary>
		/// Like the container-and-handle constructor, storage exists only when the container has
		/// storage.
		/// </summary>
		public ViewButtonSettings( Vcl.IVclContainer container, string property_name ):
			base( container, property_name )
		{
			bool constructed = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					constructed = true;
					return;
				}
				__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				constructed = true;
			}
			finally
			{
				if( !constructed )
				{
					base.Dispose( true );
				}
			}
		}
		/// <summary>
		/// Same rule: storage only if the container reports storage.
		/// </summary>
		public ViewButtonSettings( Vcl.IVclContainer container ):
			base( container )
		{
			bool constructed = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					constructed = true;
					return;
				}
				__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				constructed = true;
			}
			finally
			{
				if( !constructed )
				{
					base.Dispose( true );
				}
			}
		}
		/// <summary>
		/// Storage is always created, so every value set before VCL_PopulateFromStorage is held
		/// locally.
		/// </summary>
		public ViewButtonSettings() 
		{
			bool constructed = false;
			try
			{
				__VCL_TMP_Storage__ = new ViewButtonSettings.__T_VCL_TMP_STORAGE__();
				constructed = true;
			}
			finally
			{
				if( !constructed )
				{
					base.Dispose( true );
				}
			}
		}
		/// <summary>
		/// Skips the work once the base reports disposal, so a second Dispose leaves the storage
		/// alone; the field itself is not cleared here.
		/// </summary>
		void DisposeTmpStorage() 
		{
			if( m_IsDisposed )
				return;
				
			if( __VCL_TMP_Storage__ != null )
			{
				if( (__VCL_TMP_Storage__ as IDisposable) != null )
				{
					((IDisposable)__VCL_TMP_Storage__).Dispose();
				}
			}
		}
		/// <summary>
		/// On explicit disposal the storage is released first, and the finally block still disposes
		/// the base if that throws; the finalizer path passes false and leaves the managed storage
		/// untouched.
		/// </summary>
		protected override void Dispose( bool Dispose )
		{
			if( Dispose )
			{
				try
				{
					DisposeTmpStorage();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
