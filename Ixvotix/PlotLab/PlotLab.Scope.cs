/*
 * Wraps a native scope plot object, reached through a handle, as a .NET designer component. It
 * exposes the plot's orientation, a per-channel sample limit, seven child collections, one
 * mouse-label event and a few native calls. While the control has no handle of its own, Vertical
 * and SizeLimit are parked in a private storage object. VCL_PopulateStorage copies live values
 * into that storage, and VCL_PopulateFromStorage writes them back once a handle exists.
 * _VCL_InitializeDefaults opens the native object, copies its color into BackColor, builds the
 * event dispatcher and the collections, then hands over to the base class. ScopeLayer reuses all
 * of this but opens a different native class name.
 */
using Vcl;



namespace Ixvotix.PlotLab
{

///<summary>
///Visible Scope/Plot component for representing floating point data.
///</summary>
	[System.ComponentModel.TypeConverterAttribute(typeof(VCLCopmonentConverter))]
	[System.ComponentModel.Designer(typeof(Ixvotix.Design.PlotLabBasic.LocalControlDesigner))]
	[System.Drawing.ToolboxBitmap(typeof(Scope))]
	[System.ComponentModel.Description("Visible Scope/Plot component for representing floating point data.")]
	[System.ComponentModel.ToolboxItem(true)]
	public class Scope: Ixvotix.PlotLab.DataChart
	{
		/// <summary>
		/// Returns the fixed value 1 to the base class; ScopeLayer overrides it with the same
		/// value.
		/// </summary>
		protected override int GetIntColorType()
		{
			return 1;
		}
		public override bool Get_Has_Storage()
		{
			// True only while values are parked in the temporary storage rather than on the native
			// object.
			return (__VCL_TMP_Storage__ != null);
		}
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			// Creates the storage at most once, so values already parked by the setters before a
			// handle existed are kept rather than overwritten.
			if( __VCL_TMP_Storage__ ==  null )
			{
				__T_VCL_TMP_STORAGE__ TmpStorage = new  __T_VCL_TMP_STORAGE__();
				// Captures the live native values only when a handle exists; without one, the new
				// storage holds no captured values.
				if( this.Get_Own_Handle() != 0 )
				{
					TmpStorage.Vertical.Set(Vertical);
					TmpStorage.SizeLimit.Set(SizeLimit);
				}
				__VCL_TMP_Storage__ = TmpStorage;
			}
			// The base class parks its own properties after this class's values have been
			// captured.
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			// Nothing is restored until a native handle exists; until then the storage stays in
			// place and the setters keep writing into it.
			if( this.Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ TmpStorage = __VCL_TMP_Storage__;
					// The field is cleared before the assignments below because the Vertical and
					// SizeLimit setters write into storage whenever it is non-null. With it
					// cleared, those writes go to the native object instead of back into the
					// storage.
					__VCL_TMP_Storage__ = null;
					// Only values that were actually set are written back. For example, if only
					// Vertical = true was set before the handle existed, the native Vertical
					// becomes 1 and the native SizeLimit keeps its own value.
					if( TmpStorage.Vertical.IsAssigned() )
					{
						Vertical = TmpStorage.Vertical.Get();
					}
					if( TmpStorage.SizeLimit.IsAssigned() )
					{
						SizeLimit = TmpStorage.SizeLimit.Get();
					}
					if( (TmpStorage as System.IDisposable) != null )
					{
						((System.IDisposable)TmpStorage).Dispose();
					}
				}
				// Re-registers the current CustomMouseHitLabel chain against the handle, since
				// handlers added while Get_Own_Handle() was 0 were passed that 0 handle.
				__m_VCL_OnCustomMouseHitLabelDispatch.CheckReff(this.Get_Own_Handle(), "OnCustomMouseHitLabel", __m_VCL_OnCustomMouseHitLabel);
			}
			base.VCL_PopulateFromStorage();
		}
		// Events
