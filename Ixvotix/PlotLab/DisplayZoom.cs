/*
 * Holds the zoom settings of a plot display. The values live either in a native object reached
 * through a handle or in a private temporary storage object. Each settable property uses the
 * storage when one exists, otherwise the native integer property when a handle exists, otherwise a
 * fixed default. VCL_PopulateStorage snapshots native values into a new storage, and
 * VCL_PopulateFromStorage detaches the storage and writes its assigned values back through the
 * same properties. Constructors create storage according to the container and can copy settings
 * from another instance; the zoom bounds and IsZoomed are read straight from the native side.
 */
namespace Ixvotix
{
namespace PlotLab
{
[System.ComponentModel.Description( "Display zoom properties class." )]
[System.ComponentModel.ToolboxItem(false)]
public class DisplayZoom : DisplayPersistent
{
	/// <summary>
	/// Non-null while values are buffered locally; every property getter and setter checks it
	/// before touching the native handle, so its presence decides where reads and writes go.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	/// <summary>
	/// Reports whether values are currently buffered; the copy constructors call this on the source
	/// instance to decide whether there is anything to copy.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return (__VCL_TMP_Storage__ != null) ? true : false;

	}

	/// <summary>
	/// Creates the buffer only if none exists, so a second call keeps the existing buffered values
	/// instead of overwriting them with native ones.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ TmpStorage	= new __T_VCL_TMP_STORAGE__();
			// Copies the live native values only when a handle exists; without one the new storage
			// stays unassigned. The field is still null here, so each getter reads the native
			// property rather than the empty storage being filled.
			if( Get_Own_Handle() != 0 )
			{
				TmpStorage.MouseZoom.Set( MouseZoom );
				TmpStorage.KeyboardZoom.Set( KeyboardZoom );
				TmpStorage.SelectionColor.Set( SelectionColor );
				TmpStorage.MouseWheelEnabled.Set( MouseWheelEnabled );
				TmpStorage.HoldOnZoom.Set( HoldOnZoom );
				TmpStorage.HoldOnPan.Set( HoldOnPan );
				TmpStorage.Mode.Set( Mode );

			}

			// Published only after the copy; assigning it first would make the getters above read
			// back from the empty storage.
			__VCL_TMP_Storage__ = TmpStorage;
		}


		// The base class runs its own population after this class's settings are captured.
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// Restores buffered values into the native object, but only when both a handle and a buffer
	/// exist; otherwise the buffer is left untouched for a later call.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			__T_VCL_TMP_STORAGE__ TmpStorage = __VCL_TMP_Storage__;
			// Cleared before the assignments so each setter sees no storage and writes to the
			// native handle; leaving it set would route every value back into the same buffer.
			__VCL_TMP_Storage__	= null;

			// Only values that were actually set are pushed, so native settings that were never
			// changed keep their current values.
			if( TmpStorage.MouseZoom.IsAssigned() )
				MouseZoom	= TmpStorage.MouseZoom.Get();

			if( TmpStorage.KeyboardZoom.IsAssigned() )
				KeyboardZoom	= TmpStorage.KeyboardZoom.Get();

			if( TmpStorage.SelectionColor.IsAssigned() )
				SelectionColor	= TmpStorage.SelectionColor.Get();

			if( TmpStorage.MouseWheelEnabled.IsAssigned() )
				MouseWheelEnabled	= TmpStorage.MouseWheelEnabled.Get();

			if( TmpStorage.HoldOnZoom.IsAssigned() )
				HoldOnZoom	= TmpStorage.HoldOnZoom.Get();

			if( TmpStorage.HoldOnPan.IsAssigned() )
				HoldOnPan	= TmpStorage.HoldOnPan.Get();

			if( TmpStorage.Mode.IsAssigned() )
				Mode	= TmpStorage.Mode.Get();

