/*
 * Specializes the generic VCLCustomCollectionEditor for LegendGroupCollection holding
 * LegendGroupCollectionItem elements, passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class LegendGroupCollectionCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.LegendGroupCollection, Ixvotix.PlotLab.LegendGroupCollectionItem >
	{
		public LegendGroupCollectionCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
