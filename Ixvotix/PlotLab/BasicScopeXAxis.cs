/*
 * Wraps a native scope X axis, and a collection item that holds one, as managed designer
 * components. BasicScopeXAxis owns seven settings child objects, each built with this axis as
 * owner and a property name, and replaced whole when its property is set. TicksMode is kept in a
 * private temporary storage while the axis has no own handle, and otherwise goes through the
 * native integer property "TicksMode". VCL_PopulateStorage and VCL_PopulateFromStorage move
 * TicksMode between storage and native. Zoom methods call native functions with the own handle.
 * ScopeXAxesCollectionItem owns one AdditionalScopeXAxis named "Axis" and rebuilds it on
 * VCLUpdate.
 */
namespace Ixvotix.PlotLab
{
/// <summary>
/// Every constructor builds its children inside a try block. If any step throws, base.Dispose(true)
/// runs before the exception is rethrown, so the base part is released even though construction
/// failed.
/// </summary>
[System.ComponentModel.Description("Scope X Axis abstract base class.")]
[System.ComponentModel.ToolboxItem(false)]
public class BasicScopeXAxis : Ixvotix.PlotLab.DisplayXAxis
{
	/// <summary>
	/// True exactly while __VCL_TMP_Storage is non-null, meaning TicksMode is being held locally.
	/// The container constructors check this on their container to decide whether a new axis starts
	/// with storage too.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage != null );
	}

	/// <summary>
	/// Storage is created only if none exists, so repeated calls keep the first snapshot. With an
	/// own handle, the current value is read before the handle is used for anything else.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage == null )
		{
			__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				// The field is still null at this point, so the TicksMode getter reads the native
				// property. That native value is what gets copied into the local storage.
				Storage.TicksMode.Set(TicksMode);
			}

