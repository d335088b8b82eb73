/*
 * Wraps the native "TSLInverseDct" object as a designer-visible real filter that adds no
 * properties of its own. Each constructor calls _VCL_InitializeDefaults. That method loads the
 * native library, opens the native object unless m_InUpdate is nonzero, and then runs the base
 * initialization. If that chain throws, the base is disposed before the exception leaves the
 * constructor.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Design;

namespace Ixvotix.SignalLab
{
[ToolboxBitmap( typeof( InverseDct ))]
[Description("Performs Inverse Discrete Cosine Transform (Inverse DCT).")]
[ToolboxItem(true)]
[Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner ))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class InverseDct : CommonRealFilter
{
    /*- TSLInverseDct ---------------------------------------------------------------------------*/
    protected void _VCL_InitializeDefaults( bool FormInitSection )
    {
        // Loaded on every construction path, even when OpenVcl is skipped during an update.
        Ixvotix.SignalLab.Native.TSLInverseDct._LoagVCLLibrary_();
        if( m_InUpdate == 0 )
            OpenVcl( "TSLInverseDct", FormInitSection );

        // Base initialization runs last, after the native object is opened or skipped.
        base._VCL_InitializeDefaults( FormInitSection );
    }

    public InverseDct( bool FormInitSection ):
        base( FormInitSection )
    {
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

    public InverseDct( System.ComponentModel.IComponent root ):
        base( root )
    {
        bool constructed = false;

        try
        {
            // The presence of a root decides FormInitSection.
            _VCL_InitializeDefaults( root != null );
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }

    public InverseDct()
    {
        bool constructed = false;

        try
        {
            // The parameterless constructor always passes false for FormInitSection.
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
