/*
 * Exposes a waterfall marker's position (integer X, double Y), the marker that owns it, and a
 * typed collection of markers, as managed wrappers over native objects reached through handles.
 * WaterfallMarkerPosition has two modes. While it has local storage, its values are kept there.
 * Without storage, it reads and writes the native "X" and "Y" properties directly.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move values between these two places.
 * WaterfallMarker owns one position child bound to its "Position" property and rebuilds that child
 * on update or assignment. WaterfallMarkers supplies the factory hooks and typed members that its
 * base collection calls.
 */
#pragma warning disable 1634, 1691 // ignore file header includes
#pragma warning disable 605 // Invalid Expression Term
#pragma warning disable 626 // Multitple operators are adjacent
#region Global

using Vcl;
using Vcl.Native;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#endregion

namespace Ixvotix
{
	namespace PlotLab
	{
		// Class: Ixvotix::PlotLab::WaterfallMarkerPosition
		[System.ComponentModel.Description( "Waterfall marker X and Y position class." )]
		[System.ComponentModel.ToolboxItem(false)]
		public class WaterfallMarkerPosition : Vcl.VclProperty
		{
		/// <summary>
		/// Holds values while there is no native object to write to. Each VclTmpStorage records
		/// whether it was assigned, so copies later move only the fields that were actually set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>
			/// X is integer and Y is double, matching the native integer and double property calls
			/// used for each.
			/// </summary>
			public Vcl.VclTmpStorage<System.Int32>	X = new Vcl.VclTmpStorage<System.Int32>();
			public Vcl.VclTmpStorage<System.Double>	Y = new Vcl.VclTmpStorage<System.Double>();
		}
	
		/// <summary>
		/// Non-null means storage mode: the getters and setters use this object instead of the
		/// native property, even when a handle exists. Null means direct native access, or, with no
		/// handle, the defaults 0 and 0.0.
		/// </summary>
		private
			__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		/* -------------------------------------------------------------------------------

		Function: Get_Has_Storage
		*/

		[ return: MarshalAsAttribute( UnmanagedType.U1 ) ]
		public override bool Get_Has_Storage()
		{
			{
				// Only the presence of local storage counts here, not whether any value in it has
				// been assigned.
				return (  __VCL_TMP_Storage__ != null );
			}
		} // function WaterfallMarkerPosition.Get_Has_Storage

		/* -------------------------------------------------------------------------------

		Procedure: VCL_PopulateStorage
		*/

		public override void VCL_PopulateStorage( [ MarshalAsAttribute( UnmanagedType.U1 ) ] bool InvalidateHandle )
		{
			 // Only the first call builds storage; a repeated call keeps the existing storage and
			 // its values rather than replacing them with fresh native reads.
			 if( __VCL_TMP_Storage__ == null )
			 {
			    __T_VCL_TMP_STORAGE__	storage = new __T_VCL_TMP_STORAGE__();
			    // With a handle, the current native values are copied in so that reads through
			    // storage return the same numbers; without one, the storage starts with nothing
			    // assigned.
			    if( Get_Own_Handle() != 0 )
			    {
			       storage.X.Set( X );
			       storage.Y.Set( Y );
			    }
			
			    // Installed only after the reads above, because the X and Y getters check storage
			    // first; setting the field earlier would make them read the new, empty storage
			    // instead of the native object.
			    __VCL_TMP_Storage__ = storage;
			 } // if
			
			// The base call runs whether or not storage was created here.
			base.VCL_PopulateStorage( InvalidateHandle );
		} // procedure WaterfallMarkerPosition.VCL_PopulateStorage

		/* -------------------------------------------------------------------------------

		Procedure: VCL_PopulateFromStorage
		*/

		public override void VCL_PopulateFromStorage()
		{
			// Without a handle, pending values stay in storage; without storage, there is nothing
			// to push.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
			   __T_VCL_TMP_STORAGE__	storage = __VCL_TMP_Storage__;
			
			   // Cleared before the assignments below so the X and Y setters, seeing a handle and
			   // no storage, write to the native properties instead of back into the storage being
			   // drained.
			   __VCL_TMP_Storage__ = null;
			
			   // Unassigned fields are skipped, leaving the native value as it is. Example: if
			   // only Y was set to 2.5 while detached, the native Y becomes 2.5 and the native X
			   // keeps its old value.
			   if( storage.X.IsAssigned() )
			   {
			 	   X = storage.X.Get();
			   } // if 
			   if( storage.Y.IsAssigned() )
			   {
			 	   Y = storage.Y.Get();
			   } // if 
			
			   (storage as System.IDisposable)?.Dispose();
			} // if
			
