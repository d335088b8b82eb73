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
/// <summary>
/// Typed collection of elliptic zones. It forwards every operation to BasicDisplayZones and only
/// narrows the item type.
/// </summary>
[EditorAttribute(typeof(Ixvotix.PlotLab.DisplayEllipticZonesCollectionEditor), typeof(UITypeEditor))]
public class DisplayEllipticZones : BasicDisplayZones<DisplayEllipticZone>
{
	/// <summary>
	/// Factory used by the base collection, so items are always created as DisplayEllipticZone.
	/// </summary>
	protected override DisplayEllipticZone CreateInstance( Vcl.IVclContainer container,  string property_name, DisplayEllipticZone other )
	{
		DisplayEllipticZone Result;
		Result = new DisplayEllipticZone( container, property_name, other );
		return Result;
	}
	
	/// <summary>
	/// CollectionItem is passed on as the handle of the zone.
	/// </summary>
	protected override DisplayEllipticZone CreateInstance( int CollectionItem )
	{
		DisplayEllipticZone Result;
		Result = new DisplayEllipticZone( CollectionItem );
		return Result;
	}
	
	protected override DisplayEllipticZone CreateInstance()
	{
		DisplayEllipticZone Result;
		Result = new DisplayEllipticZone();
		return Result;
	}
	
	/// <summary>
	/// Hides the base indexer so callers get a typed zone without a cast.
	/// </summary>
	public new DisplayEllipticZone this[int index]
	{
		get
		{
			DisplayEllipticZone Result = base.GetItem(index);
			return Result;
		}
		set{ base.SetItem(index, value); }
	}
	
	/// <summary>
	/// Internal typed wrapper around the base add. It returns the new zone.
	/// </summary>
	internal new DisplayEllipticZone IntAdd()
	{
		DisplayEllipticZone Result;
		Result = base.IntAdd();
		return Result;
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
		DisplayEllipticZone Result;
		Result = base.Add();
		return Result;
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
	/// Searches the underlying List directly, so the result is -1 when the zone is absent.
	/// </summary>
	public int IndexOf( DisplayEllipticZone value )
	{
		int Result;
		Result = List.IndexOf( value );
		return Result;
	}
	
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	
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
