using System;
using System.ComponentModel;

namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Wraps the maximal sample count. The value lives in storage while no native handle exists.
	/// </summary>
	[ToolboxItem( false )]
	[Description( "Scope X axis max sample property class." )]
	public class ScopeMaxSample : Ixvotix.PlotLab.DisplayPersistent
	{
		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>
			/// Unsigned, matching the native cardinal property read and written below.
			/// </summary>
			public Vcl.VclTmpStorage<uint> Value;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				// Built in a local so the Value read below still reaches the native object.
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
					VCL_TMP_Storage.Value.Set( Value );

				__VCL_TMP_Storage__ = VCL_TMP_Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				// The storage is dropped first, so the setter writes to the native object.
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if( VCL_TMP_Storage.Value.IsAssigned() )
					Value = VCL_TMP_Storage.Value.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		public override void VCL_DestroyIntStorge()
		{
			// Only drops the reference; pending values are discarded, not applied or disposed.
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		[Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Description( "Specifies the maximal sample count shown." )]
		public uint Value
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Value.Get();

				return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Value" );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Value.Set( value );
				else
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Value", value );
			}
		}

		/// <summary>
		/// A null container is allowed and leaves this object without storage. Storage is created
		/// before copying, so the copied value lands there when the container has no live native
		/// parent.
		/// </summary>
		void CopyFrom( Vcl.IVclContainer container, ScopeMaxSample other )
		{
			if( container != null && container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// A source in storage mode is read through its getter, so its stored slot is copied
			// whether or not it was ever set.
			if( other == null || ( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 ) )
				return;

			Value = other.Value;
		}

		public ScopeMaxSample( Vcl.IVclContainer container, string property_name, ScopeMaxSample other ) : base( container, property_name ) { CopyFrom( container, other ); }
		/// <summary>
		/// With no source this only decides whether to start in storage mode.
		/// </summary>
		public ScopeMaxSample( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { CopyFrom( container, null ); }
		/// <summary>
		/// No storage is created here; the first write with no handle creates it through the
		/// setter.
		/// </summary>
		public ScopeMaxSample() {}
	}

	[ToolboxItem( false )]
	[Description( "Scope X axis unit scale property class." )]
	public class ScopeXAxisUnitScale : Ixvotix.PlotLab.DisplayPersistent
	{
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int> Exponent;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Same save and restore rules as ScopeMaxSample, for the exponent.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
					VCL_TMP_Storage.Exponent.Set( Exponent );

				__VCL_TMP_Storage__ = VCL_TMP_Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				// The storage is dropped first, so the setter writes to the native object.
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if( VCL_TMP_Storage.Exponent.IsAssigned() )
					Exponent = VCL_TMP_Storage.Exponent.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		[Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Description( "Specifies the decimal exponent of the X axis unit." )]
		public int Exponent
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Exponent.Get();

				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Exponent" );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Exponent.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Exponent", value );
			}
		}

		/// <summary>
		/// Same copy rules as ScopeMaxSample.CopyFrom.
		/// </summary>
		void CopyFrom( Vcl.IVclContainer container, ScopeXAxisUnitScale other )
		{
			if( container != null && container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null || ( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 ) )
				return;

			Exponent = other.Exponent;
		}

		public ScopeXAxisUnitScale( Vcl.IVclContainer container, string property_name, ScopeXAxisUnitScale other ) : base( container, property_name ) { CopyFrom( container, other ); }
		public ScopeXAxisUnitScale( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { CopyFrom( container, null ); }
		public ScopeXAxisUnitScale() {}
	}

	[ToolboxItem( false )]
	[Description( "Axis zooming property class." )]
	public class DisplayAxisZoom : Ixvotix.PlotLab.DisplayPersistent
	{
		/// <summary>
		/// Adds no properties of its own; all state is handled by the base.
		/// </summary>
		public DisplayAxisZoom( Vcl.IVclContainer container, string property_name, DisplayAxisZoom other ) : base( container, property_name, other ) {}
		public DisplayAxisZoom( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) {}
	}

	/// <summary>
	/// The channels associated with an axis, as the native side lists them.
	/// </summary>
	[ToolboxItem( false )]
	public class AssociatedChannelLinkList : Vcl.VclProperty
	{
		// Without a native handle yet, the list is found later by its property name.
		public AssociatedChannelLinkList( Vcl.IVclContainer container, int handle, AssociatedChannelLinkList other ) : base( container, handle, other ) { m_PropertyName = "AssociatedChannels"; }
		/// <summary>
		/// The name is set after the base constructor, which takes no name on this path.
		/// </summary>
		public AssociatedChannelLinkList( Vcl.IVclContainer container, int handle ) : base( container, handle ) { m_PropertyName = "AssociatedChannels"; }
		/// <summary>
		/// The name is passed to the base, which locates the native list by it.
		/// </summary>
		public AssociatedChannelLinkList( Vcl.IVclContainer container ) : base( container, "AssociatedChannels" ) {}
	}

	/// <summary>
	/// The cursor links a cursor takes part in, as the native side lists them.
	/// </summary>
	[ToolboxItem( false )]
	public class DisplayCursorLinkList : Vcl.VclProperty
	{
		// Without a native handle yet, the list is found later by its property name.
		public DisplayCursorLinkList( Vcl.IVclContainer container, int handle, DisplayCursorLinkList other ) : base( container, handle, other ) { m_PropertyName = "CursorLinks"; }
		public DisplayCursorLinkList( Vcl.IVclContainer container, int handle ) : base( container, handle ) { m_PropertyName = "CursorLinks"; }
		public DisplayCursorLinkList( Vcl.IVclContainer container ) : base( container, "CursorLinks" ) {}
	}
}
