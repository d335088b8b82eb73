/*
 * Gives the base optional display collection a typed list of waterfall marker groups. The base
 * collection calls the three CreateInstance overrides to build items by property name and copy
 * source, by native collection item handle, or with no arguments. The public add, insert, remove
 * and index members pass straight to the base with the item type fixed, and ClearAllMarkers sends
 * one native call for the whole collection.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Ixvotix.PlotLab.Native;

namespace Ixvotix.PlotLab
{
	[Editor( typeof(Ixvotix.PlotLab.WaterfallMarkerGroupsCollectionEditor), typeof(UITypeEditor) ) ]
	public class WaterfallMarkerGroups : OptionalDisplayCollection<WaterfallMarkerGroup>
	{
      /// <summary>
      /// Builds an item bound by property name, copying from other when it is given; a null other
      /// gives an item with default Markers and Line.
      /// </summary>
      protected override WaterfallMarkerGroup CreateInstance( Vcl.IVclContainer container, string property_name, WaterfallMarkerGroup other )
      {
         return new WaterfallMarkerGroup( container, property_name, other );
      }

      /// <summary>
      /// Builds an item on an existing native item handle, so it reads and writes the native object
      /// directly with no storage.
      /// </summary>
      protected override WaterfallMarkerGroup CreateInstance( int CollectionItem )
      {
         return new WaterfallMarkerGroup( CollectionItem );
      }

      /// <summary>
      /// Builds an item with no container, which always starts with its own storage.
      /// </summary>
      protected override WaterfallMarkerGroup CreateInstance()
      {
         return new WaterfallMarkerGroup();
      }
      
      /// <summary>
      /// Reads and writes go through the base GetItem and SetItem, so any index checks and
      /// replacement rules are those of the base.
      /// </summary>
      public WaterfallMarkerGroup this[ int index ] 
      { 
         get { return GetItem( index ); } 
         set { SetItem( index, value ); } 
      } 
      
      /// <summary>
      /// Internal typed access to the base IntAdd.
      /// </summary>
      internal WaterfallMarkerGroup IntAdd() 
      {
         return base.IntAdd();
	  }

      public void Insert( int index, WaterfallMarkerGroup value )
      {
         base.Insert( index, value );
      }

      public void Add( WaterfallMarkerGroup value )
      {
         base.Add( value );
      }
      public WaterfallMarkerGroup Add() 
      {
         return base.Add();
      }

      public override void Add( int count )
      {
         base.Add( count );
      }

      public void AddRange( WaterfallMarkerGroup[] value )
      {
         base.AddRange( value );
      }

     public void Remove( int index )
     {
         base.Remove( index );
     }      

      public void Remove( WaterfallMarkerGroup value )
      {
         base.Remove( value );
      } 

      /// <summary>
      /// Searches the base List, so the result follows that list's IndexOf rules.
      /// </summary>
      public int IndexOf( WaterfallMarkerGroup value )
      {
         return List.IndexOf( value );
      }   
	  
		/// <summary>
		/// Clears markers through the collection's own handle in one native call; the item wrappers
		/// in this collection are not changed here.
		/// </summary>
		public void ClearAllMarkers()
		{
			TSLWaterfallMarkerGroups.ClearAllMarkers( Get_Own_Handle() );
		}
      public override void VCL_DestroyIntStorge() 
      {
         base.VCL_DestroyIntStorge();
      }
      public WaterfallMarkerGroups( int handle ) : base( handle ) {}
      public WaterfallMarkerGroups( Vcl.IVclContainer container, int handle, WaterfallMarkerGroups other ) : base( container, handle, other ) {}
      public WaterfallMarkerGroups( Vcl.IVclContainer container, int handle ) : base( container, handle ) {}
      public WaterfallMarkerGroups( Vcl.IVclContainer container, string property_name, WaterfallMarkerGroups other ) : base( container, property_name, other ) {}
      public WaterfallMarkerGroups( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) {}
      public WaterfallMarkerGroups( Vcl.IVclContainer container ) : base( container ) {}
      public WaterfallMarkerGroups() {}
   }
}
