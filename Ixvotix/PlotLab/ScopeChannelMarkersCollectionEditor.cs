/*
 * Specializes the generic VCLCustomCollectionEditor for ScopeChannelMarkers holding
 * ScopeChannelMarker elements, passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class ScopeChannelMarkersCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.ScopeChannelMarkers, Ixvotix.PlotLab.ScopeChannelMarker >
	{
		public ScopeChannelMarkersCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