			__VCL_TMP_Storage = Storage;
		}

		// The base populate runs in every case, including when storage already existed and nothing
		// was copied here.
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	/// <summary>
	/// This only acts when both an own handle and storage exist. Otherwise the pending value stays
	/// stored and only the base call runs.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage != null )
		{
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage;
			// The field is cleared before TicksMode is assigned. With an own handle and no
			// storage, the setter then writes to native. If the field were left in place, the
			// setter would put the value straight back into the storage.
			__VCL_TMP_Storage = null;
			// An unassigned slot leaves the native TicksMode as it is. The storage is dropped
			// either way.
			if( Storage.TicksMode.IsAssigned() )
			{
				TicksMode = Storage.TicksMode.Get();
			}

			System.IDisposable DisposableStorage = Storage as System.IDisposable;
			if( DisposableStorage != null )
				DisposableStorage.Dispose();
		}

		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the behavior of the cursors for the axis.")]
	public Ixvotix.PlotLab.DisplayAxisCursorSettings CursorSettings
	{
		get
		{
			return __m_VCL_CursorSettings;
		}

		// The old child is detached with Remove_VCL_Child, and a new child is built from value
		// under the same name. The getter afterwards returns this new object, not the one that was
		// assigned. Min, Max, MaxSample, UnitScale, Zooming and DataView follow the same pattern.
		set
		{
			Remove_VCL_Child( __m_VCL_CursorSettings );
			__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings", value );
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the way the units scaling will be done - Hz, KHz, MHz etc.")]
	public Ixvotix.PlotLab.ScopeXAxisUnitScale UnitScale
	{
		get
		{
			return __m_VCL_UnitScale;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_UnitScale );
			__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale", value );
		}
	}

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies how the Minimal value shown on the axis will be calculated.")]
	public Ixvotix.PlotLab.ScopeAxisValue Min
	{
		get
		{
			return __m_VCL_Min;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_Min );
			__m_VCL_Min = new ScopeAxisValue( this, "Min", value );
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.PlotLab.MaxScopeAxisValue Max
	{
		get
		{
			return __m_VCL_Max;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_Max );
			__m_VCL_Max = new MaxScopeAxisValue( this, "Max", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the way the Max sample of the axis will be calculated.")]
	public Ixvotix.PlotLab.ScopeMaxSample MaxSample
	{
		get
		{
			return __m_VCL_MaxSample;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_MaxSample );
			__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample", value );
		}
	}

	[System.ComponentModel.Description("Specifies the behavior of the axis zooming.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public Ixvotix.PlotLab.DisplayAxisZoom Zooming
	{
		get
		{
			return __m_VCL_Zooming;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_Zooming );
			__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming", value );
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the way the axis lines will be drawn in the data view.")]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	public Ixvotix.PlotLab.DisplayGridDirectionalLinesSettings DataView
	{
		get
		{
			return __m_VCL_DataView;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_DataView );
			__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView", value );
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies how the values for the ticks will be calculated.")]
	[System.ComponentModel.DefaultValue(default(Ixvotix.PlotLab.DisplayAxisTicksMode))]
	public Ixvotix.PlotLab.DisplayAxisTicksMode TicksMode
	{
		// A stored value wins only if its slot is assigned. Otherwise the value is read through
		// Get_VCL_Handle rather than the own handle, and the native integer is cast to the enum.
		get
		{
			if( __VCL_TMP_Storage != null && __VCL_TMP_Storage.TicksMode.IsAssigned() )
				return __VCL_TMP_Storage.TicksMode.Get();

			return (Ixvotix.PlotLab.DisplayAxisTicksMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "TicksMode" );
		}

		// Without an own handle, storage is created on demand so the value is kept until a handle
		// exists. Whenever storage exists, even alongside a handle, the value goes there instead
		// of native. For example, a default-constructed axis stores the value, and after
		// VCL_PopulateFromStorage the same set writes natively.
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage == null )
				__VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage != null )
				__VCL_TMP_Storage.TicksMode.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "TicksMode", (int)value );
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(false)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}

		// A null value just clears the field. A non-null object is re-owned by this axis through
		// SetOwner.
		set
		{
			fBinaryData = value;
			if( fBinaryData != null )
				fBinaryData.SetOwner( this );
		}
	}

	/// <summary>
	/// All zoom overloads pass Get_Own_Handle, not Get_VCL_Handle. The two-argument forms call
	/// native overloads without SaveHistory, so the native side chooses that behaviour.
	/// </summary>
	public void ZoomBy(double AValue, bool SaveHistory)
	{
		Ixvotix.PlotLab.Native.TSLBasicScopeXAxis.ZoomBy( Get_Own_Handle(), AValue, SaveHistory );
	}

	public void ZoomBy(double AValue)
	{
		Ixvotix.PlotLab.Native.TSLBasicScopeXAxis.ZoomBy( Get_Own_Handle(), AValue );
	}

	public void ZoomTo(double AMin, double AMax, bool SaveHistory)
	{
		Ixvotix.PlotLab.Native.TSLBasicScopeXAxis.ZoomTo( Get_Own_Handle(), AMin, AMax, SaveHistory );
	}

	public void ZoomTo(double AMin, double AMax)
	{
		Ixvotix.PlotLab.Native.TSLBasicScopeXAxis.ZoomTo( Get_Own_Handle(), AMin, AMax );
	}

	public void ZoomToData(double AMin, double AMax, bool SaveHistory)
	{
		Ixvotix.PlotLab.Native.TSLBasicScopeXAxis.ZoomToData( Get_Own_Handle(), AMin, AMax, SaveHistory );
	}

	public void ZoomToData(double AMin, double AMax)
	{
		Ixvotix.PlotLab.Native.TSLBasicScopeXAxis.ZoomToData( Get_Own_Handle(), AMin, AMax );
	}

	/// <summary>
	/// Drops any stored TicksMode without writing it to native, unlike VCL_PopulateFromStorage. It
	/// then asks each child to drop its own storage before the base does the same.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage != null )
		{
			System.IDisposable DisposableStorage = __VCL_TMP_Storage as System.IDisposable;
			if( DisposableStorage != null )
				DisposableStorage.Dispose();

			__VCL_TMP_Storage = null;
		}

		__m_VCL_CursorSettings?.VCL_DestroyIntStorge();
		__m_VCL_UnitScale?.VCL_DestroyIntStorge();
		__m_VCL_Min?.VCL_DestroyIntStorge();
		__m_VCL_Max?.VCL_DestroyIntStorge();
		__m_VCL_MaxSample?.VCL_DestroyIntStorge();
		__m_VCL_Zooming?.VCL_DestroyIntStorge();
		__m_VCL_DataView?.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// No temporary storage is created here. TicksMode reads and writes therefore go to native from
	/// the start.
	/// </summary>
	public BasicScopeXAxis(int handle) : base(handle)
	{
		try
		{
			__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
			__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale" );
			__m_VCL_Min = new ScopeAxisValue( this, "Min" );
			__m_VCL_Max = new MaxScopeAxisValue( this, "Max" );
			__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample" );
			__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
			__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Storage follows the container: it is created only if the container holds storage. A null
	/// other gives default children, skips the TicksMode and InternalData copying, and returns
	/// early.
	/// </summary>
	public BasicScopeXAxis(Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.BasicScopeXAxis other) : base(container, handle, other)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
				__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale" );
				__m_VCL_Min = new ScopeAxisValue( this, "Min" );
				__m_VCL_Max = new MaxScopeAxisValue( this, "Max" );
				__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample" );
				__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
				__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
				return;
			}

			// Each child is rebuilt from the matching child of other. The new child is owned by
			// this axis under the same property name.
			__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings", other.CursorSettings );
			__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale", other.UnitScale );
			__m_VCL_Min = new ScopeAxisValue( this, "Min", other.Min );
			__m_VCL_Max = new MaxScopeAxisValue( this, "Max", other.Max );
			__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample", other.MaxSample );
			__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming", other.Zooming );
			__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView", other.DataView );
			// If other holds storage, its TicksMode is copied only when that slot is assigned.
			// Otherwise the value is read through other's getter, but only if other reports
			// storage or has its own handle. When other has neither, TicksMode here keeps its own
			// value.
			if( other.__VCL_TMP_Storage != null )
			{
				if( other.__VCL_TMP_Storage.TicksMode.IsAssigned() )
					TicksMode = other.__VCL_TMP_Storage.TicksMode.Get();
			}
			else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
				TicksMode = other.TicksMode;
			// The InternalData setter runs, so a non-null object from other is re-owned by this
			// axis through SetOwner.
			InternalData = other.InternalData;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// This path matches the copy constructor when other is null: storage follows the container and
	/// all seven children start with defaults.
	/// </summary>
	public BasicScopeXAxis(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
			__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale" );
			__m_VCL_Min = new ScopeAxisValue( this, "Min" );
			__m_VCL_Max = new MaxScopeAxisValue( this, "Max" );
			__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample" );
			__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
			__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Works like the handle-based copy constructor, but the base is bound by property name instead
	/// of a handle. Storage creation, child copying and TicksMode copying follow the same rules.
	/// </summary>
	public BasicScopeXAxis(Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.BasicScopeXAxis other) : base(container, property_name, other)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
				__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale" );
				__m_VCL_Min = new ScopeAxisValue( this, "Min" );
				__m_VCL_Max = new MaxScopeAxisValue( this, "Max" );
				__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample" );
				__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
				__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
				return;
			}

			__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings", other.CursorSettings );
			__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale", other.UnitScale );
			__m_VCL_Min = new ScopeAxisValue( this, "Min", other.Min );
			__m_VCL_Max = new MaxScopeAxisValue( this, "Max", other.Max );
			__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample", other.MaxSample );
			__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming", other.Zooming );
			__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView", other.DataView );
			if( other.__VCL_TMP_Storage != null )
			{
				if( other.__VCL_TMP_Storage.TicksMode.IsAssigned() )
					TicksMode = other.__VCL_TMP_Storage.TicksMode.Get();
			}
			else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
				TicksMode = other.TicksMode;
			InternalData = other.InternalData;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Property-name form without a source axis. Storage follows the container, and all children
	/// start with defaults.
	/// </summary>
	public BasicScopeXAxis(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
			__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale" );
			__m_VCL_Min = new ScopeAxisValue( this, "Min" );
			__m_VCL_Max = new MaxScopeAxisValue( this, "Max" );
			__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample" );
			__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
			__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Storage again follows the container. Nothing is copied, and all children start with
	/// defaults.
	/// </summary>
	public BasicScopeXAxis(Vcl.IVclContainer container) : base(container)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
			__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale" );
			__m_VCL_Min = new ScopeAxisValue( this, "Min" );
			__m_VCL_Max = new MaxScopeAxisValue( this, "Max" );
			__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample" );
			__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
			__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Storage is always created here, so TicksMode set before any handle exists is kept locally.
	/// </summary>
	public BasicScopeXAxis()
	{
		try
		{
			__VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
			__m_VCL_UnitScale = new ScopeXAxisUnitScale( this, "UnitScale" );
			__m_VCL_Min = new ScopeAxisValue( this, "Min" );
			__m_VCL_Max = new MaxScopeAxisValue( this, "Max" );
			__m_VCL_MaxSample = new ScopeMaxSample( this, "MaxSample" );
			__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
			__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// The m_IsDisposed check makes a repeated Dispose a no-op here. Storage is disposed only if it
	/// implements IDisposable, and the field is not cleared. Each child is disposed in declaration
	/// order, skipping any that are null.
	/// </summary>
	private void Basic_Destroy()
	{
		if( m_IsDisposed ) return;

		if( __VCL_TMP_Storage != null )
		{
			System.IDisposable DisposableStorage = __VCL_TMP_Storage as System.IDisposable;
			if( DisposableStorage != null )
				DisposableStorage.Dispose();
		}

		if( __m_VCL_CursorSettings != null )
			__m_VCL_CursorSettings.Dispose();

		if( __m_VCL_UnitScale != null )
			__m_VCL_UnitScale.Dispose();

		if( __m_VCL_Min != null )
			__m_VCL_Min.Dispose();

		if( __m_VCL_Max != null )
			__m_VCL_Max.Dispose();

		if( __m_VCL_MaxSample != null )
			__m_VCL_MaxSample.Dispose();

		if( __m_VCL_Zooming != null )
			__m_VCL_Zooming.Dispose();

		if( __m_VCL_DataView != null )
			__m_VCL_DataView.Dispose();
	}

	/// <summary>
	/// base.Dispose(true) sits in a finally block, so the base is released even when a child's
	/// Dispose throws. On the false path, the storage and children are not touched.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				Basic_Destroy();
			}
			finally
			{
				base.Dispose( true );
			}
		}

		else
			base.Dispose( false );
	}

	/// <summary>
	/// Non-null means TicksMode is being held locally rather than in the native object.
	/// Get_Has_Storage reports exactly this condition.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage;
	private Ixvotix.PlotLab.DisplayAxisCursorSettings __m_VCL_CursorSettings;
	private Ixvotix.PlotLab.ScopeXAxisUnitScale __m_VCL_UnitScale;
	private Ixvotix.PlotLab.ScopeAxisValue __m_VCL_Min;
	private Ixvotix.PlotLab.MaxScopeAxisValue __m_VCL_Max;
	private Ixvotix.PlotLab.ScopeMaxSample __m_VCL_MaxSample;
	private Ixvotix.PlotLab.DisplayAxisZoom __m_VCL_Zooming;
	private Ixvotix.PlotLab.DisplayGridDirectionalLinesSettings __m_VCL_DataView;

	/// <summary>
	/// The only value carried here is TicksMode. Whether that slot holds anything is checked with
	/// IsAssigned.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.PlotLab.DisplayAxisTicksMode> TicksMode;

		public __T_VCL_TMP_STORAGE__() {}
	}
}

[System.ComponentModel.Description("Additional scope X Axis collection item.")]
[System.ComponentModel.ToolboxItem(false)]
public class ScopeXAxesCollectionItem : Vcl.VclCollectionItem
{
	/// <summary>
	/// The base update runs first. The old Axis child is then removed and a new default one is
	/// built under "Axis", so the getter returns a different object after each update.
	/// </summary>
	public override void VCLUpdate()
	{
		base.VCLUpdate();
		Remove_VCL_Child( __m_VCL_Axis );
		__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis" );
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("The Axis settings.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.PlotLab.AdditionalScopeXAxis Axis
	{
		get
		{
			return __m_VCL_Axis;
		}

		// As with the axis properties, the assigned value is used to build a new child, and that
		// child is what the getter returns afterwards.
		set
		{
			Remove_VCL_Child( __m_VCL_Axis );
			__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis", value );
		}
	}

	/// <summary>
	/// Asks the Axis child to drop its temporary storage before the base does the same. A null
	/// child is skipped.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Axis?.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public ScopeXAxesCollectionItem(int handle) : base(handle)
	{
		try
		{
			__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// A null other gives a default Axis and returns early. Otherwise the Axis child is built from
	/// other.Axis.
	/// </summary>
	public ScopeXAxesCollectionItem(Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.ScopeXAxesCollectionItem other) : base(container, handle, other)
	{
		try
		{
			if( other == null )
			{
				__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis" );
				return;
			}

			__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis", other.Axis );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ScopeXAxesCollectionItem(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		try
		{
			__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Same as the handle-based copy constructor, but the base is bound by property name.
	/// </summary>
	public ScopeXAxesCollectionItem(Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.ScopeXAxesCollectionItem other) : base(container, property_name, other)
	{
		try
		{
			if( other == null )
			{
				__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis" );
				return;
			}

			__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis", other.Axis );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ScopeXAxesCollectionItem(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		try
		{
			__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ScopeXAxesCollectionItem(Vcl.IVclContainer container) : base(container)
	{
		try
		{
			__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ScopeXAxesCollectionItem()
	{
		try
		{
			__m_VCL_Axis = new AdditionalScopeXAxis( this, "Axis" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// The m_IsDisposed check skips a repeated disposal. The Axis child is disposed only when it is
	/// non-null.
	/// </summary>
	private void Basic_Destroy()
	{
		if( m_IsDisposed ) return;

		if( __m_VCL_Axis != null )
			__m_VCL_Axis.Dispose();
	}

	/// <summary>
	/// The base is disposed in a finally block, so it runs even if disposing Axis throws. The false
	/// path leaves Axis alone.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				Basic_Destroy();
			}
			finally
			{
				base.Dispose( true );
			}
		}

		else
			base.Dispose( false );
	}

	private Ixvotix.PlotLab.AdditionalScopeXAxis __m_VCL_Axis;
}

}
