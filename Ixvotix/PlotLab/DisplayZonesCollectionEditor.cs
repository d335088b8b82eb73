/*
 * Specializes the generic VCLCustomCollectionEditor for DisplayZones holding DisplayZone elements,
 * passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class DisplayZonesCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.DisplayZones, Ixvotix.PlotLab.DisplayZone >
	{
		public DisplayZonesCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
