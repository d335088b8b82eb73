/*
 * A base component deriving directly from Vcl.VclComponent that adds only its three constructors.
 * Its _VCL_InitializeDefaults opens no native object of its own and just forwards to the base
 * version.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Design;

namespace Ixvotix.SignalLab
{
[Description("Base abstract class for FFT components.")]
public class FourierComponent : Vcl.VclComponent
{
    /// <summary>
    /// Declared without override, so it hides the base method of the same name; the base version is
    /// reached through the explicit call.
    /// </summary>
    protected void _VCL_InitializeDefaults( bool FormInitSection )
    {
        base._VCL_InitializeDefaults( FormInitSection );
    }

    public FourierComponent( bool FormInitSection ):
        base( FormInitSection )
    {
        // If initialization throws, the base is disposed in finally and the exception still
        // propagates.
        bool constructed = false;

        try
        {
            _VCL_InitializeDefaults( FormInitSection );
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }

    public FourierComponent( System.ComponentModel.IComponent root ):
        base( root )
    {
        bool constructed = false;

        try
        {
            // A non-null root is passed on as FormInitSection.
            _VCL_InitializeDefaults( root != null );
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }

    public FourierComponent()
    {
        bool constructed = false;

        try
        {
            _VCL_InitializeDefaults(false);
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }
}
}
