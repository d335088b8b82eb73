/*
 * Wraps each PlotLab event kind in a class that holds one typed handler and turns native callbacks
 * into .NET event calls. The native side calls the overridden Delegate method, which builds the
 * matching EventArgs from the native parameters and invokes the stored handler with mOwner as
 * sender. AddReff stores the handler and then registers through AddReffInt from the base class,
 * RemoveReff either clears that registration or swaps the stored handler, and CheckReff registers
 * a non-null handler again. Every class repeats this pattern, differing only in delegate type and
 * in which native parameters reach the arguments.
 */
namespace Ixvotix.PlotLab.Native.SLScope
{
	/// <summary>
	/// Zoom-change event wrapper; its Delegate builds a ZoomChangedEventArgs with no values from
	/// the native call.
	/// </summary>
	public class _ZoomChangedEvent_ : _ZoomChangedEventBase_
	{
		/// <summary>
		/// Holds a single handler; each AddReff or non-null RemoveReff overwrites it.
		/// </summary>
		protected Ixvotix.PlotLab.ZoomChangedEvent mCallBack;

		public _ZoomChangedEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// P1 is ignored; mCallBack is invoked directly, so AddReff must have set it before the
		/// native side first calls here.
		/// </summary>
		public override void Delegate( int P1 )
		{
			mCallBack( mOwner, new Ixvotix.PlotLab.ZoomChangedEventArgs() );
		}

