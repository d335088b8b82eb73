/*
 * Specializes the generic VCLCustomCollectionEditor for DisplayCursorLinks holding
 * DisplayCursorLink elements, passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class DisplayCursorLinksCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.DisplayCursorLinks, Ixvotix.PlotLab.DisplayCursorLink >
	{
		public DisplayCursorLinksCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
