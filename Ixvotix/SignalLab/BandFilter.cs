/*
 * Adds the FreqLow and FreqHigh cutoff properties shared by the band filters, on top of the tap
 * and window settings inherited from SimpleFilter. Both properties follow the same two-phase
 * scheme: values live in a private storage object while there is no native handle, and
 * VCL_PopulateFromStorage pushes them to the native object once one exists. This class opens no
 * native class of its own; its subclasses choose which one to open.
 */
namespace Ixvotix
{
namespace SignalLab
{

[System.ComponentModel.Description("Base abstract class for Band filters.")]
public class BandFilter : SimpleFilter
{
	/// <summary>
	/// Holds the two cutoff frequencies while there is no native handle.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<double> FreqLow = new Vcl.VclTmpStorage<double>();
		public Vcl.VclTmpStorage<double> FreqHigh = new Vcl.VclTmpStorage<double>();
	};

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	/// <summary>
	/// When a handle exists, copies the native FreqLow and FreqHigh into new storage, then lets the
	/// base copy its own properties; storage that already exists is left as it is.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				__VCL_TMP_Storage__.FreqLow.Set( Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "FreqLow" ));
				__VCL_TMP_Storage__.FreqHigh.Set( Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "FreqHigh" ));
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
				// The storage is detached first so that the setters below take the native path;
				// the low cutoff is replayed before the high one.
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				try
				{
					if( Storage.FreqLow.IsAssigned() )
						FreqLow = Storage.FreqLow.Get();

					if( Storage.FreqHigh.IsAssigned() )
						FreqHigh = Storage.FreqHigh.Get();

				}
				finally
				{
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
	[System.ComponentModel.Description("Low cutoff frequency.")]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public double FreqLow
	{
		get
		{
			// Falls back to 0 when there is neither storage nor a handle. Nothing here checks that
			// FreqLow stays below FreqHigh; both values are passed on exactly as given.
			return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.FreqLow.Get() : ( Get_Own_Handle() != 0 ? Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "FreqLow" ) : 0);
		}
		set
		{
			// For example, setting FreqLow = 300 and FreqHigh = 3400 before the handle exists
			// stores both values; after VCL_PopulateFromStorage the same numbers are written to
			// the native properties with those names.
			if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.FreqLow.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "FreqLow", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("High cutoff frequency.")]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public double FreqHigh
	{
		get
		{
			return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.FreqHigh.Get() : ( Get_Own_Handle() != 0 ? Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "FreqHigh" ) : 0);
		}
		set
		{
			if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.FreqHigh.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "FreqHigh", value );
		}
	}

	/// <summary>
	/// Only forwards to the base; the concrete subclasses load the library and open the native
	/// class.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection )
	{

		base._VCL_InitializeDefaults( FormInitSection );

	}

	/// <summary>
	/// If initialisation fails, the base disposal runs directly instead of this class's override,
	/// and the exception still propagates.
	/// </summary>
	public BandFilter( bool FormInitSection ): base( FormInitSection )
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

	public BandFilter( System.ComponentModel.IComponent root ): base( root )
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

	public BandFilter()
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
	/// Only the stored values are released here, because BandFilter registers no events.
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
	/// Base cleanup runs in finally, so it happens even if DestroyComponent throws; the finaliser
	/// path skips DestroyComponent.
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
