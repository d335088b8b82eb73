/*
 * Declares the handler signature for marker click notifications with MarkerClickEventArgs.
 */
using System;

using Vcl;


namespace Ixvotix
{
	namespace PlotLab
	{
		public delegate void MarkerClickEvent( Object Sender, MarkerClickEventArgs Args );
	}
}