///<summary>
///Occurs when the mouse hit label is in about to be painted.
///</summary>
		[System.ComponentModel.Description("Occurs when the mouse hit label is in about to be painted.")]
		public event CustomMouseLabelEvent CustomMouseHitLabel
		{
			add
			{
				// The whole combined chain, not just the new handler, is passed to AddReff under
				// the name OnCustomMouseHitLabel.
				__m_VCL_OnCustomMouseHitLabel = (CustomMouseLabelEvent)System.Delegate.Combine(__m_VCL_OnCustomMouseHitLabel, value);
				__m_VCL_OnCustomMouseHitLabelDispatch.AddReff(this.Get_Own_Handle(), "OnCustomMouseHitLabel", __m_VCL_OnCustomMouseHitLabel);
			}
			remove
			{
				// Delegate.Remove yields null once the last handler is gone, and that remaining
				// chain is what RemoveReff receives.
				__m_VCL_OnCustomMouseHitLabel = (CustomMouseLabelEvent)System.Delegate.Remove(__m_VCL_OnCustomMouseHitLabel, value);
				__m_VCL_OnCustomMouseHitLabelDispatch.RemoveReff(this.Get_Own_Handle(), "OnCustomMouseHitLabel", __m_VCL_OnCustomMouseHitLabel);
			}
		}
		
		// Properties
///<summary>
///Collection of marker groups.
///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Collection of marker groups.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public Ixvotix.PlotLab.ScopeMarkerGroups MarkerGroups
		{
			get
			{
				return __m_VCL_MarkerGroups;
			}
			set
			{
				// The previous collection is detached from this control before a new one is built
				// from value under the name MarkerGroups. Every collection property below uses the
				// same replace pattern.
				Remove_VCL_Child(__m_VCL_MarkerGroups);
				__m_VCL_MarkerGroups = new  ScopeMarkerGroups(this, "MarkerGroups", value);
			}
		}
///<summary>
///Collection of display zones.
///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Collection of display zones.")]
		public Ixvotix.PlotLab.DisplayZones Zones
		{
			get
			{
				return __m_VCL_Zones;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_Zones);
				__m_VCL_Zones = new  DisplayZones(this, "Zones", value);
			}
		}
///<summary>
///Collection of display elliptic zones.
///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Collection of display elliptic zones.")]
		public Ixvotix.PlotLab.DisplayEllipticZones Ellipses
		{
			get
			{
				return __m_VCL_Ellipses;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_Ellipses);
				__m_VCL_Ellipses = new  DisplayEllipticZones(this, "Ellipses", value);
			}
		}
///<summary>
///Collection of scope channels.
///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Collection of scope channels.")]
		public Ixvotix.PlotLab.ScopeChannels Channels
		{
			get
			{
				return __m_VCL_Channels;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_Channels);
				__m_VCL_Channels = new  ScopeChannels(this, "Channels", value);
			}
		}
///<summary>
///Collection of measurement cursors.
///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Collection of measurement cursors.")]
		public Ixvotix.PlotLab.DisplayCursors Cursors
		{
			get
			{
				return __m_VCL_Cursors;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_Cursors);
				__m_VCL_Cursors = new  DisplayCursors(this, "Cursors", value);
			}
		}
///<summary>
///Collection of measurement cursor links.
///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Collection of measurement cursor links.")]
		public Ixvotix.PlotLab.DisplayCursorLinks CursorLinks
		{
			get
			{
				return __m_VCL_CursorLinks;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_CursorLinks);
				__m_VCL_CursorLinks = new  DisplayCursorLinks(this, "CursorLinks", value);
			}
		}
///<summary>
///Collection of scope channel links.
///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Collection of scope channel links.")]
		public Ixvotix.PlotLab.DisplayChannelLinks ChannelLinks
		{
			get
			{
				return __m_VCL_ChannelLinks;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_ChannelLinks);
				__m_VCL_ChannelLinks = new  DisplayChannelLinks(this, "ChannelLinks", value);
			}
		}
///<summary>
///Specifies the Scope orientation.
///</summary>
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies the Scope orientation.")]
		[System.ComponentModel.DefaultValue(false)]
		public bool Vertical
		{
			get
			{
				bool result;
				// Reads in priority order: parked storage first, then the native property through
				// the handle, and false when neither exists.
				if( __VCL_TMP_Storage__ != null )
				{
					result = __VCL_TMP_Storage__.Vertical.Get();
				}
				else
					if( Get_Own_Handle() != 0 )
					{
						// The native integer is compared with 0, so any nonzero value reads as
						// true.
						result = Vcl.Native.Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "Vertical") != 0;
					}
					else
					{
						result = false;
					}
				return result;
			}
			set
			{
				// With no handle the value must be parked, so storage is created on first use.
				// Once storage exists it receives writes even after a handle appears, until
				// VCL_PopulateFromStorage clears it.
				if( (this.Get_Own_Handle() == 0) &&  (__VCL_TMP_Storage__ == null) )
				{
					__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Vertical.Set(value);
				}
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "Vertical", value == true ? 1 : 0);
			}
		}
