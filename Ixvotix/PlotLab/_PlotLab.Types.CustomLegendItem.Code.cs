/*
 * Defines a legend item that carries its own Brush and Pen. Each is a child object owned by the
 * item and registered under the name "Brush" or "Pen". Every constructor creates both children,
 * either with defaults or from a source item's children, and disposes the item if that fails.
 * Assigning a property or calling VCLUpdate removes the current child and builds a new one under
 * the same name. Teardown runs in two stages: VCL_DestroyIntStorge releases the children's storage
 * before the base's, and Dispose disposes the children before the base.
 */
namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Kept out of the designer toolbox; CustomLegendItems builds items of this type through its
	/// CreateInstance overrides.
	/// </summary>
	[System.ComponentModel.Description("Custom legend item.")]
	[System.ComponentModel.ToolboxItem ( false )]

	public class CustomLegendItem : DisplayCollectionItem
	{
		/// <summary>
		/// The base update runs first. Then both children are discarded and rebuilt without a
		/// source, so Brush and Pen return to the settings their two-argument constructors give.
		/// </summary>
		public override void VCLUpdate()
		{
			base.VCLUpdate();

			// The old child is removed from this item before its replacement is built with the
			// same owner and name.
			Remove_VCL_Child( __m_VCL_Brush );
			__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
			Remove_VCL_Child( __m_VCL_Pen );
			__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen" );
		}

		private Ixvotix.SignalLab.DisplayBrush __m_VCL_Brush;

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description("Specifies the Brush to be used for the legend item.")]
		[System.ComponentModel.Browsable ( true )]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		public Ixvotix.SignalLab.DisplayBrush Brush
		{
			get { return __m_VCL_Brush; }
			// The getter afterwards returns a new Brush built from value and owned by this item,
			// never the value object itself. The old Brush is removed before the new one is built.
			set
			{
				Remove_VCL_Child( __m_VCL_Brush );
				__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", value );
			}
		}

		private Ixvotix.SignalLab.DisplayPen __m_VCL_Pen;

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Description("Specifies the Pen to be used for the legend item.")]
		[System.ComponentModel.Browsable ( true )]
		public Ixvotix.SignalLab.DisplayPen Pen
		{
			get { return __m_VCL_Pen; }
			// Works like the Brush setter: the old Pen is removed, and a new one is built from
			// value under the name "Pen".
			set
			{
				Remove_VCL_Child( __m_VCL_Pen );
				__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen", value );
			}
		}

		/// <summary>
		/// The children release their storage before the base does. The ?. operator skips a child
		/// that is still null.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Brush?.VCL_DestroyIntStorge ();
			__m_VCL_Pen?.VCL_DestroyIntStorge ();

			base.VCL_DestroyIntStorge();
		}

		public CustomLegendItem( int AHandle ) : base( AHandle )  
		{
			// If either child fails to build, Dispose(true) releases whatever was made and the
			// exception is rethrown, so the caller never receives a half-built item. A Pen still
			// null at that point is skipped by __Dispose.
			try
			{
				__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
				__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// With a null source the constructor returns early with a default Brush and Pen.
		/// </summary>
		public CustomLegendItem( Vcl.IVclContainer AContainer, int AHandle, CustomLegendItem AOther ) : base( AContainer, AHandle, AOther )
		{
			try
			{
				if( AOther == null )
				{
					__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
					__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen" );
					return;
				}

				// Each child is a new object built from the matching child of AOther, so the two
				// items do not share a Brush or Pen.
				__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", AOther.Brush );
				__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen", AOther.Pen );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public CustomLegendItem( Vcl.IVclContainer AContainer, int AHandle ) : base( AContainer, AHandle )  
		{
			try
			{
			__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
			__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public CustomLegendItem( Vcl.IVclContainer AContainer, string property_name, CustomLegendItem AOther ) : base( AContainer, property_name, AOther )
		{
			try
			{
				if( AOther == null )
				{
					__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
					__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen" );
					return;
				}

				__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", AOther.Brush );
				__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen", AOther.Pen );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public CustomLegendItem( Vcl.IVclContainer AContainer, string property_name ) : base( AContainer, property_name )  
		{
			try
			{
			__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
			__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public CustomLegendItem( Vcl.IVclContainer AContainer ) : base( AContainer )  
		{
			try
			{
			__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
			__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public CustomLegendItem() : base()  
		{
			try
			{
			__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush" );
			__m_VCL_Pen = new Ixvotix.SignalLab.DisplayPen( this, "Pen" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// Returns at once when m_IsDisposed is set. The as-casts turn a null or non-disposable
		/// field into null, and that field is then skipped.
		/// </summary>
		void __Dispose()
		{
			if( m_IsDisposed )
				return;

			System.IDisposable LDisposable;
			LDisposable = __m_VCL_Brush as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();

			LDisposable = __m_VCL_Pen as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();
		}

		/// <summary>
		/// With disposing true, the children go first, and the finally block makes
		/// base.Dispose(true) run even if a child's Dispose throws. With false, only the base runs
		/// and the children are left alone.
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
