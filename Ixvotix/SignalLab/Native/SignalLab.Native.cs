/*
 * Groups static wrappers in partial classes, each forwarding an integer Instance handle and its
 * arguments to a function named after the class and method, and returning that function's result
 * unchanged. The collection classes for biquad coefficients, reals, dual reals and bin masks share
 * one shape: Clear, Add, BeginUpdate and EndUpdate, a count, and indexed item access. The result
 * classes expose only getters. Abstract event base classes in the logger, player and noise-stats
 * namespaces keep an owner object and a pointer to a native callback dispatcher; subclasses
 * implement Delegate to receive the callback arguments, and ClearReff or Dispose releases the
 * pointer.
 */
using System;
namespace Ixvotix.SignalLab.Native
{
	using System.Runtime.InteropServices;
	
	public partial class TSLAbs 
	{
	}
	
	public partial class TSLAdd 
	{
	}

	public partial class TSLApplyComplexConst 
	{
	}
	
	public partial class TSLApplyIntConst 
	{
	}
	
	public partial class TSLApplyRealConst 
	{
	}
	
	public partial class TSLApplyWindow 
	{
	}
	
	public partial class TSLBandPass 
	{
	}
	
	public partial class TSLBandStop 
	{
	}
	
	public partial class TSLBiQuads
	{
	   /// <summary>
	   /// These wrappers do no checking of their own: Instance, indices and values reach the called
	   /// function exactly as given, and its result comes back as is.
	   /// </summary>
	   public static void Clear(int Instance) { TSLBiQuads_Clear(Instance); }
	   /// <summary>
	   /// Each call takes six coefficients, B0, B1 and B2 and then A0, A1 and A2, and forwards them
	   /// in that same order.
	   /// </summary>
	   public static void Add(int Instance, System.Double B0, System.Double B1, System.Double B2, System.Double A0, System.Double A1, System.Double A2) { TSLBiQuads_Add(Instance, B0, B1, B2, A0, A1, A2); }
	   /// <summary>
	   /// BeginUpdate and EndUpdate are separate plain forwards; nothing here pairs them, so any
	   /// rule on matching or nesting them is kept by the called functions.
	   /// </summary>
	   public static void BeginUpdate(int Instance) { TSLBiQuads_BeginUpdate(Instance); }
	   public static void EndUpdate(int Instance) { TSLBiQuads_EndUpdate(Instance); }

	   public static int GetCount(int Instance) { return TSLBiQuads_GetCount(Instance); }
	   /// <summary>
	   /// System.Int32 here and int in GetCount are the same C# type, so a value read from GetCount
	   /// can be passed straight back.
	   /// </summary>
	   public static void SetCount(int Instance, System.Int32 AValue) { TSLBiQuads_SetCount(Instance, AValue); }

	   /// <summary>
	   /// A coefficient is addressed by QuadIndex and TapIndex together, and the B side and A side
	   /// use separate getter and setter pairs under the same QuadIndex.
	   /// </summary>
	   public static double GetBItem(int Instance, System.Int32 QuadIndex, System.Int32 TapIndex) { return TSLBiQuads_GetBItem(Instance, QuadIndex, TapIndex); }
	   public static void SetBItem(int Instance, System.Int32 QuadIndex, System.Int32 TapIndex, System.Double Value) { TSLBiQuads_SetBItem(Instance, QuadIndex, TapIndex, Value); }

	   public static double GetAItem(int Instance, System.Int32 QuadIndex, System.Int32 TapIndex) { return TSLBiQuads_GetAItem(Instance, QuadIndex, TapIndex); }
	   public static void SetAItem(int Instance, System.Int32 QuadIndex, System.Int32 TapIndex, System.Double Value) { TSLBiQuads_SetAItem(Instance, QuadIndex, TapIndex, Value); }
    }
	
	public partial class TSLBiQuadIir 
	{
	}
	