///<summary>
///Sets the limit of samples per channel.
///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Sets the limit of samples per channel.")]
		[System.ComponentModel.DefaultValue(0)]
		public uint SizeLimit
		{
			get
			{
				uint result;
				// Same lookup order as Vertical, with 0 as the fallback when there is neither
				// storage nor handle.
				if( __VCL_TMP_Storage__ != null )
				{
					result = __VCL_TMP_Storage__.SizeLimit.Get();
				}
				else
					if( Get_Own_Handle() != 0 )
					{
						result = Vcl.Native.Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "SizeLimit");
					}
					else
					{
						result = 0;
					}
				return result;
			}
			set
			{
				// Same parking rule as the Vertical setter; the uint is passed to the native
				// Cardinal property unchanged.
				if( (this.Get_Own_Handle() == 0) &&  (__VCL_TMP_Storage__ == null) )
				{
					__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.SizeLimit.Set(value);
				}
				else
					Vcl.Native.Access.VCL_SetCardinalProperty(this.Get_VCL_Handle(), "SizeLimit", value);
			}
		}
		// Methods
		public void SetLabelText(string AValue)
		{
			// Forwards to the native object using this control's own handle, as Print and
			// GetAxisValueAt also do.
			Native.TSLScope.SetLabelText(this.Get_Own_Handle(), AValue);
		}
		public override void Print()
		{
			Native.TSLScope.Print(this.Get_Own_Handle());
		}
		public bool GetAxisValueAt(int X, int Y, out double AxisX, out double AxisY)
		{
			// Passes X and Y to the native object and returns its bool result together with the
			// two out values it fills.
			return Native.TSLScope.GetAxisValueAt(this.Get_Own_Handle(), X, Y, out AxisX, out AxisY);
		}
		public override void VCL_DestroyIntStorge()
		{
			// Discards any parked Vertical and SizeLimit values without writing them to the native
			// object.
			if( __VCL_TMP_Storage__ != null )
			{
				if( (__VCL_TMP_Storage__ as System.IDisposable) != null )
				{
					((System.IDisposable)__VCL_TMP_Storage__).Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			// Cascades to each of the seven collections and then to the base class. The
			// collections must already exist, which _VCL_InitializeDefaults ensures.
			__m_VCL_MarkerGroups.VCL_DestroyIntStorge();
			__m_VCL_Zones.VCL_DestroyIntStorge();
			__m_VCL_Ellipses.VCL_DestroyIntStorge();
			__m_VCL_Channels.VCL_DestroyIntStorge();
			__m_VCL_Cursors.VCL_DestroyIntStorge();
			__m_VCL_CursorLinks.VCL_DestroyIntStorge();
			__m_VCL_ChannelLinks.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Skipped entirely while m_InUpdate is nonzero, as it is during most of the
			// constructors below.
			if( m_InUpdate == 0 )
			{
				// Passing Opened as false makes _VCL_InitializeDefaults open a native object and
				// rebuild every collection.
				_VCL_InitializeDefaults(false, false);
				// Unless the call comes from an add-range operation, parked values are then thrown
				// away rather than applied.
				if( FromAddRange == false )
				{
					VCL_DestroyIntStorge();
				}
			}
		}
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{

			// The native library is loaded before OpenVcl or any property call that needs it.
			Native.TSLScope._LoagVCLLibrary_();
			if( Opened == false )
			{
				// The last argument is false only outside design mode while m_InUpdate is nonzero,
				// as in the constructors that raise it; in design mode it is true.
				OpenVcl("TSLScope", FormInitSection, ((m_FromDesignMode == false) && (m_InUpdate != 0))? false : true);
			}
			if( this.Get_VCL_Handle() != 0 )
			{
				// fInInit is saved and restored around the BackColor assignment, so setting
				// BackColor here leaves the initialization flag as it was.
				bool PrevInInit = fInInit;
				{
					// Copies the native Color into BackColor so both start out matching.
					int vclColor = Vcl.Native.Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "Color");
					this.BackColor = Vcl.Native.Access.GetFromColorVCL(vclColor);
				}
				fInInit = PrevInInit;
			}
			// Created before the collections and the base call; the CustomMouseHitLabel accessors
			// and __Destroy dereference this field.
			__m_VCL_OnCustomMouseHitLabelDispatch = new  Native.SLScope._CustomMouseLabelEvent_(this);
			// Each collection is detached and rebuilt without a source value and bound to this
			// control by name, so repeated calls through MakeVCLInstance replace every collection.
			Remove_VCL_Child(__m_VCL_MarkerGroups);
			__m_VCL_MarkerGroups = new  ScopeMarkerGroups(this, "MarkerGroups");
			Remove_VCL_Child(__m_VCL_Zones);
			__m_VCL_Zones = new  DisplayZones(this, "Zones");
			Remove_VCL_Child(__m_VCL_Ellipses);
			__m_VCL_Ellipses = new  DisplayEllipticZones(this, "Ellipses");
			Remove_VCL_Child(__m_VCL_Channels);
			__m_VCL_Channels = new  ScopeChannels(this, "Channels");
			Remove_VCL_Child(__m_VCL_Cursors);
			__m_VCL_Cursors = new  DisplayCursors(this, "Cursors");
			Remove_VCL_Child(__m_VCL_CursorLinks);
			__m_VCL_CursorLinks = new  DisplayCursorLinks(this, "CursorLinks");
			Remove_VCL_Child(__m_VCL_ChannelLinks);
			__m_VCL_ChannelLinks = new  DisplayChannelLinks(this, "ChannelLinks");
			// Opened is passed as true because opening the native object has already been handled
			// in this method.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		// Constructors
		public Scope(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002): base(root, FormInitSection, false)
		{
			// If _VCL_InitializeDefaults throws, constructed stays false and the finally block
			// disposes the partly built control before the exception leaves the constructor.
			bool constructed = false;
			try
			{
				// Raising m_InUpdate makes OpenVcl's last argument false outside design mode and
				// turns MakeVCLInstance into a no-op during initialization.
				m_InUpdate = m_InUpdate + 1;
				// Opened is true, so this overload opens no native object itself, which lets
				// ScopeLayer open its own native class instead.
				_VCL_InitializeDefaults(root != null, true);
				m_InUpdate = m_InUpdate - 1;
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public Scope(System.ComponentModel.IComponent root, bool FormInitSection): base(root, FormInitSection, false)
		{
			bool constructed = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				// Same as the overload above except that Opened is false, so the TSLScope object
				// is opened here.
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public Scope(bool FormInitSection): base(FormInitSection)
		{
			bool constructed = false;
			try
			{
				// m_InUpdate is not raised here, unlike the root and container overloads.
				_VCL_InitializeDefaults(FormInitSection, false);
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public Scope(System.ComponentModel.IContainer container): base(container)
		{
			bool constructed = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				// FormInitSection is derived from whether a container was supplied.
				_VCL_InitializeDefaults(container != null, false);
				m_InUpdate = m_InUpdate - 1;
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public Scope(System.ComponentModel.IComponent root): base(root)
		{
			bool constructed = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public Scope(int ExtraHandle): base(ExtraHandle)
		{
			bool constructed = false;
			try
			{
				// Opened is true, so this overload opens no native object; only the color copy,
				// dispatcher and collections are set up.
				_VCL_InitializeDefaults(false, true);
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public Scope(): base()
		{
			bool constructed = false;
			try
			{
				// The parameterless form opens TSLScope with FormInitSection false.
				_VCL_InitializeDefaults(false, false);
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		private void __Destroy()
		{
			// Returns early while fInDestroyHandle is set, leaving the dispatcher registration and
			// the collections untouched.
			if( fInDestroyHandle )
			{
				return;
			}
			if( __VCL_TMP_Storage__ != null )
			{
				if( (__VCL_TMP_Storage__ as System.IDisposable) != null )
				{
					((System.IDisposable)__VCL_TMP_Storage__).Dispose();
				}
			}
			// Drops the native registration for OnCustomMouseHitLabel on the current handle.
			this.__m_VCL_OnCustomMouseHitLabelDispatch.ClearReff(this.Get_Own_Handle(), "OnCustomMouseHitLabel");
			// The null checks skip any collection that was never built.
			if( this.__m_VCL_MarkerGroups != null ) this.__m_VCL_MarkerGroups.Dispose();
			if( this.__m_VCL_Zones != null ) this.__m_VCL_Zones.Dispose();
			if( this.__m_VCL_Ellipses != null ) this.__m_VCL_Ellipses.Dispose();
			if( this.__m_VCL_Channels != null ) this.__m_VCL_Channels.Dispose();
			if( this.__m_VCL_Cursors != null ) this.__m_VCL_Cursors.Dispose();
			if( this.__m_VCL_CursorLinks != null ) this.__m_VCL_CursorLinks.Dispose();
			if( this.__m_VCL_ChannelLinks != null ) this.__m_VCL_ChannelLinks.Dispose();
		}
		protected override void Dispose(bool Disposing)
		{
			// Only the disposing path releases the collections and registration; the base Dispose
			// sits in a finally block so it still runs if __Destroy throws.
			if( Disposing )
			{
				try
				{
					__Destroy();
				}
				finally
				{
					base.Dispose(Disposing);
				}
			}
			else
				base.Dispose(Disposing);
		}
		/// <summary>
		/// Holds Vertical and SizeLimit while no native handle exists. Each slot records whether it
		/// was assigned, so only values that were set are written back.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Vertical = new  Vcl.VclTmpStorage<bool>();
			public Vcl.VclTmpStorage<uint> SizeLimit = new  Vcl.VclTmpStorage<uint>();
		}
		/// <summary>
		/// Non-null only while values are parked; this field decides whether the property accessors
		/// use storage or the native handle.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		private Ixvotix.PlotLab.CustomMouseLabelEvent __m_VCL_OnCustomMouseHitLabel;
		/// <summary>
		/// Passes the handler chain to the native side under OnCustomMouseHitLabel through AddReff,
		/// RemoveReff, CheckReff and ClearReff.
		/// </summary>
		private Ixvotix.PlotLab.Native.SLScope._CustomMouseLabelEvent_ __m_VCL_OnCustomMouseHitLabelDispatch;
		/// <summary>
		/// The seven collections are created in _VCL_InitializeDefaults, replaced by the property
		/// setters, and disposed in __Destroy.
		/// </summary>
		private Ixvotix.PlotLab.ScopeMarkerGroups __m_VCL_MarkerGroups;
		private Ixvotix.PlotLab.DisplayZones __m_VCL_Zones;
		private Ixvotix.PlotLab.DisplayEllipticZones __m_VCL_Ellipses;
		private Ixvotix.PlotLab.ScopeChannels __m_VCL_Channels;
		private Ixvotix.PlotLab.DisplayCursors __m_VCL_Cursors;
		private Ixvotix.PlotLab.DisplayCursorLinks __m_VCL_CursorLinks;
		private Ixvotix.PlotLab.DisplayChannelLinks __m_VCL_ChannelLinks;
	}

///<summary>
///A scope drawing layer.
///</summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("A scope drawing layer.")]
	[System.ComponentModel.TypeConverterAttribute(typeof(VCLCopmonentConverter))]
	public class ScopeLayer: Scope
	{
		protected override int GetIntColorType()
		{
			return 1;
		}
		/// <summary>
		/// Adds nothing of its own; everything is released by Scope's version.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Repeated here because _VCL_InitializeDefaults is not virtual, so this copy makes
		/// re-initialization open TSLScopeLayer rather than TSLScope.
		/// </summary>
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults(false, false);
				if( FromAddRange == false )
				{
					VCL_DestroyIntStorge();
				}
			}
		}
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{

			Native.TSLScopeLayer._LoagVCLLibrary_();
			if( Opened == false )
			{
				// Opens the layer's native class under the same last-argument rule as Scope.
				OpenVcl("TSLScopeLayer", FormInitSection, ((m_FromDesignMode == false) && (m_InUpdate != 0))? false : true);
			}
			if( this.Get_VCL_Handle() != 0 )
			{
				bool PrevInInit = fInInit;
				{
					int vclColor = Vcl.Native.Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "Color");
					this.BackColor = Vcl.Native.Access.GetFromColorVCL(vclColor);
				}
				fInInit = PrevInInit;
			}
			// Scope's initializer then builds the dispatcher and collections without opening
			// TSLScope, since Opened is true.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		// Constructors
		public ScopeLayer(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002): base(root, FormInitSection, false)
		{
			// Chains to Scope's three-argument constructor, and with Opened true no native object
			// is opened by either class.
			bool constructed = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, true);
				m_InUpdate = m_InUpdate - 1;
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public ScopeLayer(System.ComponentModel.IComponent root, bool FormInitSection): base(root, FormInitSection, false)
		{
			// Chains to Scope's three-argument constructor, which skips opening TSLScope, and then
			// opens TSLScopeLayer here.
			bool constructed = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public ScopeLayer(bool FormInitSection): base(FormInitSection)
		{
			bool constructed = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public ScopeLayer(System.ComponentModel.IComponent root): base(root)
		{
			bool constructed = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public ScopeLayer(int ExtraHandle): base(ExtraHandle)
		{
			bool constructed = false;
			try
			{
				// As in Scope, the ExtraHandle form opens no native object.
				_VCL_InitializeDefaults(false, true);
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
		public ScopeLayer(): base()
		{
			bool constructed = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				constructed = true;
			}
			finally
			{
				if( constructed == false )
				{
					Dispose(true);
				}
			}
		}
	}
}
