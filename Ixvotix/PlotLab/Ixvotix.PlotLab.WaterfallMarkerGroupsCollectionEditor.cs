/*
 * Binds the generic VCL collection editor to WaterfallMarkerGroups and their WaterfallMarkerGroup
 * items; the constructor only forwards the edited type.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;

using Vcl;

namespace Ixvotix
{
	namespace PlotLab
	{
		internal class WaterfallMarkerGroupsCollectionEditor : VCLCustomCollectionEditor<WaterfallMarkerGroups, WaterfallMarkerGroup>
		{
			public WaterfallMarkerGroupsCollectionEditor( Type type ) :
				 base( type )
			{
			}
		}
	}
}