	public partial class TSLCartToPolar 
	{
	}
	
	public partial class TSLComplexToReal 
	{
	}
	
	public partial class TSLConjugate 
	{
	}
	
	public partial class TSLDct 
	{
	}
	
	public partial class TSLInverseDct 
	{
	}
	
	public partial class TSLDelayLine 
	{
	}
	
	public partial class TSLDft 
	{
	}
	
	public partial class TSLInverseDft 
	{
	}

	public partial class TSLInverseComplexDft 
	{
	}
	
	public partial class TSLDivide 
	{
	}
	
	public partial class TSLReals 
	{
	   /// <summary>
	   /// Unlike TSLBiQuads and TSLDualReals, this class has no SetCount, so through these wrappers
	   /// the length changes only by Add and Clear.
	   /// </summary>
	   public static void Clear(int Instance) { TSLReals_Clear(Instance); }
	   public static void Add(int Instance, System.Double Value) { TSLReals_Add(Instance, Value); }
	   public static void BeginUpdate(int Instance) { TSLReals_BeginUpdate(Instance); }
	   public static void EndUpdate(int Instance) { TSLReals_EndUpdate(Instance); }
	   /// <summary>
	   /// Index goes through unchecked; any range rule is enforced, if at all, by the called
	   /// function.
	   /// </summary>
	   public static double GetValue(int Instance, System.Int32 Index) { return TSLReals_GetValue(Instance, Index); }
	   public static void SetValue(int Instance, System.Int32 Index, System.Double Value) { TSLReals_SetValue(Instance, Index, Value); }
	   public static int GetCount(int Instance) { return TSLReals_GetCount(Instance); }
    }
	
	public partial class TSLFir 
	{
	}
	
	public partial class TSLFourierComponent 
	{
	}

	public partial class TSLFourierBase 
	{
	}
	
	public partial class TSLFourier 
	{
	}
	
	public partial class TSLInverseFourier 
	{
	}
	
	public partial class TSLInverseComplexFourier 
	{
	}

	public partial class TSLGaussGen 
	{
	}
	
	public partial class TSLGoertzOne 
	{
	}
	
	public partial class TSLHaar 
	{
	}
	
	public partial class TSLInverseHaar 
	{
	}
	
	public partial class TSLHighPass 
	{
	}
	
	public partial class TSLHilbert 
	{
	}

	public partial class TSLDualReals
	{
	   /// <summary>
	   /// Same collection shape as TSLBiQuads, but each entry is addressed by a single Index and
	   /// Add takes one A value and one B value per call.
	   /// </summary>
	   public static void Clear(int Instance) { TSLDualReals_Clear(Instance); }
	   public static void Add(int Instance, System.Double AValue, System.Double BValue) { TSLDualReals_Add(Instance, AValue, BValue); }
	   public static void BeginUpdate(int Instance) { TSLDualReals_BeginUpdate(Instance); }
	   public static void EndUpdate(int Instance) { TSLDualReals_EndUpdate(Instance); }

	   public static int GetCount(int Instance) { return TSLDualReals_GetCount(Instance); }
	   public static void SetCount(int Instance, int AValue) { TSLDualReals_SetCount(Instance, AValue); }

	   /// <summary>
	   /// GetBItem and GetAItem read the two sides of an entry separately, so reading a whole pair
	   /// takes two calls with the same Index.
	   /// </summary>
	   public static double GetBItem(int Instance, System.Int32 Index) { return TSLDualReals_GetBItem(Instance, Index); }
	   public static void SetBItem(int Instance, System.Int32 Index, System.Double Value) { TSLDualReals_SetBItem(Instance, Index, Value); }

	   public static double GetAItem(int Instance, System.Int32 Index) { return TSLDualReals_GetAItem(Instance, Index); }
	   public static void SetAItem(int Instance, System.Int32 Index, System.Double Value) { TSLDualReals_SetAItem(Instance, Index, Value); }
    }
	
