/*
 * Binds the generic VCL collection editor to WaterfallMarkers and their WaterfallMarker items; the
 * constructor only forwards the edited type.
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
		internal class WaterfallMarkersCollectionEditor : VCLCustomCollectionEditor<WaterfallMarkers, WaterfallMarker>
		{
			public WaterfallMarkersCollectionEditor( Type type ) :
				 base( type )
			{
			}
		}
	}
}
