using System;

namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Data view of a scope display that adds a border setting on top of the color settings of the
	/// base view.
	/// </summary>
	[System.ComponentModel.Description( "Scope data view class." )]
	[System.ComponentModel.ToolboxItem( false )]
	public class ScopeDataView : CustomColorDisplayView
	{
		DisplayGridLineSettings __m_VCL_Border;

		[System.ComponentModel.Description( "Specifies the color of the grid." )]
		public System.Drawing.Color GridColor
		{
			get { return Vcl.Native.Access.GetFromColorVCL( GetValue( "GridColor", 0x008000 ) ); }
			set { SetValue( "GridColor", Vcl.Native.Access.GetVCLColor( value ) ); }
		}

		[System.ComponentModel.Description( "Specifies the color of the zero grid line." )]
		public System.Drawing.Color ZeroGridColor
		{
			get { return Vcl.Native.Access.GetFromColorVCL( GetValue( "ZeroGridColor", 0xFFFFFF ) ); }
			set { SetValue( "ZeroGridColor", Vcl.Native.Access.GetVCLColor( value ) ); }
		}

		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies the drawing settings for the data view border." )]
		public Ixvotix.PlotLab.DisplayGridLineSettings Border
		{
			get
			{
				return __m_VCL_Border;
			}

			set
			{
				this.Remove_VCL_Child( __m_VCL_Border ); 
				// The setter detaches the current border child and builds a new one from the given
				// value, so the property never holds the caller's object itself.
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border", value ); 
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

			set
			{
				// Stored as given; a non-null value is also told that this view now owns it.
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );

			}
		}

		/// <summary>
		/// Destroys the native VCL ineternal storage object & all the related resources.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			// The border's storage is destroyed before the base call so the child is released
			// while this view still exists.
			__m_VCL_Border.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		#region Constructors
		public ScopeDataView( int handle ) : base( handle )
		{
			try
			{
				
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.ScopeDataView other ) : base( container, handle, ( Ixvotix.PlotLab.CustomColorDisplayView )other )
		{
			try
			{
				// With no source view only the base copy runs, and the border stays unset here.
				if( other == null )
					return;

				// The border is copied before the internal data so the data is applied to a view
				// that already has its child settings.
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border", other.Border); 
				 InternalData = other.InternalData;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView( Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.ScopeDataView other ) : base( container, property_name, ( Ixvotix.PlotLab.CustomColorDisplayView )other )
		{
			try
			{
				if( other == null )
					return;

				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border", other.Border); 
				 InternalData = other.InternalData;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				
				__m_VCL_Border = new PlotLab.DisplayGridLineSettings( this, "Border"); 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView(Vcl.IVclContainer container) : base(container)
		{
			try
			{
                __m_VCL_Border = new PlotLab.DisplayGridLineSettings(this, "Border");
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public ScopeDataView()
		{
			try
			{
                __m_VCL_Border = new PlotLab.DisplayGridLineSettings(this, "Border");
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		#endregion // Constructors

		void DisposeProperties()
		{
			// Disposal runs at most once; after the first pass this does nothing.
			if( m_IsDisposed )
				return;

			if( __m_VCL_Border != null )
				( ( System.IDisposable )__m_VCL_Border ).Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// The base dispose runs in the finally block, so it still happens if disposing
					// the border throws.
					DisposeProperties();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );
		}

	}
}
