/*
 * Declares the callback signature that receives a sender and GetValueAtFuncArgs.
 */
using System;

using Vcl;


namespace Ixvotix
{
	namespace PlotLab
	{
		public delegate void GetValueAtFunc( Object Sender, GetValueAtFuncArgs Args );
	}
}
