/*
 * Provides a typed collection of LegendGroupCollectionItem objects on Vcl.VclCollectionProperty,
 * edited in the designer through LegendGroupCollectionCollectionEditor. Its CreateInstance
 * overrides let the base build items through the matching LegendGroupCollectionItem constructors,
 * passing a source item, a handle or nothing. Each other member forwards to the base with the item
 * type in its signature, and every constructor hands its arguments straight to the base.
 */
namespace Ixvotix.PlotLab
{
	[System.ComponentModel.Editor(typeof( LegendGroupCollectionCollectionEditor  ), typeof( System.Drawing.Design.UITypeEditor ) )]

	public class LegendGroupCollection : Vcl.VclCollectionProperty<LegendGroupCollectionItem>
	{
		/// <summary>
		/// Forwards the container, property name and optional source unchanged. A null AObject
		/// reaches the item constructor as is.
		/// </summary>
		protected override LegendGroupCollectionItem CreateInstance( Vcl.IVclContainer AContainer, string property_name, LegendGroupCollectionItem AObject = null )
		{
			return new LegendGroupCollectionItem( AContainer, property_name, AObject );
		}

		protected override LegendGroupCollectionItem CreateInstance( int ACollectionItem )
		{
			return new LegendGroupCollectionItem( ACollectionItem );
		}

		protected override LegendGroupCollectionItem CreateInstance()
		{
			return new LegendGroupCollectionItem();
		}

		/// <summary>
		/// Hides the base indexer so callers get a LegendGroupCollectionItem. The getter casts
		/// GetItem's result, so an item of another type throws InvalidCastException.
		/// </summary>
		new public LegendGroupCollectionItem this[ int index ]
		{
			get { return (LegendGroupCollectionItem)GetItem( index ); }
			set { SetItem( index, value ); }
		}

		/// <summary>
		/// Casts the base result to the item type, so an item of another type throws
		/// InvalidCastException here rather than later.
		/// </summary>
		internal new LegendGroupCollectionItem IntAdd() 
		{
			return (LegendGroupCollectionItem)base.IntAdd();
		}

		public void Insert( int index, LegendGroupCollectionItem value )
		{
			base.Insert( index, value );
		}

		public void Add( LegendGroupCollectionItem value )
		{
			base.Add( value );
		}

		/// <summary>
		/// Returns the item the base adds, already typed, so the caller can set LegendGroup and
		/// Items on it at once.
		/// </summary>
		new public LegendGroupCollectionItem Add()
		{
			return base.Add();
		}
		
		public override void Add(int count)
		{
			base.Add(count);
		}

		public void AddRange(LegendGroupCollectionItem[] value)
		{
			base.AddRange(value);
		}

		public void Remove( int index )
		{
			base.Remove( index );
		}

		public void Remove( LegendGroupCollectionItem value )
		{
			base.Remove( value );
		}

		/// <summary>
		/// Looks the item up through the base's List rather than through GetItem.
		/// </summary>
		public int IndexOf( LegendGroupCollectionItem value )
		{
			return List.IndexOf( value );
		}
		
		/// <summary>
		/// Adds no steps of its own. Each item's VCL_DestroyIntStorge override releases its
		/// LegendGroup and Items.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
	
		public LegendGroupCollection( int AHandle ) : base( AHandle )  
		{
		}

		public LegendGroupCollection( Vcl.IVclContainer AContainer, int AHandle, LegendGroupCollection AOther ) : base( AContainer, AHandle, AOther )
		{
		}

		public LegendGroupCollection( Vcl.IVclContainer AContainer, int AHandle ) : base( AContainer, AHandle )  
		{
		}

		public LegendGroupCollection( Vcl.IVclContainer AContainer, string property_name, LegendGroupCollection AOther ) : base( AContainer, property_name, AOther )
		{
		}

		public LegendGroupCollection( Vcl.IVclContainer AContainer, string property_name ) : base( AContainer, property_name )  
		{
		}

		public LegendGroupCollection( Vcl.IVclContainer AContainer ) : base( AContainer )  
		{
		}

		public LegendGroupCollection() : base()  
		{
		}
	}
}
