/*
 * Exposes the native TSLRemoveDC object as a CommonRealFilter with no settings or pins of its own.
 * The class loads the native library, opens the object and leaves the rest to the base class.
 */
namespace Ixvotix.SignalLab
{
  [System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  [System.Drawing.ToolboxBitmap(typeof(RemoveDC))]
  [System.ComponentModel.ToolboxItem(true)]
  [System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
  [System.ComponentModel.Description("Removes the DC component from the signal.")]
  public class RemoveDC:
    CommonRealFilter
  {
    /// <summary>
    /// The open is skipped while m_InUpdate is non-zero, but the base defaults run either way.
    /// </summary>
    protected new void _VCL_InitializeDefaults( bool @FormInitSection)
    {
      Native.TSLRemoveDC. _LoagVCLLibrary_();
   
    if ( m_InUpdate == 0 )
      OpenVcl( "TSLRemoveDC", @FormInitSection );
   
      base._VCL_InitializeDefaults(@FormInitSection);
    }

    /// <summary>
    /// Each constructor disposes through the base and rethrows if initialization fails. A non-null
    /// root counts as FormInitSection true.
    /// </summary>
    public RemoveDC(bool @FormInitSection) : base(@FormInitSection)
    {
      try
      {
        _VCL_InitializeDefaults(@FormInitSection);
        
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
     }

    public RemoveDC(System.ComponentModel.IComponent root) : base(root)
    {
      try
      {
        byte @HasRoot;
        if (root == null)
          @HasRoot = (byte)(0);
        else
          @HasRoot = (byte)(1);
        _VCL_InitializeDefaults(@HasRoot != 0);
        
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
     }

    public RemoveDC() 
    {
      try
      {
        _VCL_InitializeDefaults(false);
        
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
     }

  }
}
