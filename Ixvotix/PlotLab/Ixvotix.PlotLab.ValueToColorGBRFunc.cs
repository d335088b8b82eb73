/*
 * Declares the callback signature that receives a sender and ValueToColorGBRFuncArgs.
 */
using System;

using Vcl;


namespace Ixvotix
{
	namespace PlotLab
	{
		public delegate void ValueToColorGBRFunc( Object Sender, ValueToColorGBRFuncArgs Args );
	}
}
