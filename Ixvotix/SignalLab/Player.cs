/*
 * Wraps a native player component, opened under the class name "TSLPlayer", and exposes its Mode
 * and FileName properties, three OpenWire pins and a Progress event. Mode and FileName go through
 * the native handle when one exists. Otherwise they are kept in a temporary storage object, and
 * VCL_PopulateFromStorage later copies them onto the handle. Progress handlers are kept in a
 * managed delegate and mirrored to a dispatch object under "OnProgress". Constructors run
 * _VCL_InitializeDefaults to load the library, open the component and create the pins, and
 * Dispose(true) undoes this through Destructor before the base class runs.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;

namespace Ixvotix.SignalLab {
[ToolboxBitmap(typeof(Player))]
[DesignerAttribute(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
[ToolboxItem(true)]
[Description("Plays signal from file.")]
[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
public class Player : CommonBaseRealGen
{
	/// <summary>
	/// Holds property values while there is no native handle; each slot knows whether it was
	/// assigned, so only values actually set are pushed to the handle later.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__ 
	{
		public Vcl.VclTmpStorage<PlayerMode>  Mode;
		public Vcl.VclTmpStorage<String>  FileName;
	};

	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
	private OpenWire.Proxy.SinkPin __m_VCL_FileNamePin;
	private OpenWire.Proxy.SourcePin __m_VCL_ProgressPin;
	private ProgressEvent __m_VCL_OnProgress;
	private Ixvotix.SignalLab.Native.SLPlayer._ProgressEvent_ __m_VCL_OnProgressDispatch;
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	/// <summary>
	/// Existing storage is left untouched, so values set since it was created are not overwritten;
	/// new storage is filled from the properties only when a handle exists, otherwise it starts
	/// empty.
	/// </summary>
	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			if (Get_Own_Handle() != 0)
			{
				storage.Mode.Set( Mode );
				storage.FileName.Set( FileName );
			}
			__VCL_TMP_Storage__ = storage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if( storage != null )
			{
				// Storage is cleared before the setters run; otherwise the Mode and FileName
				// setters would write back into this storage instead of the native handle.
				__VCL_TMP_Storage__ = null;
				if( storage.Mode.IsAssigned() )
					Mode = storage.Mode.Get();
				if( storage.FileName.IsAssigned() )
					FileName = storage.FileName.Get();
				(storage as IDisposable)?.Dispose();
			}
			// Passes the current handler list to the dispatch object for the handle, so Progress
			// handlers added before the handle existed are known to it.
			__m_VCL_OnProgressDispatch.CheckReff(Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress);
		}
		base.VCL_PopulateFromStorage();
	}

	[Description("Player progress notification event.")]
	public event ProgressEvent Progress
	{
		add
		{
			// The whole combined delegate goes to the dispatch object, not just the new handler;
			// after the last removal Delegate.Remove yields null and that null is passed on.
			ProgressEvent handlers = (ProgressEvent) Delegate.Combine( __m_VCL_OnProgress, value );
			__m_VCL_OnProgress = handlers;
			__m_VCL_OnProgressDispatch.AddReff(Get_Own_Handle(), "OnProgress", handlers);
		}
		remove
		{
			ProgressEvent handlers = (ProgressEvent) Delegate.Remove( __m_VCL_OnProgress, value );
			__m_VCL_OnProgress = handlers;
			__m_VCL_OnProgressDispatch.RemoveReff(Get_Own_Handle(), "OnProgress", handlers);
		}
	}
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("The output pin of the player.")]
	[Category("OpenWire")]
	public OpenWire.Proxy.SourcePin OutputPin
	{
		get { return __m_VCL_OutputPin; }
		// The given pin is not stored itself; a new pin named "OutputPin" is built from it and
		// registered, and the other pin setters follow the same pattern.
		set { __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin", value); OpenWire.Proxy.Pin.OWPinRegister(OutputPin); }
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("The File Name pin of the Player.")]
	[Category("OpenWire")]
	public OpenWire.Proxy.SinkPin FileNamePin
	{
		get { return __m_VCL_FileNamePin; }
		set { __m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin(this, "FileNamePin", value); OpenWire.Proxy.Pin.OWPinRegister(FileNamePin); }
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("The Play Progress Pin of the player.")]
	[Category("OpenWire")]
	public OpenWire.Proxy.SourcePin ProgressPin
	{
		get { return __m_VCL_ProgressPin; }
		set { __m_VCL_ProgressPin = new OpenWire.Proxy.SourcePin(this, "ProgressPin", value); OpenWire.Proxy.Pin.OWPinRegister(ProgressPin); }
	}

	[Description("Specifies the player mode - pmStop, pmRepeat, pmZero.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[DefaultValue(PlayerMode.Stop)]
	[Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(UITypeEditor))]
	public PlayerMode Mode
	{
		get 
		{ 
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			// Storage wins over the handle; with neither, Stop is returned, matching the
			// DefaultValue attribute.
			if( storage != null )
				return storage.Mode.Get(); 
			if (Get_Own_Handle() != 0)
				return ((PlayerMode) (Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode")));
			return PlayerMode.Stop;
		}
		set 
		{ 
			// The first write without a handle creates storage so the value survives until it can
			// be applied; with a handle and no storage, the enum is written as an int native
			// property.
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if( storage != null )
				storage.Mode.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", ((int) (value)));
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("Name of the file to be Played.")]
	[Editor(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue("")]
	public string FileName
	{
		get 
		{ 
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if( storage != null )
				return storage.FileName.Get(); 
			// Same order as Mode: storage, then the native string property, then an empty string
			// matching the DefaultValue attribute.
			if (Get_Own_Handle() != 0)
				return Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "FileName");
			return "";
		}
		set 
		{ 
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			if( storage != null )
				storage.FileName.Set( value );
			else
				Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "FileName", value);
		}
	}

	public override void Pump()
	{
		// Forwards to the native player for this component's own handle.
		Native.TSLPlayer.Pump(Get_Own_Handle());
	}

	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
		OpenWire.Proxy.Pin.OWPinRegister(FileNamePin);
		OpenWire.Proxy.Pin.OWPinRegister(ProgressPin);
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		// Pins are deleted in the same order they were registered.
		OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(FileNamePin);
		OpenWire.Proxy.Pin.OWPinDeleted(ProgressPin);
		base._VCL_UnRegisterPins();
	}

	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		Ixvotix.SignalLab.Native.TSLPlayer._LoagVCLLibrary_();
		// OpenVcl is skipped while m_InUpdate is nonzero.
		if( m_InUpdate == 0 )
			OpenVcl("TSLPlayer", FormInitSection);
		// The dispatch object must exist before any Progress add or remove and before
		// VCL_PopulateFromStorage, since all of them call into it.
		__m_VCL_OnProgressDispatch = new Ixvotix.SignalLab.Native.SLPlayer._ProgressEvent_( this );
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin");
		OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
		__m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin(this, "FileNamePin");
		OpenWire.Proxy.Pin.OWPinRegister(FileNamePin);
		__m_VCL_ProgressPin = new OpenWire.Proxy.SourcePin(this, "ProgressPin");
		OpenWire.Proxy.Pin.OWPinRegister(ProgressPin);
		base._VCL_InitializeDefaults(FormInitSection);
	}

	public Player(bool FormInitSection) : base(FormInitSection)
	{
		bool constructed = false;	// When the constructor is succesfull we have to suppress the Dispose method in case it was overriden
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose(true); // To completly dispose the object if the constructor has failed (Now virtual Dispose will be used)
		}
	}

	public Player() : base()
	{
		bool constructed = false;	// When the constructor is succesfull we have to suppress the Dispose method in case it was overriden
		try
		{
			_VCL_InitializeDefaults(false);
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose(true); // To completly dispose the object if the constructor has failed (Now virtual Dispose will be used)
		}
	}

	public Player(System.ComponentModel.IComponent root) : base(root)
	{
		bool constructed = false;	// When the constructor is succesfull we have to suppress the Dispose method in case it was overriden
		try
		{
			// A non-null root is treated as a form init section; the parameterless constructor
			// passes false.
			_VCL_InitializeDefaults(root != null);
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose(true); // To completly dispose the object if the constructor has failed (Now virtual Dispose will be used)
		}
	}

	/// <summary>
	/// Disposes the storage, deletes the pins from OpenWire, clears the "OnProgress" binding for
	/// the handle, and then disposes the pin objects.
	/// </summary>
	void Destructor()
	{
		(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(FileNamePin);
		OpenWire.Proxy.Pin.OWPinDeleted(ProgressPin);
		__m_VCL_OnProgressDispatch.ClearReff(Get_Own_Handle(), "OnProgress");
		(__m_VCL_OutputPin as IDisposable)?.Dispose();
		(__m_VCL_FileNamePin as IDisposable)?.Dispose();
		(__m_VCL_ProgressPin as IDisposable)?.Dispose();
	}

	protected override void Dispose(bool VCL_PartialDispose )
	{
		// With true, base.Dispose(true) still runs if Destructor throws; with false, Destructor is
		// skipped and only the base runs.
		if( VCL_PartialDispose )
		{
			try
			{
				Destructor(); 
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
