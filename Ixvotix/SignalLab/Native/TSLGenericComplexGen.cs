namespace Ixvotix.SignalLab.Native
{
//-----------------------------------------------------------------------------
//--   TSLGenericComplexGen
//-----------------------------------------------------------------------------
  public partial class TSLGenericComplexGen
  {
	}
};
