using System;

using Vcl;

using Ixvotix.Basic;

namespace Ixvotix
{
	namespace PlotLab
	{
		/// <summary>
		/// Handler raised for each sample as it is drawn.
		/// </summary>
		public delegate void SampleDrawEvent( Object Sender, SampleDrawEventArgs Args );
	}
}
