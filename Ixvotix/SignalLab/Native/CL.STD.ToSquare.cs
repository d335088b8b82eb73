namespace Ixvotix.SignalLab.Native
{
	/// <summary>
	/// Declares no members of its own.
	/// </summary>
	public partial class TSLToSquare
	{
	}
}
