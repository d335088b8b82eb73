/*
 * DisplayAxis is a plot axis component that either stays bound to a live native object through its
 * own handle or, while no handle exists, keeps its Color in a private temporary storage object.
 * VCL_PopulateStorage captures the native color into that storage, VCL_PopulateFromStorage pushes
 * it back once a handle exists, and VCL_DestroyIntStorge discards it without applying it. The
 * Color accessors route each read and write to storage when it exists and to the native property
 * otherwise. Child settings objects (format, font, toolbar, button, label, channel list) are built
 * in every constructor, rebuilt by property setters, and disposed or reset together with the axis.
 */
namespace Ixvotix.PlotLab
{

//---------------------------------------------------------------------------
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Basic abstract class for visual data axis.")]
public class DisplayAxis : TrackingOptionalAxis
{
	/// <summary>
	/// Combined multicast delegate of all CustomLabel handlers; the dispatcher below is handed the
	/// whole combined delegate after each add or remove.
	/// </summary>
	private CustomAxisLabelEvent __m_VCL_OnCustomLabel;
	/// <summary>
	/// Bridges the CustomLabel handlers to the native "OnCustomLabel" event of the object behind
	/// the own handle.
	/// </summary>
	private Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_ __m_VCL_OnCustomLabelDispatch;
	/// <summary>
	/// Non-null only while the axis is in storage mode; its presence alone decides whether Color is
	/// read and written here or on the native object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	private AxisFormat __m_VCL_Format;
	private Vcl.VclFont __m_VCL_Font;
	private AxisToolBar __m_VCL_ToolBar;
	private ViewButtonSettings __m_VCL_Button;
	private DisplayTitleLabel __m_VCL_AxisLabel;
	private AssociatedChannelLinkList __m_VCL_AssociatedChannels;

		/// <summary>
		/// Storage mode means exactly that the temporary storage object exists.
		/// </summary>
		override public bool Get_Has_Storage()
	{
		return (__VCL_TMP_Storage__ != null);
	}

	/// <summary>
	/// An existing storage object is kept as it is, so a second call does not overwrite values
	/// already held there.
	/// </summary>
	override public void VCL_PopulateStorage( bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
		__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				// The field is still null here, so the Color getter reads the native value rather
				// than the new, empty storage.
				storage.Color.Set( Color );
			}

		// The field is assigned only after the color is captured; when there is no handle, the
		// color slot stays unassigned.
		__VCL_TMP_Storage__ = storage;
		}

