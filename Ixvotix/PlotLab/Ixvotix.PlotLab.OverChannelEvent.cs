/*
 * Declares the handler signature for over-channel notifications with OverChannelEventArgs.
 */
using System;

using Vcl;


namespace Ixvotix
{
	namespace PlotLab
	{
		public delegate void OverChannelEvent( Object Sender, OverChannelEventArgs Args );
	}
}
