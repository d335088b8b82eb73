namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Legend of a scope display. It owns seven fixed label groups plus a collection of custom
	/// groups, and each is registered under its property name.
	/// </summary>
	[System.ComponentModel.Description( @"Visual Legend of a display class." )]
	[System.ComponentModel.ToolboxItem(false)]
	public class ScopeLegendView : LegendView
	{
		// The colours of the legend's buttons, kept by its Buttons settings.
		public System.Drawing.Color MouseDownBorderColor { get { return Buttons.MouseDownBorderColor; } set { Buttons.MouseDownBorderColor = value; } }
		public System.Drawing.Color MouseDownButtonColor { get { return Buttons.MouseDownColor; } set { Buttons.MouseDownColor = value; } }
		public System.Drawing.Color MouseOverBorderColor { get { return Buttons.MouseOverBorderColor; } set { Buttons.MouseOverBorderColor = value; } }
		public System.Drawing.Color MouseOverButtonColor { get { return Buttons.MouseOverColor; } set { Buttons.MouseOverColor = value; } }

		private LegendGroup __m_VCL_Channels;
		private LegendGroup __m_VCL_ChannelLinks;
		private LegendGroup __m_VCL_MarkerGroups;
		private LegendGroup __m_VCL_Zones;
		private LegendGroup __m_VCL_Ellipses;
		private LegendGroup __m_VCL_Cursors;
		private LegendGroup __m_VCL_CursorLinks;
		private LegendGroupCollection __m_VCL_CustomGroups;

		public override void VCL_PopulateFromStorage()
		{
			// Own handle is queried before the base restores stored values. The result is not
			// used.
			Get_Own_Handle();
			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( @"Specifies the appearance of the channel labels legend group.")]
		public LegendGroup Channels
		{
			get{ System.IDisposable VCL_Value = __m_VCL_Channels; return (LegendGroup)VCL_Value; }
			// The assigned instance is never stored. The old child is removed first, then a new
			// group owned by this view is built from the value under the same property name.
			set{ Remove_VCL_Child(__m_VCL_Channels); __m_VCL_Channels = new LegendGroup(this, "Channels", value); }
		}

		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( @"Specifies the appearance of the channel link labels legend group.")]
		public LegendGroup ChannelLinks
		{
			get{ System.IDisposable VCL_Value = __m_VCL_ChannelLinks; return (LegendGroup)VCL_Value; }
			set{ Remove_VCL_Child(__m_VCL_ChannelLinks); __m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks", value); }
		}

		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( @"Specifies the appearance of the marker group labels legend group.")]
		[System.ComponentModel.Browsable(true)]
		public LegendGroup MarkerGroups
		{
			get{ System.IDisposable VCL_Value = __m_VCL_MarkerGroups; return (LegendGroup)VCL_Value; }
			set{ Remove_VCL_Child(__m_VCL_MarkerGroups); __m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups", value); }
		}

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( @"Specifies the appearance of the zone labels legend group.")]
		public LegendGroup Zones
		{
			get{ System.IDisposable VCL_Value = __m_VCL_Zones; return (LegendGroup)VCL_Value; }
			set{ Remove_VCL_Child(__m_VCL_Zones); __m_VCL_Zones = new LegendGroup(this, "Zones", value); }
		}

		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( @"Specifies the appearance of the elliptic zone labels legend group.")]
		public LegendGroup Ellipses
		{
			get{ System.IDisposable VCL_Value = __m_VCL_Ellipses; return (LegendGroup)VCL_Value; }
			set{ Remove_VCL_Child(__m_VCL_Ellipses); __m_VCL_Ellipses = new LegendGroup(this, "Ellipses", value); }
		}

		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( @"Specifies the appearance of the cursor labels legend group.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public LegendGroup Cursors
		{
			get{ System.IDisposable VCL_Value = __m_VCL_Cursors; return (LegendGroup)VCL_Value; }
			set{ Remove_VCL_Child(__m_VCL_Cursors); __m_VCL_Cursors = new LegendGroup(this, "Cursors", value); }
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description( @"Specifies the appearance of the cursor link labels legend group.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		public LegendGroup CursorLinks
		{
			get{ System.IDisposable VCL_Value = __m_VCL_CursorLinks; return (LegendGroup)VCL_Value; }
			set{ Remove_VCL_Child(__m_VCL_CursorLinks); __m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks", value); }
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )]
		[System.ComponentModel.Description( @"Specifies the appearance of the custom labels legend group.")]
		public LegendGroupCollection CustomGroups
		{
			get{ System.IDisposable VCL_Value = __m_VCL_CustomGroups; return (LegendGroupCollection)VCL_Value; }
			// Same replace-and-rebuild rule as the single groups, applied to the whole custom
			// group collection.
			set{ Remove_VCL_Child(__m_VCL_CustomGroups); __m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups", value); }
		}

		/// <summary>
		/// Children drop their temporary storage before the base does. Unset group fields are
		/// skipped.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Channels?.VCL_DestroyIntStorge();
			__m_VCL_ChannelLinks?.VCL_DestroyIntStorge();
			__m_VCL_MarkerGroups?.VCL_DestroyIntStorge();
			__m_VCL_Zones?.VCL_DestroyIntStorge();
			__m_VCL_Ellipses?.VCL_DestroyIntStorge();
			__m_VCL_Cursors?.VCL_DestroyIntStorge();
			__m_VCL_CursorLinks?.VCL_DestroyIntStorge();
			__m_VCL_CustomGroups?.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		public ScopeLegendView(int handle) : base(handle)
		{
			try
			{
				__m_VCL_Channels = new LegendGroup(this, "Channels");
				__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks");
				__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups");
				__m_VCL_Zones = new LegendGroup(this, "Zones");
				__m_VCL_Ellipses = new LegendGroup(this, "Ellipses");
				__m_VCL_Cursors = new LegendGroup(this, "Cursors");
				__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks");
				__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups");
			}
			catch
			{
				// If any group fails to build, the base is disposed and the exception rethrown.
				// The half-built view is not left registered.
				base.Dispose(true);
				throw;
			}
		}
		public ScopeLegendView(Vcl.IVclContainer container, int handle, ScopeLegendView other) : base(container, handle, other)
		{
			try
			{
				// With no source, the groups get their defaults.
				if(other == null)
				{
					__m_VCL_Channels = new LegendGroup(this, "Channels");
					__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks");
					__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups");
					__m_VCL_Zones = new LegendGroup(this, "Zones");
					__m_VCL_Ellipses = new LegendGroup(this, "Ellipses");
					__m_VCL_Cursors = new LegendGroup(this, "Cursors");
					__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks");
					__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups");
					return;
				}
				// Each group is built from the matching group of the source view under the same
				// property name.
				__m_VCL_Channels = new LegendGroup(this, "Channels", other.Channels);
				__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks", other.ChannelLinks);
				__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups", other.MarkerGroups);
				__m_VCL_Zones = new LegendGroup(this, "Zones", other.Zones);
				__m_VCL_Ellipses = new LegendGroup(this, "Ellipses", other.Ellipses);
				__m_VCL_Cursors = new LegendGroup(this, "Cursors", other.Cursors);
				__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks", other.CursorLinks);
				__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups", other.CustomGroups);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public ScopeLegendView(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			try
			{
				__m_VCL_Channels = new LegendGroup(this, "Channels");
				__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks");
				__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups");
				__m_VCL_Zones = new LegendGroup(this, "Zones");
				__m_VCL_Ellipses = new LegendGroup(this, "Ellipses");
				__m_VCL_Cursors = new LegendGroup(this, "Cursors");
				__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks");
				__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups");
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public ScopeLegendView(Vcl.IVclContainer container, string property_name, ScopeLegendView other) : base(container, property_name, other)
		{
			try
			{
				if(other == null)
				{
					__m_VCL_Channels = new LegendGroup(this, "Channels");
					__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks");
					__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups");
					__m_VCL_Zones = new LegendGroup(this, "Zones");
					__m_VCL_Ellipses = new LegendGroup(this, "Ellipses");
					__m_VCL_Cursors = new LegendGroup(this, "Cursors");
					__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks");
					__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups");
					return;
				}
				__m_VCL_Channels = new LegendGroup(this, "Channels", other.Channels);
				__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks", other.ChannelLinks);
				__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups", other.MarkerGroups);
				__m_VCL_Zones = new LegendGroup(this, "Zones", other.Zones);
				__m_VCL_Ellipses = new LegendGroup(this, "Ellipses", other.Ellipses);
				__m_VCL_Cursors = new LegendGroup(this, "Cursors", other.Cursors);
				__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks", other.CursorLinks);
				__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups", other.CustomGroups);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public ScopeLegendView(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
			try
			{
				__m_VCL_Channels = new LegendGroup(this, "Channels");
				__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks");
				__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups");
				__m_VCL_Zones = new LegendGroup(this, "Zones");
				__m_VCL_Ellipses = new LegendGroup(this, "Ellipses");
				__m_VCL_Cursors = new LegendGroup(this, "Cursors");
				__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks");
				__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups");
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public ScopeLegendView(Vcl.IVclContainer container) : base(container)
		{
			try
			{
				__m_VCL_Channels = new LegendGroup(this, "Channels");
				__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks");
				__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups");
				__m_VCL_Zones = new LegendGroup(this, "Zones");
				__m_VCL_Ellipses = new LegendGroup(this, "Ellipses");
				__m_VCL_Cursors = new LegendGroup(this, "Cursors");
				__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks");
				__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups");
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public ScopeLegendView()
		{
			try
			{
				__m_VCL_Channels = new LegendGroup(this, "Channels");
				__m_VCL_ChannelLinks = new LegendGroup(this, "ChannelLinks");
				__m_VCL_MarkerGroups = new LegendGroup(this, "MarkerGroups");
				__m_VCL_Zones = new LegendGroup(this, "Zones");
				__m_VCL_Ellipses = new LegendGroup(this, "Ellipses");
				__m_VCL_Cursors = new LegendGroup(this, "Cursors");
				__m_VCL_CursorLinks = new LegendGroup(this, "CursorLinks");
				__m_VCL_CustomGroups = new LegendGroupCollection(this, "CustomGroups");
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				try
				{
					// The finally block still runs on this early return, so a repeated call skips
					// only the children.
					if(m_IsDisposed)
						return;
					__m_VCL_Channels?.Dispose();
					__m_VCL_ChannelLinks?.Dispose();
					__m_VCL_MarkerGroups?.Dispose();
					__m_VCL_Zones?.Dispose();
					__m_VCL_Ellipses?.Dispose();
					__m_VCL_Cursors?.Dispose();
					__m_VCL_CursorLinks?.Dispose();
					__m_VCL_CustomGroups?.Dispose();
				}
				finally
				{
					// Runs even if disposing a child throws, so the base is always released.
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
