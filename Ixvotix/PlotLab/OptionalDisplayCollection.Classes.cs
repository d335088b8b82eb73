/*
 * Abstract typed collection base that adds no state or behavior of its own. Every constructor and
 * VCL_DestroyIntStorge pass straight through to DisplayCollection, with items constrained to
 * VclCollectionItem.
 */
namespace Ixvotix.PlotLab
{
[System.Reflection.DefaultMember("Item")]
public abstract class OptionalDisplayCollection<_TMP_TYPE_> : Ixvotix.PlotLab.DisplayCollection<_TMP_TYPE_> where _TMP_TYPE_ : Vcl.VclCollectionItem
{
	
public override void VCL_DestroyIntStorge()
{
base.VCL_DestroyIntStorge();
}

public OptionalDisplayCollection()
{
}

public OptionalDisplayCollection(Vcl.IVclContainer container) : base(container)
{
}

public OptionalDisplayCollection(Vcl.IVclContainer container, string property_name) : base(container, property_name)
{
}

/// <summary>
/// The copy source is passed to the base unchanged; any copying happens there.
/// </summary>
public OptionalDisplayCollection(Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.OptionalDisplayCollection<_TMP_TYPE_> other) : base(container, property_name, other)
{
}

public OptionalDisplayCollection(Vcl.IVclContainer container, int handle) : base(container, handle)
{
}

public OptionalDisplayCollection(Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.OptionalDisplayCollection<_TMP_TYPE_> other) : base(container, handle, other)
{
}

public OptionalDisplayCollection(int handle) : base(handle)
{
}

} // class OptionalDisplayCollection
} // namespace Ixvotix.PlotLab
