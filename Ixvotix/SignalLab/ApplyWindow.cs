/*
 * Wraps a native window-function component so that its WindowType, Alpha and WindowCalculated
 * settings can be used from .NET and from the designer. While no native handle exists, property
 * writes go into a private storage object. Once a handle exists, VCL_PopulateFromStorage replays
 * the stored values through the setters and re-registers the event handlers, and after that reads
 * and writes go straight to the native properties by name. VCL_PopulateStorage does the reverse
 * and copies the native values back into storage. Each constructor calls _VCL_InitializeDefaults,
 * which loads the native library, opens the native class and creates the event dispatcher before
 * handing over to the base.
 */
namespace Ixvotix
{
namespace SignalLab
{

[System.ComponentModel.Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner ))]
[System.ComponentModel.ToolboxItem( true )]
[System.ComponentModel.Description("Applies a window function over the input signal.")]
[System.Drawing.ToolboxBitmap(typeof( global::Ixvotix.SignalLab.ApplyWindow ))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class ApplyWindow : CommonRealFilter
{
	/// <summary>
	/// Holds property values while the native object cannot take them; each slot records whether it
	/// was assigned, so only values that were actually set are replayed later.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<global::Ixvotix.SignalLab.ExtendedWindowType> WindowType = new Vcl.VclTmpStorage<global::Ixvotix.SignalLab.ExtendedWindowType>();
		public Vcl.VclTmpStorage<double> Alpha = new Vcl.VclTmpStorage<double>();
	};

	/// <summary>
	/// While this is non-null, properties are read and written here instead of on the native
	/// object; it is set back to null as soon as its values have been pushed to the native side.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	/// <summary>
	/// Lets the base classes ask whether this level is currently holding property values locally.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	/// <summary>
	/// Storage is created only when none exists, so repeated calls keep values already held; when a
	/// handle exists, the current native WindowType and Alpha are copied in first so they survive
	/// if the handle goes away. The base call then copies the inherited properties.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				__VCL_TMP_Storage__.WindowType.Set( (global::Ixvotix.SignalLab.ExtendedWindowType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "WindowType" ));
				__VCL_TMP_Storage__.Alpha.Set( Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Alpha" ));
			}
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				// The storage is detached before the setters run, because with the field null and
				// a handle present, the WindowType and Alpha setters write to the native object;
				// if the field stayed set, they would write straight back into storage.
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				try
				{
					// Unassigned slots are skipped, so the matching native values are left
					// unchanged.
					if( Storage.WindowType.IsAssigned() )
						WindowType = Storage.WindowType.Get();

					if( Storage.Alpha.IsAssigned() )
						Alpha = Storage.Alpha.Get();

				}
				finally
				{
					// This runs in finally, so the storage is released even if a setter throws;
					// the cast gives an object only when the storage type implements IDisposable.
					System.IDisposable VCL_DisposedObject = Storage as System.IDisposable;
					if ( VCL_DisposedObject != null )
					{
						VCL_DisposedObject.Dispose();
					}
				}
			}
			// Hands the current delegate chain to the native OnWindowCalculated slot now that a
			// handle exists, because handlers may have been added while the handle was still 0.
			__m_VCL_OnWindowCalculatedDispatch.CheckReff( Get_Own_Handle(), "OnWindowCalculated", __m_VCL_OnWindowCalculated );
		}
		// The base runs last, so inherited properties are replayed after this class's own.
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( ExtendedWindowType.Rectangular )]
	[System.ComponentModel.Description("Windowing function to be applied on the signal.")]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public global::Ixvotix.SignalLab.ExtendedWindowType WindowType
	{
		get
		{
			// Looks first at the stored value, then at the native value, and finally falls back to
			// Rectangular, which matches the DefaultValue attribute. The native integer is cast to
			// the enum without any range check.
			return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.WindowType.Get() : ( Get_Own_Handle() != 0 ? (global::Ixvotix.SignalLab.ExtendedWindowType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "WindowType" ) : Ixvotix.SignalLab.ExtendedWindowType.Rectangular);
		}
		set
		{
			// With no handle, the first write creates storage. With a handle but storage still
			// present (after VCL_PopulateStorage), the value is also held locally. For example,
			// setting WindowType before the handle exists keeps it in storage until
			// VCL_PopulateFromStorage replays it.
			if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.WindowType.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "WindowType", (int)value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Adjustable parameter associated with some of the windowing equations.")]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public double Alpha
	{
		get
		{
			// Returns 0 when there is neither storage nor a handle.
			return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.Alpha.Get() : ( Get_Own_Handle() != 0 ? Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Alpha" ) : 0);
		}
		set
		{
			if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Alpha.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Alpha", value );
		}
	}

	/// <summary>
	/// Bridges the native OnWindowCalculated event to .NET; it is created in
	/// _VCL_InitializeDefaults and stays null until then.
	/// </summary>
	private Ixvotix.SignalLab.Native.SLApplyWindow._WindowCalculatedNotifyEvent_ __m_VCL_OnWindowCalculatedDispatch;
	/// <summary>
	/// The combined delegate chain for WindowCalculated; the whole chain, not just the newest
	/// handler, is what gets passed to the dispatcher.
	/// </summary>
	private WindowCalculatedNotifyEvent __m_VCL_OnWindowCalculated;
	[System.ComponentModel.Description("Occurs each time a window is calculated.")]
	public event WindowCalculatedNotifyEvent WindowCalculated
	{
		add
		{
			// The combined chain goes to AddReff together with the current handle, which may still
			// be 0 before the native object exists.
			WindowCalculatedNotifyEvent handler = (WindowCalculatedNotifyEvent)System.Delegate.Combine( __m_VCL_OnWindowCalculated, value );
			__m_VCL_OnWindowCalculated = handler;
			__m_VCL_OnWindowCalculatedDispatch.AddReff( Get_Own_Handle(), "OnWindowCalculated", handler );
		}
		remove
		{
			// When the last handler is removed, Delegate.Remove returns null, and that null is
			// what RemoveReff receives.
			WindowCalculatedNotifyEvent handler = (WindowCalculatedNotifyEvent)System.Delegate.Remove( __m_VCL_OnWindowCalculated, value );
			__m_VCL_OnWindowCalculated = handler;
			__m_VCL_OnWindowCalculatedDispatch.RemoveReff( Get_Own_Handle(), "OnWindowCalculated", handler );
		}
	}

	/// <summary>
	/// The order matters: the native library is loaded before OpenVcl creates the native object,
	/// OpenVcl is skipped while m_InUpdate is non-zero, and the dispatcher exists before the base
	/// initialisation runs. This method is non-virtual and hides the base version, so each
	/// constructor calls its own class's copy.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection )
	{
        Ixvotix.SignalLab.Native.TSLApplyWindow._LoagVCLLibrary_();
		if( m_InUpdate == 0 )
			OpenVcl( "TSLApplyWindow", FormInitSection);

		__m_VCL_OnWindowCalculatedDispatch = new Ixvotix.SignalLab.Native.SLApplyWindow._WindowCalculatedNotifyEvent_( this );

		base._VCL_InitializeDefaults( FormInitSection );

	}

	/// <summary>
	/// If initialisation throws, base.Dispose(true) is called directly, which skips this class's
	/// override, so DestroyComponent never touches a dispatcher that may not exist yet; the
	/// exception still propagates.
	/// </summary>
	public ApplyWindow( bool FormInitSection ): base( FormInitSection )
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}

	}

	/// <summary>
	/// A non-null designer root is treated as form initialisation.
	/// </summary>
	public ApplyWindow( System.ComponentModel.IComponent root ): base( root )
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults( root != null ? true : false );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}

	}

	public ApplyWindow()
	{
		bool constructed = false;
		try
		{
			_VCL_InitializeDefaults( false );
			constructed = true;
		}
		finally
		{
			if( !constructed )
				base.Dispose( true );
		}

	}

	/// <summary>
	/// Releases any values still held in storage and asks the dispatcher to clear the
	/// OnWindowCalculated registration for the current handle.
	/// </summary>
	private void DestroyComponent()
	{
		if ( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable VCL_DisposedObject = __VCL_TMP_Storage__ as System.IDisposable;
			if ( VCL_DisposedObject != null )
			{
				VCL_DisposedObject.Dispose();
			}

		}

		__m_VCL_OnWindowCalculatedDispatch.ClearReff( Get_Own_Handle(), "OnWindowCalculated" );
	}

	/// <summary>
	/// DestroyComponent runs only on explicit disposal, and base.Dispose(true) sits in finally, so
	/// base cleanup still happens if DestroyComponent throws. The finaliser path goes straight to
	/// the base.
	/// </summary>
	protected override void Dispose( bool VCL_Disposing )
	{
		if( VCL_Disposing )
		{
			try
			{
				DestroyComponent();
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
