/*
 * Label that owns a single DisplayMarkerPosition child, created under the property name "Position"
 * with this label as its container. Every constructor creates that child, copying it from a source
 * label's Position when one is given, so Position is set once construction succeeds. Assigning
 * Position replaces the child with a new copy rather than keeping the assigned instance, and
 * storage teardown and disposal cascade to the child.
 */
namespace Ixvotix.PlotLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Visual Marker Label class.")]
public class MarkerGroupLabel : Ixvotix.PlotLab.OptionalLabel
{
	
private Ixvotix.PlotLab.DisplayMarkerPosition __m_VCL_Position;
[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
[System.ComponentModel.Browsable(true)]
[System.ComponentModel.Description("Specifies the relative position of the marker labels.")]
public Ixvotix.PlotLab.DisplayMarkerPosition Position
{
	get
	{
		return __m_VCL_Position;
	}
	
	set
	{
		// The old child is removed first, then a new one copies the given value's mode; assigning
		// null yields a child with nothing copied, and later changes to the assigned object are
		// not seen here.
		Remove_VCL_Child(__m_VCL_Position); __m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position", value);
	}
}


public override void VCL_DestroyIntStorge()
{
if(__m_VCL_Position != null)
{
// The child drops its storage before the label's base does.
__m_VCL_Position.VCL_DestroyIntStorge();
}
base.VCL_DestroyIntStorge();
}

/// <summary>
/// Even the handle-only constructor builds Position by property name, with the label as container.
/// </summary>
public MarkerGroupLabel(int handle) : base(handle)
{
bool constructed = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position");
constructed = true;
}
finally
{
if(constructed == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.MarkerGroupLabel other) : base(container, handle, other)
{
bool constructed = false;
try
{
// When other is null, the constructor makes a default Position and returns.
if(other == null)
{
	__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position");
constructed = true;
return;
}

// other.Position is the copy source, so the child takes its coordinate mode by
// DisplayMarkerPosition's copy rules.
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position", other.Position);
constructed = true;
}
finally
{
if(constructed == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container, int handle) : base(container, handle)
{
bool constructed = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position");
constructed = true;
}
finally
{
if(constructed == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.OptionalLabel other) : base(container, property_name, other)
{
bool constructed = false;
try
{
if(other == null)
{
	__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position");
constructed = true;
return;
}

// The source is typed as OptionalLabel; if it is not a MarkerGroupLabel the cast gives null and
// Position starts with nothing copied, as when other is null.
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position", (other as MarkerGroupLabel)?.Position);
constructed = true;
}
finally
{
if(constructed == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container, string property_name) : base(container, property_name)
{
bool constructed = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position");
constructed = true;
}
finally
{
if(constructed == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container) : base(container)
{
bool constructed = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position");
constructed = true;
}
finally
{
if(constructed == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel()
{
bool constructed = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position");
constructed = true;
}
finally
{
if(constructed == false)
{
base.Dispose(true);
}
}


}

private void _Dispose()
{
if(m_IsDisposed) return;
// Disposing the label disposes its Position child; the field is not cleared.
System.IDisposable disposable = __m_VCL_Position;
if(disposable != null)
{
disposable.Dispose();
}

}

protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dispose)
{
if(dispose)
{
try
{
_Dispose();
}
finally
{
base.Dispose(true);
}

return;
}

base.Dispose(false);
}

} // class MarkerGroupLabel
} // namespace Ixvotix.PlotLab
