/*
 * Scope channel marker with an integer Position and marker group index, buffered in temporary
 * storage when that storage exists and read from or written to the native object otherwise.
 * Position uses a named integer property on the VCL handle, while the group index uses dedicated
 * TSLScopeChannelMarker calls on the own handle. VCL_PopulateStorage and VCL_PopulateFromStorage
 * move both values between storage and the native object. The copy constructors also hand over the
 * other marker's InternalData.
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
[ToolboxItemAttribute(false)]
[DescriptionAttribute("Scope channel marker class.")]
public class ScopeChannelMarker : DisplayMarker
{
	/// <summary>
	/// Non-null means Position and MarkerGroupIndex are read and written here instead of on the
	/// native object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	
	/// <summary>
	/// Adds nothing to the base update; this class holds no child objects to rebuild.
	/// </summary>
	public override void VCLUpdate()
	{
		base.VCLUpdate();
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	
	/// <summary>
	/// Existing storage is left untouched; new storage is filled from the native object only when
	/// an own handle exists, and otherwise starts with nothing assigned.
	/// </summary>
	public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage;
			storage = new __T_VCL_TMP_STORAGE__ ();
			if( Get_Own_Handle() != 0  )
			{
				storage.Position.Set( Position );
				storage.MarkerGroupIndex.Set( MarkerGroupIndex );
			}
			
			__VCL_TMP_Storage__ = storage;
		}
		
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	
	public override void VCL_PopulateFromStorage()
	{
		// Without a handle, the buffered values stay in storage for a later call.
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			__T_VCL_TMP_STORAGE__ storage;
			storage = __VCL_TMP_Storage__;
			// The storage is detached first, so the setters below reach the native object and do
			// not write back into the storage.
			__VCL_TMP_Storage__ = null;
			// Only assigned values are pushed: storage holding Position = 120 and no group index
			// sets Position natively and leaves the group unchanged.
			if( storage.Position.IsAssigned()  )
				Position = storage.Position.Get();
			
			if( storage.MarkerGroupIndex.IsAssigned()  )
				MarkerGroupIndex = storage.MarkerGroupIndex.Get();
			
			if( storage is IDisposable )
				(storage as IDisposable).Dispose();
			
		}
		
		base.VCL_PopulateFromStorage();
	}
	
	[EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[BrowsableAttribute(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
	[DescriptionAttribute("The X position of the marker.")]
	public int Position
	{
		get
		{
			// Storage takes priority; with neither storage nor handle, the marker reads as 0.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Position.Get();
			
			if( Get_Own_Handle() != 0 )
			{
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(),  "Position" );
			}
			
			return 0;
		}
		
		set
		{
			// A first write to a detached marker creates storage, so the value is kept until it is
			// replayed.
			if( Get_Own_Handle() == 0 &&  __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Position.Set( value );
				return ;
			}
			
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(),  "Position", value );
		}
		
	}
	
	[DescriptionAttribute("Specifies the marker group index to which the marker belongs.")]
	[BrowsableAttribute(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
	public int MarkerGroupIndex
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.MarkerGroupIndex.Get();
			
			if( Get_Own_Handle() != 0 )
			{
				// Unlike Position, the group index is fetched through TSLScopeChannelMarker with
				// Get_Own_Handle rather than a named property on Get_VCL_Handle.
				return Ixvotix.PlotLab.Native.TSLScopeChannelMarker.GetGroupIndex( Get_Own_Handle() );
			}
			
			return 0;
		}
		
		set
		{
			if( Get_Own_Handle() == 0 &&  __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.MarkerGroupIndex.Set( value );
				return ;
			}
			
			// Reached only when storage is null and the own handle is nonzero.
			Ixvotix.PlotLab.Native.TSLScopeChannelMarker.SetGroupIndex( Get_Own_Handle(), value );
		}
		
	}
	
	[BrowsableAttribute(false)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
	public override VclBinaryData InternalData
	{
		// InternalData is not part of the temporary storage; it is kept in fBinaryData whether or
		// not a native object exists.
		get
		{
			return fBinaryData;
		}

		set
		{
			// SetOwner is called with this marker; a null value is stored without any owner call.
			fBinaryData = value;
			if( fBinaryData != null )
				fBinaryData.SetOwner( this );
			
		}
		
	}
	
	/// <summary>
	/// Buffered values are discarded, not replayed, before the base teardown.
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
	/// One VclTmpStorage per property, so replay and copying can skip values that were never set.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public VclTmpStorage<int> Position;
		public VclTmpStorage<int> MarkerGroupIndex;
	}
	
	public ScopeChannelMarker( int handle ) :
		base( handle )
	{
	}
	
	/// <summary>
	/// This marker buffers only if its container does, which decides whether copied values go to
	/// storage or to the native object.
	/// </summary>
	public ScopeChannelMarker( Vcl.IVclContainer container,  int handle, ScopeChannelMarker other ) :
		base( container, handle, other )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			
			if( other == null )
			{
				pbInit = true;
				return;
			}
			
			// A buffered other gives only its assigned fields; otherwise its getters are used, but
			// only when it has storage or a handle, so a blank other contributes nothing.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Position.IsAssigned()  )
					Position = other.__VCL_TMP_Storage__.Position.Get();
				
				if( other.__VCL_TMP_Storage__.MarkerGroupIndex.IsAssigned()  )
					MarkerGroupIndex = other.__VCL_TMP_Storage__.MarkerGroupIndex.Get();
				
			}
			else
				if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
				{
					Position = other.Position;
					MarkerGroupIndex = other.MarkerGroupIndex;
				}
			
			// Runs for any non-null other, even when no position or group index was copied, and
			// the setter passes this marker to SetOwner on that same data object.
			InternalData = other.InternalData;
			pbInit = true;
		}
		finally
		{
			// A failure before pbInit is set disposes the base part.
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	/// <summary>
	/// The container forms buffer only when the container has storage.
	/// </summary>
	public ScopeChannelMarker( Vcl.IVclContainer container,  int handle ) :
		base( container, handle )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			if( !container.Get_Has_Storage() )
			{
				pbInit = true;
				return;
			}
			
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	public ScopeChannelMarker( Vcl.IVclContainer container,  string property_name, ScopeChannelMarker other ) :
		base( container, property_name, other )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			
			if( other == null )
			{
				pbInit = true;
				return;
			}
			
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Position.IsAssigned()  )
					Position = other.__VCL_TMP_Storage__.Position.Get();
				
				if( other.__VCL_TMP_Storage__.MarkerGroupIndex.IsAssigned()  )
					MarkerGroupIndex = other.__VCL_TMP_Storage__.MarkerGroupIndex.Get();
				
			}
			else
				if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
				{
					Position = other.Position;
					MarkerGroupIndex = other.MarkerGroupIndex;
				}
			
			InternalData = other.InternalData;
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	public ScopeChannelMarker( Vcl.IVclContainer container,  string property_name ) :
		base( container, property_name )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			if( !container.Get_Has_Storage() )
			{
				pbInit = true;
				return;
			}
			
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	public ScopeChannelMarker( Vcl.IVclContainer container ) :
		base( container )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			if( !container.Get_Has_Storage() )
			{
				pbInit = true;
				return;
			}
			
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	/// <summary>
	/// The parameterless form always starts with storage, so every property write is buffered until
	/// replayed.
	/// </summary>
	public ScopeChannelMarker() :
		base()
	{
		bool pbInit;
		pbInit = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__ ();
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}


	/// <summary>
	/// Returns at once if m_IsDisposed is set; the storage is disposed but its reference is not
	/// cleared.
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
	/// Member cleanup runs first and the base runs in finally, so the base is disposed even if
	/// storage disposal throws.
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
