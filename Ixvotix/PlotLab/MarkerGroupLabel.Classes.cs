namespace Ixvotix.PlotLab
{
/// <summary>
/// Label that owns a DisplayMarkerPosition child registered under the property name "Position".
/// </summary>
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
		Ixvotix.PlotLab.DisplayMarkerPosition temp10 = __m_VCL_Position;
		return temp10;
	}
	
	set
	{
		// Assigning makes a new child that copies the given value rather than keeping the
		// reference. The old child is unregistered first.
		Remove_VCL_Child(__m_VCL_Position); __m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position", value);
	}
}


public override void VCL_DestroyIntStorge()
{
// The child's storage is torn down before the label's own storage.
if(__m_VCL_Position != null)
{
__m_VCL_Position.VCL_DestroyIntStorge();
}
base.VCL_DestroyIntStorge();
}

public MarkerGroupLabel(int handle) : base(handle)
{
bool temp11 = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, (string) "Position");
temp11 = true;
}
finally
{
if(temp11 == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.MarkerGroupLabel other) : base(container, handle, other)
{
bool temp12 = false;
try
{
// When other is null, the constructor returns before Position is created, so the field stays null.
if(other == (object) null)
{
temp12 = true;
return;
}

// The position is copied from the source's Position through the copy constructor, which prefers
// buffered over native values.
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position", other.Position);
temp12 = true;
}
finally
{
if(temp12 == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container, int handle) : base(container, handle)
{
bool temp13 = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, (string) "Position");
temp13 = true;
}
finally
{
if(temp13 == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.OptionalLabel other) : base(container, property_name, other)
{
bool temp14 = false;
try
{
if(other == (object) null)
{
temp14 = true;
return;
}

__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, "Position", (other as MarkerGroupLabel)?.Position);
temp14 = true;
}
finally
{
if(temp14 == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container, string property_name) : base(container, property_name)
{
bool temp15 = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, (string) "Position");
temp15 = true;
}
finally
{
if(temp15 == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel(Vcl.IVclContainer container) : base(container)
{
bool temp16 = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, (string) "Position");
temp16 = true;
}
finally
{
if(temp16 == false)
{
base.Dispose(true);
}
}


}

public MarkerGroupLabel()
{
bool temp17 = false;
try
{
__m_VCL_Position = new Ixvotix.PlotLab.DisplayMarkerPosition(this, (string) "Position");
temp17 = true;
}
finally
{
if(temp17 == false)
{
base.Dispose(true);
}
}


}

private void _Dispose()
{
if(m_IsDisposed) return;
// Disposing the label also disposes its owned Position child. A null child is skipped.
System.IDisposable temp18 = __m_VCL_Position;
if(temp18 != (object) null)
{
temp18.Dispose();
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
