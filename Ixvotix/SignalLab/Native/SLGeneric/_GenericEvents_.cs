/*
 * Dispatchers that route the Generic components' process, start, stop and generate events from the
 * native side into managed handlers. Each dispatcher keeps its handler in mCallBack. AddReffInt
 * pins the dispatcher with a GCHandle and passes that handle's integer to VCL_SetMethodProperty,
 * and ClearReff unhooks the event and frees the handle. Each Delegate method wraps the arrays in
 * the matching buffer and event-args types and calls the handler with mOwner as sender. It then
 * copies the resulting output array and flags back through its ref parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.Native
{
	/// <summary>
	/// Base of the Generic components' event dispatchers: holds the handlers and registers itself,
	/// through a GCHandle, as the native event's method; the native side calls its Delegate.
	/// </summary>
	public abstract class _GenericEventBase_<T> where T : System.Delegate
	{
		/// <summary>
		/// Passed as the sender argument on every handler call.
		/// </summary>
		protected object mOwner;
		protected T mCallBack;
		/// <summary>
		/// Keeps this dispatcher reachable while the native side holds its handle value. It is
		/// allocated in AddReffInt and freed in ClearReff.
		/// </summary>
		GCHandle m_Symbol;

		public void AddReff( int aHandle, string aEventName, T aDelegate )
		{
			// Replaces any earlier handler rather than combining with it.
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, T aDelegate )
		{
			// A null delegate unhooks the native event. Any other value just becomes the new
			// handler, and the native hook stays in place.
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, T aDelegate )
		{
			// Re-registers only when the delegate has at least one target. ClearReff first frees
			// the old GCHandle, then AddReff allocates a new one and hooks the event again.
			if( aDelegate != null && aDelegate.GetInvocationList().Length != 0 )
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}

		protected void AddReffInt( int aHandle, string aEventName )
		{
			// An already allocated handle is reused, so further AddReff calls hook the same handle
			// to other events without allocating again.
			if( ! m_Symbol.IsAllocated )
				m_Symbol = GCHandle.Alloc( this );
			// The handle becomes an IntPtr and then a 32-bit integer, which is the width the
			// native call takes. The code argument is passed as 0.
			Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, GCHandle.ToIntPtr( m_Symbol ).ToInt32() );
		}

		public void ClearReff( int aHandle, string aEventName )
		{
			// A zero handle skips the native unhook, but the GCHandle is still freed.
			if( aHandle != 0 )
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );
			if( m_Symbol.IsAllocated )
				m_Symbol.Free();
		}
	}

	/// <summary>
	/// OnProcessData: the native side passes the input, a copy of it as the output and true for
	/// SendOutputData, and takes the output and the flag back.
	/// </summary>
	public abstract class _ProcessDataEventBase_<T, TData> : _GenericEventBase_<T> where T : System.Delegate
	{
		public void Delegate( int P1, TData[] P2, ref TData[] P3, ref bool P4 )
		{
			// P1 is not used. P2 is the input array, and P3 and P4 come by reference so that the
			// handler's output array and flag reach the caller.
			Invoke( P2, ref P3, ref P4 );
		}

		protected abstract void Invoke( TData[] aIn, ref TData[] aOut, ref bool aSend );
	}

	namespace SLGenericReal
	{
		public class _ProcessDataEvent_ : _ProcessDataEventBase_<ProcessRealNotify, double>
		{
			protected override void Invoke( double[] aIn, ref double[] aOut, ref bool aSend )
			{
				// Both arrays are wrapped, and after the handler returns, the output array and
				// SendOutputData are read back from Args into the ref parameters.
				RealProcessDataEventArgs Args = new RealProcessDataEventArgs( new RealBuffer( aIn ), new RealBuffer( aOut ), aSend );
				mCallBack( mOwner, Args );
				aOut = Args.OutBuffer.Data;
				aSend = Args.SendOutputData;
			}
		}

		public class _StartEvent_ : _GenericEventBase_<RealStartEvent>
		{
			/// <summary>
			/// P1 is ignored, and P2 goes into the start arguments as a double.
			/// </summary>
			public void Delegate( int P1, double P2 ) { mCallBack( mOwner, new RealStartEventArgs( P2 ) ); }
		}

		public class _StopEvent_ : _GenericEventBase_<EventHandler>
		{
			public void Delegate( int P1 ) { mCallBack( mOwner, EventArgs.Empty ); }
		}
	}

	namespace SLGenericInt
	{
		public class _ProcessDataEvent_ : _ProcessDataEventBase_<IntegerProcessDataEvent, int>
		{
			protected override void Invoke( int[] aIn, ref int[] aOut, ref bool aSend )
			{
				// Follows the same steps as the Real version, with IntegerBuffer and int arrays.
				IntegerProcessDataEventArgs Args = new IntegerProcessDataEventArgs( new IntegerBuffer( aIn ), new IntegerBuffer( aOut ), aSend );
				mCallBack( mOwner, Args );
				aOut = Args.OutBuffer.Data;
				aSend = Args.SendOutputData;
			}
		}

		public class _StartEvent_ : _GenericEventBase_<IntegerStartEvent>
		{
			public void Delegate( int P1, double P2 ) { mCallBack( mOwner, new IntegerStartEventArgs( P2 ) ); }
		}

		public class _StopEvent_ : _GenericEventBase_<EventHandler>
		{
			public void Delegate( int P1 ) { mCallBack( mOwner, EventArgs.Empty ); }
		}
	}

	namespace SLGenericComplex
	{
		public class _ProcessDataEvent_ : _ProcessDataEventBase_<ComplexProcessDataEvent, System.Numerics.Complex>
		{
			protected override void Invoke( System.Numerics.Complex[] aIn, ref System.Numerics.Complex[] aOut, ref bool aSend )
			{
				// Follows the same steps as the Real version, with ComplexBuffer and Complex
				// arrays.
				ComplexProcessDataEventArgs Args = new ComplexProcessDataEventArgs( new ComplexBuffer( aIn ), new ComplexBuffer( aOut ), aSend );
				mCallBack( mOwner, Args );
				aOut = Args.OutBuffer.Data;
				aSend = Args.SendOutputData;
			}
		}

		public class _StartEvent_ : _GenericEventBase_<ComplexStartEvent>
		{
			public void Delegate( int P1, double P2 ) { mCallBack( mOwner, new ComplexStartEventArgs( P2 ) ); }
		}

		public class _StopEvent_ : _GenericEventBase_<EventHandler>
		{
			public void Delegate( int P1 ) { mCallBack( mOwner, EventArgs.Empty ); }
		}
	}

	namespace SLGenericIntGen
	{
		/// <summary>
		/// OnGenerate: the native side passes a buffer to fill and false for Populated and
		/// Finished, and takes all three back.
		/// </summary>
		public class _GenerateEvent_ : _GenericEventBase_<IntegerGenerateEvent>
		{
			public void Delegate( int P1, ref int[] P2, ref bool P3, ref bool P4 )
			{
				// Populated and Finished start as the values the caller passed in. They are
				// returned as the handler leaves them in Args, together with the buffer's data
				// array.
				IntegerGenerateEventArgs Args = new IntegerGenerateEventArgs( new IntegerBuffer( P2 ), P3, P4 );
				mCallBack( mOwner, Args );
				P2 = Args.OutBuffer.Data;
				P3 = Args.Populated;
				P4 = Args.Finished;
			}
		}
	}

	namespace SLGenericComplexGen
	{
		public class _GenerateEvent_ : _GenericEventBase_<ComplexGenerateEvent>
		{
			public void Delegate( int P1, ref System.Numerics.Complex[] P2, ref bool P3, ref bool P4 )
			{
				// Follows the same steps as the integer generate event, with Complex arrays.
				ComplexGenerateEventArgs Args = new ComplexGenerateEventArgs( new ComplexBuffer( P2 ), P3, P4 );
				mCallBack( mOwner, Args );
				P2 = Args.OutBuffer.Data;
				P3 = Args.Populated;
				P4 = Args.Finished;
			}
		}
	}
}
