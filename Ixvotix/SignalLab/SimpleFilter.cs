/*
 * Holds the settings shared by the low-pass, high-pass and band filters: tap count, window type,
 * window Alpha and the binary InternalData. Each property is held in a private storage object
 * while no native handle exists, and is read or written by name on the native object once one
 * does. VCL_PopulateFromStorage moves the stored values across to the native object, and
 * VCL_PopulateStorage copies them back. This class creates no native object itself and leaves that
 * to its subclasses' initialisation.
 */
namespace Ixvotix
{
namespace SignalLab
{

[System.ComponentModel.Description("Base abstract class for TSLLowPass, TSLHighPass and Band filters.")]
public class SimpleFilter : CommonRealFilter
{
	/// <summary>
	/// Three slots, each of which records whether it was set, so only values that were assigned get
	/// replayed.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<int> NumTaps = new Vcl.VclTmpStorage<int>();
		public Vcl.VclTmpStorage<WindowType> WindowType = new Vcl.VclTmpStorage<WindowType>();
		public Vcl.VclTmpStorage<double> Alpha = new Vcl.VclTmpStorage<double>();
	};

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	/// <summary>
	/// When a handle exists, all three current native values are copied so they survive a later
	/// loss of the handle; storage that is already present is left untouched.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				__VCL_TMP_Storage__.NumTaps.Set( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "NumTaps" ));
				__VCL_TMP_Storage__.WindowType.Set( (global::Ixvotix.SignalLab.WindowType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "WindowType" ));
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
				// Setting the field to null before the replay is what routes the setters to the
				// native object; the replay order is NumTaps, then WindowType, then Alpha.
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				try
				{
					if( Storage.NumTaps.IsAssigned() )
						NumTaps = Storage.NumTaps.Get();

					if( Storage.WindowType.IsAssigned() )
						WindowType = Storage.WindowType.Get();

					if( Storage.Alpha.IsAssigned() )
						Alpha = Storage.Alpha.Get();

				}
				finally
				{
					// This runs in finally, so the storage is dropped even if a native setter
					// throws; it takes effect only if the storage type implements IDisposable.
					System.IDisposable VCL_DisposedObject = Storage as System.IDisposable;
					if ( VCL_DisposedObject != null )
					{
						VCL_DisposedObject.Dispose();
					}
				}
			}
		}
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue(41)]
	[System.ComponentModel.Description("Number of Taps(Coefficients).")]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public int NumTaps
	{
		get
		{
			// With no storage and no handle the getter returns 41, which equals the DefaultValue,
			// so the designer does not serialize an untouched value. After NumTaps = 64 on a
			// component with no handle, storage holds 64 and the getter returns it.
			return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.NumTaps.Get() : ( Get_Own_Handle() != 0 ? Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "NumTaps" ) : 41);
		}
		set
		{
			// The first write without a handle creates storage. With a handle and no storage, the
			// value goes directly to the native NumTaps property, with no range check here.
			if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.NumTaps.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "NumTaps", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( WindowType.HanningPeriodic )]
	[System.ComponentModel.Description("Windowing function to be used when calculating the filters of the Filter.")]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public global::Ixvotix.SignalLab.WindowType WindowType
	{
		get
		{
			// Uses the WindowType enum rather than the ExtendedWindowType used by ApplyWindow,
			// although both travel as integers under the native name WindowType; without storage
			// or a handle it returns HanningPeriodic.
			return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.WindowType.Get() : ( Get_Own_Handle() != 0 ? (global::Ixvotix.SignalLab.WindowType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "WindowType" ) : Ixvotix.SignalLab.WindowType.HanningPeriodic);
		}
		set
		{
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
	/// Hidden from the property grid but still serialized; any non-null value gets this component
	/// as its owner, and null skips the owner call.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}
		set
		{
			fBinaryData = value;
			if( value != null )
				value.SetOwner( this );
		}
	}

	/// <summary>
	/// Only forwards to the base.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection )
	{

		base._VCL_InitializeDefaults( FormInitSection );

	}

	/// <summary>
	/// All constructors follow one pattern: they run initialisation, and if it throws they call
	/// base.Dispose(true) directly, which bypasses this class's override and its DestroyComponent.
	/// </summary>
	public SimpleFilter( bool FormInitSection ): base( FormInitSection )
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
	/// FormInitSection is true whenever a designer root is supplied.
	/// </summary>
	public SimpleFilter( System.ComponentModel.IComponent root ): base( root )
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

	public SimpleFilter()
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
	/// Only the stored values need releasing, because no events are registered at this level.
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
	}

	/// <summary>
	/// On explicit disposal, storage is released first and base.Dispose(true) is reached through
	/// finally; the finaliser path skips DestroyComponent.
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
