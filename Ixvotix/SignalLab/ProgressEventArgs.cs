/*
 * Carries a fixed pair of sample counts for progress events; both values are set once in the
 * constructor and are never checked against each other.
 */
namespace Ixvotix
{
namespace SignalLab
{
	public class ProgressEventArgs : System.EventArgs 
	{
		private int _m_CountSamples;
		private int _m_CurrentSample;
		
		public int CountSamples
		{
			get {
				return _m_CountSamples;
			}
		}
		
		public int CurrentSample
		{
			get {
				return _m_CurrentSample;
			}
		}
	
		
		public ProgressEventArgs(int _a_CountSamples, int _a_CurrentSample)
		{
			 _m_CountSamples = _a_CountSamples;
			 _m_CurrentSample = _a_CurrentSample;
		}
	}

}

}
