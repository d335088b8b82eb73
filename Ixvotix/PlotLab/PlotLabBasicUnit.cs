/*
 * Wraps two PlotLab components, a data display toolbar and a scope Y axis, as designer components
 * whose settings live either in a native object reached through a handle or, for the axis, in a
 * local buffer. Each nested setting group, such as Position, Buttons, Min or Max, is a child
 * object that every constructor builds with its owner and property name, from defaults or from a
 * source instance. Each property setter replaces its child instead of editing it. The axis holds
 * Reversed in a temporary buffer while it has no handle or while its container buffers;
 * VCL_PopulateStorage fills that buffer, and VCL_PopulateFromStorage writes it to the native side
 * and drops it. VCL_DestroyIntStorge and Dispose pass from the owner to each child and then to the
 * base class.
 */
namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Toolbar settings object with two child setting groups, Position and Buttons; unlike the axis
	/// below, it keeps no value buffer of its own.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Visual toolbar for the data display components class." )]
	public class DisplayToolBar : BasicDisplayToolBar
	{
		/// <summary>
		/// Queries the own handle before the base restore runs; the returned value is not used
		/// here.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			Get_Own_Handle();
                  
			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// Backing child for Position, created in every constructor with this toolbar as owner and
		/// "Position" as its property name.
		/// </summary>
		ToolBarPosition __m_VCL_Position;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( "Specifies the position of the toolbar." )]
		public ToolBarPosition Position
		{
			get
			{
				return __m_VCL_Position;
			}

			set
			{
				// The current child is detached from this owner before a new one is built from
				// value, so a reference taken from the getter before the set is not the one held
				// afterwards.
				Remove_VCL_Child( __m_VCL_Position );
				__m_VCL_Position = new ToolBarPosition( this, "Position", value );
			}
		}

		/// <summary>
		/// Backing child for Buttons, built the same way as Position under the name "Buttons".
		/// </summary>
		DisplayToolBarButtons __m_VCL_Buttons;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( "Specifies the button settings for the toolbar." )]
		public DisplayToolBarButtons Buttons
		{
			get
			{
				return __m_VCL_Buttons;
			}

			set
			{
				// Same replace pattern as Position: remove the current child, then build a new one
				// that copies from value.
				Remove_VCL_Child( __m_VCL_Buttons );
				__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons", value );
			}
		}
		/// <summary>
		/// Children drop their internal storage before the base does; the null-conditional calls
		/// skip a child that was never created.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Position?.VCL_DestroyIntStorge();
			__m_VCL_Buttons?.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Both children get defaults. If either child constructor throws, the catch calls the base
		/// Dispose(true) directly, not this override, and then rethrows the original exception.
		/// </summary>
		public DisplayToolBar( int handle ) : base( handle )
		{
			try
			{
				__m_VCL_Position = new ToolBarPosition( this, "Position" );
				__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// With a non-null other, each child is built from the matching child of other, so this
		/// toolbar starts with other's Position and Buttons settings.
		/// </summary>
		public DisplayToolBar( Vcl.IVclContainer container, int handle, DisplayToolBar other ) : base( container, handle, other )
		{
			try
			{
				// A null source gives Position and Buttons their defaults.
				if( other == null )
				{
					__m_VCL_Position = new ToolBarPosition( this, "Position" );
					__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons" );
					return;
				}
                  
				// Position is built before Buttons, so if Buttons throws, the catch still runs
				// with Position already assigned.
				__m_VCL_Position = new ToolBarPosition( this, "Position", other.Position );
				__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons", other.Buttons );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Container and handle constructor; both children start from defaults under the same
		/// catch-and-rethrow rule.
		/// </summary>
		public DisplayToolBar( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				__m_VCL_Position = new ToolBarPosition( this, "Position" );
				__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Property-name form of the copy constructor; the child copy rules are the same as in the
		/// handle form.
		/// </summary>
		public DisplayToolBar( Vcl.IVclContainer container, string property_name, DisplayToolBar other ) : base( container, property_name, other )
		{
			try
			{
				if( other == null )
				{
					__m_VCL_Position = new ToolBarPosition( this, "Position" );
					__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons" );
					return;
				}
                  
				__m_VCL_Position = new ToolBarPosition( this, "Position", other.Position );
				__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons", other.Buttons );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Defaults for both children, bound to the container under the given property name.
		/// </summary>
		public DisplayToolBar( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				__m_VCL_Position = new ToolBarPosition( this, "Position" );
				__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Container-only constructor; both children take defaults.
		/// </summary>
		public DisplayToolBar( Vcl.IVclContainer container ) : base( container )
		{
			try
			{
				__m_VCL_Position = new ToolBarPosition( this, "Position" );
				__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Parameterless constructor for the designer; both children take defaults.
		/// </summary>
		public DisplayToolBar()
		{
			try
			{
				__m_VCL_Position = new ToolBarPosition( this, "Position" );
				__m_VCL_Buttons = new DisplayToolBarButtons( this, "Buttons" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Children are disposed only on an explicit dispose and only while m_IsDisposed is false.
		/// The finally makes the base dispose run even if a child's Dispose throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if( !m_IsDisposed )
					{
						if( __m_VCL_Position != null )
							__m_VCL_Position.Dispose();
                        
						if( __m_VCL_Buttons != null )
							__m_VCL_Buttons.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
      			base.Dispose( false );
		}	}

	/// <summary>
	/// Axis settings object with six child setting groups and one plain value, Reversed, which is
	/// held in __VCL_TMP_Storage__ whenever that buffer exists; Get_Has_Storage reports whether it
	/// does.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Scope X Axis abstract base class." )]
	public class BasicScopeYAxis : DisplayYAxis
	{
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Makes sure a buffer exists before the base call. A new buffer takes the current Reversed
		/// only if a handle exists. The getter reads the native property here because the field
		/// stays null until the local buffer is stored afterwards. An existing buffer is left as
		/// is, so repeated calls do not overwrite buffered values.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
            if( __VCL_TMP_Storage__ == null )
            {
				var storage = new __T_VCL_TMP_STORAGE__();

				if( Get_Own_Handle() != 0 )
				{
                    // Example: the native property reads 1, so the getter returns true and the
                    // slot holds true; without a handle nothing is assigned and the slot stays
                    // unset.
                    storage.Reversed.Set( Reversed );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		/// <summary>
		/// One slot per buffered property; the write-back code copies a slot only when its
		/// IsAssigned reports true.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Reversed;
		}
			
		/// <summary>
		/// Null means Reversed is read and written through the native handle; non-null means both
		/// go through this buffer.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		/// <summary>
		/// Write-back runs only when there is both a handle and a buffer. The field is cleared
		/// before Reversed is assigned, so the setter finds no buffer and sends the value through
		/// VCL_SetIntegerProperty. Clearing it afterwards would put the value back into the buffer
		/// being dropped.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				var storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
					// Only an assigned slot is written, so a buffer that was created but never set
					// leaves the native value as it was.
					if( storage.Reversed.IsAssigned() )
						Reversed = storage.Reversed.Get();
                                    
				(storage as System.IDisposable)?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// Child for the lower axis bound; like every child of this axis, the setter replaces it as
		/// a whole.
		/// </summary>
		BasicScopeAxisValue __m_VCL_Min;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies the Minimal value shown on the axis if the AutoScale is not set to true." )]
		[System.ComponentModel.DefaultValue( -1000 )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		public BasicScopeAxisValue Min
		{
			get
			{
				return __m_VCL_Min;
			}

			set
			{
				// The current Min child is detached before a copy is built from value, so the
				// getter returns a new object after each set.
				Remove_VCL_Child( __m_VCL_Min );
				__m_VCL_Min = new BasicScopeAxisValue( this, "Min", value );
			}
		}

		BasicScopeAxisValue __m_VCL_Max;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies the Maximal value shown on the axis if the AutoScale is not set to true." )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		public BasicScopeAxisValue Max
		{
			get
			{
				return __m_VCL_Max;
			}

			set
			{
				// Same replace pattern for Max, under the property name "Max".
				Remove_VCL_Child( __m_VCL_Max );
				__m_VCL_Max = new BasicScopeAxisValue( this, "Max", value );
			}
		}

		ScopeAutoScaling __m_VCL_AutoScaling;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies how the axis will auto scale." )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		public ScopeAutoScaling AutoScaling
		{
			get
			{
				return __m_VCL_AutoScaling;
			}

			set
			{
				// AutoScaling is replaced, not edited: remove, then rebuild from value.
				Remove_VCL_Child( __m_VCL_AutoScaling );
				__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling", value );
			}
		}

		DisplayAxisCursorSettings __m_VCL_CursorSettings;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies the behavior of the cursors for the axis." )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		public DisplayAxisCursorSettings CursorSettings
		{
			get
			{
				return __m_VCL_CursorSettings;
			}

			set
			{
				// Same replace pattern for CursorSettings.
				Remove_VCL_Child( __m_VCL_CursorSettings );
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings", value );
			}
		}

		DisplayAxisZoom __m_VCL_Zooming;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( "Specifies the behavior of the axis zooming." )]
		public DisplayAxisZoom Zooming
		{
			get
			{
				return __m_VCL_Zooming;
			}

			set
			{
				// Same replace pattern for Zooming.
				Remove_VCL_Child( __m_VCL_Zooming );
				__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming", value );
			}
		}

		DisplayGridDirectionalLinesSettings __m_VCL_DataView;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( "Specifies the way the axis lines will be drawn in the data view." )]
		public DisplayGridDirectionalLinesSettings DataView
		{
			get
			{
				return __m_VCL_DataView;
			}

			set
			{
				// Same replace pattern for DataView.
				Remove_VCL_Child( __m_VCL_DataView );
				__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView", value );
			}
		}

		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( "Specifies reversed Axis." )]
		public bool Reversed
		{
			// Lookup order: the buffer wins whenever it exists, even if a handle is also present.
			// Otherwise the native integer is read and any non-zero value counts as true, so 2
			// gives true. With neither a buffer nor a handle the result is false.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Reversed.Get();
                        
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Reversed" ) != 0;
                  		else
					return false;
			}

			// With no handle, a buffer is created on demand so the value is kept. With a buffer,
			// the value goes there. Only with a handle and no buffer is it sent to the native side
			// as 1 or 0. Example: setting true on an axis with no handle creates the buffer and
			// stores true, and VCL_PopulateFromStorage later writes it out.
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                  
				if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Reversed.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Reversed", value ? 1 : 0 );
			}
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public override Vcl.VclBinaryData InternalData
		{
			get
			{
				return fBinaryData;
			}

			// The object is stored as given and takes this axis as owner when it is non-null; null
			// clears the field without any owner call.
			set
			{
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );
			}
		}

		/// <summary>
		/// Zoom calls act on the native axis at once through the own handle and bypass the
		/// temporary buffer.
		/// </summary>
		public void ZoomBy( double AValue, bool SaveHistory )
		{
			Ixvotix.PlotLab.Native.TSLBasicScopeYAxis.ZoomBy( Get_Own_Handle(), AValue, SaveHistory );
		}

		/// <summary>
		/// Calls the native overload that takes no SaveHistory argument.
		/// </summary>
		public void ZoomBy( double AValue )
		{
			Ixvotix.PlotLab.Native.TSLBasicScopeYAxis.ZoomBy( Get_Own_Handle(), AValue );
		}

		/// <summary>
		/// Zooms the native axis to an explicit range, passed as AMin then AMax.
		/// </summary>
		public void ZoomTo( double AMin, double AMax, bool SaveHistory ) 
		{
			Ixvotix.PlotLab.Native.TSLBasicScopeYAxis.ZoomTo( Get_Own_Handle(), AMin, AMax, SaveHistory );
		}

		public void ZoomTo( double AMin, double AMax ) 
		{
			Ixvotix.PlotLab.Native.TSLBasicScopeYAxis.ZoomTo( Get_Own_Handle(), AMin, AMax );
		}

		/// <summary>
		/// Data-range variant of ZoomTo; the arguments go to the native side unchanged.
		/// </summary>
		public void ZoomToData( double AMin, double AMax, bool SaveHistory ) 
		{
			Ixvotix.PlotLab.Native.TSLBasicScopeYAxis.ZoomToData( Get_Own_Handle(), AMin, AMax, SaveHistory );
		}

		public void ZoomToData( double AMin, double AMax ) 
		{
			Ixvotix.PlotLab.Native.TSLBasicScopeYAxis.ZoomToData( Get_Own_Handle(), AMin, AMax );
		}

		/// <summary>
		/// The local buffer is dropped first, then each child's, then the base's; a null child is
		/// skipped.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
            // After the field is cleared, later reads of Reversed fall through to the native
            // handle or to false.
            if( __VCL_TMP_Storage__ != null )
            {
				(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
				__VCL_TMP_Storage__ = null;
			}

			__m_VCL_Min?.VCL_DestroyIntStorge();
			__m_VCL_Max?.VCL_DestroyIntStorge();
			__m_VCL_AutoScaling?.VCL_DestroyIntStorge();
			__m_VCL_CursorSettings?.VCL_DestroyIntStorge();
			__m_VCL_Zooming?.VCL_DestroyIntStorge();
			__m_VCL_DataView?.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Handle-only constructor: unlike the container constructors, it never creates a buffer.
		/// </summary>
		public BasicScopeYAxis( int handle ) : base( handle )
		{
			try
			{
				__m_VCL_Min = new BasicScopeAxisValue( this, "Min" );
				__m_VCL_Max = new BasicScopeAxisValue( this, "Max" );
				__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling" );
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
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
		/// The buffer is created first when the container buffers, so the Reversed copied below
		/// lands in this buffer and not in the native object.
		/// </summary>
		public BasicScopeYAxis( Vcl.IVclContainer container, int handle, BasicScopeYAxis other ) : base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                  
				// A null source gives every child its defaults.
				if( other == null )
				{
					__m_VCL_Min = new BasicScopeAxisValue( this, "Min" );
					__m_VCL_Max = new BasicScopeAxisValue( this, "Max" );
					__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling" );
					__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
					__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
					__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
					return;
				}
                  
				__m_VCL_Min = new BasicScopeAxisValue( this, "Min", other.Min );
				__m_VCL_Max = new BasicScopeAxisValue( this, "Max", other.Max );
				__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling", other.AutoScaling );
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings", other.CursorSettings );
				__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming", other.Zooming );
				__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView", other.DataView );
                  
				// Reversed is copied from other's buffer only when it is assigned there. If other
				// has no buffer, the value is read through other's getter when other reports
				// storage or owns a handle. Otherwise this axis keeps its default.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Reversed.IsAssigned() )
						Reversed = other.__VCL_TMP_Storage__.Reversed.Get();
				}
				else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
					Reversed = other.Reversed;
                            
				// Passes other's InternalData object to this axis's setter, which calls
				// SetOwner(this) on it when it is non-null.
				InternalData = other.InternalData;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Buffers only when the container does; all six children start from defaults.
		/// </summary>
		public BasicScopeYAxis( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                  
				__m_VCL_Min = new BasicScopeAxisValue( this, "Min" );
				__m_VCL_Max = new BasicScopeAxisValue( this, "Max" );
				__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling" );
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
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
		/// Property-name form of the copy constructor, with the same buffer, child and Reversed
		/// copy rules as the handle form.
		/// </summary>
		public BasicScopeYAxis( Vcl.IVclContainer container, string property_name, BasicScopeYAxis other ) : base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                  
				if( other == null )
				{
					__m_VCL_Min = new BasicScopeAxisValue( this, "Min" );
					__m_VCL_Max = new BasicScopeAxisValue( this, "Max" );
					__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling" );
					__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
					__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming" );
					__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView" );
					return;
				}
                  
				__m_VCL_Min = new BasicScopeAxisValue( this, "Min", other.Min );
				__m_VCL_Max = new BasicScopeAxisValue( this, "Max", other.Max );
				__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling", other.AutoScaling );
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings", other.CursorSettings );
				__m_VCL_Zooming = new DisplayAxisZoom( this, "Zooming", other.Zooming );
				__m_VCL_DataView = new DisplayGridDirectionalLinesSettings( this, "DataView", other.DataView );
                  
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Reversed.IsAssigned() )
						Reversed = other.__VCL_TMP_Storage__.Reversed.Get();
				}
				else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
					Reversed = other.Reversed;
                            
				InternalData = other.InternalData;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Buffers when the container does; the children are bound under the given property name
		/// with defaults.
		/// </summary>
		public BasicScopeYAxis( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                  
				__m_VCL_Min = new BasicScopeAxisValue( this, "Min" );
				__m_VCL_Max = new BasicScopeAxisValue( this, "Max" );
				__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling" );
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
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
		/// Container-only constructor; the buffer follows the container, and the children take
		/// defaults.
		/// </summary>
		public BasicScopeYAxis( Vcl.IVclContainer container ) : base( container )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                  
				__m_VCL_Min = new BasicScopeAxisValue( this, "Min" );
				__m_VCL_Max = new BasicScopeAxisValue( this, "Max" );
				__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling" );
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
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
		/// Always starts with a buffer, so a Reversed set before any handle exists is held locally
		/// until VCL_PopulateFromStorage.
		/// </summary>
		public BasicScopeYAxis()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                  
				__m_VCL_Min = new BasicScopeAxisValue( this, "Min" );
				__m_VCL_Max = new BasicScopeAxisValue( this, "Max" );
				__m_VCL_AutoScaling = new ScopeAutoScaling( this, "AutoScaling" );
				__m_VCL_CursorSettings = new DisplayAxisCursorSettings( this, "CursorSettings" );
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
		/// The buffer is disposed first, then the six children in declaration order, guarded by
		/// m_IsDisposed. The finally runs the base dispose even if one of them throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if( !m_IsDisposed )
					{
	                    if( __VCL_TMP_Storage__ != null )
							(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
                      
						if( __m_VCL_Min != null )
							__m_VCL_Min.Dispose();
                        
						if( __m_VCL_Max != null )
							__m_VCL_Max.Dispose();
                        
						if( __m_VCL_AutoScaling != null )
							__m_VCL_AutoScaling.Dispose();
                        
						if( __m_VCL_CursorSettings != null )
							__m_VCL_CursorSettings.Dispose();
                        
						if( __m_VCL_Zooming != null )
							__m_VCL_Zooming.Dispose();
                        
						if( __m_VCL_DataView != null )
							__m_VCL_DataView.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
      			base.Dispose( false );
		}	}

}
