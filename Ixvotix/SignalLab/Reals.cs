/*
 * Wraps a native array of doubles reached through the wrapper's own handle; the indexer, Count,
 * Clear, Add and the update bracket all forward straight to TSLReals with that handle. The copying
 * constructors build the base first and then take over the other collection's InternalData,
 * returning early when there is none to copy.
 */
using System.ComponentModel;

namespace Ixvotix
{
namespace SignalLab
{

[Description(@"Array of Real(double) values.")]
public class Reals : Vcl.VclProperty
{
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[System.Runtime.CompilerServices.IndexerName("Values")]
	public double this[int Index]
	{
		get
		{
			return Ixvotix.SignalLab.Native.TSLReals.GetValue(Get_Own_Handle(), Index);
		}
		set
		{
			Ixvotix.SignalLab.Native.TSLReals.SetValue(Get_Own_Handle(), Index, value);
		}
	}
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description(@"The count of values in the array.")]
	public int Count
	{
		get
		{
			return Ixvotix.SignalLab.Native.TSLReals.GetCount(Get_Own_Handle());
		}
	}
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}
		// Setting non-null data makes this collection its owner; null is stored without an owner
		// call.
		set
		{
			fBinaryData = value;
			if(value != null) 
			{
				value.SetOwner(this);
			}
		}
	}
	public void Clear()
	{
		Ixvotix.SignalLab.Native.TSLReals.Clear(Get_Own_Handle());
	}
	public void Add(double Value)
	{
		Ixvotix.SignalLab.Native.TSLReals.Add(Get_Own_Handle(), Value);
	}
	/// <summary>
	/// Calls pass through unchanged, so pairing BeginUpdate with EndUpdate is left to the caller.
	/// </summary>
	public void BeginUpdate()
	{
		Ixvotix.SignalLab.Native.TSLReals.BeginUpdate(Get_Own_Handle());
	}
	public void EndUpdate()
	{
		Ixvotix.SignalLab.Native.TSLReals.EndUpdate(Get_Own_Handle());
	}
	public Reals(int handle) : 
		base(handle)
	{
	}
	public Reals(Vcl.IVclContainer container, int handle, Reals other) : 
		base(container, handle, other)
	{
		try
		{
			// A null source leaves the collection as the base constructor set it up.
			if(other == null)
			{
				return;
			}
			InternalData = other.InternalData;
		}
		catch
		{
			// If copying the data throws, the half-built wrapper is disposed before the exception
			// is rethrown.
			base.Dispose(true);
			throw;
		}
	}
	public Reals(Vcl.IVclContainer container, int handle) : 
		base(container, handle)
	{
	}
	public Reals(Vcl.IVclContainer container, string property_name, Reals other) : 
		base(container, property_name, other)
	{
		try
		{
			if(other == null)
			{
				return;
			}
			InternalData = other.InternalData;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
	public Reals(Vcl.IVclContainer container, string property_name) : 
		base(container, property_name)
	{
	}
	public Reals(Vcl.IVclContainer container) : 
		base(container)
	{
	}
	public Reals() : 
		base()
	{
	}
	void Destroy()
	{
	}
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
