namespace Ixvotix.SignalLab.Native
{
//-----------------------------------------------------------------------------
//--   TSLGenericComplexGen
//-----------------------------------------------------------------------------
  public class TSLGenericComplexGen
  {
	}
};
