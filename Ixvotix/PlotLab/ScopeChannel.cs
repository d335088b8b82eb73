using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.PlotLab
{
	/// <summary>
	/// Display channel with Data and Markers children. Its ChannelDraw event is forwarded to the
	/// native channel under the name "OnChannelDraw".
	/// </summary>
	[ToolboxItem( false )]
	[Description( "Scope channel." )]
	public class ScopeChannel : Ixvotix.PlotLab.DisplayChannel
	{
		private Ixvotix.PlotLab.ChannelData __m_VCL_Data;
		private Ixvotix.PlotLab.ScopeChannelMarkers __m_VCL_Markers;
		private Ixvotix.PlotLab.ChannelDrawEvent __m_VCL_OnChannelDraw;
		private Ixvotix.PlotLab.Native.SLScope._ChannelDrawEvent_ __m_VCL_OnChannelDrawDispatch;

		/// <summary>
		/// Data and Markers are rebuilt on update, bound by name to the channel's native item.
		/// </summary>
		public override void VCLUpdate()
		{
			base.VCLUpdate();
			Remove_VCL_Child( __m_VCL_Data );
			__m_VCL_Data = new Ixvotix.PlotLab.ChannelData( this, "Data" );
			Remove_VCL_Child( __m_VCL_Markers );
			__m_VCL_Markers = new Ixvotix.PlotLab.ScopeChannelMarkers( this, "Markers" );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Handlers added before the channel had a native item are registered with it here.
			if( Get_Own_Handle() != 0 )
				__m_VCL_OnChannelDrawDispatch.CheckReff( Get_Own_Handle(), "OnChannelDraw", __m_VCL_OnChannelDraw );

			base.VCL_PopulateFromStorage();
		}

		[Description( "Occurs before the channel is drawn." )]
		public event Ixvotix.PlotLab.ChannelDrawEvent ChannelDraw
		{
			add
			{
				__m_VCL_OnChannelDraw = ( Ixvotix.PlotLab.ChannelDrawEvent ) Delegate.Combine( __m_VCL_OnChannelDraw, value );
				// The whole combined list is passed, not only value. With no native item the
				// handle is 0, and VCL_PopulateFromStorage registers the list later.
				__m_VCL_OnChannelDrawDispatch.AddReff( Get_Own_Handle(), "OnChannelDraw", __m_VCL_OnChannelDraw );
			}
			remove
			{
				__m_VCL_OnChannelDraw = ( Ixvotix.PlotLab.ChannelDrawEvent ) Delegate.Remove( __m_VCL_OnChannelDraw, value );
				// When the last handler is removed, Delegate.Remove yields null, and that null is
				// what the dispatcher receives.
				__m_VCL_OnChannelDrawDispatch.RemoveReff( Get_Own_Handle(), "OnChannelDraw", __m_VCL_OnChannelDraw );
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Description( "The data of the channel." )]
		public Ixvotix.PlotLab.ChannelData Data
		{
			get
			{
				return __m_VCL_Data;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Description( "The markers of the channel." )]
		public Ixvotix.PlotLab.ScopeChannelMarkers Markers
		{
			get
			{
				return __m_VCL_Markers;
			}
		}

		private void _VCL_InitializeDefaults()
		{
			// Every constructor runs this after the base constructor. Copy constructors therefore
			// also start with new Data and Markers bound by name, not copies of the source's.
			__m_VCL_OnChannelDrawDispatch = new Ixvotix.PlotLab.Native.SLScope._ChannelDrawEvent_( this );
			__m_VCL_Data = new Ixvotix.PlotLab.ChannelData( this, "Data" );
			__m_VCL_Markers = new Ixvotix.PlotLab.ScopeChannelMarkers( this, "Markers" );
		}

		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool AData )
		{
			// Native handlers are cleared only on the first explicit disposal.
			if( AData && !m_IsDisposed )
				__m_VCL_OnChannelDrawDispatch?.ClearReff( Get_Own_Handle(), "OnChannelDraw" );

			base.Dispose( AData );
		}

		public ScopeChannel( int handle ) : base( handle ) { _VCL_InitializeDefaults(); }
		public ScopeChannel( Vcl.IVclContainer container, int handle, ScopeChannel other ) : base( container, handle, other ) { _VCL_InitializeDefaults(); }
		public ScopeChannel( Vcl.IVclContainer container, int handle ) : base( container, handle ) { _VCL_InitializeDefaults(); }
		public ScopeChannel( Vcl.IVclContainer container, string property_name, ScopeChannel other ) : base( container, property_name, other ) { _VCL_InitializeDefaults(); }
		public ScopeChannel( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) { _VCL_InitializeDefaults(); }
		public ScopeChannel( Vcl.IVclContainer container ) : base( container ) { _VCL_InitializeDefaults(); }
		public ScopeChannel() { _VCL_InitializeDefaults(); }
	}
}
