/*
 * Exposes a native plot highlighting settings object as .NET properties. Each property reads and
 * writes a private temporary storage object while one exists, or else the native object through a
 * named integer property once the wrapper owns a handle. VCL_PopulateStorage snapshots the native
 * values into storage, and VCL_PopulateFromStorage writes the assigned stored values back once a
 * handle exists, then drops the storage. The constructors that take another instance copy either
 * its assigned stored values or its live property values. ChannelItemHighlighting keeps a second
 * storage of its own for a HiglightFromMouse that hides the base one and defaults to false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;
using System.Resources;
using Ixvotix.Design.PlotLabBasic; 


namespace Ixvotix.PlotLab
{
//////////////////////////////

	[ Description( "Display Item Highlighting settings class." )]
	[ ToolboxItem( false )]
	public class DisplayItemHighlighting : DisplayPersistent
	{
		/// <summary>
		/// Holds pending property values. Each entry tracks whether it was ever set, so only the
		/// values reported by IsAssigned are copied or written back.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> HiglightLegendButton;

			public Vcl.VclTmpStorage<bool> HiglightFromLegend;

			public Vcl.VclTmpStorage<bool> HiglightFromMouse;

			public Vcl.VclTmpStorage<Color> Color;

		}

		/// <summary>
		/// While non-null, every getter and setter uses this object instead of the native handle.
		/// Storage always takes precedence over the handle.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Get_Has_Storage()
		{
			// Constructors of child settings objects call this on their container to decide
			// whether they start with storage of their own.
			return __VCL_TMP_Storage__ != null ? true : false;

		}

		/// <summary>
		/// Uses the getters to snapshot the values, and only when a handle is owned. The storage
		/// field is still null at that point, so the getters read the native object rather than the
		/// new, empty storage.
		/// </summary>
		public override void VCL_PopulateStorage( [MarshalAs( UnmanagedType.U1 )] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					storage.HiglightLegendButton.Set(HiglightLegendButton);
					storage.HiglightFromLegend.Set(HiglightFromLegend);
					storage.HiglightFromMouse.Set(HiglightFromMouse);
					storage.Color.Set(Color);
				}

				// This is assigned only after the reads above. Assigning it earlier would make the
				// getters return the empty storage's values.
				__VCL_TMP_Storage__ = storage;
			}

			// The base class then snapshots its own state. InvalidateHandle is passed through
			// untouched.
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		/// <summary>
		/// Does nothing unless a handle exists and storage is pending. Otherwise the values stay
		/// where they are.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before the writes, so each setter sees a handle and no
				// storage and writes straight to the native object. Entries that were never
				// assigned are skipped and keep their native values.
				__VCL_TMP_Storage__ = null;
				if( storage.HiglightLegendButton.IsAssigned() )
					HiglightLegendButton = storage.HiglightLegendButton.Get();

				if( storage.HiglightFromLegend.IsAssigned() )
					HiglightFromLegend = storage.HiglightFromLegend.Get();

				if( storage.HiglightFromMouse.IsAssigned() )
					HiglightFromMouse = storage.HiglightFromMouse.Get();

				if( storage.Color.IsAssigned() )
					Color = storage.Color.Get();

				System.IDisposable disposable = storage as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}

			// Runs after this class has written its values, so the base restores its own state
			// last.
			base.VCL_PopulateFromStorage();
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[ Browsable( true )]
		[ DefaultValue(true)]
		[ Description( "Specifies if the Legend Button will be highlighted when the mouse is moved over the item." )]
		[ Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		public bool HiglightLegendButton
		{
			// Read order: storage if present, then the native integer property, then true, which
			// matches the DefaultValue attribute.
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.HiglightLegendButton.Get();

				// Any non-zero native integer counts as true.
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "HiglightLegendButton") != 0;

				return true;

			}
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				// With no handle and no storage, storage is created on first write so the value is
				// not lost. With a handle and no storage, the value goes to the native object as 1
				// or 0; for example, false is written as 0.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.HiglightLegendButton.Set(value);

				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "HiglightLegendButton", value ? 1: 0);

			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[ Browsable( true )]
		[ DefaultValue(true)]
		[ Description( "Specifies if the item will be highlighted when the mouse is moved over the corresponded Legend Button." )]
		[ Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		public bool HiglightFromLegend
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.HiglightFromLegend.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "HiglightFromLegend") != 0;

				return true;

			}
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.HiglightFromLegend.Set(value);

				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "HiglightFromLegend", value ? 1: 0);

			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[ Browsable( true )]
		[ DefaultValue(true)]
		[ Description( "Specifies if the item will be highlighted when the mouse is moved over it." )]
		[ Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		public bool HiglightFromMouse
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.HiglightFromMouse.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "HiglightFromMouse") != 0;

				return true;

			}
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.HiglightFromMouse.Set(value);

				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "HiglightFromMouse", value ? 1: 0);

			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[ Browsable( true )]
		[ DefaultValue( KnownColor.Lime )]
		[ Description( "Specifies the Highlight color to me used in the Data View." )]
		[ Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		public Color Color
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();

				// The native integer is turned into a Color by GetFromColorVCL. Without storage or
				// a handle, the result is Lime, which matches the DefaultValue of KnownColor.Lime.
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color"));

				return System.Drawing.Color.Lime;

			}
			set
			{
				// Same routing as the bool setters. For the native path, GetVCLColor converts the
				// Color to the integer form the native property expects.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Color.Set(value);

				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", Vcl.Native.Access.GetVCLColor(value));

			}
		}

		/// <summary>
		/// Discards pending values without writing them to the native object, then lets the base
		/// discard its own storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();

				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Wraps an existing handle and creates no storage, so all access goes to the native
		/// object.
		/// </summary>
		public DisplayItemHighlighting( int handle ) : base( handle )
		{
		}

		/// <summary>
		/// Copies settings from another instance. If the container has storage, this instance gets
		/// storage too. If other has storage, only its assigned values are copied and the
		/// constructor stops there. If other has neither storage nor a handle, nothing is copied.
		/// Otherwise other's getters are read and passed through this instance's setters, which
		/// pick storage or native on their own.
		/// </summary>
		public DisplayItemHighlighting( IVclContainer container, int handle, DisplayItemHighlighting other) : base( container, handle, other)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				// This reads other's base-class storage field directly. For a
				// ChannelItemHighlighting argument, that is its base storage, not its derived one.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.HiglightLegendButton.IsAssigned() )
						HiglightLegendButton = other.__VCL_TMP_Storage__.HiglightLegendButton.Get();

					if( other.__VCL_TMP_Storage__.HiglightFromLegend.IsAssigned() )
						HiglightFromLegend = other.__VCL_TMP_Storage__.HiglightFromLegend.Get();

					if( other.__VCL_TMP_Storage__.HiglightFromMouse.IsAssigned() )
						HiglightFromMouse = other.__VCL_TMP_Storage__.HiglightFromMouse.Get();

					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						Color = other.__VCL_TMP_Storage__.Color.Get();

					return;
				}

				// Get_Has_Storage is virtual, so a derived other reports its own storage here.
				if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				HiglightLegendButton = other.HiglightLegendButton;
				HiglightFromLegend = other.HiglightFromLegend;
				HiglightFromMouse = other.HiglightFromMouse;
				Color = other.Color;
			}
			catch
			{
			    	// Runs the base class disposal on the partly built object, then rethrows the
			    	// original exception.
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Starts with storage only when the container itself holds storage.
		/// </summary>
		public DisplayItemHighlighting(IVclContainer container, int handle) : base(container, handle)
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Same copy rules as the handle-based copy constructor, but the base locates the native
		/// object by property name.
		/// </summary>
		public DisplayItemHighlighting(IVclContainer container, string property_name, DisplayItemHighlighting other) : base(container, property_name, other)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.HiglightLegendButton.IsAssigned() )
						HiglightLegendButton = other.__VCL_TMP_Storage__.HiglightLegendButton.Get();

					if( other.__VCL_TMP_Storage__.HiglightFromLegend.IsAssigned() )
						HiglightFromLegend = other.__VCL_TMP_Storage__.HiglightFromLegend.Get();

					if( other.__VCL_TMP_Storage__.HiglightFromMouse.IsAssigned() )
						HiglightFromMouse = other.__VCL_TMP_Storage__.HiglightFromMouse.Get();

					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						Color = other.__VCL_TMP_Storage__.Color.Get();

					return;
				}

				if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				HiglightLegendButton = other.HiglightLegendButton;
				HiglightFromLegend = other.HiglightFromLegend;
				HiglightFromMouse = other.HiglightFromMouse;
				Color = other.Color;
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Storage is created only when the container has it; otherwise values go to the native
		/// object reached by property name.
		/// </summary>
		public DisplayItemHighlighting(IVclContainer container, string property_name) : base(container, property_name)
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		public DisplayItemHighlighting(IVclContainer container) : base(container)
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Always starts with storage, so values set before any handle exists are held locally
		/// until VCL_PopulateFromStorage.
		/// </summary>
		public DisplayItemHighlighting()
		{
			try
			{
				 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Does nothing once m_IsDisposed is set. Otherwise it disposes the storage if that object
		/// implements IDisposable.
		/// </summary>
		private void ReleaseStorage()
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}
		}

		/// <summary>
		/// When Disposing is true, storage is released first and the base disposal runs in finally,
		/// so it still runs if the release throws. When false, only the base disposal runs and
		/// storage is not touched.
		/// </summary>
		protected override void Dispose([MarshalAs( UnmanagedType.U1 )] bool Disposing )
		{
			if( Disposing )
			{
				try
				{
				    	ReleaseStorage();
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
//////////////////////////////

	[ Description( "Channel highlighting settings class." )]
	[ ToolboxItem( false )]
	public class ChannelItemHighlighting : DisplayItemHighlighting
	{
		/// <summary>
		/// Holds only the value of this class's own HiglightFromMouse. The base storage keeps the
		/// other three properties and its own HiglightFromMouse.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> HiglightFromMouse;

		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Get_Has_Storage()
		{
			// Reports only this class's storage, even when called through a
			// DisplayItemHighlighting reference, because it overrides the base method.
			return __VCL_TMP_Storage__ != null ? true : false;

		}

		/// <summary>
		/// Snapshots this class's value first, then the base snapshots its four. Here
		/// HiglightFromMouse resolves to the hiding property of this class.
		/// </summary>
		public override void VCL_PopulateStorage( [MarshalAs( UnmanagedType.U1 )] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					storage.HiglightFromMouse.Set(HiglightFromMouse);
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}

		/// <summary>
		/// Writes back this class's pending value before the base writes back its own values.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if( storage.HiglightFromMouse.IsAssigned() )
					HiglightFromMouse = storage.HiglightFromMouse.Get();

				System.IDisposable disposable = storage as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		[ Browsable( true )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[ Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[ DefaultValue(false)]
		public new bool HiglightFromMouse
		{
			// Hides the base property. Code typed as DisplayItemHighlighting reaches the base
			// version instead. Both use the native property of the same name, but storage keeps
			// their values apart. Without storage or a handle, this getter returns false, not
			// true.
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.HiglightFromMouse.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "HiglightFromMouse") != 0;

				return false;

			}
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				// Same routing as the base setters: storage is created when no handle is owned,
				// and otherwise the native property is written as 1 or 0.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.HiglightFromMouse.Set(value);

				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "HiglightFromMouse", value ? 1: 0);

			}
		}

		/// <summary>
		/// Drops this class's pending value, then lets the base drop its own storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();

				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Wraps an existing handle with no storage at either level.
		/// </summary>
		public ChannelItemHighlighting( int handle ) : base( handle )
		{
		}

		/// <summary>
		/// The base constructor has already copied the base-level values, including the base
		/// HiglightFromMouse. This body copies only this class's value, using the same rules of
		/// assigned stored value, then no source, then live getter.
		/// </summary>
		public ChannelItemHighlighting(IVclContainer container, int handle, ChannelItemHighlighting other) : base(container, handle, other)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.HiglightFromMouse.IsAssigned() )
						HiglightFromMouse = other.__VCL_TMP_Storage__.HiglightFromMouse.Get();

					return;
				}

				if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				// Reads other's hiding property, not the base one.
				HiglightFromMouse = other.HiglightFromMouse;
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Gets storage at this level only when the container has storage, mirroring what the base
		/// constructor did.
		/// </summary>
		public ChannelItemHighlighting(IVclContainer container, int handle) : base(container, handle)
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Same copying as the handle-based copy constructor, but the native object is located by
		/// property name.
		/// </summary>
		public ChannelItemHighlighting(IVclContainer container, string property_name, ChannelItemHighlighting other) : base(container, property_name, other)
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.HiglightFromMouse.IsAssigned() )
						HiglightFromMouse = other.__VCL_TMP_Storage__.HiglightFromMouse.Get();

					return;
				}

				if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				HiglightFromMouse = other.HiglightFromMouse;
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Creates this class's storage only when the container holds storage.
		/// </summary>
		public ChannelItemHighlighting(IVclContainer container, string property_name) : base(container, property_name)
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Same storage rule, with the base resolving the native object from the container alone.
		/// </summary>
		public ChannelItemHighlighting(IVclContainer container) : base(container)
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Always starts with storage, as the base parameterless constructor does, so both levels
		/// hold values locally.
		/// </summary>
		public ChannelItemHighlighting()
		{
			try
			{
				 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
			    	base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Skipped once m_IsDisposed is set. Otherwise it disposes this class's storage if that
		/// object implements IDisposable.
		/// </summary>
		private void ReleaseStorage()
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}
		}

		/// <summary>
		/// Releases this class's storage, then calls base.Dispose(true), which is the base override
		/// and releases the base storage before its own base disposal.
		/// </summary>
		protected override void Dispose([MarshalAs( UnmanagedType.U1 )] bool Disposing )
		{
			if( Disposing )
			{
				try
				{
				    	ReleaseStorage();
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
}
