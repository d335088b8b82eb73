/*
 * Specializes the generic VCLCustomCollectionEditor for DisplayZonePoints holding DisplayZonePoint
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
	internal class DisplayZonePointsCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.DisplayZonePoints, Ixvotix.PlotLab.DisplayZonePoint >
	{
		public DisplayZonePointsCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
