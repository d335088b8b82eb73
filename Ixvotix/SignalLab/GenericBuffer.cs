namespace Ixvotix.SignalLab
{
	/// <summary>
	/// A buffer that the native side made, of any data type, known by its native handle. AddRef
	/// tells that the wrapper holds a reference of its own to the native buffer.
	/// </summary>
	public class GenericBuffer
	{
		int m_Handle;
		bool m_AddRef;

		public GenericBuffer( bool AddRef, int handle )
		{
			m_AddRef = AddRef;
			m_Handle = handle;
		}

		public int Get_Own_Handle()
		{
			return m_Handle;
		}
	}
}
