/*
 * Declares a label type with no behaviour of its own: each constructor passes its arguments
 * unchanged to the matching OptionalLabel constructor, and its one override only calls the base
 * method.
 */
using System.ComponentModel;

namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Designers show this description, and ToolboxItem(false) keeps the class out of the toolbox.
	/// </summary>
	[System.ComponentModel.Description("Optional visual Label class.")]
	[ToolboxItem(false)]
	public class DisplayLabel : Ixvotix.PlotLab.OptionalLabel
	{
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		public DisplayLabel( int handle ) : base( handle )
		{
		}

		public DisplayLabel( Vcl.IVclContainer container, int handle, DisplayLabel other ) : base( container, handle, other )
		{
		}

		public DisplayLabel( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public DisplayLabel( Vcl.IVclContainer container, string property_name, DisplayLabel other ) : base( container, property_name, other )
		{
		}

		public DisplayLabel( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public DisplayLabel( Vcl.IVclContainer container ) : base( container )
		{

		}

		public DisplayLabel() : base()
		{

		}

	}
}
