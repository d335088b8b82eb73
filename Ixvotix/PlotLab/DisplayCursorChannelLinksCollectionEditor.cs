/*
 * Specializes the generic VCLCustomCollectionEditor for DisplayCursorChannelLinks holding
 * DisplayCursorChannelLink elements, passing the edited type straight to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class DisplayCursorChannelLinksCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.DisplayCursorChannelLinks, Ixvotix.PlotLab.DisplayCursorChannelLink >
	{
		public DisplayCursorChannelLinksCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
