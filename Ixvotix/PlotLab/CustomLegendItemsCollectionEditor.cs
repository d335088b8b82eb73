/*
 * Specializes the generic VCLCustomCollectionEditor for CustomLegendItems holding CustomLegendItem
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
	internal class CustomLegendItemsCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.CustomLegendItems, Ixvotix.PlotLab.CustomLegendItem >
	{
		public CustomLegendItemsCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
