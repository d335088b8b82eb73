using System;
using System.Runtime.InteropServices;

namespace Ixvotix.PlotLab.Native.SLScope
{
	/// <summary>
	/// Registers the event object with the native event by name; the native side raises it by
	/// calling the object's Delegate. The GCHandle that the native side holds is kept here and
	/// freed by ClearReff or Dispose.
	/// </summary>
	public abstract class _PlotLabEventBase_ : System.IDisposable
	{
		protected object mOwner;
		GCHandle m_Self;

		protected _PlotLabEventBase_( object aOwner )
		{
			mOwner = aOwner;
		}

		public void AddReffInt( int aHandle, string aEventName )
		{
			// Without a handle nothing is registered; CheckReff registers once the handle exists.
			if( aHandle == 0 )
				return;

			if( !m_Self.IsAllocated )
				m_Self = GCHandle.Alloc( this );

			Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, GCHandle.ToIntPtr( m_Self ).ToInt32() );
		}

		public void ClearReff( int aHandle, string aEventName )
		{
			if( aHandle != 0 )
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

			if( m_Self.IsAllocated )
				m_Self.Free();
		}

		protected virtual void Dispose( bool aDisposing )
		{
			if( m_Self.IsAllocated )
				m_Self.Free();
		}

		public void Dispose()
		{
			Dispose( true );
			System.GC.SuppressFinalize( this );
		}
	}

	public abstract class _MarkerClickEventBase_ : _PlotLabEventBase_
	{
		protected _MarkerClickEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, int P2, int P3, Ixvotix.PlotLab.RealPoint P4, ref bool P5 );
	}

	public abstract class _EventHandlerBase_ : _PlotLabEventBase_
	{
		protected _EventHandlerBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1 );
	}

	public abstract class _SampleDrawEventBase_ : _PlotLabEventBase_
	{
		protected _SampleDrawEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, double P2, double P3, ref int P4, bool P5, ref bool P6 );
	}

	public abstract class _ChannelClickEventBase_ : _PlotLabEventBase_
	{
		protected _ChannelClickEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, int P2, int P3, int P4, Ixvotix.PlotLab.RealPoint P5, ref bool P6 );
	}

	public abstract class _DataToolTipEventBase_ : _PlotLabEventBase_
	{
		protected _DataToolTipEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, System.Drawing.Point P2, Ixvotix.PlotLab.RealPoint P3, ref string P4 );
	}

	public abstract class _KeyEventHandlerBase_ : _PlotLabEventBase_
	{
		protected _KeyEventHandlerBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, ref ushort P2, byte P3 );
	}

	public abstract class _KeyPressEventHandlerBase_ : _PlotLabEventBase_
	{
		protected _KeyPressEventHandlerBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, ref sbyte P2 );
	}

	public abstract class _MouseMoveEventHandlerBase_ : _PlotLabEventBase_
	{
		protected _MouseMoveEventHandlerBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, byte P2, int P3, int P4 );
	}

	public abstract class _OverChannelEventBase_ : _PlotLabEventBase_
	{
		protected _OverChannelEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, int P2, int P3, int P4, Ixvotix.PlotLab.RealPoint P5 );
	}

	/// <summary>
	/// P2 is the button (0 left, 1 right, 2 middle); P3 and P4 are the coordinates.
	/// </summary>
	public abstract class _MouseEventHandlerBase_ : _PlotLabEventBase_
	{
		protected System.Windows.Forms.MouseEventHandler mCallBack;

		protected _MouseEventHandlerBase_( object aOwner ) : base( aOwner ) { }

		public void Delegate( int P1, byte P2, int P3, int P4 )
		{
			System.Windows.Forms.MouseButtons button = P2 == 1 ? System.Windows.Forms.MouseButtons.Right : P2 == 2 ? System.Windows.Forms.MouseButtons.Middle : System.Windows.Forms.MouseButtons.Left;
			mCallBack( mOwner, new System.Windows.Forms.MouseEventArgs( button, 1, P3, P4, 0 ));
		}
	}

	public abstract class _ZoomChangedEventBase_ : _PlotLabEventBase_
	{
		protected _ZoomChangedEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1 );
	}

	public abstract class _ToolBarButtonClickEventBase_ : _PlotLabEventBase_
	{
		protected _ToolBarButtonClickEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1 );
	}

	/// <summary>
	/// P2 is the index of the item (cursor or cursor link) whose position changed.
	/// </summary>
	public abstract class _PositionChangeEventBase_ : _PlotLabEventBase_
	{
		protected _PositionChangeEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, int P2 );
	}

	/// <summary>
	/// P2 and P3 are the channel and sample that the mouse hit; P4 is the sample's value.
	/// </summary>
	public abstract class _CustomMouseLabelEventBase_ : _PlotLabEventBase_
	{
		protected _CustomMouseLabelEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, int P2, int P3, Ixvotix.PlotLab.RealPoint P4 );
	}

	/// <summary>
	/// P2 is the index of the clicked item.
	/// </summary>
	public abstract class _ChartItemClickEventBase_ : _PlotLabEventBase_
	{
		protected _ChartItemClickEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, int P2 );
	}

	public abstract class _CustomAxisLabelEventBase_ : _PlotLabEventBase_
	{
		protected _CustomAxisLabelEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( double SampleValue );
	}

	public abstract class _CustomStepEventBase_ : _PlotLabEventBase_
	{
		protected _CustomStepEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( double SampleValue, ref double Step, ref bool Draw );
	}

	public abstract class _ChannelDrawEventBase_ : _PlotLabEventBase_
	{
		protected _ChannelDrawEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( double[] ChannelDataArray, int DataSize, bool WasChanged );
	}
}