	public partial class TSLIir 
	{
	}
	
	public partial class TSLIntToReal 
	{
	}
}
namespace Ixvotix.SignalLab.Native.SLLogger
{
	using System.Runtime.InteropServices;

	public abstract partial class _ProgressEventBase_ : IDisposable
	{
		/// <summary>
		/// Set only by the constructor and never read in the base class; it is kept for subclasses.
		/// </summary>
		protected Object mOwner;
		/// <summary>
		/// The base class only ever sets this pointer to null; every release path treats null as
		/// nothing to free.
		/// </summary>
		unsafe protected _CALLBACK_ProgressEvent_ *_m_Dispatcher;
		/// <summary>
		/// Subclasses receive the three Int32 callback arguments here.
		/// </summary>
		public abstract void Delegate( System.Int32 P1, System.Int32 P2, System.Int32 P3);
		public _ProgressEventBase_( Object aOwner)
		{
			mOwner = aOwner;
		}

		/// <summary>
		/// The pointer is copied to a local and the field is cleared before the delete, so any
		/// later release call sees null and does not delete the same dispatcher a second time.
		/// </summary>
		unsafe private void _FreeCallback_()
		{
			_CALLBACK_ProgressEvent_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackProgressEvent( dispatcher );
			}			
		}

		/// <summary>
		/// First assigns zero to both method parts of the named event on the object behind aHandle,
		/// and only then frees the dispatcher, so that event is not left pointing at a deleted
		/// dispatcher. A handle of 0 skips the detach but still frees the dispatcher.
		/// </summary>
		unsafe public void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
				Vcl.Native.Access.VCL_SetMethodProperty(aHandle, aEventName, 0, 0);
			
			_CALLBACK_ProgressEvent_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackProgressEvent( dispatcher );
			}			
		}

		// Implement this method to execute cleanup for your event.
		unsafe protected virtual void Dispose( bool disposing )
		{
			// When disposing is false, nothing is released; the dispatcher is freed only through
			// Dispose() or Dispose(true).
			if( disposing )
			{
				// Perform cleanup here.
				_CALLBACK_ProgressEvent_ *dispatcher = _m_Dispatcher;

				if( dispatcher != null )
				{
					_m_Dispatcher = null;
					VCL_CppUtils_DeleteCallbackProgressEvent( dispatcher );
				}			
			}
		}

		public void Dispose() 
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			System.GC.SuppressFinalize(this);
		}
	}

	public abstract partial class _EventHandlerBase_ : IDisposable
	{
		protected Object mOwner;
		unsafe protected _CALLBACK_EventHandler_ *_m_Dispatcher;
		/// <summary>
		/// Subclasses receive the single Int32 callback argument here.
		/// </summary>
		public abstract void Delegate( System.Int32 P1);
		public _EventHandlerBase_( Object aOwner)
		{
			mOwner = aOwner;
		}

		/// <summary>
		/// Same copy, clear, then delete order as the progress event base, using the event-handler
		/// delete function.
		/// </summary>
		unsafe private void _FreeCallback_()
		{
			_CALLBACK_EventHandler_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackEventHandler( dispatcher );
			}			
		}

		/// <summary>
		/// Detaches the named event before freeing, as in the progress event base. Calling this
		/// after Dispose still resets the event property, and the free step then finds null and is
		/// skipped.
		/// </summary>
		unsafe public void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
				Vcl.Native.Access.VCL_SetMethodProperty(aHandle, aEventName, 0, 0);
			
			_CALLBACK_EventHandler_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackEventHandler( dispatcher );
			}			
		}

		// Implement this method to execute cleanup for your event.
		unsafe protected virtual void Dispose( bool disposing )
		{
			// As in the other bases, only an explicit dispose releases the dispatcher.
			if( disposing )
			{
				// Perform cleanup here.
				_CALLBACK_EventHandler_ *dispatcher = _m_Dispatcher;

				if( dispatcher != null )
				{
					_m_Dispatcher = null;
					VCL_CppUtils_DeleteCallbackEventHandler( dispatcher );
				}			
			}
		}

		public void Dispose() 
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			System.GC.SuppressFinalize(this);
		}
	}
}

