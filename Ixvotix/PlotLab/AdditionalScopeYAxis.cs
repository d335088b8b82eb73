/*
 * Declares a Y axis type that adds no behaviour of its own to BasicScopeYAxis: every constructor
 * and the one override pass straight through to the base class.
 */
using System;
using System.ComponentModel;
using Vcl;

namespace Ixvotix.PlotLab
{
    /// <summary>
    /// ToolboxItem(false) keeps this type off the designer toolbox.
    /// </summary>
    [System.ComponentModel.Description( "Additional Scope Y Axis." )]
    [ToolboxItem(false)]
    public class AdditionalScopeYAxis : BasicScopeYAxis
    {
        /// <summary>
        /// Only defers to the base cleanup, so any storage release happens there.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        public AdditionalScopeYAxis( int handle ) : base( handle ) {}
        /// <summary>
        /// The other instance goes to the base constructor unchanged, and the base decides what is
        /// taken from it.
        /// </summary>
        public AdditionalScopeYAxis( IVclContainer container, int handle, AdditionalScopeYAxis  other ) : base( container, handle, other )  {}
        public AdditionalScopeYAxis( IVclContainer container, int handle ) : base( container, handle ) {}
        public AdditionalScopeYAxis( IVclContainer container, String property_name, AdditionalScopeYAxis other ) : base( container, property_name, other )  {}
        public AdditionalScopeYAxis( IVclContainer container, String property_name ) : base( container, property_name ) {}
        public AdditionalScopeYAxis( IVclContainer container ) : base( container ) {}
        public AdditionalScopeYAxis() : base() {}

    }
}
