/*
 * Specializes the generic VCLCustomCollectionEditor for DisplayEllipticZones holding
 * DisplayEllipticZone elements, passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class DisplayEllipticZonesCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.DisplayEllipticZones, Ixvotix.PlotLab.DisplayEllipticZone >
	{
		public DisplayEllipticZonesCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
