/*
 * Declares the handler signature for channel click notifications with ChannelClickEventArgs.
 */
using System;

using Vcl;


namespace Ixvotix
{
	namespace PlotLab
	{
		public delegate void ChannelClickEvent( Object Sender, ChannelClickEventArgs Args );
	}
}
