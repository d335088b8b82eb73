/*
 * Specializes the generic VCLCustomCollectionEditor for DisplayChannelLinks holding
 * DisplayChannelLink elements, passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class DisplayChannelLinksCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.DisplayChannelLinks, Ixvotix.PlotLab.DisplayChannelLink >
	{
		public DisplayChannelLinksCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
