/*
 * Wraps VclProperty as a base for display components and adds no state or behavior of its own.
 * Every constructor passes its arguments unchanged to the matching base constructor.
 */
using System.ComponentModel;
using Vcl;

namespace Ixvotix.PlotLab
{
    /// <summary>
    /// ToolboxItem(false) keeps this base type out of the designer toolbox. The override below only
    /// defers to the base teardown.
    /// </summary>
    [ToolboxItem( false ), Description("Basic abstract class for visual display components.")]
    public class DisplayComponent : VclProperty
    {
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		public DisplayComponent( int AHandle ) : base( AHandle )
		{
		}

		public DisplayComponent( IVclContainer AContainer, int AHandle, DisplayComponent AOther ) : base( AContainer, AHandle, AOther )
		{
		}

		public DisplayComponent( IVclContainer AContainer, int AHandle ) : base( AContainer, AHandle )
		{
		}

		public DisplayComponent( IVclContainer AContainer, string APropertyName, DisplayComponent AOther ) : base( AContainer, APropertyName, AOther )
		{
		}

		public DisplayComponent( IVclContainer AContainer, string APropertyName ) : base( AContainer, APropertyName )
		{
		}

		public DisplayComponent( IVclContainer AContainer ) : base( AContainer )
		{
		}

		public DisplayComponent()
		{
		}
    }
}
