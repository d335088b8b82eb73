namespace Ixvotix.SignalLab.Native
{
//-----------------------------------------------------------------------------
//--   TSLGenericIntGen
//-----------------------------------------------------------------------------
  public class TSLGenericIntGen
  {
  }
};
