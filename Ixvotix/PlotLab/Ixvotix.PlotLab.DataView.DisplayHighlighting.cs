/*
 * Holds eight highlighting settings for a data view, one child object each for channels, channel
 * links, markers, zones, ellipses, cursors, cursor links and the mouse hit point. Every
 * constructor fills all eight fields, passing this object as owner along with the child's property
 * name, and the copy constructors also pass the matching child of the source. A property setter
 * detaches the current child with Remove_VCL_Child and stores a newly built child that takes the
 * assigned value as its source. Teardown walks the children before the base in both
 * VCL_DestroyIntStorge and Dispose.
 */
namespace Ixvotix
{
namespace PlotLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Display Highlighting settings class.")]
	public class DisplayHighlighting : Vcl.VclProperty
	{
		/// <summary>
		/// The seven fields from here down are the highlighting children. Each is created by a
		/// constructor and replaced only through its property setter, so outside those paths they
		/// are not null.
		/// </summary>
		private Ixvotix.PlotLab.ChannelItemHighlighting __m_VCL_Channels;
		private Ixvotix.PlotLab.ChannelItemHighlighting __m_VCL_ChannelLinks;
		private Ixvotix.PlotLab.DisplayItemHighlighting __m_VCL_Markers;
		private Ixvotix.PlotLab.DisplayItemHighlighting __m_VCL_Zones;
		private Ixvotix.PlotLab.DisplayItemHighlighting __m_VCL_Ellipses;
		private Ixvotix.PlotLab.DisplayItemHighlighting __m_VCL_Cursors;
		private Ixvotix.PlotLab.DisplayItemHighlighting __m_VCL_CursorLinks;
		/// <summary>
		/// Unlike the other seven fields, this child is a ChannelMouseHitPoint rather than an
		/// item-highlighting object, and it is rebuilt the same way as the others.
		/// </summary>
		private Ixvotix.PlotLab.ChannelMouseHitPoint __m_VCL_MouseHitPoint;

		[System.ComponentModel.Description("Specifies how the Channels will be highlighted.")]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public 	Ixvotix.PlotLab.ChannelItemHighlighting Channels
		{
			// Returns the stored child, which is the object created inside this class and not the
			// instance last assigned through the setter.
			get { return __m_VCL_Channels; }
			set 
			{
				// The old child is detached before the new one is built, so two children are never
				// registered under "Channels" at once.
				Remove_VCL_Child( __m_VCL_Channels );
				// The new child takes its settings from value and is owned by this object. After
				// the assignment, the getter returns this new instance, not value.
				__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels", value );
			}
		}

		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies how the ChannelLinks will be highlighted.")]
		public 	Ixvotix.PlotLab.ChannelItemHighlighting ChannelLinks
		{
			get { return __m_VCL_ChannelLinks; }
			set 
			{
				// Same replace pattern as Channels, under the name "ChannelLinks".
				Remove_VCL_Child( __m_VCL_ChannelLinks );
				__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks", value );
			}
		}

