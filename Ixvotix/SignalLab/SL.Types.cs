using System;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// The window functions of the filters and transforms; None applies no window.
	/// </summary>
	public enum WindowType
	{
		None, Hamming, Hanning, HanningPeriodic, Blackman, Kaiser
	}

	/// <summary>
	/// WindowType with Rectangular added after None.
	/// </summary>
	public enum ExtendedWindowType
	{
		None, Rectangular, Hamming, Hanning, HanningPeriodic, Blackman, Kaiser
	}

	/// <summary>
	/// How a Fourier result is scaled: not at all, by the buffer size, or by its square root.
	/// </summary>
	public enum FourierNormalization
	{
		None, Size, SqrtSize
	}

	/// <summary>
	/// How buffers are handed between threads; Empty hands them on directly.
	/// </summary>
	public enum SynchronizeType
	{
		Empty, Synchronize
	}

	public delegate void ProcessRealNotify(Object Sender, RealProcessDataEventArgs Args);

	public delegate void RealStartEvent(Object Sender, RealStartEventArgs Args);

	public delegate void WindowCalculatedNotifyEvent(Object Sender, WindowCalculatedNotifyEventArgs Args);
}
