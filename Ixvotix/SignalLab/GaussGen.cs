/*
 * Describes a Gaussian noise generator backed by a native TSLGaussGen object, exposing Mean,
 * StdDev and Seed. While no native handle exists, property writes go into a temporary storage
 * object, and reads prefer that storage, then the native property, then a default.
 * VCL_PopulateStorage snapshots the current values into storage, and VCL_PopulateFromStorage later
 * pushes the buffered values to the native object once a handle exists and drops the storage.
 * Disposal disposes any leftover storage before the base.
 */
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix
{
namespace SignalLab
{

[Description(@"Generates Gaussian distribution pseudo-random samples.")]
[Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItemAttribute(true)]
[ToolboxBitmapAttribute(typeof(GaussGen))]
public class GaussGen : Ixvotix.SignalLab.CommonRealGen
{
	/// <summary>
	/// Holds property values while the native object is unavailable; each slot records whether it
	/// was assigned, so only assigned values are pushed later.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<double> Mean;
		public Vcl.VclTmpStorage<double> StdDev;
		public Vcl.VclTmpStorage<ushort> Seed;
	}
	
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	public override bool Get_Has_Storage()
	{
		return (__VCL_TMP_Storage__ != null);
	}
	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		// Existing storage is kept untouched, so values already buffered are not overwritten by a
		// second call.
		if(__VCL_TMP_Storage__ == null)
		{
			__T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__();
			// Values are copied only when a native handle exists; without one the new slots are
			// left unset.
			if(Get_Own_Handle() != 0)
			{
				NewStorage.Mean.Set(Mean);
				NewStorage.StdDev.Set(StdDev);
				NewStorage.Seed.Set(Seed);
			}
			__VCL_TMP_Storage__ = NewStorage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}
	public override void VCL_PopulateFromStorage()
	{
		if(Get_Own_Handle() != 0)
		{
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			if(Storage != null)
			{
				// The field is cleared before the setters run, so each setter finds no storage and
				// writes straight to the native property instead of back into storage.
				__VCL_TMP_Storage__ = null;
				if(Storage.Mean.IsAssigned())
				{
					Mean = Storage.Mean.Get();
				}
				if(Storage.StdDev.IsAssigned())
				{
					StdDev = Storage.StdDev.Get();
				}
				if(Storage.Seed.IsAssigned())
				{
					Seed = Storage.Seed.Get();
				}
				if(Storage is System.IDisposable)
				{
					((System.IDisposable)Storage).Dispose();
				}
			}
		}
		base.VCL_PopulateFromStorage();
	}
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description(@"The Mean of the Gaussian distribution.")]
	public double Mean
	{
		// For example, setting Mean to 2.5 before a handle exists stores 2.5 in storage and this
		// getter returns it; after VCL_PopulateFromStorage the value comes from the native
		// property.
		get
		{
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			if(Storage != null)
			{
				return Storage.Mean.Get();
			}
			if(Get_Own_Handle() != 0)
			{
				return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Mean");
			}
			return default(double);
		}
		set
		{
			// With no handle and no storage, the first write creates storage; with a handle and no
			// storage, the value goes directly to the native object.
			if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			if(Storage != null)
			{
				Storage.Mean.Set(value);
			}
			else
			{
				Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Mean", value);
			}
		}
	}
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description(@"The Standard deviation of the Gaussian distribution.")]
	public double StdDev
	{
		get
		{
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			if(Storage != null)
			{
				return Storage.StdDev.Get();
			}
			if(Get_Own_Handle() != 0)
			{
				return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "StdDev");
			}
			return default(double);
		}
		set
		{
			if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			if(Storage != null)
			{
				Storage.StdDev.Set(value);
			}
			else
			{
				Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "StdDev", value);
			}
		}
	}
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[DefaultValue((ushort)31192)]
	[Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description(@"Initial seed value for the pseudo-random number generation.")]
	public ushort Seed
	{
		// Falls back to 31192, matching the DefaultValue attribute, when there is neither storage
		// nor a handle; the native integer is cast to ushort, keeping its low 16 bits.
		get
		{
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			if(Storage != null)
			{
				return Storage.Seed.Get();
			}
			if(Get_Own_Handle() != 0)
			{
				return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Seed");
			}
			return 31192;
		}
		set
		{
			if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			if(Storage != null)
			{
				Storage.Seed.Set(value);
			}
			else
			{
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Seed", value);
			}
		}
	}
	/// <summary>
	/// No fields are created here, since the properties read the native object or storage directly.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLGaussGen._LoagVCLLibrary_();
		if(m_InUpdate == 0)
		{
			OpenVcl("TSLGaussGen", FormInitSection);
		}
		base._VCL_InitializeDefaults(FormInitSection);
	}
	public GaussGen(bool FormInitSection) : 
		base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
	public GaussGen(System.ComponentModel.IComponent root) : 
		base(root)
	{
		try
		{
			_VCL_InitializeDefaults(root != null);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
	public GaussGen() : 
		base()
	{
		try
		{
			_VCL_InitializeDefaults(false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
	void Destroy()
	{
		if(__VCL_TMP_Storage__ != null) 
		{
			if(__VCL_TMP_Storage__ is System.IDisposable)
			{
				((System.IDisposable)__VCL_TMP_Storage__).Dispose();
			}
		}
	}
	/// <summary>
	/// Storage is disposed before the base only on explicit disposal; the finalizer path skips it.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			try
			{
				Destroy();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}

} // namespace SignalLab
} // namespace Ixvotix
