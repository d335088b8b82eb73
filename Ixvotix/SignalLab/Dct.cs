/*
 * Wraps the native "TSLDct" object as a designer-visible real filter that adds no properties of
 * its own. Each of the three constructors calls _VCL_InitializeDefaults. That method loads the
 * native library, opens the native object unless an update is in progress, and then runs the base
 * initialization.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Design;

namespace Ixvotix.SignalLab
{
[Description("Performs Discrete Cosine Transform (DCT).")]
[ToolboxItem(true)]
[ToolboxBitmap( typeof( Dct ))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner ))]
public class Dct : CommonRealFilter
{
    /*- TSLDct --------------------------------------------------------------------------------*/
    protected void _VCL_InitializeDefaults( bool FormInitSection )
    {
        // Loaded on every construction path, even when m_InUpdate is nonzero and OpenVcl is
        // skipped.
        Ixvotix.SignalLab.Native.TSLDct._LoagVCLLibrary_();
        if( m_InUpdate == 0 )
            OpenVcl( "TSLDct", FormInitSection );

        // Base initialization runs last, after the native object is opened or skipped.
        base._VCL_InitializeDefaults( FormInitSection );
    }

    public Dct( bool FormInitSection ):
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

    public Dct( System.ComponentModel.IComponent root ):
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

    public Dct()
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
