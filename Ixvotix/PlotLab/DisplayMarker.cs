/*
 * Defines a marker type that adds no behaviour of its own to DisplayCollectionItem: each override
 * and constructor passes straight to the base class, so all update, storage and construction logic
 * lives there.
 */
namespace Ixvotix.PlotLab
{
	
	[System.ComponentModel.Description( "Base class for scope and waterfall display markers." )]
	[System.ComponentModel.ToolboxItem( false )]
	public class DisplayMarker : Ixvotix.PlotLab.DisplayCollectionItem
	{
		public override void VCLUpdate()
		{
			base.VCLUpdate();
		}
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		public DisplayMarker( System.Int32 handle ) : base( handle)
		{
		}
		/// <summary>
		/// The other marker is handed unchanged to the base constructor, which decides what is
		/// taken from it.
		/// </summary>
		public DisplayMarker( Vcl.IVclContainer container, System.Int32 handle, Ixvotix.PlotLab.DisplayMarker other ) : base( container, handle, other )
		{
		}
		public DisplayMarker( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle)
		{
		}
		public DisplayMarker( Vcl.IVclContainer container, System.String property_name, Ixvotix.PlotLab.DisplayMarker other ) : base( container, property_name, other)
		{
		}
		public DisplayMarker( Vcl.IVclContainer container, System.String property_name ) : base( container, property_name )
		{
		}
		public DisplayMarker( Vcl.IVclContainer container ) : base( container )
		{
		}
		public DisplayMarker()
		{
		}
	}
}
