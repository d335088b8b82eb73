namespace Ixvotix.SignalLab.Native
{
//-----------------------------------------------------------------------------
//--   TSLGenericIntGen
//-----------------------------------------------------------------------------
  public partial class TSLGenericIntGen
  {
  }
};
