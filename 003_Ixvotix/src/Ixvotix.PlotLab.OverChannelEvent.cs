using System;

using Vcl;

using Ixvotix.Basic;

namespace Ixvotix
{
	namespace PlotLab
	{
		/// <summary>
		/// Handler raised while the pointer is over a channel.
		/// </summary>
		public delegate void OverChannelEvent( Object Sender, OverChannelEventArgs Args );
	}
}
