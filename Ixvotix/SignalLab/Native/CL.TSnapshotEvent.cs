/*
 * Triggers a snapshot on the native instance given by its number.
 */
namespace Ixvotix.SignalLab.Native
{
	public partial class TSLSnapshot
	{
		public static void TakeSnapshot( int Instance )
		{
			NativeModule.TSLSnapshot_TakeSnapshot( Instance );
		}
	}
}
