namespace Ixvotix.SignalLab.Native
{
	/// <summary>
	/// These filter classes declare no members of their own.
	/// </summary>
	public partial class TSLBandFilter
	{
	}

	public partial class TSLCommonIirFilter
	{
	}

	public partial class TSLSimpleFilter
	{
	}
}
