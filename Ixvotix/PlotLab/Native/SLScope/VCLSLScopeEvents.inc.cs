/*
 * Keeps one MouseEventHandler callback per instance for a native event named by handle and event
 * name, registering through the base class.
 */
using System.Windows.Forms;

namespace Ixvotix.PlotLab.Native.SLScope
{
	public class _MouseEventHandler_ : _MouseEventHandlerBase_
	{
		public _MouseEventHandler_( object aOwner ) :
			base( aOwner )
		{
		}
		
		public void AddReff( int aHandle, string aEventName, MouseEventHandler aDelegate )
		{
			mCallBack = aDelegate;

			AddReffInt( aHandle, aEventName );
		}
		
		/// <summary>
		/// A null delegate drops the registration; otherwise only the stored callback is swapped,
		/// keeping the registration.
		/// </summary>
		public void RemoveReff( int aHandle, string aEventName, MouseEventHandler aDelegate )
		{
		
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;

		}			

		/// <summary>
		/// A non-null delegate is re-registered by clearing, then adding again.
		/// </summary>
		public void CheckReff( int aHandle, string aEventName, MouseEventHandler aDelegate )
		{
			if( aDelegate != null ) {
				if( aDelegate.GetInvocationList().GetLength(0) != 0 ) {
					ClearReff( aHandle, aEventName );
					AddReff( aHandle, aEventName, aDelegate );
				}
			}
		}	
	}
}