			// Called last, after this object's pending values have been written to the native
			// side.
			base.VCL_PopulateFromStorage();
		} // procedure WaterfallMarkerPosition.VCL_PopulateFromStorage

		/* -------------------------------------------------------------------------------

		Function: Get_X
		*/

		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.Browsable( true ) ]
		[ System.ComponentModel.Description( "Specifies the X position of the Waterfall marker." ) ]
        [ System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
		public int X
		{
			get
			{
				{
					// Storage wins over the handle: a value written while storage exists is read
					// back from storage even when a native object is present.
					if( __VCL_TMP_Storage__ != null )
					{
					   return __VCL_TMP_Storage__.X.Get();
					} // if
					
					if( Get_Own_Handle() != 0 )
					{
					  {
					   	// Reads the native integer property named "X" through the handle from
					   	// Get_VCL_Handle.
					   	return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "X" );
					  }
					
					} // if
					
					// No storage and no handle: the result is 0.
					return default( int );
				}
			} // function WaterfallMarkerPosition.Get_X

		/* -------------------------------------------------------------------------------

		Procedure: Set_X
		*/

			set
			{
				{
					// A setter on a detached object without storage creates storage on demand, so
					// the value is kept instead of being sent to a missing native object.
					if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
					// With storage, the value waits there until VCL_PopulateFromStorage; otherwise
					// it goes straight to the native object.
					if( __VCL_TMP_Storage__ != null )
					   __VCL_TMP_Storage__.X.Set( value );
					else 
					   Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "X", value );
				}
			} // function WaterfallMarkerPosition.Set_X
		} // function WaterfallMarkerPosition.X

		/* -------------------------------------------------------------------------------

		Function: Get_Y
		*/

		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.Browsable( true ) ]
		[ System.ComponentModel.Description( "Specifies the Y position of the Waterfall marker." ) ]
        [ System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
		public double Y
		{
			get
			{
				{
					// Same order as X: storage first, then the native object, then 0.0.
					if( __VCL_TMP_Storage__ != null )
					{
					   return __VCL_TMP_Storage__.Y.Get();
					} // if
					
					if( Get_Own_Handle() != 0 )
					{
					  {
					   	// Reads the native double property named "Y".
					   	return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Y" );
					  }
					
					} // if
					
					return 0.0d;
				}
			} // function WaterfallMarkerPosition.Get_Y

		/* -------------------------------------------------------------------------------

		Procedure: Set_Y
		*/

			set
			{
				{
					// Same on-demand storage rule as the X setter, so a Y set before a handle
					// exists is kept.
					if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
					if( __VCL_TMP_Storage__ != null )
					   __VCL_TMP_Storage__.Y.Set( value );
					else 
					   Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Y", value );
				}
			} // function WaterfallMarkerPosition.Set_Y
		} // function WaterfallMarkerPosition.Y

		/* -------------------------------------------------------------------------------

		Destructor: Destroy
		*/

		public override void VCL_DestroyIntStorge()
		{
			// Drops pending values without writing them to the native object; afterwards reads and
			// writes use the handle, or the defaults when there is none.
			if( __VCL_TMP_Storage__ != null )
			{
				(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
				// Nulling the field switches the getters and setters back to native access.
				__VCL_TMP_Storage__ = null;
			} // if
			
			base.VCL_DestroyIntStorge();
		} // procedure WaterfallMarkerPosition.Destroy

		/* -------------------------------------------------------------------------------

		Constructor: Create
		*/

		public WaterfallMarkerPosition( int handle )
           :
			base( handle )
		{
		} // function WaterfallMarkerPosition.Create

		/* -------------------------------------------------------------------------------

		Constructor: OwnedCreateAssign
		*/

		public WaterfallMarkerPosition
		(
			Vcl.IVclContainer	container,
			    int	handle,
			    WaterfallMarkerPosition	other
		)
           :
			base( container, handle, other )
		{
			    // Set only at the end of each completed path; if any step below throws, the
			    // finally block calls base.Dispose(true) on the half-built object.
			    bool	constructed = false;
			    try
			    {
			   // The new object follows its container's mode: it gets local storage only when the
			   // container has storage itself.
			   if( container.Get_Has_Storage() )
			      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			   // A null source leaves both fields unset.
			   if( other == null )
			   {
			      constructed = true;
			      return;
			   } // if
			
			   
			   // A source with storage gives only the fields it marked as assigned. Each goes
			   // through this object's own setters, so it lands in this object's storage or native
			   // property depending on this object's mode.
			   if( other.__VCL_TMP_Storage__ != null )
			   {
			      if( other.__VCL_TMP_Storage__.X.IsAssigned() )
			         X = other.__VCL_TMP_Storage__.X.Get();
			
			      if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
			         Y = other.__VCL_TMP_Storage__.Y.Get();
			
			      constructed = true;
			      return;
			   } // if
			
			   // A source with neither storage nor handle has no values to give, so this object
			   // keeps its unset state.
			   if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
			   {
			      constructed = true;
			      return;
			   } // if
			
			   
			   // Otherwise the source's getters read its native object, and the values are copied
			   // through this object's setters.
			   X = other.X;
			   Y = other.Y;
			
			   constructed = true;
			    }
			    finally
			    {
			       // Every early return sets constructed first, so only an exception reaches this
			       // disposal.
			       if( !constructed )
			          base.Dispose( true );
			
			    } // try-finally
			
		} // function WaterfallMarkerPosition.OwnedCreateAssign

		/* -------------------------------------------------------------------------------

		Constructor: OwnedCreate
		*/

		public WaterfallMarkerPosition
		(
			Vcl.IVclContainer	container,
			    int	handle
		)
           :
			base( container, handle )
		{
			     // Same failure guard as in the copying constructors.
			     bool	constructed = false;
			     try
			     {
			   // Without container storage, the object starts in native mode and reads the values
			   // behind its handle.
			   if( container.Get_Has_Storage() == false )
			   {
			      constructed = true;
			      return;
			   } // if
			
			   // The storage starts empty, so reads return what VclTmpStorage gives for unassigned
			   // fields until a setter runs.
			   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			   constructed = true;
			     }
			     finally
			     {
			        if( !constructed )
			           base.Dispose( true );
			
			     } // try-finally
			
		} // function WaterfallMarkerPosition.OwnedCreate

		/* -------------------------------------------------------------------------------

		Constructor: PropertyCreateAssign
		*/

		public WaterfallMarkerPosition
		(
			Vcl.IVclContainer	container,
			    string property_name,
			    WaterfallMarkerPosition	other
		)
           :
			base( container, property_name, other )
		{
			     bool	constructed = false;
			     try
			     {
			   // Same copy rules as the handle-based copying constructor above; only the base
			   // binding differs, by property name instead of handle.
			   if( container.Get_Has_Storage() )
			      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			   if( other == null )
			   {
			      constructed = true;
			      return;
			   } // if
			
			   
			   // Only the assigned fields of the source's storage are copied.
			   if( other.__VCL_TMP_Storage__ != null )
			   {
			      if( other.__VCL_TMP_Storage__.X.IsAssigned() )
			         X = other.__VCL_TMP_Storage__.X.Get();
			
			      if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
			         Y = other.__VCL_TMP_Storage__.Y.Get();
			
			      constructed = true;
			      return;
			   } // if
			
			   // A source with neither storage nor handle contributes nothing.
			   if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
			   {
			      constructed = true;
			      return;
			   } // if
			
			   
			   // Values read from the source's native object are written through this object's
			   // setters.
			   X = other.X;
			   Y = other.Y;
			
			   constructed = true;
			     }
			     finally
			     {
			         if( !constructed )
			           base.Dispose( true );
			
			     } // try-finally
			
		} // function WaterfallMarkerPosition.PropertyCreateAssign

		/* -------------------------------------------------------------------------------

		Constructor: PropertyCreate
		*/

		public WaterfallMarkerPosition
		(
			Vcl.IVclContainer	container,
			    string property_name
		)
           :
			base( container, property_name )
		{
			     bool	constructed = false;
			     try
			     {
			   // Storage is created only when the container has storage; otherwise access is
			   // native.
			   if( container.Get_Has_Storage() == false )
			   {
			      constructed = true;
			      return;
			   } // if
			
			   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			   constructed = true;
			     }
			     finally
			     {
			        if( !constructed )
			           base.Dispose( true );
			
			     } // try-finally
			
		} // function WaterfallMarkerPosition.PropertyCreate

		/* -------------------------------------------------------------------------------

		Constructor: ContainerCreate
		*/

		public WaterfallMarkerPosition
		(
			Vcl.IVclContainer	container
		)
           :
			base( container )
		{
			     // Same guard and storage rule as the other container-based constructors.
			     bool	constructed = false;
			     try
			     {
			   if( container.Get_Has_Storage() == false )
			   {
			      constructed = true;
			      return;
			   } // if
			
			   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			   constructed = true;
			     }
			     finally
			     {
			        if( !constructed )
			           base.Dispose( true );
			
			     } // try-finally
			
		} // function WaterfallMarkerPosition.ContainerCreate

		/* -------------------------------------------------------------------------------

		Constructor: Create
		*/

		public WaterfallMarkerPosition()
		{
			 bool	constructed = false;
			 try
			 {
			 // With no container and no handle, the object always starts in storage mode; values
			 // set now wait for VCL_PopulateFromStorage.
			 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			 constructed = true;
			 } // try 
			 finally
			 {
			 	if( !constructed )
			 	   base.Dispose( true );
			 					// try-finally
			 } // Create WaterfallMarkerPosition.Create( Constructor )
			
		} // function WaterfallMarkerPosition.Create

		/* -------------------------------------------------------------------------------

		Destructor: Destroy
		*/

		void Destroy()
		{
			 // Returns at once when m_IsDisposed is set, so the storage is not disposed a second
			 // time on a repeated call.
			 if( m_IsDisposed )
			    return;
			
			 // The storage is disposed only if it implements IDisposable; the field itself is left
			 // as it is.
			 if( __VCL_TMP_Storage__ != null )
			 {
			 	(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
			 } // if 
			
		} // procedure WaterfallMarkerPosition.Destroy

		/* -------------------------------------------------------------------------------

		Procedure: Dispose
		*/

		protected override void Dispose( [ MarshalAsAttribute( UnmanagedType.U1 ) ] bool disposing )
		{
			// With disposing true, this class's cleanup runs first, and the finally block makes
			// base.Dispose(true) run even if Destroy throws; with false, Destroy is skipped.
			if( disposing )
			{
			 	try
			 	{
			          Destroy();
			
			 	}
			 	finally
			 	{
			         base.Dispose( true );
			
				} // try-finally
				
			} // if
			else
				base.Dispose( false );
			
		} // procedure WaterfallMarkerPosition.Dispose
	} // class Ixvotix::PlotLab::WaterfallMarkerPosition
	}
} // namespace Ixvotix::PlotLab

