/*
 * Specializes the generic VCLCustomCollectionEditor for DisplayCursors holding DisplayCursor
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
	internal class DisplayCursorsCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.DisplayCursors, Ixvotix.PlotLab.DisplayCursor >
	{
		public DisplayCursorsCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
