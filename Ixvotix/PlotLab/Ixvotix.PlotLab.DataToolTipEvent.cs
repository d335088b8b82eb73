/*
 * Declares the handler signature for data tooltip notifications with DataToolTipEventArgs.
 */
using System;

using Vcl;


namespace Ixvotix
{
	namespace PlotLab
	{
		public delegate void DataToolTipEvent( Object Sender, DataToolTipEventArgs Args );
	}
}
