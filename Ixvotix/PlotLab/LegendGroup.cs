namespace Ixvotix.PlotLab
{
	/// <summary>
	/// ToolboxItem(false) keeps the class out of the designer toolbox, and the Description text is
	/// what component-model tools show for it.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Visual Legend group of a display class.")]
	public class LegendGroup : Ixvotix.PlotLab.BasicLegendGroup
	{
		/// <summary>
		/// Adds no cleanup of its own and only passes the call to the base, so CustomLegendGroup
		/// can chain to it.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Every constructor hands its arguments unchanged to the matching BasicLegendGroup
		/// constructor and sets no state here.
		/// </summary>
		public LegendGroup( int handle ) : base( handle )
		{
		}
		/// <summary>
		/// The other instance goes to the base with the container and handle, and the base decides
		/// what is taken from it.
		/// </summary>
		public LegendGroup( Vcl.IVclContainer container, int handle, LegendGroup other ) : base( container, handle, other )
		{
		}
		public LegendGroup( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}
		public LegendGroup( Vcl.IVclContainer container, string property_name, LegendGroup other ) : base( container, property_name, other )
		{
		}
		public LegendGroup( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}
		public LegendGroup( Vcl.IVclContainer container ) : base( container )
		{
		}
		public LegendGroup()
		{
		}
	}
	/// <summary>
	/// Repeats LegendGroup's constructor set, so each call runs through CustomLegendGroup, then
	/// LegendGroup, then BasicLegendGroup.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Custom legend group.")]
	public class CustomLegendGroup : Ixvotix.PlotLab.LegendGroup
	{
		/// <summary>
		/// Passes through LegendGroup's override, which in turn reaches BasicLegendGroup.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		
		public CustomLegendGroup( int handle ) : base( handle )
		{
		}
		public CustomLegendGroup( Vcl.IVclContainer container, int handle, CustomLegendGroup other ) : base( container, handle, other )
		{
		}
		public CustomLegendGroup( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}
		public CustomLegendGroup( Vcl.IVclContainer container, string property_name, CustomLegendGroup other ) : base( container, property_name, other )
		{
		}
		public CustomLegendGroup( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}
		public CustomLegendGroup( Vcl.IVclContainer container ) : base( container )
		{
		}
		public CustomLegendGroup()
		{
		}
	}
}
