/*
 * Holds a native _CALLBACK_WindowCalculatedNotifyEvent_ dispatcher for an event carrying an int
 * and a double, which subclasses handle by overriding Delegate. ClearReff first resets the named
 * method property when the handle is nonzero. Like Dispose, it then passes any dispatcher to
 * Module1.adh and Module1.delete and nulls the field, so repeating either call never releases it
 * twice.
 */
namespace Ixvotix
{
	namespace SignalLab
	{
		namespace Native
		{
			namespace SLApplyWindow
			{
				public abstract partial class _WindowCalculatedNotifyEventBase_ : System.IDisposable
				{
					protected object mOwner;
					/// <summary>
					/// Null means no dispatcher is held; both release paths check this.
					/// </summary>
					protected unsafe _CALLBACK_WindowCalculatedNotifyEvent_* _m_Dispatcher;

					#region Methods

					public abstract void Delegate( int P1, double P2 );

					//---------------------------------------------------------------------------

					public _WindowCalculatedNotifyEventBase_( object aOwner ) : base()
					{
						mOwner = aOwner;
					}
					//---------------------------------------------------------------------------

					unsafe void ReleaseDispatcher()
					{
						_CALLBACK_WindowCalculatedNotifyEvent_* dispatcher;
						dispatcher = _m_Dispatcher;
						if( dispatcher != null )
						{
							_CALLBACK_WindowCalculatedNotifyEvent_* aCallback = dispatcher;
							global::Module1.adh( aCallback );
							global::Module1.delete( aCallback );
						}
						// Set to null even when it already was, so the field always ends in the
						// released state.
						_m_Dispatcher = null;
					}
					//---------------------------------------------------------------------------

					public unsafe void ClearReff( int aHandle, string aEventName )
					{
						// For a zero handle the property is left alone, yet the release below
						// still runs.
						if( aHandle != 0 )
							Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

						_CALLBACK_WindowCalculatedNotifyEvent_* aCallback;
						aCallback = _m_Dispatcher;
						if( aCallback != null )
						{
							global::Module1.adh( aCallback );
							global::Module1.delete( aCallback );
						}

						_m_Dispatcher = null;
					}
					//---------------------------------------------------------------------------

					protected virtual void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool aDisposing )
					{
						if( aDisposing )
							ReleaseDispatcher();
					} 
					//---------------------------------------------------------------------------
					public void Dispose()
					{
						Dispose( true );
						// Tells the garbage collector not to finalize this object, because cleanup
						// has already run.
						System.GC.SuppressFinalize( this );
					}

					#endregion
				}
				//---------------------------------------------------------------------------
			}
		}
	}
}
