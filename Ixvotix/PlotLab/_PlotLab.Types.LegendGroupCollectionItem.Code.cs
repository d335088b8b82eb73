/*
 * Defines one entry of a legend group collection: a group's settings (LegendGroup) paired with its
 * own CustomLegendItems list (Items). Both are child objects owned by the entry and registered as
 * "LegendGroup" and "Items". Constructors create them, with defaults or from a source entry, and
 * dispose the entry if creation fails. Setters and VCLUpdate replace a child by removing the old
 * one and building a new one under the same name. VCL_DestroyIntStorge and Dispose each release
 * the two children before handing over to the base.
 */
namespace Ixvotix.PlotLab
{
	[System.ComponentModel.Description("Legend group item.")]
	[System.ComponentModel.ToolboxItem ( false )]

	public class LegendGroupCollectionItem : Vcl.VclCollectionItem
	{
		/// <summary>
		/// The base update runs first. Then both children are rebuilt without a source, so the new
		/// Items collection is not built from the old one's entries.
		/// </summary>
		public override void VCLUpdate()
		{
			base.VCLUpdate();

			Remove_VCL_Child( __m_VCL_LegendGroup );
			__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup" );
			Remove_VCL_Child( __m_VCL_Items );
			__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items" );
		}

		private Ixvotix.PlotLab.CustomLegendGroup __m_VCL_LegendGroup;

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor(typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Description("Specifies the settings for the custom legend group.")]
		[System.ComponentModel.Browsable ( true )]
		public Ixvotix.PlotLab.CustomLegendGroup LegendGroup
		{
			get { return __m_VCL_LegendGroup; }
			// The entry keeps a new CustomLegendGroup built from value under the name
			// "LegendGroup", not the value object itself. The old group is removed first.
			set
			{
				Remove_VCL_Child( __m_VCL_LegendGroup );
				__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup", value );
			}
		}

		private Ixvotix.PlotLab.CustomLegendItems __m_VCL_Items;

		/// <summary>
		/// Content visibility makes the designer serialize the items inside the collection instead
		/// of assigning a new collection object. With no Editor attribute here, the designer uses
		/// the one declared on CustomLegendItems.
		/// </summary>
		[System.ComponentModel.Browsable ( true )]
		[System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Content )]
		[System.ComponentModel.Description("Allows access to individual legend item of the collection.")]
		public Ixvotix.PlotLab.CustomLegendItems Items
		{
			get { return __m_VCL_Items; }
			// Removes the current collection, then builds a new one from value under the name
			// "Items".
			set
			{
				Remove_VCL_Child( __m_VCL_Items );
				__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items", value );
			}
		}

		/// <summary>
		/// LegendGroup releases its storage first, then Items, and only then the base.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_LegendGroup.VCL_DestroyIntStorge();
			__m_VCL_Items.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}

		public LegendGroupCollectionItem( int AHandle ) : base( AHandle )  
		{
			// If a child fails to build, Dispose(true) releases whatever was made and the
			// exception is rethrown. A field still null is skipped by the as-cast in __Dispose.
			try
			{
				__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup" );
				__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// A null source gives LegendGroup and Items their default settings, as the other
		/// constructors do.
		/// </summary>
		public LegendGroupCollectionItem( Vcl.IVclContainer AContainer, int AHandle, LegendGroupCollectionItem AOther ) : base( AContainer, AHandle, AOther )
		{
			try
			{
				if( AOther == null )
				{
					__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup" );
					__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items" );
					return;
				}

				// Both children are new objects built from AOther's, so the new entry gets its own
				// group settings and its own Items collection rather than sharing the source's.
				__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup", AOther.LegendGroup );
				__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items", AOther.Items );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendGroupCollectionItem( Vcl.IVclContainer AContainer, int AHandle ) : base( AContainer, AHandle )  
		{
			try
			{
			__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup" );
			__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendGroupCollectionItem( Vcl.IVclContainer AContainer, string property_name, LegendGroupCollectionItem AOther ) : base( AContainer, property_name, AOther )
		{
			try
			{
				if( AOther == null )
					return;

				// Builds both children from the source entry's children, as the handle-based copy
				// constructor does.
				__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup", AOther.LegendGroup );
				__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items", AOther.Items );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendGroupCollectionItem( Vcl.IVclContainer AContainer, string property_name ) : base( AContainer, property_name )  
		{
			try
			{
			__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup" );
			__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendGroupCollectionItem( Vcl.IVclContainer AContainer ) : base( AContainer )  
		{
			try
			{
			__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup" );
			__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public LegendGroupCollectionItem() : base()  
		{
			try
			{
			__m_VCL_LegendGroup = new Ixvotix.PlotLab.CustomLegendGroup( this, "LegendGroup" );
			__m_VCL_Items = new Ixvotix.PlotLab.CustomLegendItems( this, "Items" );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// Returns at once when m_IsDisposed is set. Disposing Items after LegendGroup reaches the
		/// collection's own Dispose, which the base collection handles.
		/// </summary>
		void __Dispose()
		{
			if( m_IsDisposed )
				return;

			System.IDisposable LDisposable;
			LDisposable = __m_VCL_LegendGroup as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();

			LDisposable = __m_VCL_Items as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();
		}

		/// <summary>
		/// With disposing true, the children go first, and the finally block makes
		/// base.Dispose(true) run even if a child throws. With false, only the base runs.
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
