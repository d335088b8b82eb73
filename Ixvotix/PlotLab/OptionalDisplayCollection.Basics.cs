/*
 * Collection item with a Visible flag kept either in managed temporary storage or on the native
 * object reached through the handle. While storage exists, Visible is read and written there;
 * otherwise it is the native integer property "Visible", with 0 meaning false. VCL_PopulateStorage
 * captures the native flag into storage, and VCL_PopulateFromStorage writes it back and discards
 * the storage. Copy constructors carry Visible over from another item, and the guarded
 * constructors dispose the base if they throw before finishing.
 */
namespace Ixvotix.PlotLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Optional (Visible/Invisible) display collection item.")]
public class OptionalDisplayCollectionItem : Ixvotix.PlotLab.DisplayCollectionItem
{
	
/// <summary>
/// Non-null means Visible is served from here rather than from the native object.
/// </summary>
private OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	
/// <summary>
/// Adds nothing to the base update.
/// </summary>
public override void VCLUpdate()
{
base.VCLUpdate();
}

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
// Storage already present is left unchanged, so values set earlier survive a second call.
if(__VCL_TMP_Storage__ == null)
{
OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__ storage = new OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__();
if(Get_Own_Handle() != 0)
{
// The getter reads the native property here because the new storage is not yet assigned to the
// field.
storage.Visible.Set(Visible);
}

__VCL_TMP_Storage__ = storage;
}

base.VCL_PopulateStorage(InvalidateHandle);
}

public override void VCL_PopulateFromStorage()
{
if(Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
{
OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__ storage;
storage = __VCL_TMP_Storage__;
// Clearing the field before assigning Visible routes the setter to the native property; if the
// field stayed set, the value would be written back into this storage.
__VCL_TMP_Storage__ = null;
if(storage.Visible.IsAssigned())
{
Visible = storage.Visible.Get();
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
[System.ComponentModel.DefaultValue(true)]
[System.ComponentModel.Description("Specifies if the item will be visible.")]
public bool Visible
{
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	get
	{
		bool result;
		// Lookup order is storage, then an owned handle, then the default true.
		if(__VCL_TMP_Storage__ != null)
		{
			result = __VCL_TMP_Storage__.Visible.Get();
			return result;
		}

		if(Get_Own_Handle() != 0)
		{
			// Any nonzero native value counts as visible; for example, 2 gives true.
			result = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Visible") != 0;
			return result;
		}

		// With neither storage nor an owned handle, the result matches the designer default of
		// true.
		result = true;
		return result;
	}
	
	[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	set
	{
		// Writes with no owned handle and no storage create storage instead of touching a handle.
		if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
		{
			__VCL_TMP_Storage__ = new OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__();
		}

		if(__VCL_TMP_Storage__ != null)
		{
			__VCL_TMP_Storage__.Visible.Set(value);
		}
		else
		{
			// Sent to the native integer property as 1 or 0.
			Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Visible", value ? 1 : 0);
		}
	}
}


public override void VCL_DestroyIntStorge()
{
// Releases storage so later Visible access falls through to the handle or the default.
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
/// No storage is created; Visible uses the handle or the default true from the start.
/// </summary>
public OptionalDisplayCollectionItem(int handle) : base(handle)
{
}

/// <summary>
/// If the container has storage, so does the item. Visible is copied from other's storage only if
/// that slot is assigned, skipped when other has neither storage nor an owned handle, and otherwise
/// read through other's getter; the write goes through this item's setter.
/// </summary>
public OptionalDisplayCollectionItem(Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.OptionalDisplayCollectionItem other) : base(container, handle, other)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage())
{
__VCL_TMP_Storage__ = new OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__();
}

if(other == null)
{
constructed = true;
return;
}

if(other.__VCL_TMP_Storage__ != null)
{
if(other.__VCL_TMP_Storage__.Visible.IsAssigned())
{
Visible = other.__VCL_TMP_Storage__.Visible.Get();
}

constructed = true;
return;
}

if(other.Get_Has_Storage() == false && other.Get_Own_Handle() == 0)
{
constructed = true;
return;
}


Visible = other.Visible;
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

public OptionalDisplayCollectionItem(Vcl.IVclContainer container, int handle) : base(container, handle)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage() == false)
{
constructed = true;
return;
}

__VCL_TMP_Storage__ = new OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__();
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
/// Same copy rules as the handle-based copy constructor, with a property name passed to the base.
/// </summary>
public OptionalDisplayCollectionItem(Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.OptionalDisplayCollectionItem other) : base(container, property_name, other)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage())
{
__VCL_TMP_Storage__ = new OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__();
}

if(other == null)
{
constructed = true;
return;
}

if(other.__VCL_TMP_Storage__ != null)
{
if(other.__VCL_TMP_Storage__.Visible.IsAssigned())
{
Visible = other.__VCL_TMP_Storage__.Visible.Get();
}

constructed = true;
return;
}

if(other.Get_Has_Storage() == false && other.Get_Own_Handle() == 0)
{
constructed = true;
return;
}


Visible = other.Visible;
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

public OptionalDisplayCollectionItem(Vcl.IVclContainer container, string property_name) : base(container, property_name)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage() == false)
{
constructed = true;
return;
}

__VCL_TMP_Storage__ = new OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__();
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

public OptionalDisplayCollectionItem(Vcl.IVclContainer container) : base(container)
{
bool constructed = false;
try
{
if(container.Get_Has_Storage() == false)
{
constructed = true;
return;
}

__VCL_TMP_Storage__ = new OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__();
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
public OptionalDisplayCollectionItem()
{
bool constructed = false;
try
{
__VCL_TMP_Storage__ = new OptionalDisplayCollectionItem.__T_VCL_TMP_STORAGE__();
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
// Already-disposed items are skipped; the storage field is not cleared here.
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
// base.Dispose(true) runs in the finally even if disposing storage throws.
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
/// Holds one temporary slot, for Visible.
/// </summary>
class __T_VCL_TMP_STORAGE__
{
	#pragma warning disable 169

	public Vcl.VclTmpStorage<bool> Visible;
	#pragma warning restore 169
}; // class __T_VCL_TMP_STORAGE__
} // class OptionalDisplayCollectionItem
} // namespace Ixvotix.PlotLab