namespace Ixvotix.SignalLab.Native.SLPlayer
{
	using System.Runtime.InteropServices;

	public abstract partial class _ProgressEventBase_ : IDisposable
	{
		/// <summary>
		/// This type has the same name and members as the logger namespace's _ProgressEventBase_,
		/// but it is a separate type in its own namespace, so one cannot be used where the other is
		/// expected.
		/// </summary>
		protected Object mOwner;
		unsafe protected _CALLBACK_ProgressEvent_ *_m_Dispatcher;
		public abstract void Delegate( System.Int32 P1, System.Int32 P2, System.Int32 P3);
		public _ProgressEventBase_( Object aOwner)
		{
			mOwner = aOwner;
		}

		unsafe private void _FreeCallback_()
		{
			_CALLBACK_ProgressEvent_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackProgressEvent( dispatcher );
			}			
		}

		/// <summary>
		/// Detaches the named event when aHandle is nonzero, then frees the dispatcher once; a
		/// repeated call only repeats the detach.
		/// </summary>
		unsafe public void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
				Vcl.Native.Access.VCL_SetMethodProperty(aHandle, aEventName, 0, 0);
			
			_CALLBACK_ProgressEvent_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackProgressEvent( dispatcher );
			}			
		}

		// Implement this method to execute cleanup for your event.
		unsafe protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Perform cleanup here.
				_CALLBACK_ProgressEvent_ *dispatcher = _m_Dispatcher;

				if( dispatcher != null )
				{
					_m_Dispatcher = null;
					VCL_CppUtils_DeleteCallbackProgressEvent( dispatcher );
				}			
			}
		}

		public void Dispose() 
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			System.GC.SuppressFinalize(this);
		}
	}
}

namespace Ixvotix.SignalLab.Native
{
	using System.Runtime.InteropServices;
	
	public partial class TSLLogger
	{
	   /// <summary>
	   /// Returns a 64-bit long, unlike the int-returning getters elsewhere in this document.
	   /// </summary>
	   public static long GetVC_Logged(int Instance) { return TSLLogger_GetVC_Logged(Instance); }
	}
	
	public partial class TSLLowPass 
	{
	}
	
	public partial class TSLMedian 
	{
	}
	
	public partial class TSLMultiply 
	{
	}
}

namespace Ixvotix.SignalLab.Native.SLNoiseStats
{
	using System.Runtime.InteropServices;

	public abstract partial class _BinMaskOpportunityEventBase_ : IDisposable
	{
		protected Object mOwner;
		unsafe protected _CALLBACK_BinMaskOpportunityEvent_ *_m_Dispatcher;
		/// <summary>
		/// P3 is passed by ref, so a value the subclass assigns to it is written back to the
		/// caller's variable.
		/// </summary>
		public abstract void Delegate( System.Int32 P1, System.Int32 P2, ref System.Boolean P3);
		public _BinMaskOpportunityEventBase_( Object aOwner)
		{
			mOwner = aOwner;
		}

		unsafe private void _FreeCallback_()
		{
			_CALLBACK_BinMaskOpportunityEvent_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackBinMaskOpportunityEvent( dispatcher );
			}			
		}

		/// <summary>
		/// Same order as the other event bases: detach the named event when aHandle is nonzero,
		/// then clear the field and delete the dispatcher.
		/// </summary>
		unsafe public void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
				Vcl.Native.Access.VCL_SetMethodProperty(aHandle, aEventName, 0, 0);
			
