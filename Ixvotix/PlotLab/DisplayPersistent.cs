/*
 * Declares a display item type with no behavior of its own: every constructor and the one override
 * pass straight through to Vcl.VclProperty.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Ixvotix.PlotLab
{
	/// <summary>
	/// ToolboxItem(false) keeps this type out of the Windows Forms designer toolbox.
	/// </summary>
	[Description("Persistent display item class.")]
	[ToolboxItem(false)]
	public class DisplayPersistent : Vcl.VclProperty
	{
		/// <summary>
		/// Only calls the base, which must stay so the base teardown still runs.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Each constructor passes its arguments unchanged to the matching base constructor.
		/// </summary>
		public DisplayPersistent(int handle) : base (handle) {}
		public DisplayPersistent(Vcl.IVclContainer container, int handle, DisplayPersistent other) : base (container, handle, other) {}
		public DisplayPersistent(Vcl.IVclContainer container, int handle) : base (container, handle) {}
		public DisplayPersistent(Vcl.IVclContainer container, string property_name, DisplayPersistent other) : base (container, property_name, other) {}
		public DisplayPersistent(Vcl.IVclContainer container, string property_name) : base (container, property_name) {}
		public DisplayPersistent(Vcl.IVclContainer container) : base (container) {}
		public DisplayPersistent() : base() {}
	}
}