		[System.ComponentModel.Description("Specifies how the Markers will be highlighted.")]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public 	Ixvotix.PlotLab.DisplayItemHighlighting Markers
		{
			get { return __m_VCL_Markers; }
			set 
			{
				// Markers, Zones, Ellipses, Cursors and CursorLinks all use
				// DisplayItemHighlighting, and each setter detaches before rebuilding, as Channels
				// does.
				Remove_VCL_Child( __m_VCL_Markers );
				__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers", value );
			}
		}

		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Description("Specifies how the Zones will be highlighted.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public 	Ixvotix.PlotLab.DisplayItemHighlighting Zones
		{
			get { return __m_VCL_Zones; }
			set 
			{
				Remove_VCL_Child( __m_VCL_Zones );
				__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones", value );
			}
		}

		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Specifies how the Elliptic zones will be highlighted.")]
		[System.ComponentModel.Browsable(true)]
		public 	Ixvotix.PlotLab.DisplayItemHighlighting Ellipses
		{
			get { return __m_VCL_Ellipses; }
			set 
			{
				Remove_VCL_Child( __m_VCL_Ellipses );
				// The property name "Ellipses" passed here matches the name used by the
				// constructors, so a rebuilt child is registered under the same name as the
				// original.
				__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses", value );
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Specifies how the Cursors will be highlighted.")]
		public 	Ixvotix.PlotLab.DisplayItemHighlighting Cursors
		{
			get { return __m_VCL_Cursors; }
			set 
			{
				Remove_VCL_Child( __m_VCL_Cursors );
				__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors", value );
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Description("Specifies how the CursorLinks will be highlighted.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public 	Ixvotix.PlotLab.DisplayItemHighlighting CursorLinks
		{
			get { return __m_VCL_CursorLinks; }
			set 
			{
				Remove_VCL_Child( __m_VCL_CursorLinks );
				__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks", value );
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies how the mouse hit point in the data view will be shown.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		public 	Ixvotix.PlotLab.ChannelMouseHitPoint MouseHitPoint
		{
			get { return __m_VCL_MouseHitPoint; }
			set 
			{
				// The mouse hit point child is replaced the same way, detach then rebuild, but
				// with its own type.
				Remove_VCL_Child( __m_VCL_MouseHitPoint );
				__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint", value );
			}
		}

		/// <summary>
		/// Each child's internal storage is destroyed before the base storage. Null child fields
		/// are skipped.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Channels?.VCL_DestroyIntStorge();
			__m_VCL_ChannelLinks?.VCL_DestroyIntStorge();
			__m_VCL_Markers?.VCL_DestroyIntStorge();
			__m_VCL_Zones?.VCL_DestroyIntStorge();
			__m_VCL_Ellipses?.VCL_DestroyIntStorge();
			__m_VCL_Cursors?.VCL_DestroyIntStorge();
			__m_VCL_CursorLinks?.VCL_DestroyIntStorge();
			__m_VCL_MouseHitPoint?.VCL_DestroyIntStorge();

			// The base storage is destroyed only after all eight children have destroyed theirs.
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Builds the object around an existing handle and gives every child its default settings.
		/// </summary>
		public DisplayHighlighting( int handle ) : base( handle )
		{
			// ok becomes true only after the last child is created. If any child constructor
			// throws, the finally block still sees false.
			bool ok = false;

			try
			{

				__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels" );
				__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks" );
				__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers" );
				__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones" );
				__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses" );
				__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors" );
				__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks" );
				__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint" );

				// Setting ok as the final step of the try block means any exception raised earlier
				// leaves it false.
				ok = true;
			}

			finally
			{
				// The finally block runs on both success and failure, and it disposes the base
				// only when an exception is escaping the constructor.
				if( !ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Copy constructor that is also bound to a container and a handle. The base receives other
		/// as well, and each child copies the matching child of other.
		/// </summary>
		public DisplayHighlighting( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.DisplayHighlighting other ) : base( container, handle, other )
		{
			bool ok = false;

			try
			{
				// With a null source all eight children get their defaults, and this returns.
				if( other == null )
				{
					__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels" );
					__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks" );
					__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers" );
					__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones" );
					__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses" );
					__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors" );
					__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks" );
					__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint" );
					ok = true;
					// Returning from inside try still runs the finally block. Since ok is already
					// true, nothing is disposed there.
					return;
				}

				// Each child is read through the source's property getter, so the copy uses
				// whatever child objects other holds right now.
				__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels", other.Channels );
				__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks", other.ChannelLinks );
				__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers", other.Markers );
				__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones", other.Zones );
				__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses", other.Ellipses );
				__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors", other.Cursors );
				__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks", other.CursorLinks );
				__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint", other.MouseHitPoint );

				ok = true;
			}

			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Same defaults as the handle-only constructor, with the object also placed in container.
		/// </summary>
		public DisplayHighlighting( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool ok = false;

			try
			{

				__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels" );
				__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks" );
				__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers" );
				__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones" );
				__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses" );
				__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors" );
				__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks" );
				__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint" );

				ok = true;
			}

			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Copy constructor that identifies this object by property_name inside container rather
		/// than by a handle. It follows the same null handling and child copying as the
		/// handle-based copy.
		/// </summary>
		public DisplayHighlighting( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.DisplayHighlighting other ) : base( container, property_name, other )
		{
			bool ok = false;

			try
			{
				// As in the handle-based copy constructor, a null source gives all children their
				// defaults.
				if( other == null )
				{
					__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels" );
					__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks" );
					__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers" );
					__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones" );
					__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses" );
					__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors" );
					__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks" );
					__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint" );
					ok = true;
					return;
				}

				// Children are copied in the same order as in every other constructor, and each
				// keeps its fixed property name.
				__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels", other.Channels );
				__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks", other.ChannelLinks );
				__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers", other.Markers );
				__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones", other.Zones );
				__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses", other.Ellipses );
				__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors", other.Cursors );
				__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks", other.CursorLinks );
				__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint", other.MouseHitPoint );

				ok = true;
			}

			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Creates the object as the property named property_name of container, with every child at
		/// its default.
		/// </summary>
		public DisplayHighlighting( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool ok = false;

			try
			{

				__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels" );
				__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks" );
				__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers" );
				__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones" );
				__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses" );
				__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors" );
				__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks" );
				__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint" );

				ok = true;
			}

			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Attaches the object to container only, with no handle or property name passed to the
		/// base, and gives every child its default.
		/// </summary>
		public DisplayHighlighting( Vcl.IVclContainer container ) : base( container )
		{
			bool ok = false;

			try
			{

				__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels" );
				__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks" );
				__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers" );
				__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones" );
				__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses" );
				__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors" );
				__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks" );
				__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint" );

				ok = true;
			}

			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Parameterless constructor. It uses the base's default initialization and fills all eight
		/// children with defaults.
		/// </summary>
		public DisplayHighlighting()
		{
			bool ok = false;

			try
			{

				__m_VCL_Channels = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "Channels" );
				__m_VCL_ChannelLinks = new Ixvotix.PlotLab.ChannelItemHighlighting( this, "ChannelLinks" );
				__m_VCL_Markers = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Markers" );
				__m_VCL_Zones = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Zones" );
				__m_VCL_Ellipses = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Ellipses" );
				__m_VCL_Cursors = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "Cursors" );
				__m_VCL_CursorLinks = new Ixvotix.PlotLab.DisplayItemHighlighting( this, "CursorLinks" );
				__m_VCL_MouseHitPoint = new Ixvotix.PlotLab.ChannelMouseHitPoint( this, "MouseHitPoint" );

				ok = true;
			}

			finally
			{
				// Same failure rule as the other constructors: the base is disposed only when a
				// child constructor threw.
				if( !ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Disposes the eight children in field order. It is called only from Dispose when
		/// disposing is true.
		/// </summary>
		void DisposeChildren()
		{
			// When m_IsDisposed is already set, the children are left alone, so a repeated Dispose
			// call does not reach them again.
			if( m_IsDisposed )
				return;

			// The null-conditional calls skip the children that a constructor which threw never
			// created.
			__m_VCL_Channels?.Dispose();
			__m_VCL_ChannelLinks?.Dispose();
			__m_VCL_Markers?.Dispose();
			__m_VCL_Zones?.Dispose();
			__m_VCL_Ellipses?.Dispose();
			__m_VCL_Cursors?.Dispose();
			__m_VCL_CursorLinks?.Dispose();
			__m_VCL_MouseHitPoint?.Dispose();
		}

		/// <summary>
		/// The MarshalAs attribute marshals disposing as a one-byte value. With true, the children
		/// are released and then the base. With false, only the base is called and the child fields
		/// are not touched.
		/// </summary>
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				try
				{
					// The children go first, while this object is not yet disposed, so the
					// m_IsDisposed check inside DisposeChildren still lets them through.
					DisposeChildren();
				}

				finally
				{
					// Placing this call in finally means the base is disposed even when disposing
					// a child throws. That exception then continues to the caller once the base
					// has run.
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
	}
}
}
