/*
 * Exposes the native TSLRealTodB object as a CommonRealFilter component with one setting, Mode.
 * Mode sits in a private storage object while no native handle exists, and otherwise lives on the
 * native side. VCL_PopulateStorage copies it into storage, and VCL_PopulateFromStorage, once a
 * handle exists, writes it back and drops the storage.
 */
namespace Ixvotix.SignalLab
{
  [System.ComponentModel.Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  [System.ComponentModel.ToolboxItem(true)]
  [System.Drawing.ToolboxBitmap(typeof(RealTodB))]
  [System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
  [System.ComponentModel.Description("Converts real data to dB format.")]
  public class RealTodB :
    CommonRealFilter
  {
    public override bool Get_Has_Storage()
    {
      return (__VCL_TMP_Storage__ != null);
    }

    /// <summary>
    /// A storage object that already exists is kept, so a Mode stored earlier is not overwritten by
    /// the native value.
    /// </summary>
    public override void VCL_PopulateStorage(bool @InvalidateHandle)
    {
      if (__VCL_TMP_Storage__ == null)
      {
        __T_VCL_TMP_STORAGE__ @__VCL_TMP_Storage_Local = new __T_VCL_TMP_STORAGE__();

        if(Get_Own_Handle() != 0)
          @__VCL_TMP_Storage_Local.Mode.Set(@Mode);

        // Storage is installed after the copy so that the Mode read above still goes to the native
        // property.
        __VCL_TMP_Storage__ = @__VCL_TMP_Storage_Local;
      }

      base.VCL_PopulateStorage(@InvalidateHandle);
    }

    public override void VCL_PopulateFromStorage()
    {
      if(Get_Own_Handle() != 0)
      {
        __T_VCL_TMP_STORAGE__ @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
        if (@__VCL_TMP_Storage_Local != null)
        {
          // Storage is cleared first so the Mode setter, with a handle present, writes to the
          // native side instead of into storage.
          __VCL_TMP_Storage__ = null;

          if ( @__VCL_TMP_Storage_Local.Mode.IsAssigned() )
            Mode = @__VCL_TMP_Storage_Local.Mode.Get();

          (@__VCL_TMP_Storage_Local as System.IDisposable)?.Dispose();
        }
      }

      base.VCL_PopulateFromStorage();
    }

    /// <summary>
    /// Reads prefer storage, then the native integer cast to LdBMode, then Amplitude. The cast has
    /// no range check, so an integer outside the named values comes back as an unnamed LdBMode.
    /// Writes send the enum's integer value through Convert.ToInt32.
    /// </summary>
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("The way the dB will be calculated.")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(LdBMode.Amplitude)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public LdBMode Mode
    {
      get
      {
        var @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
        if (@__VCL_TMP_Storage_Local != null)
          return @__VCL_TMP_Storage_Local.Mode.Get();

        if (Get_Own_Handle() != 0)
          return (Ixvotix.SignalLab.LdBMode)(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Mode"));

        return LdBMode.Amplitude;

      }
      set
      {
        if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        var @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
        if (@__VCL_TMP_Storage_Local != null)
          @__VCL_TMP_Storage_Local.Mode.Set(value);
        else
          Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Mode", System.Convert.ToInt32(value));
        
      }
    }

    /// <summary>
    /// Loads the library first and opens the native object only while m_InUpdate is zero, then runs
    /// the base defaults in either case.
    /// </summary>
    protected new void _VCL_InitializeDefaults( bool @FormInitSection)
    {
      Native.TSLRealTodB. _LoagVCLLibrary_();
   
    if ( m_InUpdate == 0 )
      OpenVcl( "TSLRealTodB", @FormInitSection );
   
      base._VCL_InitializeDefaults(@FormInitSection);
    }

    public RealTodB(bool @FormInitSection) : base(@FormInitSection)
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

    /// <summary>
    /// A null root gives FormInitSection false and any other root gives true. A failure disposes
    /// through the base and rethrows.
    /// </summary>
    public RealTodB(System.ComponentModel.IComponent root) : base(root)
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

    public RealTodB() 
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

    class __T_VCL_TMP_STORAGE__
    {
       public Vcl.VclTmpStorage<Ixvotix.SignalLab.LdBMode> Mode;
    }

    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    /// <summary>
    /// Only explicit disposal releases the storage. base.Dispose(true) stays in finally so it runs
    /// regardless.
    /// </summary>
    protected override void Dispose(bool @__Disposing)
    {
      if (@__Disposing)
      {
        try
        {

          var @__VCL_TMP_Storage_Local = __VCL_TMP_Storage__;
          if (@__VCL_TMP_Storage_Local != null)
          (@__VCL_TMP_Storage_Local as System.IDisposable)?.Dispose();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
