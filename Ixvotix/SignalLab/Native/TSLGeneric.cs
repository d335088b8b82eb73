/*
 * Three sets of static forwarders, one for each sample type (real, integer, complex), pass start,
 * stop and data calls for a numbered native instance straight to the matching native entry points.
 * Each SendData hands over only the buffer's Data array, not the buffer object.
 */
namespace Ixvotix.SignalLab.Native
{
//-----------------------------------------------------------------------------
//--   TSLGenericReal, TSLGenericInt, TSLGenericComplex
//-----------------------------------------------------------------------------
  /// <summary>
  /// Static forwarders to the native Generic filters; the buffer goes to the native side as its
  /// Data array.
  /// </summary>
  public partial class TSLGenericReal
  {
	/// <summary>
	/// ABufferSize and ARate are passed on unchanged, and this class checks neither of them.
	/// </summary>
	public static void SendStartCommand(int Instance, int ABufferSize, float ARate) { TSLGenericReal_SendStartCommand(Instance, ABufferSize, ARate); }
	public static void SendStopCommand(int Instance) { TSLGenericReal_SendStopCommand(Instance); }
	/// <summary>
	/// OutBuffer must not be null, because reading Data would throw before the native call is made.
	/// </summary>
	public static void SendData(int Instance, Ixvotix.SignalLab.RealBuffer OutBuffer) { TSLGenericReal_SendData(Instance, OutBuffer.Data); }
  }

  public partial class TSLGenericInt
  {
	public static void SendStartCommand(int Instance, int ABufferSize, float ARate) { TSLGenericInt_SendStartCommand(Instance, ABufferSize, ARate); }
	public static void SendStopCommand(int Instance) { TSLGenericInt_SendStopCommand(Instance); }
	public static void SendData(int Instance, Ixvotix.SignalLab.IntegerBuffer OutBuffer) { TSLGenericInt_SendData(Instance, OutBuffer.Data); }
  }

  public partial class TSLGenericComplex
  {
	public static void SendStartCommand(int Instance, int ABufferSize, float ARate) { TSLGenericComplex_SendStartCommand(Instance, ABufferSize, ARate); }
	public static void SendStopCommand(int Instance) { TSLGenericComplex_SendStopCommand(Instance); }
	public static void SendData(int Instance, Ixvotix.SignalLab.ComplexBuffer OutBuffer) { TSLGenericComplex_SendData(Instance, OutBuffer.Data); }
  }
};
