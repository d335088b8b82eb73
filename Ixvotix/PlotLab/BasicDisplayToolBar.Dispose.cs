/*
 * Tears down the toolbar: on an explicit dispose, FinalizeComponent releases the buffered property
 * storage unless m_IsDisposed is set, and then the base class cleans up.
 */
using System;
using System.Runtime.InteropServices;
using Vcl.Native;
namespace Ixvotix.PlotLab
{
  public partial class BasicDisplayToolBar
  {
    private void FinalizeComponent()
    {
      if (this.m_IsDisposed)
      {
        return;
      }
      if (this.__VCL_TMP_Storage__ != null)
      {
        var disposable = this.__VCL_TMP_Storage__ as System.IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
    }
    /// <summary>
    /// The finally block runs base.Dispose(true) even when releasing the storage throws; calls with
    /// Disposing false leave the storage alone.
    /// </summary>
    protected override void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool Disposing)
    {
      if (Disposing)
      {
        try
        {
          this.FinalizeComponent();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
