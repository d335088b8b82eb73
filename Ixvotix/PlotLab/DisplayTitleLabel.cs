/*
 * Title label type that adds no behavior of its own: every constructor passes its arguments
 * unchanged to DisplayLabel, and its one override only calls the base cleanup, so all state and
 * behavior come from DisplayLabel.
 */
using System.ComponentModel;
using Vcl;

namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Keeps the class out of the designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Title visual Label class.")]
	public class DisplayTitleLabel : Ixvotix.PlotLab.DisplayLabel
	{
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		public DisplayTitleLabel(int handle) : base(handle)
		{
		}
		public DisplayTitleLabel(Vcl.IVclContainer container, int handle, DisplayTitleLabel other) : base(container, handle, other)
		{
		}
		public DisplayTitleLabel(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
		}
		/// <summary>
		/// Accepts any DisplayLabel as other, while the handle overload requires a
		/// DisplayTitleLabel.
		/// </summary>
		public DisplayTitleLabel(Vcl.IVclContainer container, string property_name, DisplayLabel other) : base(container, property_name, other)
		{
		}
		public DisplayTitleLabel(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
		}
		public DisplayTitleLabel(Vcl.IVclContainer container) : base(container)
		{
		}
		public DisplayTitleLabel()
		{
		}
	}
}