		// The base class then saves its own state, after this class has saved its own.
		base.VCL_PopulateStorage(InvalidateHandle);

	}


	/// <summary>
	/// Nothing in this class is restored unless a native handle exists; the base restore runs in
	/// either case.
	/// </summary>
	override public void VCL_PopulateFromStorage()
	{

		if( Get_Own_Handle() != 0 )
		{
			// The old channel list is detached first, and then passed to the replacement, which is
			// bound to the native channel collection.
			Remove_VCL_Child( __m_VCL_AssociatedChannels );
			__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, Native.TSLDisplayAxis.GetVC_AssociatedChannels( Get_Own_Handle() ), __m_VCL_AssociatedChannels )	;

			if( __VCL_TMP_Storage__ != null )
			{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			// Storage is cleared before Color is assigned so the setter takes its native branch;
			// if the field were still set, the value would be written back into the storage being
			// discarded.
			__VCL_TMP_Storage__ = null;

				// Only a color that was actually set is applied, so an axis whose color was never
				// changed keeps its native value.
				if( storage.Color.IsAssigned() )
				{
					Color = storage.Color.Get();
				}

		if( storage is System.IDisposable ) (( System.IDisposable )storage).Dispose();
			}


			// The dispatcher receives the current handle and the handlers gathered so far, so
			// handlers added in storage mode are tied to the native event.
			__m_VCL_OnCustomLabelDispatch.CheckReff( Get_Own_Handle(), "OnCustomLabel", __m_VCL_OnCustomLabel );

		}
		
		base.VCL_PopulateFromStorage();

	}

	
		/// <summary>
		/// With Value true, the managed cleanup in the private Dispose runs first, and the finally
		/// block makes sure base.Dispose(true) still runs if that cleanup throws.
		/// </summary>
		protected override void Dispose( bool Value )
	{
		if(	Value )
		{
			try
			{
				Dispose();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		{
				// With Value false, the members of this class are left alone and only the base is
				// told to release.
				base.Dispose( false );
		}
	}

	//---------------------------------------------------------------------------
	[System.ComponentModel.Description("Occurs when a label is in about to be painted.")]
	public event CustomAxisLabelEvent CustomLabel
	{
		// Each change passes the full combined delegate, not only the added handler, so the
		// dispatcher always sees the complete current list.
		add
		{
				__m_VCL_OnCustomLabel = ( CustomAxisLabelEvent ) System.Delegate.Combine( __m_VCL_OnCustomLabel, value );
			__m_VCL_OnCustomLabelDispatch.AddReff( Get_Own_Handle(), "OnCustomLabel", __m_VCL_OnCustomLabel );
		}

		remove
		{
				// Removing the last handler leaves the field null, and that null is what
				// RemoveReff receives.
				__m_VCL_OnCustomLabel = ( CustomAxisLabelEvent ) System.Delegate.Remove( __m_VCL_OnCustomLabel, value );
			__m_VCL_OnCustomLabelDispatch.RemoveReff( Get_Own_Handle(), "OnCustomLabel", __m_VCL_OnCustomLabel );
		}
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the format of the axis labels.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor))]
	public AxisFormat Format
	{
		get
		{
			return __m_VCL_Format;
		}

		// The assigned object itself is not stored; the old child is detached and a new one is
		// built under this axis and the property name, with value passed in.
		set
		{
			Remove_VCL_Child( __m_VCL_Format );
			__m_VCL_Format = new AxisFormat( this, "Format", value ) ;
		}
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the font for the axis values.")]
	public Vcl.VclFont Font
	{
		get
		{
			return __m_VCL_Font;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_Font );
			__m_VCL_Font = new Vcl.VclFont( this, "Font", value ) ;
		}
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the behavior of the axis toolbar.")]
	public AxisToolBar ToolBar
	{
		get
		{
			return __m_VCL_ToolBar;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_ToolBar );
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar", value ) ;
		}
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the appearance and the behavior of the Axis button.")]
	[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	public ViewButtonSettings Button
	{
		get
		{
			return __m_VCL_Button;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_Button );
			__m_VCL_Button = new ViewButtonSettings( this, "Button", value ) ;
		}
	}

	/// <summary>
	/// The declared type is DisplayLabel, but the setter always builds a DisplayTitleLabel, so the
	/// getter returns that subtype.
	/// </summary>
	[System.ComponentModel.Description("Specifies the appearance of the axis label.")]
	[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public DisplayLabel AxisLabel
	{
		get
		{
			return __m_VCL_AxisLabel;
		}

		set
		{
			Remove_VCL_Child( __m_VCL_AxisLabel );
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel", value ) ;
		}
	}

	[System.ComponentModel.Description("List of channels associated with the axis.")]
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public AssociatedChannelLinkList AssociatedChannels
	{
		// Read-only; the list is replaced only by the constructors and VCL_PopulateFromStorage.
		get
		{
			return __m_VCL_AssociatedChannels;
		}
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the color for the axis ticks.")]
	[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.White )]
	[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	public System.Drawing.Color Color
	{
		get
		{
			// White is the fallback whenever neither storage nor a handle exists, which matches
			// the declared DefaultValue.
			System.Drawing.Color Result = System.Drawing.Color.White;
			if( __VCL_TMP_Storage__ != null )
			{
				// In storage mode the value comes from the slot even when it was never set, so
				// what it returns depends on how the slot handles an unassigned value.
				Result = __VCL_TMP_Storage__.Color.Get();
			}
			else
			if( Get_Own_Handle() != 0 )
			{
				// The native integer color is converted through the VCL color mapping.
				Result = Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "Color" ) );
			}
			else
			{
				Result = System.Drawing.Color.White;
			}

			return Result;
		}

		set
		{
			// Setting Color before a handle exists creates storage on demand, so the value is kept
			// until VCL_PopulateFromStorage applies it.
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Color.Set( value );
			}
			else
			{
				// Only reached with a handle and no storage: the color is converted to its VCL
				// integer form and written straight to the native property.
				int vclColor = Vcl.Native.Access.GetVCLColor(value);
				Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "Color", vclColor );
			}
		}
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Description("Current Max value in the axis.")]
	public double CurrentMax
	{
		// Read live from the native axis on each access and never cached or stored.
		get
		{
			return Native.TSLDisplayAxis.GetCurrentMax( this.Get_Own_Handle() );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Description("Current Min value in the axis.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public double CurrentMin
	{
		get
		{
			return Native.TSLDisplayAxis.GetCurrentMin( this.Get_Own_Handle() );
		}
	}

	/// <summary>
	/// Forwarded directly to the native axis with no storage fallback.
	/// </summary>
	public void SetTickText( string AValue)
	{
		Native.TSLDisplayAxis.SetTickText( this.Get_Own_Handle(), AValue );
	}

	/// <summary>
	/// Drops stored values without applying them, then cascades the same reset to every child and
	/// finally to the base.
	/// </summary>
	override public void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable ) (( System.IDisposable )__VCL_TMP_Storage__).Dispose();
			__VCL_TMP_Storage__ = null;
		}

		// A null child is skipped.
		__m_VCL_Format?.VCL_DestroyIntStorge();
		__m_VCL_Font?.VCL_DestroyIntStorge();
		__m_VCL_ToolBar?.VCL_DestroyIntStorge();
		__m_VCL_Button?.VCL_DestroyIntStorge();
		__m_VCL_AxisLabel?.VCL_DestroyIntStorge();
		__m_VCL_AssociatedChannels?.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public
		DisplayAxis( int handle ) : base(handle)
	{
		// If any child cannot be built, the instance is disposed through the base before the
		// exception is rethrown.
		try
		{
			__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_( this );
			__m_VCL_Format = new AxisFormat( this, "Format" ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font" ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar" ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button" ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel" ) ;
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, Native.TSLDisplayAxis.GetVC_AssociatedChannels( Get_Own_Handle() )) ;
					
			}
			else
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, 0 ) ;
			}
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	}

	/// <summary>
	/// Copy-style constructor: settings come from other, and storage is created only when the
	/// container is itself in storage mode.
	/// </summary>
	public DisplayAxis(Vcl.IVclContainer container, int handle,
				  DisplayAxis other) : base(container, handle, other)
	{
		try
		{
			if( container.Get_Has_Storage() )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
		
			__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_( this );
			// With no source instance, the child objects and channel list are made with their
			// defaults.
			if( other == null )
			{
			__m_VCL_Format = new AxisFormat( this, "Format" ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font" ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar" ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button" ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel" ) ;
			if( Get_Own_Handle() != 0 )
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, Native.TSLDisplayAxis.GetVC_AssociatedChannels( Get_Own_Handle())) ;
			else
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, 0 ) ;
			return;
			}
			// Each child is built from the matching child of other, passed as its third argument.
			__m_VCL_Format = new AxisFormat( this, "Format", other.Format ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar", other.ToolBar ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button", other.Button ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel", other.AxisLabel ) ;
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, Native.TSLDisplayAxis.GetVC_AssociatedChannels( Get_Own_Handle()), other.AssociatedChannels) ;
					
			}
			else
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, 0,  other.AssociatedChannels) ;
			}

			// If other holds storage, only a color explicitly set there is copied, and the method
			// returns without reading any native value from other.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						Color = other.__VCL_TMP_Storage__.Color.Get();
				// When other has neither storage nor a handle, no color is available, so this axis
				// keeps its default.
				return;
			}
			else
			if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
				return;

			// Here other is handle-backed, so its native color is read; the setter places it in
			// this axis's storage or native property according to this axis's own mode.
			Color = other.Color;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}


	}

	public DisplayAxis( Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		try
		{
			if( container.Get_Has_Storage() )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
		
			__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_( this );
			__m_VCL_Format = new AxisFormat( this, "Format" ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font" ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar" ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button" ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel" ) ;
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, Native.TSLDisplayAxis.GetVC_AssociatedChannels( Get_Own_Handle())) ;
					
			}
			else
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, 0 ) ;
			}
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	}

	/// <summary>
	/// Same copy sequence as the handle-based copy constructor, but the base binds this axis by
	/// property name inside the container.
	/// </summary>
	public DisplayAxis(Vcl.IVclContainer container, string property_name,
				  DisplayAxis other) : base(container, property_name, other)
	{
		try
		{
			if( container.Get_Has_Storage() )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
		
			__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_( this );
			if( other == null )
			{
			__m_VCL_Format = new AxisFormat( this, "Format" ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font" ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar" ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button" ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel" ) ;
			if( Get_Own_Handle() != 0 )
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, Native.TSLDisplayAxis.GetVC_AssociatedChannels( Get_Own_Handle())) ;
			else
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, 0 ) ;
			return;
			}
			__m_VCL_Format = new AxisFormat( this, "Format", other.Format ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar", other.ToolBar ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button", other.Button ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel", other.AxisLabel ) ;
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, Native.TSLDisplayAxis.GetVC_AssociatedChannels( Get_Own_Handle()), other.AssociatedChannels) ;
					
			}
			else
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, 0, other.AssociatedChannels) ;
			}

			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						Color = other.__VCL_TMP_Storage__.Color.Get();
				return;
			}
			else
			if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
				return;

			Color = other.Color;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}


	}

	public DisplayAxis( Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		try
		{
			if( container.Get_Has_Storage() )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
		
			__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_( this );
			__m_VCL_Format = new AxisFormat( this, "Format" ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font" ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar" ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button" ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel" ) ;
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, Native.TSLDisplayAxis.GetVC_AssociatedChannels( Get_Own_Handle())) ;
					
			}
			else
			{
				__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this, 0 ) ;
			}
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	}

	/// <summary>
	/// With only a container, the channel list is built without a native collection handle.
	/// </summary>
	public DisplayAxis( Vcl.IVclContainer container) : base(container)
	{
		try
		{
			if( container.Get_Has_Storage() )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
		
			__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_( this );
			__m_VCL_Format = new AxisFormat( this, "Format" ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font" ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar" ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button" ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel" ) ;
			__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this )	;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	}

	public DisplayAxis() : base()
	{
		try
		{
			// Storage is created here regardless of any container, so colors set right after
			// construction are held until a handle exists.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_( this );
			__m_VCL_Format = new AxisFormat( this, "Format" ) ;
			__m_VCL_Font = new Vcl.VclFont( this, "Font" ) ;
			__m_VCL_ToolBar = new AxisToolBar( this, "ToolBar" ) ;
			__m_VCL_Button = new ViewButtonSettings( this, "Button" ) ;
			__m_VCL_AxisLabel = new DisplayTitleLabel( this, "AxisLabel" ) ;
			__m_VCL_AssociatedChannels = new AssociatedChannelLinkList( this )	;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	}

	/// <summary>
	/// Guarded by m_IsDisposed, so repeated disposal does nothing; storage is disposed but not
	/// nulled here.
	/// </summary>
	private new void Dispose(  )
	{
		if( m_IsDisposed )
			return;
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable ) (( System.IDisposable )__VCL_TMP_Storage__).Dispose();
		}

		// Clears the native event registrations for this handle before the children are disposed.
		__m_VCL_OnCustomLabelDispatch.ClearReff( Get_Own_Handle(), "OnCustomLabel" );
		if( __m_VCL_Format != null ) __m_VCL_Format.Dispose();
		if( __m_VCL_Font != null ) __m_VCL_Font.Dispose();
		if( __m_VCL_ToolBar != null ) __m_VCL_ToolBar.Dispose();
		if( __m_VCL_Button != null ) __m_VCL_Button.Dispose();
		if( __m_VCL_AxisLabel != null ) __m_VCL_AxisLabel.Dispose();
		if( __m_VCL_AssociatedChannels != null ) __m_VCL_AssociatedChannels.Dispose();
	}

	/// <summary>
	/// Holds values set while the axis has no native handle; each slot records whether it was
	/// assigned, so only explicitly set values are applied later.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage< System.Drawing.Color > Color;
	};
}
//---------------------------------------------------------------------------
}
