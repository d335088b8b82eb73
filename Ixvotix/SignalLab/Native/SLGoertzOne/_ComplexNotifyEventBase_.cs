/*
 * Wraps a native _CALLBACK_ComplexNotifyEvent_ dispatcher for an event that carries an int and
 * three doubles, which subclasses handle by overriding Delegate. ClearReff and Dispose release the
 * dispatcher in the same way and then set the pointer to null, so whichever runs second finds null
 * and releases nothing.
 */
namespace Ixvotix
{
	namespace SignalLab
	{
		namespace Native
		{
			namespace SLGoertzOne
			{
				public abstract partial class _ComplexNotifyEventBase_ : System.IDisposable
				{
					protected object mOwner;
					/// <summary>
					/// Null means no dispatcher is held; both release paths test this before
					/// touching it.
					/// </summary>
					protected unsafe _CALLBACK_ComplexNotifyEvent_* _m_Dispatcher;

					#region Methods

					public abstract void Delegate( int P1, double P2, double P3, double P4 );

					//---------------------------------------------------------------------------

					public _ComplexNotifyEventBase_( object aOwner ) : base()
					{
						mOwner = aOwner;
					}
					//---------------------------------------------------------------------------

					unsafe void ReleaseDispatcher()
					{
						_CALLBACK_ComplexNotifyEvent_* dispatcher;
						dispatcher = _m_Dispatcher;
						if( dispatcher != null )
						{
							_CALLBACK_ComplexNotifyEvent_* aCallback = dispatcher;
							// The pointer is passed to Module1.ael first and only then to
							// Module1.delete.
							global::Module1.ael( aCallback );
							global::Module1.delete( aCallback );
						}
						_m_Dispatcher = null;
					}
					//---------------------------------------------------------------------------

					public unsafe void ClearReff( int aHandle, string aEventName )
					{
						// With a zero handle the property reset is skipped, but the dispatcher
						// below is still released.
						if( aHandle != 0 )
							Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

						_CALLBACK_ComplexNotifyEvent_* aCallback;
						aCallback = _m_Dispatcher;
						if( aCallback != null )
						{
							global::Module1.ael( aCallback );
							global::Module1.delete( aCallback );
						}

						_m_Dispatcher = null;
					}
					//---------------------------------------------------------------------------

					protected virtual void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool aDisposing )
					{
						// When aDisposing is false nothing is released.
						if( aDisposing )
							ReleaseDispatcher();
					} 
					//---------------------------------------------------------------------------
					public void Dispose()
					{
						Dispose( true );
						System.GC.SuppressFinalize( this );
					}

					#endregion
				}
				//---------------------------------------------------------------------------
			}
		}
	}
}
