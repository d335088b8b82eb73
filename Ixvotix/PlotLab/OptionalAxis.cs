/*
 * Optional axis type that adds nothing to OptionalView: each of its seven constructors forwards
 * its arguments unchanged to the matching base constructor, and its storage cleanup override only
 * calls the base version.
 */
using System.ComponentModel;
using Vcl;

namespace Ixvotix.PlotLab
{
	/// <summary>
	/// The Description text is for the designer, and ToolboxItem(false) keeps the class off the
	/// toolbox.
	/// </summary>
	[Description("Base abstract class for optional axis.")]
	[ToolboxItem(false)]
	public class OptionalAxis : Ixvotix.PlotLab.OptionalView
	{
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		public OptionalAxis(int handle) : base(handle)
		{
		}
		public OptionalAxis(Vcl.IVclContainer container, int handle, OptionalAxis other) : base(container, handle, other)
		{
		}
		public OptionalAxis(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
		}
		public OptionalAxis(Vcl.IVclContainer container, string property_name, OptionalAxis other) : base(container, property_name, other)
		{
		}
		public OptionalAxis(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
		}
		public OptionalAxis(Vcl.IVclContainer container) : base(container)
		{
		}
		public OptionalAxis()
		{
		}
	}
}
