/*
 * Specializes the generic VCLCustomCollectionEditor for ScopeYAxesCollection holding
 * ScopeYAxesCollectionItem elements, passing the edited type to the base.
 */
using System;

using Vcl;
using Vcl.Native;

using Ixvotix;

namespace Ixvotix
{
namespace PlotLab
{
	internal class ScopeYAxesCollectionCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.PlotLab.ScopeYAxesCollection, Ixvotix.PlotLab.ScopeYAxesCollectionItem >
	{
		public ScopeYAxesCollectionCollectionEditor( Type type ) : base( type )
		{
		}

	}
}
}
