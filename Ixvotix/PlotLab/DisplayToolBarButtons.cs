/*
 * Keeps twelve named toolbar button settings objects as children of one Vcl.VclProperty and
 * exposes each as a designer-visible property with a local property editor. Every constructor
 * fills all twelve backing fields, either with fresh defaults or built from the matching button of
 * another instance, so a fully built object holds no null button. Setters never store the assigned
 * object: they pass the old child to Remove_VCL_Child and build a new one from the value.
 * VCL_DestroyIntStorge and Dispose walk the twelve children in declaration order before handing
 * off to the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Kept out of the toolbox because it is a nested settings object reached through a parent
	/// property, not a component dropped on a form.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Display toolbar button settings.")]
	public class DisplayToolBarButtons : Vcl.VclProperty
	{
		/// <summary>
		/// Calls Get_Own_Handle before the base population, so the base step runs only after this
		/// object has fetched its handle; keep that order if adding steps here.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			Get_Own_Handle();
			base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// Backing field for Setup; only constructors and the setter assign it, and each assignment
		/// is a newly built DisplayToolBarButton with this object as its container.
		/// </summary>
		private DisplayToolBarButton __m_VCL_Setup;

		/// <summary>
		/// Visible tells the designer to serialize this property, and the editor attribute routes
		/// editing through LocalPropertyEditor as a UITypeEditor; the other eleven button
		/// properties carry the same pair.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Setup\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton Setup
		{
			get { return( __m_VCL_Setup ); }
			// The old child is removed from this container before the replacement is built, so the
			// container holds one Setup child, not two. Because a new object is built from value,
			// reading Setup right after setting it returns a different instance from the one
			// assigned.
			set
			{
                Remove_VCL_Child(__m_VCL_Setup);
				__m_VCL_Setup = new DisplayToolBarButton( this, "Setup", value );
			}
		}
		/// <summary>
		/// Backing field for Hold, kept the same way as the Setup field: constructors and the
		/// setter assign it a new button built with this as container.
		/// </summary>
		private DisplayToolBarButton __m_VCL_Hold;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Hold/Resume\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton Hold
		{
			get { return( __m_VCL_Hold ); }
			set
			{
                // Same remove-then-rebuild pattern as Setup; the name string passed is "Hold",
                // matching the property name, as it does for every button here.
                Remove_VCL_Child(__m_VCL_Hold);
				__m_VCL_Hold = new DisplayToolBarButton( this, "Hold", value );
			}
		}
		/// <summary>
		/// Backing field for ZoomOff; the three zoom navigation fields that follow are handled
		/// identically.
		/// </summary>
		private DisplayToolBarButton __m_VCL_ZoomOff;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Zoom Off\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton ZoomOff
		{
			get { return( __m_VCL_ZoomOff ); }
			set
			{
                // Removes the current ZoomOff child and builds a new one named "ZoomOff" from the
                // assigned value.
                Remove_VCL_Child(__m_VCL_ZoomOff);
				__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff", value );
			}
		}
		private DisplayToolBarButton __m_VCL_ZoomPrevious;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Previous Zoom\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton ZoomPrevious
		{
			get { return( __m_VCL_ZoomPrevious ); }
			set
			{
                // Removes the current ZoomPrevious child and builds a new one named "ZoomPrevious"
                // from the assigned value.
                Remove_VCL_Child(__m_VCL_ZoomPrevious);
				__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious", value );
			}
		}
		private DisplayToolBarButton __m_VCL_ZoomNext;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Next Zoom\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton ZoomNext
		{
			get { return( __m_VCL_ZoomNext ); }
			set
			{
                // Removes the current ZoomNext child and builds a new one named "ZoomNext" from
                // the assigned value.
                Remove_VCL_Child(__m_VCL_ZoomNext);
				__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext", value );
			}
		}
		private DisplayToolBarButton __m_VCL_ZoomIn;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Zoom In\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton ZoomIn
		{
			get { return( __m_VCL_ZoomIn ); }
			set
			{
                // Removes the current ZoomIn child and builds a new one named "ZoomIn" from the
                // assigned value.
                Remove_VCL_Child(__m_VCL_ZoomIn);
				__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn", value );
			}
		}
		private DisplayToolBarButton __m_VCL_ZoomOut;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Zoom Out\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton ZoomOut
		{
			get { return( __m_VCL_ZoomOut ); }
			set
			{
                // Removes the current ZoomOut child and builds a new one named "ZoomOut" from the
                // assigned value.
                Remove_VCL_Child(__m_VCL_ZoomOut);
				__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut", value );
			}
		}
		private DisplayToolBarButton __m_VCL_ZoomMode;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Zoom Mode\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton ZoomMode
		{
			get { return( __m_VCL_ZoomMode ); }
			set
			{
                // Removes the current ZoomMode child and builds a new one named "ZoomMode" from
                // the assigned value.
                Remove_VCL_Child(__m_VCL_ZoomMode);
				__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode", value );
			}
		}
		private DisplayToolBarButton __m_VCL_XYZoomOn;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Bidirectional Zoom\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton XYZoomOn
		{
			get { return( __m_VCL_XYZoomOn ); }
			set
			{
                // Removes the current XYZoomOn child and builds a new one named "XYZoomOn"; the
                // property name and string agree even though the description says bidirectional
                // zoom.
                Remove_VCL_Child(__m_VCL_XYZoomOn);
				__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn", value );
			}
		}
		private DisplayToolBarButton __m_VCL_Copy;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Copy\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton Copy
		{
			get { return( __m_VCL_Copy ); }
			set
			{
                // Removes the current Copy child and builds a new one named "Copy" from the
                // assigned value.
                Remove_VCL_Child(__m_VCL_Copy);
				__m_VCL_Copy = new DisplayToolBarButton( this, "Copy", value );
			}
		}
		private DisplayToolBarButton __m_VCL_Print;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Print\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton Print
		{
			get { return( __m_VCL_Print ); }
			set
			{
                // Removes the current Print child and builds a new one named "Print" from the
                // assigned value.
                Remove_VCL_Child(__m_VCL_Print);
				__m_VCL_Print = new DisplayToolBarButton( this, "Print", value );
			}
		}
		private DisplayToolBarButton __m_VCL_Save;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the \"Save\" button settings." ), EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DisplayToolBarButton Save
		{
			get { return( __m_VCL_Save ); }
			set
			{
                // Removes the current Save child and builds a new one named "Save" from the
                // assigned value.
                Remove_VCL_Child(__m_VCL_Save);
				__m_VCL_Save = new DisplayToolBarButton( this, "Save", value );
			}
		}		
		
		/// <summary>
		/// Clears the internal storage of each child first and only then calls the base, so the
		/// base step runs after all twelve children have been handled.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{				
			// This tests each button field for null, as Dispose does.
			if (__m_VCL_Setup != null)
				__m_VCL_Setup.VCL_DestroyIntStorge();
			if (__m_VCL_Hold != null)
				__m_VCL_Hold.VCL_DestroyIntStorge();
			if (__m_VCL_ZoomOff != null)
				__m_VCL_ZoomOff.VCL_DestroyIntStorge();
			if (__m_VCL_ZoomPrevious != null)
				__m_VCL_ZoomPrevious.VCL_DestroyIntStorge();
			if (__m_VCL_ZoomNext != null)
				__m_VCL_ZoomNext.VCL_DestroyIntStorge();
			if (__m_VCL_ZoomIn != null)
				__m_VCL_ZoomIn.VCL_DestroyIntStorge();
			if (__m_VCL_ZoomOut != null)
				__m_VCL_ZoomOut.VCL_DestroyIntStorge();
			if (__m_VCL_ZoomMode != null)
				__m_VCL_ZoomMode.VCL_DestroyIntStorge();
			if (__m_VCL_XYZoomOn != null)
				__m_VCL_XYZoomOn.VCL_DestroyIntStorge();
			if (__m_VCL_Copy != null)
				__m_VCL_Copy.VCL_DestroyIntStorge();
			if (__m_VCL_Print != null)
				__m_VCL_Print.VCL_DestroyIntStorge();
			if (__m_VCL_Save != null)
				__m_VCL_Save.VCL_DestroyIntStorge();
			// Runs last, after every child that exists has destroyed its own storage.
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Builds on a raw handle only; every button gets default settings under its fixed name.
		/// </summary>
		public DisplayToolBarButtons( int handle ) : base( handle )
		{
			// If any button constructor throws, base.Dispose(true) releases what the base
			// constructor set up, and the bare throw rethrows the original exception with its
			// stack trace. Each constructor below uses the same guard.
			try
			{
				__m_VCL_Setup = new DisplayToolBarButton( this, "Setup" );
				__m_VCL_Hold = new DisplayToolBarButton( this, "Hold" );
				__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff" );
				__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious" );
				__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext" );
				__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn" );
				__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut" );
				__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode" );
				__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn" );
				__m_VCL_Copy = new DisplayToolBarButton( this, "Copy" );
				__m_VCL_Print = new DisplayToolBarButton( this, "Print" );
				__m_VCL_Save = new DisplayToolBarButton( this, "Save" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// Copy-style constructor bound to a container and handle; the base receives other as well,
		/// and the buttons are then built either as defaults or from other.
		/// </summary>
		public DisplayToolBarButtons( Vcl.IVclContainer container, int handle, DisplayToolBarButtons other ) : base( container, handle, other )
		{
			try
			{
				// As in the property-name overload, a null other gives every button its defaults.
				if( other == null )
				{
					__m_VCL_Setup = new DisplayToolBarButton( this, "Setup" );
					__m_VCL_Hold = new DisplayToolBarButton( this, "Hold" );
					__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff" );
					__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious" );
					__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext" );
					__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn" );
					__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut" );
					__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode" );
					__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn" );
					__m_VCL_Copy = new DisplayToolBarButton( this, "Copy" );
					__m_VCL_Print = new DisplayToolBarButton( this, "Print" );
					__m_VCL_Save = new DisplayToolBarButton( this, "Save" );
					return;
				}

				// Each new button is built from the matching button of other, read through its
				// public getter, so this ZoomIn comes from other.ZoomIn. The name strings stay
				// fixed and are not taken from other.
				__m_VCL_Setup = new DisplayToolBarButton( this, "Setup", other.Setup );
				__m_VCL_Hold = new DisplayToolBarButton( this, "Hold", other.Hold );
				__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff", other.ZoomOff );
				__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious", other.ZoomPrevious );
				__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext", other.ZoomNext );
				__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn", other.ZoomIn );
				__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut", other.ZoomOut );
				__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode", other.ZoomMode );
				__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn", other.XYZoomOn );
				__m_VCL_Copy = new DisplayToolBarButton( this, "Copy", other.Copy );
				__m_VCL_Print = new DisplayToolBarButton( this, "Print", other.Print );
				__m_VCL_Save = new DisplayToolBarButton( this, "Save", other.Save );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Container-and-handle constructor with no source object; all twelve buttons start from
		/// defaults.
		/// </summary>
		public DisplayToolBarButtons( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				__m_VCL_Setup = new DisplayToolBarButton( this, "Setup" );
				__m_VCL_Hold = new DisplayToolBarButton( this, "Hold" );
				__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff" );
				__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious" );
				__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext" );
				__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn" );
				__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut" );
				__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode" );
				__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn" );
				__m_VCL_Copy = new DisplayToolBarButton( this, "Copy" );
				__m_VCL_Print = new DisplayToolBarButton( this, "Print" );
				__m_VCL_Save = new DisplayToolBarButton( this, "Save" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Same as the handle-based copy constructor, but the base is keyed by a property name
		/// inside the container instead of a handle.
		/// </summary>
		public DisplayToolBarButtons( Vcl.IVclContainer container, string property_name, DisplayToolBarButtons other ) : base( container, property_name, other )
		{
			try
			{
				// When other is null this makes all twelve buttons with their defaults and returns.
				if( other == null )
				{
					__m_VCL_Setup = new DisplayToolBarButton( this, "Setup" );
					__m_VCL_Hold = new DisplayToolBarButton( this, "Hold" );
					__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff" );
					__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious" );
					__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext" );
					__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn" );
					__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut" );
					__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode" );
					__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn" );
					__m_VCL_Copy = new DisplayToolBarButton( this, "Copy" );
					__m_VCL_Print = new DisplayToolBarButton( this, "Print" );
					__m_VCL_Save = new DisplayToolBarButton( this, "Save" );
					return;
				}

				// As in the handle-based copy constructor, each button is built from the
				// same-named button of other.
				__m_VCL_Setup = new DisplayToolBarButton( this, "Setup", other.Setup );
				__m_VCL_Hold = new DisplayToolBarButton( this, "Hold", other.Hold );
				__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff", other.ZoomOff );
				__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious", other.ZoomPrevious );
				__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext", other.ZoomNext );
				__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn", other.ZoomIn );
				__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut", other.ZoomOut );
				__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode", other.ZoomMode );
				__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn", other.XYZoomOn );
				__m_VCL_Copy = new DisplayToolBarButton( this, "Copy", other.Copy );
				__m_VCL_Print = new DisplayToolBarButton( this, "Print", other.Print );
				__m_VCL_Save = new DisplayToolBarButton( this, "Save", other.Save );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Property-name constructor with no source object; all twelve buttons start from defaults.
		/// </summary>
		public DisplayToolBarButtons( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				__m_VCL_Setup = new DisplayToolBarButton( this, "Setup" );
				__m_VCL_Hold = new DisplayToolBarButton( this, "Hold" );
				__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff" );
				__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious" );
				__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext" );
				__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn" );
				__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut" );
				__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode" );
				__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn" );
				__m_VCL_Copy = new DisplayToolBarButton( this, "Copy" );
				__m_VCL_Print = new DisplayToolBarButton( this, "Print" );
				__m_VCL_Save = new DisplayToolBarButton( this, "Save" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Container-only constructor; the base gets just the container and every button starts
		/// from defaults.
		/// </summary>
		public DisplayToolBarButtons( Vcl.IVclContainer container ) : base( container )
		{
			try
			{
				__m_VCL_Setup = new DisplayToolBarButton( this, "Setup" );
				__m_VCL_Hold = new DisplayToolBarButton( this, "Hold" );
				__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff" );
				__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious" );
				__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext" );
				__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn" );
				__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut" );
				__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode" );
				__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn" );
				__m_VCL_Copy = new DisplayToolBarButton( this, "Copy" );
				__m_VCL_Print = new DisplayToolBarButton( this, "Print" );
				__m_VCL_Save = new DisplayToolBarButton( this, "Save" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}

		}

		/// <summary>
		/// Parameterless constructor, for example for designer or serializer creation; every button
		/// starts from defaults.
		/// </summary>
		public DisplayToolBarButtons()
		{
			try
			{
				__m_VCL_Setup = new DisplayToolBarButton( this, "Setup" );
				__m_VCL_Hold = new DisplayToolBarButton( this, "Hold" );
				__m_VCL_ZoomOff = new DisplayToolBarButton( this, "ZoomOff" );
				__m_VCL_ZoomPrevious = new DisplayToolBarButton( this, "ZoomPrevious" );
				__m_VCL_ZoomNext = new DisplayToolBarButton( this, "ZoomNext" );
				__m_VCL_ZoomIn = new DisplayToolBarButton( this, "ZoomIn" );
				__m_VCL_ZoomOut = new DisplayToolBarButton( this, "ZoomOut" );
				__m_VCL_ZoomMode = new DisplayToolBarButton( this, "ZoomMode" );
				__m_VCL_XYZoomOn = new DisplayToolBarButton( this, "XYZoomOn" );
				__m_VCL_Copy = new DisplayToolBarButton( this, "Copy" );
				__m_VCL_Print = new DisplayToolBarButton( this, "Print" );
				__m_VCL_Save = new DisplayToolBarButton( this, "Save" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Does its own work only when disposing is true and m_IsDisposed is false, so a second
		/// Dispose call, or a call with disposing false, goes straight to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && !m_IsDisposed)
			{
				// The try wraps the child disposals so that the finally still reaches the base
				// even if one button's Dispose throws; any buttons after the failing one are not
				// disposed.
				try
				{
					// dispose all the button settings

					if (__m_VCL_Setup != null)
						__m_VCL_Setup.Dispose();
					if (__m_VCL_Hold != null)
						__m_VCL_Hold.Dispose();
					if (__m_VCL_ZoomOff != null)
						__m_VCL_ZoomOff.Dispose();
					if (__m_VCL_ZoomPrevious != null)
						__m_VCL_ZoomPrevious.Dispose();
					if (__m_VCL_ZoomNext != null)
						__m_VCL_ZoomNext.Dispose();
					if (__m_VCL_ZoomIn != null)
						__m_VCL_ZoomIn.Dispose();
					if (__m_VCL_ZoomOut != null)
						__m_VCL_ZoomOut.Dispose();
					if (__m_VCL_ZoomMode != null)
						__m_VCL_ZoomMode.Dispose();
					if (__m_VCL_XYZoomOn != null)
						__m_VCL_XYZoomOn.Dispose();
					if (__m_VCL_Copy != null)
						__m_VCL_Copy.Dispose();
					if (__m_VCL_Print != null)
						__m_VCL_Print.Dispose();
					if (__m_VCL_Save != null)
						__m_VCL_Save.Dispose();
				}
				finally
				{
					// Passes true rather than disposing, which is equivalent here because this
					// branch is entered only when disposing is true.
					base.Dispose(true);
				}
			}
			else
				base.Dispose(disposing);	
		}			
	}
}
