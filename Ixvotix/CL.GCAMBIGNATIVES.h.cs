/*
 * Keeps a managed object reachable from native memory by storing a GCHandle as an int in a
 * four-byte struct.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[StructLayout( LayoutKind.Sequential, Size = 4 )]
[MiscellaneousBits( 0x41 )]
[NativeCppClass]
[DebugInfoInPDB]
unsafe struct Symbol
{
	[SpecialName]
	public static void CopyFromHandle( Symbol* obj, Symbol* h )
	{
		IntPtr handle = new IntPtr( *( (int*)h ) );
		// A copy gets its own new handle to the same target, so each copy needs its own
		// ClearHandle.
		GCHandle gcHandle = GCHandle.FromIntPtr( handle );
		*( (int*)obj ) = GCHandle.ToIntPtr( GCHandle.Alloc( gcHandle.Target ) ).ToInt32();
	}

	[SpecialName]
	public static void ClearHandle( Symbol* obj )
	{
		IntPtr handle = new IntPtr( *( (int*)obj ) );
		GCHandle gcHandle = GCHandle.FromIntPtr( handle );
		gcHandle.Free();
		*( (int*)obj ) = 0;
	}
};
