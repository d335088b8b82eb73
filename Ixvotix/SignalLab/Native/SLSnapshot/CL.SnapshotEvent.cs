/*
 * Serves as the base for snapshot event handlers that own a native callback dispatcher through
 * _m_Dispatcher, with subclasses implementing Delegate. ClearReff or Dispose(true) releases the
 * dispatcher by running its destructor and then deleting its memory. ClearReff also clears the
 * named event property when it gets a nonzero handle. Both paths then set the pointer to null, so
 * a later call skips the release.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.Native.SLSnapshot
{
	public abstract partial class _SnapshotEventBase_ : IDisposable
	{
		protected unsafe _CALLBACK_SnapshotEvent_* _m_Dispatcher;
		protected Object mOwner;

		public abstract void Delegate( int P1, int P2 );

		public _SnapshotEventBase_( Object aOwner )
		{
			mOwner = aOwner;
		}

		private unsafe void ReleaseDispatcher()
		{
			if( _m_Dispatcher != null )
			{
				_CALLBACK_SnapshotEvent_* lNativePointer = _m_Dispatcher;
				// The destructor runs before delete frees the memory, so it never touches freed
				// memory.
				NativeModule._CALLBACK_SnapshotEvent__Destruct( lNativePointer );
				NativeModule.delete( (void*)lNativePointer );
			}
		}

		public unsafe void ClearReff( int aHandle, String aEventName )
		{
			if( aHandle != 0 )
			{
				// The event property is cleared before the dispatcher it may call is deleted.
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );
			}

			if( _m_Dispatcher != null )
			{
				_CALLBACK_SnapshotEvent_* lNativePointer = _m_Dispatcher;
				NativeModule._CALLBACK_SnapshotEvent__Destruct( lNativePointer );
				NativeModule.delete( (void*)lNativePointer );
			}

			_m_Dispatcher = null;

		}

		protected virtual unsafe void Dispose( [MarshalAs( UnmanagedType.U1 )] bool Disposing )
		{
			if( Disposing )
			{
				if( _m_Dispatcher != null )
				{
					_CALLBACK_SnapshotEvent_* lNativePointer = _m_Dispatcher;
					NativeModule._CALLBACK_SnapshotEvent__Destruct( lNativePointer );
					NativeModule.delete( (void*)lNativePointer );
					_m_Dispatcher = null;
				}

			}
		}

		public void Dispose()
		{
			Dispose( true );
			System.GC.SuppressFinalize( this );
		}
	}
}
