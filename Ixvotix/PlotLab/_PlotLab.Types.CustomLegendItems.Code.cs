/*
 * Provides a typed collection of CustomLegendItem objects on top of DisplayCollection. The
 * CreateInstance overrides map each of the base's construction paths (source item, integer handle,
 * or nothing) to the matching CustomLegendItem constructor. The remaining members only narrow base
 * methods to the item type and forward to them without adding logic, and every constructor hands
 * its arguments straight to the base.
 */
namespace Ixvotix.PlotLab
{
	/// <summary>
	/// The designer opens CustomLegendItemsCollectionEditor when this collection is edited as a
	/// property value.
	/// </summary>
	[System.ComponentModel.Editor(typeof( CustomLegendItemsCollectionEditor  ), typeof( System.Drawing.Design.UITypeEditor ) )]

	public class CustomLegendItems : DisplayCollection<CustomLegendItem>
	{
		/// <summary>
		/// Factory overrides let the base collection create items of the right type; a null AObject
		/// gives an item with a default Brush and Pen.
		/// </summary>
		protected override CustomLegendItem CreateInstance( Vcl.IVclContainer AContainer, string property_name, CustomLegendItem AObject = null )
		{
			return new CustomLegendItem( AContainer, property_name, AObject );
		}

		/// <summary>
		/// Passes the integer on unchanged as the new item's AHandle.
		/// </summary>
		protected override CustomLegendItem CreateInstance( int ACollectionItem )
		{
			return new CustomLegendItem( ACollectionItem );
		}

		protected override CustomLegendItem CreateInstance()
		{
			return new CustomLegendItem();
		}

		/// <summary>
		/// Hides the base indexer so callers get a CustomLegendItem. Because the getter casts
		/// GetItem's result, a stored item of another type throws InvalidCastException.
		/// </summary>
		new public CustomLegendItem this[ int index ]
		{
			get { return (CustomLegendItem)GetItem( index ); }
			set { SetItem( index, value ); }
		}

		/// <summary>
		/// Internal alias for base.IntAdd, declared with the item type as its return type.
		/// </summary>
		internal new CustomLegendItem IntAdd() 
		{
			return base.IntAdd();
		}

		public void Insert( int index, CustomLegendItem value )
		{
			base.Insert( index, value );
		}

		public void Add( CustomLegendItem value )
		{
			base.Add( value );
		}

		new public CustomLegendItem Add()
		{
			return base.Add();
		}
		
		/// <summary>
		/// Forwards the count unchanged. The items themselves come from the CreateInstance
		/// overrides above.
		/// </summary>
		public override void Add(int count)
		{
			base.Add(count);
		}

		/// <summary>
		/// Hands the whole array to the base in one call.
		/// </summary>
		public void AddRange(CustomLegendItem[] value)
		{
			base.AddRange(value);
		}

		public void Remove( int index )
		{
			base.Remove( index );
		}

		public void Remove( CustomLegendItem value )
		{
			base.Remove( value );
		}

		/// <summary>
		/// Looks the item up through the base's List rather than through GetItem.
		/// </summary>
		public int IndexOf( CustomLegendItem value )
		{
			return List.IndexOf( value );
		}
		
		/// <summary>
		/// Adds no steps of its own. The items' own VCL_DestroyIntStorge overrides handle their
		/// Brush and Pen.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
	
		public CustomLegendItems( int AHandle ) : base( AHandle )  
		{
		}

		public CustomLegendItems( Vcl.IVclContainer AContainer, int AHandle, CustomLegendItems AOther ) : base( AContainer, AHandle, AOther )
		{
		}

		public CustomLegendItems( Vcl.IVclContainer AContainer, int AHandle ) : base( AContainer, AHandle )  
		{
		}

		public CustomLegendItems( Vcl.IVclContainer AContainer, string property_name, CustomLegendItems AOther ) : base( AContainer, property_name, AOther )
		{
		}

		public CustomLegendItems( Vcl.IVclContainer AContainer, string property_name ) : base( AContainer, property_name )  
		{
		}

		public CustomLegendItems( Vcl.IVclContainer AContainer ) : base( AContainer )  
		{
		}

		public CustomLegendItems() : base()  
		{
		}
	}
}
