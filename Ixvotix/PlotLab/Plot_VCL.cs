/*
 * Wraps native scope components for use in the .NET designer: a typed collection of X axis items,
 * an X axis that owns a child collection of additional axes, and a channel collection that
 * forwards a native click event to .NET handlers. The typed collections pass every operation to
 * their generic base and supply factory overrides so the base can build items of the concrete
 * type. ScopeXAxis creates its AdditionalAxes collection in every constructor, then destroys its
 * storage and disposes it before the base does the same. ScopeChannels keeps one combined handler
 * delegate and hands it to a dispatch object whenever handlers change and when populated from
 * storage; disposal clears that registration.
 */
namespace Ixvotix
{
namespace PlotLab
{
[System.ComponentModel.Editor(typeof(ScopeXAxesCollectionCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
public class ScopeXAxesCollection : Vcl.VclCollectionProperty<ScopeXAxesCollectionItem>
{
	/// <summary>
	/// Factory overrides that let the generic base create items of this concrete type in three
	/// ways: attached to a container under a property name with an optional source item, from an
	/// int, or with no arguments.
	/// </summary>
	protected override ScopeXAxesCollectionItem CreateInstance(Vcl.IVclContainer container, string property_name, ScopeXAxesCollectionItem other) { return new ScopeXAxesCollectionItem(container, property_name, other); }
	protected override ScopeXAxesCollectionItem CreateInstance(int CollectionItem) { return new ScopeXAxesCollectionItem(CollectionItem); }
	protected override ScopeXAxesCollectionItem CreateInstance() { return new ScopeXAxesCollectionItem(); }
	/// <summary>
	/// Hides the base indexer so callers get a typed item; reads and writes go through GetItem and
	/// SetItem.
	/// </summary>
	new public ScopeXAxesCollectionItem this[int index]
	{
		get { return base.GetItem(index); }
		set { base.SetItem(index, value ); }
	}
	internal new ScopeXAxesCollectionItem IntAdd() { return base.IntAdd(); }
	public void Insert(int index, ScopeXAxesCollectionItem value) { base.Insert(index, value); }
	public void Add(ScopeXAxesCollectionItem value) { base.Add(value); }
	public new ScopeXAxesCollectionItem Add() { return base.Add(); }
	public override void Add(int count) { base.Add(count); }
	public void AddRange(ScopeXAxesCollectionItem[] value) { base.AddRange(value); }
	public void Remove(int index) { base.Remove(index); }
	public void Remove(ScopeXAxesCollectionItem value) { base.Remove(value); }
	/// <summary>
	/// Searches the base's List directly instead of going through a base wrapper.
	/// </summary>
	public int IndexOf(ScopeXAxesCollectionItem value)	{ return List.IndexOf(value); }
	public override void VCL_DestroyIntStorge() { base.VCL_DestroyIntStorge(); }

	public ScopeXAxesCollection(int handle) : base(handle)
	{
	}

	public ScopeXAxesCollection(Vcl.IVclContainer container, int handle, ScopeXAxesCollection other) : base(container, handle, other)
	{
	}

	public ScopeXAxesCollection(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
	}

	public ScopeXAxesCollection(Vcl.IVclContainer container, string property_name, ScopeXAxesCollection other) : base(container, property_name, other)
	{
	}

	public ScopeXAxesCollection(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
	}

	public ScopeXAxesCollection(Vcl.IVclContainer container) : base(container)
	{
	}

	public ScopeXAxesCollection()
	{
	}

}


[System.ComponentModel.Description("Scope X Axis class.")]
[System.ComponentModel.ToolboxItem( false )]
public class ScopeXAxis : BasicScopeXAxis
{
	/// <summary>
	/// Set by every constructor, so it is non-null after construction unless the setter's
	/// collection constructor throws.
	/// </summary>
	ScopeXAxesCollection __m_VCL_AdditionalAxes;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
	[System.ComponentModel.Description("Collection of additional Axes.")]
	[System.ComponentModel.Browsable(true)]
	public ScopeXAxesCollection AdditionalAxes
	{
		get { return __m_VCL_AdditionalAxes; }
		// The stored collection is never the caller's object: the old child is removed from this
		// container's children and a new collection is built under "AdditionalAxes" from value.
		// Reading the property back returns that new instance.
		set
		{
			Remove_VCL_Child(__m_VCL_AdditionalAxes);
			__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes", value);
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// The child collection's storage is destroyed before the axis's own storage.
		if( __m_VCL_AdditionalAxes != null) __m_VCL_AdditionalAxes.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}


	public ScopeXAxis(int handle) : base(handle)
	{
		__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes"); 
	}

	/// <summary>
	/// With a null other, the axis gets an empty collection; otherwise the collection is built from
	/// other's AdditionalAxes, just as the base receives other.
	/// </summary>
	public ScopeXAxis(Vcl.IVclContainer container, int handle, ScopeXAxis other) : base(container, handle, other)
	{
		if( other == null )
		{
			__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes");
			return;
		}
		__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes", other.AdditionalAxes); 
	}

	public ScopeXAxis(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes"); 
	}

	public ScopeXAxis(Vcl.IVclContainer container, string property_name, ScopeXAxis other) : base(container, property_name, other)
	{
		if( other == null )
		{
			__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes");
			return;
		}
		__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes", other.AdditionalAxes); 
	}

	public ScopeXAxis(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes"); 
	}

	public ScopeXAxis(Vcl.IVclContainer container) : base(container)
	{
		__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes"); 
	}

	public ScopeXAxis()
	{
		__m_VCL_AdditionalAxes = new ScopeXAxesCollection(this, "AdditionalAxes"); 
	}

	void DisposeObjects()
	{
		// Skips the child disposal once m_IsDisposed is set, so a repeated Dispose does not
		// dispose the child again.
		if( m_IsDisposed ) return;
		// The field is checked before use.
		if( __m_VCL_AdditionalAxes != null) __m_VCL_AdditionalAxes.Dispose();
	}

	/// <summary>
	/// When disposing is true, the child collection is disposed first, and the finally block makes
	/// sure base.Dispose(true) still runs if that throws. When disposing is false, only the base is
	/// called and the child is left alone.
	/// </summary>
	protected override void Dispose( bool disposing ) 
	{ 
		if( disposing )
		{
			try
			{
				DisposeObjects();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);

	}

}

[System.ComponentModel.Editor(typeof(ScopeChannelsCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
public class ScopeChannels : DisplayChannels<Ixvotix.PlotLab.ScopeChannel>
{
	protected override ScopeChannel CreateInstance(Vcl.IVclContainer container, string property_name, ScopeChannel other) { return new ScopeChannel(container, property_name, other); }
	protected override ScopeChannel CreateInstance(int CollectionItem) { return new ScopeChannel(CollectionItem); }
	protected override ScopeChannel CreateInstance() { return new ScopeChannel(); }
	new public ScopeChannel this[int index]
	{
		get { return base.GetItem(index); }
		set { base.SetItem(index, value ); }
	}
	internal new ScopeChannel IntAdd() { return base.IntAdd(); }
	public void Insert(int index, ScopeChannel value) { base.Insert(index, value); }
	public void Add(ScopeChannel value) { base.Add(value); }
	public new ScopeChannel Add() { return base.Add(); }
	public override void Add(int count) { base.Add(count); }
	public void AddRange(ScopeChannel[] value) { base.AddRange(value); }
	public void Remove(int index) { base.Remove(index); }
	public void Remove(ScopeChannel value) { base.Remove(value); }
	public int IndexOf(ScopeChannel value)	{ return List.IndexOf(value); }
	/// <summary>
	/// A zero handle means there is nothing native to register against, so the check is skipped.
	/// Otherwise the current handler delegate is checked against the native "OnClick" registration
	/// before the base loads from storage.
	/// </summary>
	public override void VCL_PopulateFromStorage() 
	{ 
		if( ( Get_Own_Handle() != 0 ))
			__m_VCL_OnClickDispatch.CheckReff( Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// Holds every subscriber as one multicast delegate; the dispatch object ties this delegate to
	/// the native "OnClick" event.
	/// </summary>
	Ixvotix.PlotLab.ChannelClickEvent __m_VCL_OnClick;
	Native.SLScope._ChannelClickEvent_ __m_VCL_OnClickDispatch;
	public event Ixvotix.PlotLab.ChannelClickEvent Click
	{
		add
		{
			// The whole combined delegate is passed on, not only the new handler. For example,
			// after A and then B subscribe, AddReff receives A+B.
			__m_VCL_OnClick = (Ixvotix.PlotLab.ChannelClickEvent) System.Delegate.Combine( __m_VCL_OnClick, value );
			__m_VCL_OnClickDispatch.AddReff( Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
		}
		remove
		{
			// When the last handler is removed, Delegate.Remove returns null, and RemoveReff is
			// called with null.
			__m_VCL_OnClick = (Ixvotix.PlotLab.ChannelClickEvent) System.Delegate.Remove( __m_VCL_OnClick, value);
			__m_VCL_OnClickDispatch.RemoveReff( Get_Own_Handle(), "OnClick", __m_VCL_OnClick );
		}
	}
	public override void VCL_DestroyIntStorge() { base.VCL_DestroyIntStorge(); }

	public ScopeChannels(int handle) : base(handle)
	{
		// Each constructor creates the dispatch with this collection as owner, so the event
		// accessors and DisposeEvents never find it null.
		__m_VCL_OnClickDispatch = new Native.SLScope._ChannelClickEvent_(this);
	}

	public ScopeChannels(Vcl.IVclContainer container, int handle, ScopeChannels other) : base(container, handle, other)
	{
		__m_VCL_OnClickDispatch = new Native.SLScope._ChannelClickEvent_(this);
	}

	public ScopeChannels(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		__m_VCL_OnClickDispatch = new Native.SLScope._ChannelClickEvent_(this);
	}

	public ScopeChannels(Vcl.IVclContainer container, string property_name, ScopeChannels other) : base(container, property_name, other)
	{
		__m_VCL_OnClickDispatch = new Native.SLScope._ChannelClickEvent_(this);
	}

	public ScopeChannels(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		__m_VCL_OnClickDispatch = new Native.SLScope._ChannelClickEvent_(this);
	}

	public ScopeChannels(Vcl.IVclContainer container) : base(container)
	{
		__m_VCL_OnClickDispatch = new Native.SLScope._ChannelClickEvent_(this);
	}

	public ScopeChannels()
	{
		__m_VCL_OnClickDispatch = new Native.SLScope._ChannelClickEvent_(this);
	}

	void DisposeEvents()
	{
		// Skips the call once m_IsDisposed is set. Otherwise all handlers registered under
		// "OnClick" for this collection's handle are cleared.
		if( m_IsDisposed ) return;
		__m_VCL_OnClickDispatch.ClearReff( Get_Own_Handle(), "OnClick" );
	}

	/// <summary>
	/// Same pattern as the axis: events are cleared first, and base.Dispose(true) runs in the
	/// finally block even if clearing fails.
	/// </summary>
	protected override void Dispose( bool disposing ) 
	{ 
		if( disposing )
		{
			try
			{
				DisposeEvents();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);

	}

}

}
}
