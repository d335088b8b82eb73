/*
 * Bridges native event callbacks in SLLogger to .NET delegates. Each adapter keeps one managed
 * delegate in mCallBack and forwards the native Delegate call to it with mOwner as the sender.
 * AddReff stores the delegate and registers with the native event by handle and name. RemoveReff
 * clears that registration only when given null; otherwise it just replaces the stored delegate.
 * CheckReff re-registers a non-empty delegate by clearing and then adding.
 */
using System;
namespace Ixvotix.SignalLab.Native
{
	namespace SLLogger
	{
		public class _ProgressEvent_ : _ProgressEventBase_
		{
			protected ProgressEvent		mCallBack;

			public _ProgressEvent_( Object aOwner ) : base( aOwner )
			{
			}

			public override void Delegate( int   P1, int   P2, int   P3 )
			{
				// P1 is not used. The progress arguments are built from P2 and P3.
				ProgressEventArgs	args = new ProgressEventArgs ( P2, P3 );
				mCallBack( mOwner, args );
			}

			public void AddReff( int aHandle, String aEventName, ProgressEvent aDelegate )
			{
				mCallBack = aDelegate;
				AddReffInt( aHandle, aEventName);
			}

			public void RemoveReff( int aHandle, String aEventName, ProgressEvent aDelegate )
			{
				// A non-null delegate keeps the native registration and only replaces the stored
				// callback.
				if( aDelegate == null )
					ClearReff( aHandle, aEventName);
				else
					mCallBack = aDelegate;
			}

			public void CheckReff( int aHandle, String aEventName, ProgressEvent aDelegate )
			{
				// The registration is cleared before it is added again, so the native side gets a
				// fresh registration bound to the new delegate.
				if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength(0) != 0 ) )
				{
					ClearReff( aHandle, aEventName);
					AddReff( aHandle, aEventName, aDelegate );
				}
			}

		}

		public class _EventHandler_ : _EventHandlerBase_
		{
			protected EventHandler		mCallBack;

			public _EventHandler_( Object aOwner ) : base( aOwner )
			{
			}

			public override void Delegate( int   P1 )
			{
				// P1 is ignored, and the callback receives an empty EventArgs.
				mCallBack( mOwner, new EventArgs ());
			}

			public void AddReff( int aHandle, String aEventName, EventHandler aDelegate )
			{
				mCallBack = aDelegate;
				AddReffInt( aHandle, aEventName);
			}

			public void RemoveReff( int aHandle, String aEventName, EventHandler aDelegate )
			{
				if( aDelegate == null )
					ClearReff( aHandle, aEventName);
				else
					mCallBack = aDelegate;
			}

			public void CheckReff( int aHandle, String aEventName, EventHandler aDelegate )
			{
				if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength(0) != 0 ) )
				{
					ClearReff( aHandle, aEventName);
					AddReff( aHandle, aEventName, aDelegate );
				}
			}

		}
	}
}
