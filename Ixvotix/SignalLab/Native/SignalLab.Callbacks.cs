// AddReffInt of the event dispatchers, and the native functions that free their callbacks: the
// dispatcher registers itself with VCL_SetMethodProperty, data being the GCHandle that its
// _CALLBACK_ block holds.
namespace Ixvotix.SignalLab.Native
{
	namespace SLLogger
	{
		public abstract partial class _ProgressEventBase_
		{
			unsafe protected void AddReffInt( int aHandle, string aEventName )
			{
				// The native callback block is created once per dispatcher from this object and
				// then reused. Hooking several events, or hooking the same event again, makes no
				// further block.
				if( _m_Dispatcher == null )
					_m_Dispatcher = (_CALLBACK_ProgressEvent_*)global::Vcl.Native.SignalLab.VCL_CppUtils_NewCallback( this );
				// VCL_CppUtils_CallbackData turns the block's address into the integer passed as
				// the event's data, and the code argument is 0.
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, global::Vcl.Native.SignalLab.VCL_CppUtils_CallbackData( (System.IntPtr)_m_Dispatcher ) );
			}

			/// <summary>
			/// Releases a block made by VCL_CppUtils_NewCallback by passing its address to the
			/// native delete function for this callback type.
			/// </summary>
			unsafe static void VCL_CppUtils_DeleteCallbackProgressEvent( _CALLBACK_ProgressEvent_* Callback ) { global::Vcl.Native.SignalLab.VCL_CppUtils_DeleteCallbackProgressEvent( (System.IntPtr)Callback ); }
		}
	}

	namespace SLLogger
	{
		public abstract partial class _EventHandlerBase_
		{
			/// <summary>
			/// Same steps as the logger's progress dispatcher, for the plain event-handler callback
			/// type and its own delete function.
			/// </summary>
			unsafe protected void AddReffInt( int aHandle, string aEventName )
			{
				if( _m_Dispatcher == null )
					_m_Dispatcher = (_CALLBACK_EventHandler_*)global::Vcl.Native.SignalLab.VCL_CppUtils_NewCallback( this );
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, global::Vcl.Native.SignalLab.VCL_CppUtils_CallbackData( (System.IntPtr)_m_Dispatcher ) );
			}

			unsafe static void VCL_CppUtils_DeleteCallbackEventHandler( _CALLBACK_EventHandler_* Callback ) { global::Vcl.Native.SignalLab.VCL_CppUtils_DeleteCallbackEventHandler( (System.IntPtr)Callback ); }
		}
	}

	namespace SLPlayer
	{
		public abstract partial class _ProgressEventBase_
		{
			/// <summary>
			/// The player's progress dispatcher; SLPlayer._ProgressEvent_.AddReff reaches the
			/// native event through this method.
			/// </summary>
			unsafe protected void AddReffInt( int aHandle, string aEventName )
			{
				if( _m_Dispatcher == null )
					_m_Dispatcher = (_CALLBACK_ProgressEvent_*)global::Vcl.Native.SignalLab.VCL_CppUtils_NewCallback( this );
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, global::Vcl.Native.SignalLab.VCL_CppUtils_CallbackData( (System.IntPtr)_m_Dispatcher ) );
			}

			unsafe static void VCL_CppUtils_DeleteCallbackProgressEvent( _CALLBACK_ProgressEvent_* Callback ) { global::Vcl.Native.SignalLab.VCL_CppUtils_DeleteCallbackProgressEvent( (System.IntPtr)Callback ); }
		}
	}

	namespace SLNoiseStats
	{
		public abstract partial class _BinMaskOpportunityEventBase_
		{
			/// <summary>
			/// Same pattern for the bin-mask opportunity callback type of the noise statistics
			/// component.
			/// </summary>
			unsafe protected void AddReffInt( int aHandle, string aEventName )
			{
				if( _m_Dispatcher == null )
					_m_Dispatcher = (_CALLBACK_BinMaskOpportunityEvent_*)global::Vcl.Native.SignalLab.VCL_CppUtils_NewCallback( this );
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, global::Vcl.Native.SignalLab.VCL_CppUtils_CallbackData( (System.IntPtr)_m_Dispatcher ) );
			}

			unsafe static void VCL_CppUtils_DeleteCallbackBinMaskOpportunityEvent( _CALLBACK_BinMaskOpportunityEvent_* Callback ) { global::Vcl.Native.SignalLab.VCL_CppUtils_DeleteCallbackBinMaskOpportunityEvent( (System.IntPtr)Callback ); }
		}
	}

	namespace SLNoiseStats
	{
		public abstract partial class _NoiseStatsNotifyEventBase_
		{
			/// <summary>
			/// Same pattern for the noise statistics notify callback type.
			/// </summary>
			unsafe protected void AddReffInt( int aHandle, string aEventName )
			{
				if( _m_Dispatcher == null )
					_m_Dispatcher = (_CALLBACK_NoiseStatsNotifyEvent_*)global::Vcl.Native.SignalLab.VCL_CppUtils_NewCallback( this );
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, global::Vcl.Native.SignalLab.VCL_CppUtils_CallbackData( (System.IntPtr)_m_Dispatcher ) );
			}

			unsafe static void VCL_CppUtils_DeleteCallbackNoiseStatsNotifyEvent( _CALLBACK_NoiseStatsNotifyEvent_* Callback ) { global::Vcl.Native.SignalLab.VCL_CppUtils_DeleteCallbackNoiseStatsNotifyEvent( (System.IntPtr)Callback ); }
		}
	}

	namespace SLGoertzOne
	{
		public abstract partial class _ComplexNotifyEventBase_
		{
			unsafe protected void AddReffInt( int aHandle, string aEventName )
			{
				// Only a null _m_Dispatcher triggers creation. Code that releases the block
				// therefore has to set the field back to null for a later hook to get a new block.
				if( _m_Dispatcher == null )
					_m_Dispatcher = (_CALLBACK_ComplexNotifyEvent_*)global::Vcl.Native.SignalLab.VCL_CppUtils_NewCallback( this );
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, global::Vcl.Native.SignalLab.VCL_CppUtils_CallbackData( (System.IntPtr)_m_Dispatcher ) );
			}
		}
	}

	namespace SLApplyWindow
	{
		public abstract partial class _WindowCalculatedNotifyEventBase_
		{
			unsafe protected void AddReffInt( int aHandle, string aEventName )
			{
				// Same pattern for the window-calculated notify callback type.
				if( _m_Dispatcher == null )
					_m_Dispatcher = (_CALLBACK_WindowCalculatedNotifyEvent_*)global::Vcl.Native.SignalLab.VCL_CppUtils_NewCallback( this );
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, global::Vcl.Native.SignalLab.VCL_CppUtils_CallbackData( (System.IntPtr)_m_Dispatcher ) );
			}
		}
	}

	namespace SLSnapshot
	{
		public abstract partial class _SnapshotEventBase_
		{
			unsafe protected void AddReffInt( int aHandle, string aEventName )
			{
				// Same pattern for the snapshot callback type;
				// NativeModule._CALLBACK_SnapshotEvent__Destruct takes a block of this type.
				if( _m_Dispatcher == null )
					_m_Dispatcher = (_CALLBACK_SnapshotEvent_*)global::Vcl.Native.SignalLab.VCL_CppUtils_NewCallback( this );
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, global::Vcl.Native.SignalLab.VCL_CppUtils_CallbackData( (System.IntPtr)_m_Dispatcher ) );
			}
		}
	}
}
