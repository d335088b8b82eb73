/*
 * Defines the visual legend of a display as an OptionalView with a font, button settings and an
 * overridden binary data property. Font and Buttons are child objects owned by the view under the
 * names "Font" and "Buttons". Every constructor creates them, from a source view when one is
 * given, and disposes the view if that fails. Copying from a source also reuses the source's
 * InternalData object and sets this view as its owner. Teardown releases the two children before
 * the base, both in VCL_DestroyIntStorge and in Dispose.
 */
namespace Ixvotix.PlotLab
{
	[System.ComponentModel.Description("Visual Legend of a display class.")]
	[System.ComponentModel.ToolboxItem ( false )]

	public class LegendView : Ixvotix.PlotLab.OptionalView
	{
		private Vcl.VclFont __m_VCL_Font;

		[System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Description("Specifies the font for the legend.")]
		[System.ComponentModel.Browsable ( true )]
		public Vcl.VclFont Font
		{
			get { return __m_VCL_Font; }
			// The view keeps a new VclFont built from value and owned by it, not the value object
			// itself. The old font is removed first.
			set
			{
				Remove_VCL_Child( __m_VCL_Font );
				__m_VCL_Font = new Vcl.VclFont( this, "Font", value );
			}
		}

		private LegendViewButtonSettings __m_VCL_Buttons;

		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Description("Specifies the appearance and the behavior of the Legend view buttons.")]
		[System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable ( true )]
		public LegendViewButtonSettings Buttons
		{
			get { return __m_VCL_Buttons; }
			// Works like the Font setter: the old settings are removed, and new ones are built
			// from value under the name "Buttons".
			set
			{
				Remove_VCL_Child( __m_VCL_Buttons );
				__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons", value );
			}
		}

		/// <summary>
		/// Hidden from the property grid, but Visible serialization still makes the designer write
		/// the value.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public override Vcl.VclBinaryData InternalData
		{
			get { return fBinaryData; }
			// Accepts null, which leaves no data. A non-null value gets this view as its owner
			// through SetOwner. The reference is stored as given, not rebuilt as Font and Buttons
			// are.
			set
			{
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );
			}
		}
		
		/// <summary>
		/// Font and Buttons release their storage before the base does.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Font.VCL_DestroyIntStorge();
			__m_VCL_Buttons.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}

		public LegendView( int AHandle ) : base( AHandle )  
		{
			// If a child fails to build, Dispose(true) releases whatever was made and the
			// exception is rethrown. A Buttons field still null is skipped by __Dispose.
			try
			{
				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
				__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendView( Vcl.IVclContainer AContainer, int AHandle, LegendView AOther ) : base( AContainer, AHandle, AOther )
		{
			try
			{
				// A null source gives Font and Buttons their default settings.
				if( AOther == null )
				{
					__m_VCL_Font = new Vcl.VclFont( this, "Font" );
					__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons" );
					return;
				}

				// Font and Buttons are built as new children from the source's. InternalData, by
				// contrast, is assigned as the same object.
				__m_VCL_Font = new Vcl.VclFont( this, "Font", AOther.Font );
				__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons", AOther.Buttons );
				// Assigned through the property rather than the field, so SetOwner(this) runs on
				// the object shared with AOther. The non-copy constructors never set InternalData.
				InternalData = AOther.InternalData;
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendView( Vcl.IVclContainer AContainer, int AHandle ) : base( AContainer, AHandle )  
		{
			try
			{
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendView( Vcl.IVclContainer AContainer, string property_name, LegendView AOther ) : base( AContainer, property_name, AOther )
		{
			try
			{
				if( AOther == null )
				{
					__m_VCL_Font = new Vcl.VclFont( this, "Font" );
					__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons" );
					return;
				}

				__m_VCL_Font = new Vcl.VclFont( this, "Font", AOther.Font );
				__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons", AOther.Buttons );
				// Takes over InternalData exactly as the handle-based copy constructor does.
				InternalData = AOther.InternalData;
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendView( Vcl.IVclContainer AContainer, string property_name ) : base( AContainer, property_name )  
		{
			try
			{
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendView( Vcl.IVclContainer AContainer ) : base( AContainer )  
		{
			try
			{
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendView() : base()  
		{
			try
			{
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			__m_VCL_Buttons = new Ixvotix.PlotLab.LegendViewButtonSettings( this, "Buttons" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// Returns at once when m_IsDisposed is set. The as-casts skip a field that is null or not
		/// disposable.
		/// </summary>
		void __Dispose()
		{
			if( m_IsDisposed )
				return;

			System.IDisposable LDisposable;
			LDisposable = __m_VCL_Font as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();

			LDisposable = __m_VCL_Buttons as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();
		}

		/// <summary>
		/// With disposing true, the children go first, and the finally block makes
		/// base.Dispose(true) run even if a child's Dispose throws. With false, only the base runs.
		/// </summary>
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				try
				{
					__Dispose();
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
