/*
 * Event arguments carrying a single integer Y, set by the constructor and read-only afterwards.
 */
using System;

namespace Ixvotix
{
namespace PlotLab
{
public class GetValueAtFuncArgs : EventArgs
{
	int _m_Y;
	public int Y
	{
		get { return _m_Y; }
	}

	public GetValueAtFuncArgs( int _a_Y ) :
		base()
	{
		_m_Y = _a_Y;
	}

}
}
}