			_CALLBACK_BinMaskOpportunityEvent_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackBinMaskOpportunityEvent( dispatcher );
			}			
		}

		// Implement this method to execute cleanup for your event.
		unsafe protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Perform cleanup here.
				_CALLBACK_BinMaskOpportunityEvent_ *dispatcher = _m_Dispatcher;

				if( dispatcher != null )
				{
					_m_Dispatcher = null;
					VCL_CppUtils_DeleteCallbackBinMaskOpportunityEvent( dispatcher );
				}			
			}
		}

		public void Dispose() 
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			System.GC.SuppressFinalize(this);
		}
	}

	public abstract partial class _NoiseStatsNotifyEventBase_ : IDisposable
	{
		protected Object mOwner;
		unsafe protected _CALLBACK_NoiseStatsNotifyEvent_ *_m_Dispatcher;
		/// <summary>
		/// Subclasses receive the two Int32 callback arguments here.
		/// </summary>
		public abstract void Delegate( System.Int32 P1, System.Int32 P2);
		public _NoiseStatsNotifyEventBase_( Object aOwner)
		{
			mOwner = aOwner;
		}

		unsafe private void _FreeCallback_()
		{
			_CALLBACK_NoiseStatsNotifyEvent_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackNoiseStatsNotifyEvent( dispatcher );
			}			
		}

		/// <summary>
		/// Detach first, then free. The field is nulled before the delete, so later calls leave the
		/// freed dispatcher alone.
		/// </summary>
		unsafe public void ClearReff( int aHandle, string aEventName )
		{
			if (aHandle != 0)
				Vcl.Native.Access.VCL_SetMethodProperty(aHandle, aEventName, 0, 0);
			
			_CALLBACK_NoiseStatsNotifyEvent_ *dispatcher = _m_Dispatcher;

			if( dispatcher != null )
			{
				_m_Dispatcher = null;
				VCL_CppUtils_DeleteCallbackNoiseStatsNotifyEvent( dispatcher );
			}			
		}

		// Implement this method to execute cleanup for your event.
		unsafe protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Perform cleanup here.
				_CALLBACK_NoiseStatsNotifyEvent_ *dispatcher = _m_Dispatcher;

				if( dispatcher != null )
				{
					_m_Dispatcher = null;
					VCL_CppUtils_DeleteCallbackNoiseStatsNotifyEvent( dispatcher );
				}			
			}
		}

		public void Dispose() 
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			System.GC.SuppressFinalize(this);
		}
	}
}

namespace Ixvotix.SignalLab.Native
{
	using System.Runtime.InteropServices;
	
	public partial class TSLBinMask 
	{
	   /// <summary>
	   /// Same list shape as TSLReals, but values are Int32 rather than Double.
	   /// </summary>
	   public static void Clear(int Instance) { TSLBinMask_Clear(Instance); }
	   public static void Add(int Instance, System.Int32 Value) { TSLBinMask_Add(Instance, Value); }
	   public static void BeginUpdate(int Instance) { TSLBinMask_BeginUpdate(Instance); }
	   public static void EndUpdate(int Instance) { TSLBinMask_EndUpdate(Instance); }

	   public static int GetValue(int Instance, System.Int32 Index) { return TSLBinMask_GetValue(Instance, Index); }
	   public static void SetValue(int Instance, System.Int32 Index, System.Int32 Value) { TSLBinMask_SetValue(Instance, Index, Value); }
	   public static int GetCount(int Instance) { return TSLBinMask_GetCount(Instance); }
    }

	public partial class TSLHarmonicBinResults 
	{
	   /// <summary>
	   /// Read-only from here: the count and the index are plain forwards, with no setters in this
	   /// class.
	   /// </summary>
	   public static int GetNumHarmonics(int Instance) { return TSLHarmonicBinResults_GetNumHarmonics(Instance); }
	   public static uint GetHarmonicBin(int Instance, System.UInt32 I) { return TSLHarmonicBinResults_GetHarmonicBin(Instance, I); }
	   /// <summary>
	   /// The fundamental is reported in two forms: a double from GetVC_FundBinFractional and a
	   /// uint from GetVC_FundBin.
	   /// </summary>
	   public static double GetVC_FundBinFractional(int Instance) { return TSLHarmonicBinResults_GetVC_FundBinFractional(Instance); }
	   public static uint GetVC_FundBin(int Instance) { return TSLHarmonicBinResults_GetVC_FundBin(Instance); }
	}

