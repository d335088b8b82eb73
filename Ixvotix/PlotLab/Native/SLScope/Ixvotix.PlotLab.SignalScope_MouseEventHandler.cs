/*
 * Keeps one MouseEventHandler callback for a named event on a native handle. AddReff stores the
 * delegate and registers through AddReffInt. RemoveReff with null clears the registration, while a
 * non-null delegate only replaces the stored callback. CheckReff re-registers when the delegate
 * has at least one target.
 */
using System.Windows.Forms;

namespace Ixvotix
{
	namespace PlotLab.Native.SLScope
	{
		public class _MouseEventHandler_ : _MouseEventHandlerBase_
		{
			public _MouseEventHandler_( object aOwner ) : base( aOwner )
			{
			}

			public void AddReff( int aHandle, string aEventName, MouseEventHandler aDelegate )
			{
				mCallBack = aDelegate;
				AddReffInt( aHandle, aEventName );
			}

			public void RemoveReff( int aHandle, string aEventName, MouseEventHandler aDelegate )
			{
				if( aDelegate == null )
					ClearReff( aHandle, aEventName );
				else
					mCallBack = aDelegate;
			}

			public void CheckReff( int aHandle, string aEventName, MouseEventHandler aDelegate )
			{
				if(( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength( 0 ) != 0 ))
				{
					ClearReff( aHandle, aEventName );
					AddReff( aHandle, aEventName, aDelegate );
				}
			}
		}
	}
}
