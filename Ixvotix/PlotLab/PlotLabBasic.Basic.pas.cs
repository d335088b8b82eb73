/*
 * Wraps a native two-coordinate point used by elliptic zones, keeping X and Y in a temporary
 * storage object whenever that object exists. Property reads and writes use the storage when
 * present, otherwise the native object by property name, and reads return 0 when neither is
 * available. VCL_PopulateStorage copies native values into storage and VCL_PopulateFromStorage
 * writes assigned stored values back through the properties once an own handle exists.
 * Constructors decide from the container whether to start with storage, and can copy another
 * point.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using Vcl;
using Vcl.Native;
namespace Ixvotix
{
namespace PlotLab
{
[DescriptionAttribute("Display elliptic point.")]
[ToolboxItemAttribute(false)]
public class DisplayEllipticPoint : VclProperty
{
	/// <summary>
	/// Null means the native object is read and written directly; non-null means X and Y are
	/// buffered here and the properties never touch the native object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	
	/// <summary>
	/// Storage is built only once, so values already buffered are kept; with no own handle it
	/// starts with nothing assigned, and a later replay then sets nothing.
	/// </summary>
	public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage;
			storage = new __T_VCL_TMP_STORAGE__ ();
			if( Get_Own_Handle() != 0  )
			{
				storage.X.Set( X );
				storage.Y.Set( Y );
			}
			
			__VCL_TMP_Storage__ = storage;
		}
		
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	
	public override void VCL_PopulateFromStorage()
	{
		// Replays only when there is both a native object to receive the values and storage to
		// read from; otherwise storage stays as it is and only the base runs.
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			__T_VCL_TMP_STORAGE__ storage;
			storage = __VCL_TMP_Storage__;
			// Storage is nulled before the assignments so the X and Y setters take the native path
			// instead of writing back into the same storage.
			__VCL_TMP_Storage__ = null;
			// Fields never assigned are skipped, so the native object keeps its own value for
			// them.
			if( storage.X.IsAssigned()  )
				X = storage.X.Get();
			
			if( storage.Y.IsAssigned()  )
				Y = storage.Y.Get();
			
			if( storage is IDisposable )
				(storage as IDisposable).Dispose();
			
		}
		
		base.VCL_PopulateFromStorage();
	}
	
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
	[DescriptionAttribute("Specifies the X position of the point.")]
	[EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[BrowsableAttribute(true)]
	public double X
	{
		get
		{
			// Storage takes priority over the native object even when a handle exists.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.X.Get();
			
			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(),  "X" );
			}
			
			// With neither storage nor handle, a detached point reads as 0.
			return 0d;
		}
		
		set
		{
			// A first write to a detached point creates storage, so the value is buffered rather
			// than lost.
			if( Get_Own_Handle() == 0 &&  __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.X.Set( value );
				return ;
			}
			
			// Reached only when storage is null and an own handle exists.
			Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(),  "X", value );
		}
		
	}
	
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
	[DescriptionAttribute("Specifies the Y position of the point.")]
	[EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[BrowsableAttribute(true)]
	public double Y
	{
		// Same storage-first rule as X.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Y.Get();
			
			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(),  "Y" );
			}
			
			return 0d;
		}
		
		set
		{
			if( Get_Own_Handle() == 0 &&  __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Y.Set( value );
				return ;
			}
			
			Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(),  "Y", value );
		}
		
	}
	
	/// <summary>
	/// Buffered X and Y are disposed and dropped, not replayed, before the base tears down its own
	/// part.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				(__VCL_TMP_Storage__ as IDisposable).Dispose();
			
			__VCL_TMP_Storage__ = null;
		}
		
		base.VCL_DestroyIntStorge();
	}
	
	
	/// <summary>
	/// One VclTmpStorage per coordinate; IsAssigned lets replay and copying tell set values from
	/// untouched ones.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public VclTmpStorage<double> X;
		public VclTmpStorage<double> Y;
	}
	
	public DisplayEllipticPoint( int handle ) :
		base( handle )
	{
	}
	
	/// <summary>
	/// Storage is created only if the container is buffering, which decides whether the assignments
	/// below land in storage or go to the native object.
	/// </summary>
	public DisplayEllipticPoint( Vcl.IVclContainer container,  int handle, DisplayEllipticPoint other ) :
		base( container, handle, other )
	{
		bool constructed;
		constructed = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			
			if( other == null )
			{
				constructed = true;
				return;
			}
			
			// If other is buffering, only its assigned fields are copied: other with only X set to
			// 2.5 gives this point X = 2.5 and leaves Y untouched.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.X.IsAssigned()  )
					X = other.__VCL_TMP_Storage__.X.Get();
				
				if( other.__VCL_TMP_Storage__.Y.IsAssigned()  )
					Y = other.__VCL_TMP_Storage__.Y.Get();
				
				constructed = true;
				return;
			}
			
			// Other has neither storage nor a handle, so there is nothing to copy.
			if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0  )
			{
				constructed = true;
				return;
			}
			
			// Other is live, so its values are read from its native object through its getters.
			X = other.X;
			Y = other.Y;
			constructed = true;
		}
		finally
		{
			// An exception before the flag is set leaves it false, so the base part is disposed
			// before the exception leaves the constructor.
			if( ! constructed )
				base.Dispose( true );
			
		}
		
	
	}

	/// <summary>
	/// Attached to a container, the point buffers only when the container itself has storage.
	/// </summary>
	public DisplayEllipticPoint( Vcl.IVclContainer container,  int handle ) :
		base( container, handle )
	{
		bool constructed;
		constructed = false;
		try
		{
			if( !container.Get_Has_Storage() )
			{
				constructed = true;
				return;
			}
			
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			constructed = true;
		}
		finally
		{
			if( ! constructed )
				base.Dispose( true );
			
		}
		
	
	}

	public DisplayEllipticPoint( Vcl.IVclContainer container,  string property_name, DisplayEllipticPoint other ) :
		base( container, property_name, other )
	{
		bool constructed;
		constructed = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			
			if( other == null )
			{
				constructed = true;
				return;
			}
			
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.X.IsAssigned()  )
					X = other.__VCL_TMP_Storage__.X.Get();
				
				if( other.__VCL_TMP_Storage__.Y.IsAssigned()  )
					Y = other.__VCL_TMP_Storage__.Y.Get();
				
				constructed = true;
				return;
			}
			
			if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0  )
			{
				constructed = true;
				return;
			}
			
			X = other.X;
			Y = other.Y;
			constructed = true;
		}
		finally
		{
			if( ! constructed )
				base.Dispose( true );
			
		}
		
	
	}

	public DisplayEllipticPoint( Vcl.IVclContainer container,  string property_name ) :
		base( container, property_name )
	{
		bool constructed;
		constructed = false;
		try
		{
			if( !container.Get_Has_Storage() )
			{
				constructed = true;
				return;
			}
			
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			constructed = true;
		}
		finally
		{
			if( ! constructed )
				base.Dispose( true );
			
		}
		
	
	}

	public DisplayEllipticPoint( Vcl.IVclContainer container ) :
		base( container )
	{
		bool constructed;
		constructed = false;
		try
		{
			if( !container.Get_Has_Storage() )
			{
				constructed = true;
				return;
			}
			
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			constructed = true;
		}
		finally
		{
			if( ! constructed )
				base.Dispose( true );
			
		}
		
	
	}

	/// <summary>
	/// The parameterless form always starts with storage, so every write is buffered.
	/// </summary>
	public DisplayEllipticPoint() :
		base()
	{
		bool constructed;
		constructed = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			constructed = true;
		}
		finally
		{
			if( ! constructed )
				base.Dispose( true );
			
		}
		
	
	}


	/// <summary>
	/// Does nothing once m_IsDisposed is set; the storage is disposed if it is IDisposable, but the
	/// reference is left in place.
	/// </summary>
	void __DisposeMembers()
	{
		if( m_IsDisposed )
			return;
		
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				(__VCL_TMP_Storage__ as IDisposable).Dispose();
		}
	}
	
	/// <summary>
	/// With disposing true, member cleanup runs first and the base runs in finally, so the base is
	/// disposed even if member cleanup throws; false goes straight to the base.
	/// </summary>
	protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		if( disposing )
		{
			try
			{
				__DisposeMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
}
}
