/*
 * Specializes the generic VCLCustomCollectionEditor for ScopeChannels holding ScopeChannel
 * elements, passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class ScopeChannelsCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.ScopeChannels, Ixvotix.PlotLab.ScopeChannel >
	{
		public ScopeChannelsCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
