/*
 * Holds the coordinate mode for marker text offsets, either in a managed temporary storage object
 * or on the native object reached through the handle. While storage exists, CoordinateMode reads
 * and writes go to it; otherwise they go to the native integer property named "CoordinateMode".
 * VCL_PopulateStorage captures the native value into storage, and VCL_PopulateFromStorage writes
 * it back and drops the storage, so a value round-trips when both are called in that order. Copy
 * constructors carry the mode over from another instance, and the guarded constructors dispose the
 * base if they throw before finishing.
 */
namespace Ixvotix.PlotLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("X, Y marker text offsets from a variable coordinate property class.")]
public class DisplayMarkerPosition : Ixvotix.SignalLab.CoordinateOffset
{
	
/// <summary>
/// Null means CoordinateMode lives on the native object; non-null means reads and writes are served
/// from here.
/// </summary>
private DisplayMarkerPosition.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public override bool Get_Has_Storage()
{
int hasStorage;
if(__VCL_TMP_Storage__ == null) hasStorage = 0;
else hasStorage = 1;

return hasStorage != 0;
}

public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
{
// Existing storage is kept as is, so a second call does not overwrite values already held there.
if(__VCL_TMP_Storage__ == null)
{
DisplayMarkerPosition.__T_VCL_TMP_STORAGE__ storage = new DisplayMarkerPosition.__T_VCL_TMP_STORAGE__();
// Only an owned handle can supply a current value; without one the slot stays unassigned.
if(Get_Own_Handle() != 0)
{
storage.CoordinateMode.Set((Ixvotix.SignalLab.CoordinateMode) (int) CoordinateMode);
}

__VCL_TMP_Storage__ = storage;
}

base.VCL_PopulateStorage(InvalidateHandle);
}

public override void VCL_PopulateFromStorage()
{
if(Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
{
DisplayMarkerPosition.__T_VCL_TMP_STORAGE__ storage;
storage = __VCL_TMP_Storage__;
// The field is cleared before the setter runs, so the setter sees no storage and writes to the
// native property instead of back into the storage being drained.
__VCL_TMP_Storage__ = null;
// An unassigned slot leaves the native value untouched.
if(storage.CoordinateMode.IsAssigned())
{
CoordinateMode = (Ixvotix.SignalLab.CoordinateMode) (int) storage.CoordinateMode.Get();
}

System.IDisposable disposable = storage as System.IDisposable;
if(disposable != null)
{
disposable.Dispose();
}

}

base.VCL_PopulateFromStorage();
}

[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
[System.ComponentModel.Browsable(true)]
[System.ComponentModel.DefaultValue(Ixvotix.SignalLab.CoordinateMode.PlotXPlotY)]
public Ixvotix.SignalLab.CoordinateMode CoordinateMode
{
	get
	{
		// Storage takes priority over the native object even when a handle is owned.
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.CoordinateMode.Get();

		return (Ixvotix.SignalLab.CoordinateMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CoordinateMode" );
	}
	set
	{
		// With no owned handle and no storage there is no native target, so storage is created
		// lazily and holds the value until VCL_PopulateFromStorage moves it.
		if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
		{
			__VCL_TMP_Storage__ = new DisplayMarkerPosition.__T_VCL_TMP_STORAGE__();
		}

		if(__VCL_TMP_Storage__ != null)
		{
			__VCL_TMP_Storage__.CoordinateMode.Set(value);
		}
		else
		{
			Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "CoordinateMode", (int) value);
		}
	}
}


/// <summary>
/// Redeclared only to attach a designer default of 4; reads and writes pass straight to the base
/// CX.
/// </summary>
[System.ComponentModel.DefaultValue((int) 4)]
public new int CX
{
	get
	{
		return base.CX;
	}
	set
	{
		base.CX = value;
	}
}


public override void VCL_DestroyIntStorge()
{
// Disposes storage if it implements IDisposable and clears the field, so later CoordinateMode
// access goes to the native property.
if(__VCL_TMP_Storage__ != null)
{
System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
if(disposable != null)
{
disposable.Dispose();
}

__VCL_TMP_Storage__ = null;
}


base.VCL_DestroyIntStorge();
}

/// <summary>
/// No storage is created, so CoordinateMode goes to the handle from the start.
/// </summary>
public DisplayMarkerPosition(int handle) : base(handle)
{
}

/// <summary>
/// Storage exists only if the container has it. The mode is copied from other's storage when that
/// slot is assigned, not at all when other has neither storage nor an owned handle, and otherwise
/// through other's getter. The copy goes through this object's setter, so it lands in storage or on
/// the native object by the same rules as any write.
/// </summary>
public DisplayMarkerPosition(Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.DisplayMarkerPosition other) : base(container, handle, other)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage())
{
__VCL_TMP_Storage__ = new DisplayMarkerPosition.__T_VCL_TMP_STORAGE__();
}

if(other == null)
{
constructed = true;
return;
}

if(other.__VCL_TMP_Storage__ != null)
{
if(other.__VCL_TMP_Storage__.CoordinateMode.IsAssigned())
{
CoordinateMode = (Ixvotix.SignalLab.CoordinateMode) (int) other.__VCL_TMP_Storage__.CoordinateMode.Get();
}

constructed = true;
return;
}

if(other.Get_Has_Storage() == false && other.Get_Own_Handle() == 0)
{
constructed = true;
return;
}


CoordinateMode = (Ixvotix.SignalLab.CoordinateMode) (int) other.CoordinateMode;
constructed = true;
}
finally
{
// Constructed is still false only when an exception left the try early; the base is disposed and
// the exception still propagates.
if(constructed == false)
{
base.Dispose(true);
}
}


}

