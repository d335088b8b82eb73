/*
 * Typed collection of elliptic zones in which every member only forwards to the generic
 * BasicDisplayZones base, narrowing item types to DisplayEllipticZone. The three CreateInstance
 * overrides supply the matching DisplayEllipticZone constructor for each construction form: copy
 * from another zone, collection-item handle, or parameterless. In the designer the collection is
 * edited through DisplayEllipticZonesCollectionEditor.
 */
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using Vcl;
using Vcl.Native;
namespace Ixvotix
{
namespace PlotLab
{
[EditorAttribute(typeof(Ixvotix.PlotLab.DisplayEllipticZonesCollectionEditor), typeof(UITypeEditor))]
public class DisplayEllipticZones : BasicDisplayZones<DisplayEllipticZone>
{
	protected override DisplayEllipticZone CreateInstance( Vcl.IVclContainer container,  string property_name, DisplayEllipticZone other )
	{
		return new DisplayEllipticZone( container, property_name, other );
	}
	
	protected override DisplayEllipticZone CreateInstance( int CollectionItem )
	{
		return new DisplayEllipticZone( CollectionItem );
	}
	
	protected override DisplayEllipticZone CreateInstance()
	{
		return new DisplayEllipticZone();
	}
	
	/// <summary>
	/// Hides the base indexer with a typed one; reads go through GetItem and writes through
	/// SetItem.
	/// </summary>
	public new DisplayEllipticZone this[int index]
	{
		get
		{
			return base.GetItem(index);
		}
		set{ base.SetItem(index, value); }
	}
	
	/// <summary>
	/// Re-exposes the base IntAdd with the zone type for callers inside the assembly.
	/// </summary>
	internal new DisplayEllipticZone IntAdd()
	{
		return base.IntAdd();
	}
	
	public void Insert( int index, DisplayEllipticZone value )
	{
		base.Insert( index, value );
	}
	
	public void Add( DisplayEllipticZone value )
	{
		base.Add( value );
	}
	
	public new DisplayEllipticZone Add()
	{
		return base.Add();
	}
	
	public override void Add(int count)
	{
		base.Add(count);
	}
	
	public void AddRange( DisplayEllipticZone[] value )
	{
		base.AddRange( value );
	}
	
	public void Remove( int index )
	{
		base.Remove( index );
	}
	
	public void Remove( DisplayEllipticZone value )
	{
		base.Remove( value );
	}
	
	/// <summary>
	/// Searches List directly rather than going through a base wrapper, so the result is whatever
	/// List reports for this reference.
	/// </summary>
	public int IndexOf( DisplayEllipticZone value )
	{
		return List.IndexOf( value );
	}
	
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Each constructor only forwards to the matching base constructor; none of the handle,
	/// container or property-name forms adds logic here.
	/// </summary>
	public DisplayEllipticZones( int handle ) :
		base( handle )
	{
	
	}

	public DisplayEllipticZones( Vcl.IVclContainer container,  int handle, DisplayEllipticZones other ) :
		base( container, handle, other )
	{
	
	}

	public DisplayEllipticZones( Vcl.IVclContainer container,  int handle ) :
		base( container, handle )
	{
	
	}

	public DisplayEllipticZones( Vcl.IVclContainer container,  string property_name, DisplayEllipticZones other ) :
		base( container, property_name, other )
	{
	
	}

	public DisplayEllipticZones( Vcl.IVclContainer container,  string property_name ) :
		base( container, property_name )
	{
	
	}

	public DisplayEllipticZones( Vcl.IVclContainer container ) :
		base( container )
	{
	
	}

	public DisplayEllipticZones() :
		base()
	{
	
	}

}
}
}
