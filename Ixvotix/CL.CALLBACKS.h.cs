using System;
using System.Runtime.InteropServices;

// The native dispatchers of the events: each is four bytes, the int of a GCHandle to the event
// object whose Delegate the native side calls, as Symbol holds one. VCL_CppUtils_NewCallback makes
// one; the destructor (Module1.ael, Module1.adh, _CALLBACK_Xxx__Destruct) frees the GCHandle and
// delete frees the four bytes.

[StructLayout( LayoutKind.Sequential, Size = 4 )]
public struct _CALLBACK_ProgressEvent_
{
};

[StructLayout( LayoutKind.Sequential, Size = 4 )]
public struct _CALLBACK_EventHandler_
{
};

[StructLayout( LayoutKind.Sequential, Size = 4 )]
public struct _CALLBACK_BinMaskOpportunityEvent_
{
};

[StructLayout( LayoutKind.Sequential, Size = 4 )]
public struct _CALLBACK_NoiseStatsNotifyEvent_
{
};

[StructLayout( LayoutKind.Sequential, Size = 4 )]
public struct _CALLBACK_ComplexNotifyEvent_
{
};

[StructLayout( LayoutKind.Sequential, Size = 4 )]
public struct _CALLBACK_WindowCalculatedNotifyEvent_
{
};

[StructLayout( LayoutKind.Sequential, Size = 4 )]
public struct _CALLBACK_SnapshotEvent_
{
};

unsafe static class Module1
{
	public static void ael( _CALLBACK_ComplexNotifyEvent_* Callback ) { global::Vcl.Native.SignalLab.VCL_CppUtils_DestructCallback( (IntPtr)Callback ); }
	public static void adh( _CALLBACK_WindowCalculatedNotifyEvent_* Callback ) { global::Vcl.Native.SignalLab.VCL_CppUtils_DestructCallback( (IntPtr)Callback ); }
	public static void delete( void* Block ) { global::Vcl.Native.SignalLab.VCL_CppUtils_FreeCallback( (IntPtr)Block ); }
};
