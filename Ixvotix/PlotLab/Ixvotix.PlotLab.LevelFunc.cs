/*
 * Declares a level callback signature that takes only plain EventArgs.
 */
using System;

using Vcl;


namespace Ixvotix
{
	namespace PlotLab
	{
		public delegate void LevelFunc( Object Sender, EventArgs Args );
	}
}