/// <summary>
/// Storage is created only when the container has storage, so the child matches its container in
/// that respect.
/// </summary>
public DisplayMarkerPosition(Vcl.IVclContainer container, int handle) : base(container, handle)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage() == false)
{
constructed = true;
return;
}

__VCL_TMP_Storage__ = new DisplayMarkerPosition.__T_VCL_TMP_STORAGE__();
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

/// <summary>
/// Same copy rules as the handle-based copy constructor, but the base receives a property name
/// instead of a handle.
/// </summary>
public DisplayMarkerPosition(Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.DisplayMarkerPosition other) : base(container, property_name, other)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage())
{
__VCL_TMP_Storage__ = new DisplayMarkerPosition.__T_VCL_TMP_STORAGE__();
}

if(other == null)
{
constructed = true;
return;
}

if(other.__VCL_TMP_Storage__ != null)
{
if(other.__VCL_TMP_Storage__.CoordinateMode.IsAssigned())
{
CoordinateMode = (Ixvotix.SignalLab.CoordinateMode) (int) other.__VCL_TMP_Storage__.CoordinateMode.Get();
}

constructed = true;
return;
}

if(other.Get_Has_Storage() == false && other.Get_Own_Handle() == 0)
{
constructed = true;
return;
}


CoordinateMode = (Ixvotix.SignalLab.CoordinateMode) (int) other.CoordinateMode;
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

public DisplayMarkerPosition(Vcl.IVclContainer container, string property_name) : base(container, property_name)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage() == false)
{
constructed = true;
return;
}

__VCL_TMP_Storage__ = new DisplayMarkerPosition.__T_VCL_TMP_STORAGE__();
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

public DisplayMarkerPosition(Vcl.IVclContainer container) : base(container)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage() == false)
{
constructed = true;
return;
}

__VCL_TMP_Storage__ = new DisplayMarkerPosition.__T_VCL_TMP_STORAGE__();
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

/// <summary>
/// Always starts with storage, independent of any container.
/// </summary>
public DisplayMarkerPosition()
{
bool constructed = false;
try
{
__VCL_TMP_Storage__ = new DisplayMarkerPosition.__T_VCL_TMP_STORAGE__();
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
// Already-disposed objects are skipped; the storage field itself is not cleared here.
if(m_IsDisposed) return;
if(__VCL_TMP_Storage__ != null)
{
System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
if(disposable != null)
{
disposable.Dispose();
}

}

}

protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dispose)
{
if(dispose)
{
// The finally makes base disposal run even if disposing the storage throws.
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

/// <summary>
/// One temporary slot per stored property; callers check IsAssigned before copying a slot out.
/// </summary>
class __T_VCL_TMP_STORAGE__
{
	#pragma warning disable 169

	public Vcl.VclTmpStorage<Ixvotix.SignalLab.CoordinateMode> CoordinateMode;
	#pragma warning restore 169
}; // class __T_VCL_TMP_STORAGE__
} // class DisplayMarkerPosition
} // namespace Ixvotix.PlotLab
