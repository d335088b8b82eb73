/*
 * Defines a label type that adds no state or behaviour of its own. Each constructor forwards its
 * arguments unchanged to the matching BasicOptionalLabel constructor, and storage teardown is left
 * to the base.
 */
using System.ComponentModel;
using Ixvotix.SignalLab;

namespace Ixvotix.PlotLab
{
    /// <summary>
    /// ToolboxItem(false) keeps the class from appearing in the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    [Description( "Basic abstract class for view labels." )]
    public class BasicLevelDisplayLabel : BasicOptionalLabel
    {
        #region VCL Management

        /// <summary>
        /// The override only calls the base version, which does all of the teardown.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        #endregion
    
        #region Constructors
		
		public BasicLevelDisplayLabel( int handle ) : base( handle )
		{
		}

		/// <summary>
		/// The other label goes to the base as is, so any copying from it happens there.
		/// </summary>
		public BasicLevelDisplayLabel( Vcl.IVclContainer container, int handle, BasicLevelDisplayLabel other ) : base( container, handle, other )
        {
        }

		public BasicLevelDisplayLabel( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public BasicLevelDisplayLabel( Vcl.IVclContainer container, string property_name, BasicLevelDisplayLabel other ) : base( container, property_name, other )
        {
        }

		public BasicLevelDisplayLabel( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public BasicLevelDisplayLabel( Vcl.IVclContainer container ) : base( container )
		{
		}

		public BasicLevelDisplayLabel() : base()
		{
		}

        #endregion
    }
}