	public partial class TSLNoiseStatResults 
	{
	   /// <summary>
	   /// The only indexed getter in this class, taking a UInt32 index; the others return a single
	   /// double or uint, and the class has no setters.
	   /// </summary>
	   public static double GetHarmonic(int Instance, System.UInt32 I) { return TSLNoiseStatResults_GetHarmonic(Instance, I); }
	   public static double GetVC_DataMean(int Instance) { return TSLNoiseStatResults_GetVC_DataMean(Instance); }
	   public static double GetVC_DCDataOffset(int Instance) { return TSLNoiseStatResults_GetVC_DCDataOffset(Instance); }
	   public static double GetVC_AvgNoise(int Instance) { return TSLNoiseStatResults_GetVC_AvgNoise(Instance); }
	   public static double GetVC_IntNoiseFloor(int Instance) { return TSLNoiseStatResults_GetVC_IntNoiseFloor(Instance); }
	   /// <summary>
	   /// Returns a uint bin index, while the neighbouring getters return doubles.
	   /// </summary>
	   public static uint GetVC_SFDRBin(int Instance) { return TSLNoiseStatResults_GetVC_SFDRBin(Instance); }
	   public static double GetVC_SFDR(int Instance) { return TSLNoiseStatResults_GetVC_SFDR(Instance); }
	   public static double GetVC_ENOB(int Instance) { return TSLNoiseStatResults_GetVC_ENOB(Instance); }
	   public static double GetVC_SINAD(int Instance) { return TSLNoiseStatResults_GetVC_SINAD(Instance); }
	   public static double GetVC_THD(int Instance) { return TSLNoiseStatResults_GetVC_THD(Instance); }
	   public static double GetVC_SNR(int Instance) { return TSLNoiseStatResults_GetVC_SNR(Instance); }
	   public static double GetVC_Fundamental(int Instance) { return TSLNoiseStatResults_GetVC_Fundamental(Instance); }
	}

	public partial class TSLNoiseStats
	{
	   /// <summary>
	   /// The Boolean carries a U1 marshalling tag on the getter's return and on the setter's
	   /// Value, so both describe the mask entry as a one-byte value; X is a UInt32 position.
	   /// </summary>
	   [return: MarshalAs(UnmanagedType.U1)]
	   public static System.Boolean GetMaskBool(int Instance, System.UInt32 X) { return TSLNoiseStats_GetMaskBool(Instance, X); }
	   public static void SetMaskBool(int Instance, System.UInt32 X, [MarshalAs(UnmanagedType.U1)] System.Boolean Value) { TSLNoiseStats_SetMaskBool(Instance, X, Value); }
	}
}

namespace Ixvotix.SignalLab.Native
{
	using System.Runtime.InteropServices;
	
	public partial class TSLPlayer 
	{
	   /// <summary>
	   /// Forwards only the handle, with no other arguments and no result.
	   /// </summary>
	   public static void Pump(int Instance) { TSLPlayer_Pump(Instance); }
	}
	
	public partial class TSLPolarToCart 
	{
	}
	
	public partial class TSLPowerSpectrum 
	{
	}
	
	public partial class TSLRandomGen 
	{
	}
	
	public partial class TSLRealToComplex 
	{
	}
	
	public partial class TSLRealTodB 
	{
	}
	
	public partial class TSLRealToInt 
	{
	}
	
	public partial class TSLRemoveDC 
	{
	}
	
	public partial class TSLRepack 
	{
	}
}
