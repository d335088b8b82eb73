/*
 * Specializes the generic VCLCustomCollectionEditor for ScopeMarkerGroups holding ScopeMarkerGroup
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
	internal class ScopeMarkerGroupsCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.ScopeMarkerGroups, Ixvotix.PlotLab.ScopeMarkerGroup >
	{
		public ScopeMarkerGroupsCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
