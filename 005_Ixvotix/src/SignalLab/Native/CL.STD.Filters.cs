namespace Ixvotix.SignalLab.Native
{
	/// <summary>
	/// These filter classes declare no members of their own.
	/// </summary>
	public class TSLBandFilter
	{
	}

	public class TSLCommonIirFilter
	{
	}

	public class TSLSimpleFilter
	{
	}
}