			(TmpStorage as System.IDisposable)?.Dispose();
		}

		// Called on every path, whether or not anything was restored here.
		base.VCL_PopulateFromStorage();
	}
	/// <summary>
	/// Three-way lookup shared by the boolean properties: buffer, then native handle, then the
	/// literal default, which matches the DefaultValue attribute.
	/// </summary>
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Description( "Enables the zooming with the mouse by selecting rectangle." )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public bool MouseZoom
	{
		get
		{
				// The buffer takes priority even when a handle exists, so values set before
				// VCL_PopulateFromStorage are what callers see.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.MouseZoom.Get();

			// The native side stores booleans as integers; 0 maps to false and any other value,
			// for example 2, maps to true.
			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "MouseZoom" ) == 0 ) ? false : true;

			return true;
		}

		set
		{
			// With neither a handle nor a buffer there is nowhere to write, so a buffer is created
			// on demand; the value then lands in it on the next line.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// With a handle and no buffer the value goes straight to the native object as 1 or 0.
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.MouseZoom.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "MouseZoom", value ? 1 : 0 );
		}
	}

	/// <summary>
	/// Same buffer, handle, default routing as MouseZoom, under the native name "KeyboardZoom".
	/// </summary>
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Description( "Enables the zooming by keyboard." )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public bool KeyboardZoom
	{
		get
		{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.KeyboardZoom.Get();

			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "KeyboardZoom" ) == 0 ) ? false : true;

			return true;
		}

		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.KeyboardZoom.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "KeyboardZoom", value ? 1 : 0 );
		}
	}

	/// <summary>
	/// Colors are buffered as System.Drawing.Color but stored natively as an integer, converted in
	/// each direction by the Vcl.Native.Access helpers.
	/// </summary>
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.White )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Description("Specifies the color of the mouse selection.")]
	public System.Drawing.Color SelectionColor
	{
		get
		{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.SelectionColor.Get();

			// The native integer is turned back into a Color through GetFromColorVCL; setting uses
			// the matching GetVCLColor.
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.GetFromColorVCL(Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SelectionColor" ));

			return  System.Drawing.Color.White;
		}

		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.SelectionColor.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "SelectionColor", Vcl.Native.Access.GetVCLColor( value) );
		}
	}

	/// <summary>
	/// Same routing as MouseZoom, under the native name "MouseWheelEnabled".
	/// </summary>
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Description( "Enables the zooming with the mouse wheel." )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public bool MouseWheelEnabled
	{
		get
		{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.MouseWheelEnabled.Get();

			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "MouseWheelEnabled" ) == 0 ) ? false : true;

			return true;
		}

		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.MouseWheelEnabled.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "MouseWheelEnabled", value ? 1 : 0 );
		}
	}

	/// <summary>
	/// Same routing as MouseZoom, under the native name "HoldOnZoom", with true as the fallback.
	/// </summary>
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Description( "Specifies if the scope will hold the screen when zooming by mouse." )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public bool HoldOnZoom
	{
		get
		{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.HoldOnZoom.Get();

			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "HoldOnZoom" ) == 0 ) ? false : true;

			return true;
		}

		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.HoldOnZoom.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "HoldOnZoom", value ? 1 : 0 );
		}
	}

	/// <summary>
	/// Unlike the other boolean settings, the fallback with neither buffer nor handle is false,
	/// matching its DefaultValue.
	/// </summary>
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	[System.ComponentModel.DefaultValue( false )]
	[System.ComponentModel.Description( "Specifies if the scope will hold the screen when panning by mouse." )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public bool HoldOnPan
	{
		get
		{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.HoldOnPan.Get();

			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "HoldOnPan" ) == 0 ) ? false : true;

			return false;
		}

		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.HoldOnPan.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "HoldOnPan", value ? 1 : 0 );
		}
	}

	/// <summary>
	/// The enum is exchanged with the native side as its integer value in both directions.
	/// </summary>
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
	[System.ComponentModel.DefaultValue( DisplayZoomMode.Auto )]
	[System.ComponentModel.Description( "Specifies the display zoom mode." )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public DisplayZoomMode Mode
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Mode.Get();

			// Unlike the other getters, there is no handle check and no literal fallback: without
			// a buffer the native property is always queried.
			return (DisplayZoomMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
		}
		set
		{
			// Same on-demand buffer creation as the other setters, so a value set before any
			// handle exists is kept.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Mode.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int)value );
		}
	}

	/// <summary>
	/// The four bounds and IsZoomed have no buffer path; they always query the native zoom object
	/// through the own handle and are hidden from the designer and from serialization.
	/// </summary>
	[System.ComponentModel.Description( "Maximal Y Axis value of the zoom if zoomed." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public double YMax
	{
		get
		{
			return PlotLab.Native.TSLDisplayZoom.GetYMax(Get_Own_Handle());
		}

	}

	[System.ComponentModel.Description( "Minimal Y Axis value of the zoom if zoomed." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public double YMin
	{
		get
		{
			return PlotLab.Native.TSLDisplayZoom.GetYMin(Get_Own_Handle());
		}

	}

	[System.ComponentModel.Description( "Maximal X Axis value of the zoom if zoomed." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public double XMax
	{
		get
		{
			return PlotLab.Native.TSLDisplayZoom.GetXMax(Get_Own_Handle());
		}

	}

	[System.ComponentModel.Description( "Minimal X Axis value of the zoom if zoomed." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public double XMin
	{
		get
		{
			return PlotLab.Native.TSLDisplayZoom.GetXMin(Get_Own_Handle());
		}

	}

	/// <summary>
	/// Tells whether the native display is currently zoomed; YMax, YMin, XMax and XMin describe
	/// that zoom.
	/// </summary>
	[System.ComponentModel.Description( "The display is zoomed." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public bool IsZoomed
	{
		get
		{
			return PlotLab.Native.TSLDisplayZoom.GetIsZoomed(Get_Own_Handle());
		}

	}

	/// <summary>
	/// Discards buffered values without applying them, then lets the base class release its own
	/// storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Wraps an existing handle without creating a buffer, so properties go to the native object
	/// from the start.
	/// </summary>
	public DisplayZoom( int handle ) : base( handle )
	{
	}

	/// <summary>
	/// Creates an instance for a container and handle, optionally copying settings from another
	/// instance; any exception disposes the base part and is rethrown.
	/// </summary>
	public DisplayZoom( Vcl.IVclContainer container, int handle, DisplayZoom  other ) : base( container, handle, other )
	{
		try
		{
			// A container that itself buffers makes this instance buffer too, so the copies below
			// land in storage rather than on the handle.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			// When the source is buffering, only its assigned values are copied, so unset values
			// keep this instance's own defaults or native values.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.MouseZoom.IsAssigned() )
					MouseZoom = other.__VCL_TMP_Storage__.MouseZoom.Get();

				if( other.__VCL_TMP_Storage__.KeyboardZoom.IsAssigned() )
					KeyboardZoom = other.__VCL_TMP_Storage__.KeyboardZoom.Get();

				if( other.__VCL_TMP_Storage__.SelectionColor.IsAssigned() )
					SelectionColor = other.__VCL_TMP_Storage__.SelectionColor.Get();

				if( other.__VCL_TMP_Storage__.MouseWheelEnabled.IsAssigned() )
					MouseWheelEnabled = other.__VCL_TMP_Storage__.MouseWheelEnabled.Get();

				if( other.__VCL_TMP_Storage__.HoldOnZoom.IsAssigned() )
					HoldOnZoom = other.__VCL_TMP_Storage__.HoldOnZoom.Get();

				if( other.__VCL_TMP_Storage__.HoldOnPan.IsAssigned() )
					HoldOnPan = other.__VCL_TMP_Storage__.HoldOnPan.Get();

				if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
					Mode = other.__VCL_TMP_Storage__.Mode.Get();

				// Returning here skips the full copy below, which would otherwise read the
				// source's getters and turn every default into an explicit value.
				return;
			}

			// A source with neither buffer nor handle would only yield the literal defaults, so
			// nothing is copied.
			if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
				return;
	
			// Each value is read through the source's getter and written through this instance's
			// setter, so it follows the usual buffer or handle routing on both sides.
			MouseZoom = other.MouseZoom;
			KeyboardZoom = other.KeyboardZoom;
			SelectionColor = other.SelectionColor;
			MouseWheelEnabled = other.MouseWheelEnabled;
			HoldOnZoom = other.HoldOnZoom;
			HoldOnPan = other.HoldOnPan;
			Mode = other.Mode;
		}
		catch
		{
			// Only the base disposal runs here; the exception is rethrown unchanged.
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Disposes the buffer when its type implements IDisposable and skips everything once the
	/// instance is marked disposed; the field itself is left as is.
	/// </summary>
	void DisposeStorage()
	{
		if( m_IsDisposed )
			return;

		(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
	}

	/// <summary>
	/// Finalizer-style calls (disposing false) go straight to the base, because the buffer is a
	/// managed object that must not be touched then.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( !disposing )
		{
			base.Dispose( false );
			return;
		}

		// The finally block guarantees the base disposal runs even if disposing the buffer throws.
		try
		{
			DisposeStorage();
		}
		finally
		{
			base.Dispose( true );
		}
	}

	/// <summary>
	/// Wraps a handle within a container; a buffer is created only when the container reports that
	/// it has storage.
	/// </summary>
	public DisplayZoom( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		try
		{
			if(( container.Get_Has_Storage() == false ))
				return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Same copy logic as the handle-based copy constructor, but the base is located through a
	/// property name on the container instead of a handle.
	/// </summary>
	public DisplayZoom( Vcl.IVclContainer container, string property_name, DisplayZoom  other ) : base( container, property_name, other )
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.MouseZoom.IsAssigned() )
					MouseZoom = other.__VCL_TMP_Storage__.MouseZoom.Get();

				if( other.__VCL_TMP_Storage__.KeyboardZoom.IsAssigned() )
					KeyboardZoom = other.__VCL_TMP_Storage__.KeyboardZoom.Get();

				if( other.__VCL_TMP_Storage__.SelectionColor.IsAssigned() )
					SelectionColor = other.__VCL_TMP_Storage__.SelectionColor.Get();

				if( other.__VCL_TMP_Storage__.MouseWheelEnabled.IsAssigned() )
					MouseWheelEnabled = other.__VCL_TMP_Storage__.MouseWheelEnabled.Get();

				if( other.__VCL_TMP_Storage__.HoldOnZoom.IsAssigned() )
					HoldOnZoom = other.__VCL_TMP_Storage__.HoldOnZoom.Get();

				if( other.__VCL_TMP_Storage__.HoldOnPan.IsAssigned() )
					HoldOnPan = other.__VCL_TMP_Storage__.HoldOnPan.Get();

				if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
					Mode = other.__VCL_TMP_Storage__.Mode.Get();

				return;
			}

			if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
				return;
	
			MouseZoom = other.MouseZoom;
			KeyboardZoom = other.KeyboardZoom;
			SelectionColor = other.SelectionColor;
			MouseWheelEnabled = other.MouseWheelEnabled;
			HoldOnZoom = other.HoldOnZoom;
			HoldOnPan = other.HoldOnPan;
			Mode = other.Mode;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Property-name variant without a source; buffers only if the container does.
	/// </summary>
	public DisplayZoom( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
			if(( container.Get_Has_Storage() == false ))
				return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Container-only variant; buffering again follows the container's Get_Has_Storage.
	/// </summary>
	public DisplayZoom( Vcl.IVclContainer container ) : base( container )
	{
		try
		{
			if(( container.Get_Has_Storage() == false ))
				return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// With no container or handle there is nothing native to write to, so a buffer is always
	/// created and every setting stays local until populated.
	/// </summary>
	public DisplayZoom( ) 
	{
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// One slot per settable property; each slot tracks whether it has been set (IsAssigned), which
	/// lets restore and copy skip untouched values.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> MouseZoom;
		public Vcl.VclTmpStorage<bool> KeyboardZoom;
		public Vcl.VclTmpStorage<System.Drawing.Color> SelectionColor;
		public Vcl.VclTmpStorage<bool> MouseWheelEnabled;
		public Vcl.VclTmpStorage<bool> HoldOnZoom;
		public Vcl.VclTmpStorage<bool> HoldOnPan;
		public Vcl.VclTmpStorage<DisplayZoomMode> Mode;
	}

}
}
}
