/*
 * Property wrappers for a component's display settings: a pair of integer offsets, a brush, a pen
 * and several classes that only forward construction. CoordinateOffset and DisplayBrush hold their
 * values in a private storage object whenever a value is set without an own handle. Otherwise they
 * read and write the native property by name through Vcl.Native.Access. VCL_PopulateStorage moves
 * live values into storage, VCL_PopulateFromStorage writes stored values back once a handle
 * exists, and VCL_DestroyIntStorge drops them. Constructors that take a container run CopyFrom,
 * which uses the container to pick the starting mode and then copies another instance's values.
 */
using System;
using System.ComponentModel;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// How a position is given: in the plot's X and Y values, or in pixel coordinates.
	/// </summary>
	public enum CoordinateMode { PlotXPlotY, cmCoordinate }

	/// <summary>
	/// X, Y offsets, kept until a native handle exists.
	/// </summary>
	[ToolboxItem( false )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[Description( "X, Y offsets property class." )]
	public class CoordinateOffset : Vcl.VclProperty
	{
		/// <summary>
		/// Holds one slot per property, and each slot reports through IsAssigned whether a value
		/// was set in it. Only assigned slots are later written back to the native object.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int> CX;
			public Vcl.VclTmpStorage<int> CY;
		}

		/// <summary>
		/// Null means CX and CY go straight to the native object. Non-null means every get and set
		/// uses this storage instead, even after a handle exists.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		/// <summary>
		/// True exactly while values are held in storage. CopyFrom checks this on another instance
		/// to tell whether that instance has values to copy.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				// With an own handle, the current native values are read in so nothing is lost.
				// Without one, the storage starts with no slot assigned.
				if( Get_Own_Handle() != 0 )
				{
					storage.CX.Set( CX );
					storage.CY.Set( CY );
				}

				// The field is assigned only after the reads above. While it is still null, the CX
				// and CY getters read the native object; assigning it earlier would make them read
				// the new, empty storage instead.
				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Runs only when there is both a handle to write to and something stored. Otherwise
			// the storage is kept as it is and only the base class runs.
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before the writes so that the CX and CY setters take their
				// native branch. Left set, they would write the values back into the same storage.
				__VCL_TMP_Storage__ = null;
				// Unassigned slots are skipped, so the native value for that property stays as it
				// was.
				if( storage.CX.IsAssigned() )
					CX = storage.CX.Get();

				if( storage.CY.IsAssigned() )
					CY = storage.CY.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		public override void VCL_DestroyIntStorge()
		{
			// Discards the stored values without writing them back, so offsets set while there was
			// no handle are lost.
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		[Description( "The X offset." )]
		public int CX
		{
			get
			{
				// Storage, when present, takes priority over the native object.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.CX.Get();

				// Reads the native integer property named CX through the handle returned by
				// Get_VCL_Handle.
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CX" );
			}
			set
			{
				// Without an own handle there is nowhere to write, so storage is created on the
				// first set. For example, CX = 5 before a handle exists stores 5, and
				// VCL_PopulateFromStorage writes it out later.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// Once storage exists it takes the value even if a handle has appeared since. This
				// lasts until VCL_PopulateFromStorage or VCL_DestroyIntStorge clears it.
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.CX.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CX", value );
			}
		}

		/// <summary>
		/// Follows the same storage-or-native rules as CX, for the native property CY.
		/// </summary>
		[Description( "The Y offset." )]
		public int CY
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.CY.Get();

				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CY" );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.CY.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CY", value );
			}
		}

		void CopyFrom( Vcl.IVclContainer container, CoordinateOffset other )
		{
			// A container in storage mode gives this instance a fresh, empty storage, replacing
			// any existing one. The copies below are then stored rather than sent to a native
			// handle.
			if( container != null && container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// There is nothing to copy from a missing instance, or from one that has neither
			// storage nor an own handle.
			if( other == null || ( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 ) )
				return;

			// Values are read through the other instance's getters, so from its storage or its
			// native property. They are written through this instance's setters, so each lands
			// wherever this instance's current mode sends it.
			CX = other.CX;
			CY = other.CY;
		}

		public CoordinateOffset() { }
		public CoordinateOffset( int handle ) : base( handle ) { }
		/// <summary>
		/// Constructors that take a container run CopyFrom after the base constructor, and those
		/// without another instance pass null, so only the storage decision applies. The
		/// handle-only and parameterless constructors do not run CopyFrom.
		/// </summary>
		public CoordinateOffset( Vcl.IVclContainer container, int handle, CoordinateOffset other ) : base( container, handle, other ) { CopyFrom( container, other ); }
		public CoordinateOffset( Vcl.IVclContainer container, int handle ) : base( container, handle ) { CopyFrom( container, null ); }
		public CoordinateOffset( Vcl.IVclContainer container, string property_name, CoordinateOffset other ) : base( container, property_name, other ) { CopyFrom( container, other ); }
		public CoordinateOffset( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { CopyFrom( container, null ); }
		public CoordinateOffset( Vcl.IVclContainer container ) : base( container ) { CopyFrom( container, null ); }
	}

	/// <summary>
	/// The offsets of a component element from its owner.
	/// </summary>
	[ToolboxItem( false )]
	[Description( "Element offsets property class." )]
	public class ElementOffsets : CoordinateOffset
	{
		/// <summary>
		/// Forwards to the CoordinateOffset constructors, so CX, CY and CopyFrom behave as in the
		/// base class.
		/// </summary>
		public ElementOffsets( Vcl.IVclContainer container, string property_name, ElementOffsets other ) : base( container, property_name, other ) { }
		public ElementOffsets( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { }
	}

	/// <summary>
	/// The size of a component element.
	/// </summary>
	[ToolboxItem( false )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[Description( "Element size property class." )]
	public class Element2DSize : Vcl.VclProperty
	{
		/// <summary>
		/// Adds no properties of its own and leaves construction to VclProperty.
		/// </summary>
		public Element2DSize( Vcl.IVclContainer container, string property_name, Element2DSize other ) : base( container, property_name, other ) { }
		public Element2DSize( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { }
	}

	/// <summary>
	/// The elements that a component holds.
	/// </summary>
	[ToolboxItem( false )]
	[Description( "Component elements collection." )]
	public class ComponentElements : Vcl.VclProperty
	{
		/// <summary>
		/// Like Element2DSize, it only forwards construction to VclProperty.
		/// </summary>
		public ComponentElements( Vcl.IVclContainer container, string property_name, ComponentElements other ) : base( container, property_name, other ) { }
		public ComponentElements( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { }
	}

	[ToolboxItem( false )]
	[Description( "Brush property class." )]
	public class DisplayBrush : Vcl.VclProperty
	{
		/// <summary>
		/// Uses the same storage scheme as CoordinateOffset, with slots for Color and Style.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Drawing.Color> Color;
			public Vcl.VclTmpStorage<Vcl.BrushStyle> Style;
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
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				// The same ordering rule as in CoordinateOffset applies: values are read before
				// the field is set, so the getters still reach the native object.
				if( Get_Own_Handle() != 0 )
				{
					storage.Color.Set( Color );
					storage.Style.Set( Style );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// Cleared first so that the Color and Style setters write to the native object.
				__VCL_TMP_Storage__ = null;
				if( storage.Color.IsAssigned() )
					Color = storage.Color.Get();

				if( storage.Style.IsAssigned() )
					Style = storage.Style.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		[Description( "The brush color." )]
		public System.Drawing.Color Color
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();

				// With no storage and no own handle there is nothing to read, so White is
				// returned. Style has no such case and always reads through Get_VCL_Handle when
				// there is no storage.
				if( Get_Own_Handle() == 0 )
					return System.Drawing.Color.White;

				// The native side keeps the colour as an integer. GetFromColorVCL converts it to
				// System.Drawing.Color here, and the setter converts back with GetVCLColor.
				return Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ) );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Color.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", Vcl.Native.Access.GetVCLColor( value ) );
			}
		}

		[Description( "The brush style." )]
		public Vcl.BrushStyle Style
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Style.Get();

				// The native integer is cast straight to BrushStyle, and the setter casts back to
				// int, so both sides share the enum's numeric values.
				return (Vcl.BrushStyle) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Style" );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Style.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Style", (int) value );
			}
		}

		void CopyFrom( Vcl.IVclContainer container, DisplayBrush other )
		{
			// Same steps as CoordinateOffset.CopyFrom: the container picks the mode, then Color
			// and Style are copied through the getters and setters.
			if( container != null && container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null || ( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 ) )
				return;

			Color = other.Color;
			Style = other.Style;
		}

		public DisplayBrush() { }
		/// <summary>
		/// Unlike the CoordinateOffset constructors, other is not passed to the base constructor
		/// here. Its values reach this brush only through CopyFrom.
		/// </summary>
		public DisplayBrush( Vcl.IVclContainer container, string property_name, DisplayBrush other ) : base( container, property_name ) { CopyFrom( container, other ); }
		public DisplayBrush( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { CopyFrom( container, null ); }

		/// <summary>
		/// The designer assigns a plain VclBrush; it becomes a standalone DisplayBrush with its values.
		/// </summary>
		public static implicit operator DisplayBrush( Vcl.VclBrush ABrush )
		{
			// Built with the parameterless constructor and filled through the setters, so the
			// values follow the same storage-or-native rule as any other assignment.
			DisplayBrush AResult = new DisplayBrush();
			AResult.Color = ABrush.Color;
			AResult.Style = ABrush.Style;
			return AResult;
		}
	}

	[ToolboxItem( false )]
	[Description( "Pen property class." )]
	public class DisplayPen : Vcl.VclPen
	{
		/// <summary>
		/// Pen properties come from VclPen, and these constructors only forward.
		/// </summary>
		public DisplayPen( Vcl.IVclContainer container, string property_name, DisplayPen other ) : base( container, property_name, other ) { }
		public DisplayPen( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { }
	}
}