		/// <summary>
		/// The handler is stored before AddReffInt, so it is already in place if the native side
		/// calls Delegate as soon as registration finishes.
		/// </summary>
		public void AddReff( int aHandle, string aEventName, Ixvotix.PlotLab.ZoomChangedEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		/// <summary>
		/// A null delegate clears the native registration for this aHandle and aEventName; any
		/// other delegate replaces mCallBack and leaves the registration as it is.
		/// </summary>
		public void RemoveReff( int aHandle, string aEventName, Ixvotix.PlotLab.ZoomChangedEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		/// <summary>
		/// Only a non-null delegate with a non-empty invocation list causes work: the old
		/// registration is cleared, then AddReff stores the delegate and registers again. A null
		/// delegate leaves everything unchanged.
		/// </summary>
		public void CheckReff( int aHandle, string aEventName, Ixvotix.PlotLab.ZoomChangedEvent aDelegate )
		{
			if(( aDelegate != null ) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

	public class _ToolBarButtonClickEvent_ : _ToolBarButtonClickEventBase_
	{
		protected Ixvotix.PlotLab.ToolBarButtonClickEvent mCallBack;

		public _ToolBarButtonClickEvent_( object aOwner ) : base( aOwner )
		{
		}

		public override void Delegate( int P1 )
		{
			mCallBack( mOwner, new Ixvotix.PlotLab.ToolBarButtonClickEventArgs() );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.PlotLab.ToolBarButtonClickEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.PlotLab.ToolBarButtonClickEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.PlotLab.ToolBarButtonClickEvent aDelegate )
		{
			if(( aDelegate != null ) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

	public class _PositionChangeEvent_ : _PositionChangeEventBase_
	{
		protected Ixvotix.PlotLab.PositionChangeEvent mCallBack;

		public _PositionChangeEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// P1 is dropped and only P2 reaches PositionChangeEventArgs.
		/// </summary>
		public override void Delegate( int P1, int P2 )
		{
			mCallBack( mOwner, new Ixvotix.PlotLab.PositionChangeEventArgs( P2 ) );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.PlotLab.PositionChangeEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.PlotLab.PositionChangeEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.PlotLab.PositionChangeEvent aDelegate )
		{
			if(( aDelegate != null ) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

	public class _CustomMouseLabelEvent_ : _CustomMouseLabelEventBase_
	{
		protected Ixvotix.PlotLab.CustomMouseLabelEvent mCallBack;

		public _CustomMouseLabelEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// P1 is dropped; P2, P3 and the RealPoint P4 go into the args in that order.
		/// </summary>
		public override void Delegate( int P1, int P2, int P3, Ixvotix.PlotLab.RealPoint P4 )
		{
			mCallBack( mOwner, new Ixvotix.PlotLab.CustomMouseLabelEventArgs( P2, P3, P4 ) );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomMouseLabelEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomMouseLabelEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomMouseLabelEvent aDelegate )
		{
			if(( aDelegate != null ) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

	public class _ChartItemClickEvent_ : _ChartItemClickEventBase_
	{
		protected Ixvotix.PlotLab.ChartItemClickEvent mCallBack;

		public _ChartItemClickEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// P1 is dropped; P2 becomes the argument of ChartItemClickEventArgs.
		/// </summary>
		public override void Delegate( int P1, int P2 )
		{
			mCallBack( mOwner, new Ixvotix.PlotLab.ChartItemClickEventArgs( P2 ) );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.PlotLab.ChartItemClickEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.PlotLab.ChartItemClickEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.PlotLab.ChartItemClickEvent aDelegate )
		{
			if(( aDelegate != null ) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

	public class _CustomAxisLabelEvent_ : _CustomAxisLabelEventBase_
	{
		protected Ixvotix.PlotLab.CustomAxisLabelEvent mCallBack;

		public _CustomAxisLabelEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// The single native double goes straight into the args; this class is also the base of the
		/// level-display variant at the end.
		/// </summary>
		public override void Delegate( double SampleValue )
		{
			mCallBack( mOwner, new Ixvotix.PlotLab.CustomAxisLabelEventArgs( SampleValue ) );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomAxisLabelEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomAxisLabelEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomAxisLabelEvent aDelegate )
		{
			if(( aDelegate != null ) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

	public class _CustomStepEvent_ : _CustomStepEventBase_
	{
		protected Ixvotix.PlotLab.CustomStepEvent mCallBack;

		public _CustomStepEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// Step and Draw are ref, so values set by the handler reach the native caller; for example
		/// Step in as 0.5 and set to 1.0 by the handler comes back as 1.0.
		/// </summary>
		public override void Delegate( double SampleValue, ref double Step, ref bool Draw )
		{
			// The args start from the incoming Step and Draw, so a handler that changes neither
			// returns them as they arrived.
			Ixvotix.PlotLab.CustomStepEventArgs args = new Ixvotix.PlotLab.CustomStepEventArgs( SampleValue, Step, Draw );
			mCallBack( mOwner, args );

			// The handler's step and drawing choice go back to the native side.
			Step = args.Step;
			Draw = args.Draw;
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomStepEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomStepEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.PlotLab.CustomStepEvent aDelegate )
		{
			if(( aDelegate != null ) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

	public class _ChannelDrawEvent_ : _ChannelDrawEventBase_
	{
		protected Ixvotix.PlotLab.ChannelDrawEvent mCallBack;

		public _ChannelDrawEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// The array and DataSize are passed through as separate values; nothing here compares
		/// DataSize with the array length.
		/// </summary>
		public override void Delegate( double[] ChannelDataArray, int DataSize, bool WasChanged )
		{
			mCallBack( mOwner, new Ixvotix.PlotLab.ChannelDrawEventArgs( ChannelDataArray, DataSize, WasChanged ) );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.PlotLab.ChannelDrawEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.PlotLab.ChannelDrawEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.PlotLab.ChannelDrawEvent aDelegate )
		{
			if(( aDelegate != null ) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

}

namespace Ixvotix.PlotLab.Native.SLLevelDisplay
{
	/// <summary>
	/// Reuses the scope wrapper's behaviour unchanged under the level-display namespace; only the
	/// constructor is declared.
	/// </summary>
	public class _CustomAxisLabelEvent_ : Ixvotix.PlotLab.Native.SLScope._CustomAxisLabelEvent_
	{
		public _CustomAxisLabelEvent_( object aOwner ) : base( aOwner )
		{
		}
	}
}