namespace Ixvotix
{
	namespace PlotLab
	{
		// Class: Ixvotix::PlotLab::WaterfallMarker
		[System.ComponentModel.ToolboxItem(false)]
		[System.ComponentModel.Description( "Waterfall marker class." )]
		public class WaterfallMarker : DisplayMarker
		{
		/// <summary>
		/// Child wrapper for this marker's "Position" property. Every constructor assigns it, and
		/// both VCLUpdate and the Position setter replace it.
		/// </summary>
		private
			WaterfallMarkerPosition	__m_VCL_Position = null;

		/* -------------------------------------------------------------------------------

		Procedure: VCLUpdate
		*/

		public override void VCLUpdate()
		{
			// The base update runs before the position child is rebuilt.
			base.VCLUpdate();
			
			// Detaches the current child from this container before a replacement is bound to the
			// same "Position" name.
			Remove_VCL_Child( __m_VCL_Position );
			
			// The replacement copies nothing: it takes storage only if this marker has storage,
			// otherwise it reads the native values.
			__m_VCL_Position = new WaterfallMarkerPosition( this, "Position" );
		} // procedure WaterfallMarker.VCLUpdate

		/* -------------------------------------------------------------------------------

		Function: Get_Position
		*/

		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.Browsable( true ) ]
		[ System.ComponentModel.Description( "Specifies the X and Y position of a Waterfall marker." ) ]
        [ System.ComponentModel.Editor( typeof( Ixvotix.Design.PlotLabBasic.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
		public WaterfallMarkerPosition Position
		{
			get
			{
			   {
			     	// Returns the current child; after VCLUpdate or an assignment, a reference
			     	// held from earlier is no longer the one this marker returns.
			     	return __m_VCL_Position;
			   }
			} // function WaterfallMarker.Get_Position

		/* -------------------------------------------------------------------------------

		Procedure: Set_Position
		*/

			set
			{
			   {
			   	// Assignment copies rather than adopts: value itself is not kept. A new child
			   	// takes its X and Y under the copying-constructor rules. Example: assigning a
			   	// detached position with X set to 3 and Y never set copies only X.
			   	Remove_VCL_Child( __m_VCL_Position );
			   	__m_VCL_Position = new WaterfallMarkerPosition( this, "Position", value );
			   }
			} // function WaterfallMarker.Set_Position
		} // function WaterfallMarker.Position

		/* -------------------------------------------------------------------------------

		Destructor: Destroy
		*/

		public override void VCL_DestroyIntStorge()
		{
			// The position's storage is dropped before the marker's own base storage.
			__m_VCL_Position.VCL_DestroyIntStorge();
			
			base.VCL_DestroyIntStorge();
		} // procedure WaterfallMarker.Destroy

		/* -------------------------------------------------------------------------------

		Constructor: Create
		*/

		public WaterfallMarker( int handle )
           :
			base( handle )
		{
		    // If building the position child throws, the finally block disposes the base part.
		    bool	constructed = false;
		        try
		        {
		// Bound by name to this marker, so the child's storage mode follows this marker's
		// Get_Has_Storage.
		__m_VCL_Position = new WaterfallMarkerPosition( this, "Position" );
		
		constructed = true;
		        }
		        finally
		        {
		            if( !constructed )
		               base.Dispose( true );
		
		        } // try-finally
		
		} // function WaterfallMarker.Create

		/* -------------------------------------------------------------------------------

		Constructor: OwnedCreateAssign
		*/

		public WaterfallMarker
		(
			Vcl.IVclContainer	container,
			    int	handle,
			    WaterfallMarker	other
		)
           :
			base( container, handle, other )
		{
			 bool	constructed = false;
			 try
			 {
			 // With no source marker, an empty position is created and the method returns.
			 if( other == null )
			 {
			    __m_VCL_Position = new WaterfallMarkerPosition( this, "Position" );
			    constructed = true;
			    return;
			 } // if
			
			 
			 // Copies the source marker's position into a new child; stored values are copied only
			 // where assigned.
			 __m_VCL_Position = new WaterfallMarkerPosition( this, "Position", other.Position );
			
			 constructed = true;
			 }
			 finally
			 {
			     if( !constructed )
			         base.Dispose( true );
			
			 } // try-finally
			
		} // function WaterfallMarker.OwnedCreateAssign

		/* -------------------------------------------------------------------------------

		Constructor: OwnedCreate
		*/

		public WaterfallMarker
		(
			Vcl.IVclContainer	container,
			    int	handle
		)
           :
			base( container, handle )
		{
		    bool	constructed = false;
		    try
		    {
		 // Each constructor creates the position child after the base part is built, with this
		 // marker as its container.
		 __m_VCL_Position = new WaterfallMarkerPosition( this, "Position" );
		
		 constructed = true;
		    }
		    finally
		    {
		         if( !constructed )
		            base.Dispose( true );
		
		    } // try-finally
		
		} // function WaterfallMarker.OwnedCreate

		/* -------------------------------------------------------------------------------

		Constructor: PropertyCreateAssign
		*/

		public WaterfallMarker
		(
			Vcl.IVclContainer	container,
			    string property_name,
			    WaterfallMarker	other
		)
           :
			base( container, property_name, other )
		{
			 bool	constructed = false;
			 try
			 {
			
			 // With no source marker, an empty position is created and the method returns.
			 if( other == null )
			 {
			    __m_VCL_Position = new WaterfallMarkerPosition( this, "Position" );
			    constructed = true;
			    return;
			 } // if
			
			 
			 // Same copy as the handle-based copying constructor, through the source's Position
			 // getter.
			 __m_VCL_Position = new WaterfallMarkerPosition( this, "Position", other.Position );
			
			 constructed = true;
			 }
			 finally
			 {
			    if( !constructed )
			       base.Dispose( true );
			
			 } // try-finally
			
		} // function WaterfallMarker.PropertyCreateAssign

		/* -------------------------------------------------------------------------------

		Constructor: PropertyCreate
		*/

		public WaterfallMarker
		(
			Vcl.IVclContainer	container,
			    string property_name
		)
           :
			base( container, property_name )
		{
			  bool	constructed = false;
			  try
			  {
			 // No source, so the new child copies nothing.
			 __m_VCL_Position = new WaterfallMarkerPosition( this, "Position" );
			
			 constructed = true;
			  }
			  finally
			  {
			     if( !constructed )
			        base.Dispose( true );
			
			  } // try-finally
			
		} // function WaterfallMarker.PropertyCreate

		/* -------------------------------------------------------------------------------

		Constructor: ContainerCreate
		*/

		public WaterfallMarker
		(
			Vcl.IVclContainer	container
		)
           :
			base( container )
		{
			     bool	constructed = false;
			     try
			     {
			 // The child gets storage only if this marker reports storage.
			 __m_VCL_Position = new WaterfallMarkerPosition( this, "Position" );
			
			 constructed = true;
			     }
			     finally
			     {
			        if( !constructed )
			           base.Dispose( true );
			
			     } // try-finally
			
		} // function WaterfallMarker.ContainerCreate

		/* -------------------------------------------------------------------------------

		Constructor: Create
		*/

		public WaterfallMarker()
		{
			bool	constructed = false;
			try
			{
			// Whether this child gets storage depends on this marker's Get_Has_Storage at the
			// moment it is created.
			__m_VCL_Position = new WaterfallMarkerPosition( this, "Position" );
			constructed = true;
			} // try 
			finally
			{
				if( !constructed )
				   base.Dispose( true );
				// try-finally
			} // Create WaterfallMarker.Create( Constructor )
			
		} // function WaterfallMarker.Create

		/* -------------------------------------------------------------------------------

		Destructor: Destroy
		*/

		void Destroy()
		{
			// Returns when m_IsDisposed is already set; otherwise it disposes the position child
			// if that child implements IDisposable.
			if( m_IsDisposed )
			   return;
			
			(__m_VCL_Position as System.IDisposable)?.Dispose();
			
		} // procedure WaterfallMarker.Destroy

		/* -------------------------------------------------------------------------------

		Procedure: Dispose
		*/

		protected override void Dispose( [ MarshalAsAttribute( UnmanagedType.U1 ) ] bool disposing )
		{
			// Same shape as the position's Dispose: the marker's cleanup runs first, and the base
			// is always called afterwards.
			if( disposing )
			{
			 	try
			 	{
			         Destroy();
			
			 	}
			 	finally
			 	{
			         base.Dispose( true );
			
				} // try-finally
				
			} // if
			else
				base.Dispose( false );
			
		} // procedure WaterfallMarker.Dispose
	} // class Ixvotix::PlotLab::WaterfallMarker
	}
} // namespace Ixvotix::PlotLab

namespace Ixvotix
{
	namespace PlotLab
	{
		// Class: Ixvotix::PlotLab::WaterfallMarkers
		[System.ComponentModel.Editor( typeof( WaterfallMarkersCollectionEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
		public class WaterfallMarkers : DisplayCollection<WaterfallMarker>
		{
		/* -------------------------------------------------------------------------------

		Function: CreateInstance
		*/

		protected override WaterfallMarker CreateInstance( Vcl.IVclContainer container, string property_name, WaterfallMarker other )
		{
			 {
			 	// Factory hook for the base collection: builds a marker bound by property name and
			 	// passes the source marker on for copying.
			 	return new WaterfallMarker( container, property_name, other );
			 }
		} // function WaterfallMarkers.CreateInstance

		/* -------------------------------------------------------------------------------

		Function: CreateInstance
		*/

		protected override WaterfallMarker CreateInstance( int CollectionItem )
		{
			 {
			 	// Builds a marker over an existing native item handle; its position child is then
			 	// bound by name.
			 	return new WaterfallMarker( CollectionItem );
			 }
		} // function WaterfallMarkers.CreateInstance

		/* -------------------------------------------------------------------------------

		Function: CreateInstance
		*/

		protected override WaterfallMarker CreateInstance()
		{
			 {
			 	// Builds a marker with no handle; its position starts in whatever mode this
			 	// marker's Get_Has_Storage gives.
			 	return new WaterfallMarker();
			 }
		} // function WaterfallMarkers.CreateInstance

		/* -------------------------------------------------------------------------------

		Function: Get_Items
		*/

		public WaterfallMarker this[ int index]
		{
			get
			{
				 {
				 	// Typed indexer; reading and writing are both delegated to the base GetItem
				 	// and SetItem.
				 	return base.GetItem( index );
				 }
			} // function WaterfallMarkers.Get_Items

		/* -------------------------------------------------------------------------------

		Procedure: Set_Items
		*/

			set { base.SetItem( index, value ); }
		} // function WaterfallMarkers.Set_Items

		internal WaterfallMarker IntAdd()
		{
			 {
			 	// Internal add that returns the new marker from the base collection.
			 	return base.IntAdd();
			 }
		} // function WaterfallMarkers.IntAdd

		/* -------------------------------------------------------------------------------

		Procedure: Insert
		*/

		public void Insert( int index, WaterfallMarker value ) { base.Insert( index, value ); }

		/* -------------------------------------------------------------------------------

		Procedure: Add
		*/

		public void Add( WaterfallMarker value ) { base.Add( value ); } 
		public WaterfallMarker Add()
		{
			 {
			 	// Returns the marker that the base collection created and added.
			 	return base.Add();
			 }
		} // function WaterfallMarkers.Add

		/* -------------------------------------------------------------------------------

		Procedure: Add
		*/

		public override void Add( int count ) { base.Add( count ); }

		/* -------------------------------------------------------------------------------

		Procedure: AddRange
		*/

		public void AddRange( WaterfallMarker [] value ) { base.AddRange( value ); }

		/* -------------------------------------------------------------------------------

		Procedure: Remove
		*/

		public void Remove( int index ) { base.Remove( index ); }

		/* -------------------------------------------------------------------------------

		Procedure: Remove
		*/

		public void Remove( WaterfallMarker value ) { base.Remove( value ); }

		/* -------------------------------------------------------------------------------

		Function: IndexOf
		*/

		public int IndexOf( WaterfallMarker value )
		{
			{
				// Searches the base's List directly.
				return List.IndexOf( value );
			}
		} // function WaterfallMarkers.IndexOf

		/* -------------------------------------------------------------------------------

		Destructor: Destroy
		*/

		public override void VCL_DestroyIntStorge()
		{
			// Adds nothing to the base cleanup.
			base.VCL_DestroyIntStorge();
		} // procedure WaterfallMarkers.Destroy

		/* -------------------------------------------------------------------------------

		Constructor: Create
		*/

		public WaterfallMarkers( int handle )
           :
			base( handle )
		{
		} // function WaterfallMarkers.Create

		/* -------------------------------------------------------------------------------

		Constructor: OwnedCreateAssign
		*/

		public WaterfallMarkers
		(
			Vcl.IVclContainer	container,
			    int	handle,
			    WaterfallMarkers	other
		)
           :
			base( container, handle, other )
		{
		} // function WaterfallMarkers.OwnedCreateAssign

		/* -------------------------------------------------------------------------------

		Constructor: OwnedCreate
		*/

		public WaterfallMarkers
		(
			Vcl.IVclContainer	container,
			    int	handle
		)
           :
			base( container, handle )
		{
		} // function WaterfallMarkers.OwnedCreate

		/* -------------------------------------------------------------------------------

		Constructor: PropertyCreateAssign
		*/

		public WaterfallMarkers
		(
			Vcl.IVclContainer	container,
			    string property_name,
			    WaterfallMarkers	other
		)
           :
			base( container, property_name, other )
		{
		} // function WaterfallMarkers.PropertyCreateAssign

		/* -------------------------------------------------------------------------------

		Constructor: PropertyCreate
		*/

		public WaterfallMarkers
		(
			Vcl.IVclContainer	container,
			    string property_name
		)
           :
			base( container, property_name )
		{
		} // function WaterfallMarkers.PropertyCreate

		/* -------------------------------------------------------------------------------

		Constructor: ContainerCreate
		*/

		public WaterfallMarkers
		(
			Vcl.IVclContainer	container
		)
           :
			base( container )
		{
		} // function WaterfallMarkers.ContainerCreate

		/* -------------------------------------------------------------------------------

		Constructor: Create
		*/

		public WaterfallMarkers()
		{
		} // function WaterfallMarkers.Create
	} // class Ixvotix::PlotLab::WaterfallMarkers
	}
} // namespace Ixvotix::PlotLab
