/*
 * Declares the handler signature for sample drawing notifications with SampleDrawEventArgs.
 */
using System;

using Vcl;


namespace Ixvotix
{
	namespace PlotLab
	{
		public delegate void SampleDrawEvent( Object Sender, SampleDrawEventArgs Args );
	}
}
