/*
 * Specializes the generic VCLCustomCollectionEditor for ScopeXAxesCollection holding
 * ScopeXAxesCollectionItem elements, passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class ScopeXAxesCollectionCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.ScopeXAxesCollection, Ixvotix.PlotLab.ScopeXAxesCollectionItem >
	{
		public ScopeXAxesCollectionCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
