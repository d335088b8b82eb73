/*
 * Wraps a native waterfall marker group so its Mode and its two child wrappers, the marker
 * collection and the connecting-line settings, can be edited whether or not a native handle exists
 * yet. While there is no own handle, Mode lives in a private temporary storage object.
 * VCL_PopulateFromStorage later writes the assigned values to the native object and drops the
 * storage, and VCL_PopulateStorage copies native values back into a new storage. The Markers and
 * Line wrappers are rebuilt by VCLUpdate, by their setters and by the constructors, and they get
 * this group's destroy-storage and dispose calls passed on to them.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Ixvotix.PlotLab;
using Ixvotix.PlotLab.Native;

namespace Ixvotix.PlotLab
{
	[ToolboxItem( false )]
	[Description( "Waterfall marker group class." )]
	public class WaterfallMarkerGroup : DisplayMarkerGroup
	{
      /// <summary>
      /// Holds Mode while the group has no native object to write to; each field records whether it
      /// was assigned, so unset values are skipped when storage is applied or copied.
      /// </summary>
      class __T_VCL_TMP_STORAGE__
      {
         public Vcl.VclTmpStorage<Ixvotix.PlotLab.WaterfallMarkerMode> Mode;
      }
      /// <summary>
      /// Null means property reads and writes go straight to the native handle; non-null means they
      /// go to this storage instead, even when an own handle exists.
      /// </summary>
      __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		private WaterfallMarkers __m_VCL_Markers;
		private WaterfallMarkerGroupLine __m_VCL_Line;
	    /// <summary>
	    /// After the base update, the Markers and Line wrappers are removed and built again, so
	    /// they bind to the group's current native state; any reference to the old wrappers
	    /// obtained earlier is no longer a child.
	    /// </summary>
	    public override void VCLUpdate()
	    {
	       base.VCLUpdate();
			// Removing the old child first keeps the group from holding two "Markers" children at
			// the same time.
			Remove_VCL_Child( __m_VCL_Markers );
			__m_VCL_Markers = new WaterfallMarkers( this, "Markers" );

			Remove_VCL_Child( __m_VCL_Line );
			__m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line" );
      }
      /// <summary>
      /// True exactly while Mode reads and writes are redirected into temporary storage;
      /// constructors of other wrappers check this on their container to decide whether they need
      /// storage too.
      /// </summary>
      public override bool Get_Has_Storage()
      {
         return __VCL_TMP_Storage__ != null;
      }
      /// <summary>
      /// Storage is created only once; if it already exists it is kept as is, so values set into it
      /// earlier are not overwritten by native values.
      /// </summary>
      public override void VCL_PopulateStorage( bool InvalidateHandle )
      {
         if( __VCL_TMP_Storage__ == null )
         {
            __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
            // Without an own handle there is no native value to read, so the new storage stays
            // empty and Mode counts as unassigned.
            if( Get_Own_Handle() != 0 ) {
                storage.Mode.Set( this.Mode );
 }

            // The storage is assigned only after Mode is read, because the Mode getter returns the
            // storage value whenever storage exists and would otherwise read the empty storage
            // instead of the native object.
            __VCL_TMP_Storage__ = storage;
         }
         base.VCL_PopulateStorage( InvalidateHandle );
      }
      /// <summary>
      /// Applies stored values to the native object only when both an own handle and storage exist;
      /// in every other case the stored values stay where they are, and only the base step runs.
      /// </summary>
      public override void VCL_PopulateFromStorage()
      {
         if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
         {
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            // The field is cleared before the values are applied, so the Mode setter sees no
            // storage and writes through to the native handle instead of back into storage.
            __VCL_TMP_Storage__ = null;
            // Mode
            if( storage.Mode.IsAssigned() )
            {
                this.Mode = storage.Mode.Get();
            }
            (storage as IDisposable)?.Dispose();
         }
         base.VCL_PopulateFromStorage();
      }
		/// <summary>
		/// Setting this property does not keep the given object: the old child is removed and a new
		/// WaterfallMarkers is built from the value, so the getter then returns a different
		/// instance.
		/// </summary>
		[Browsable( true )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description( "Collection of the markers that belong to the Marker Group." )]
		public WaterfallMarkers Markers
		{
			get
			{
				return __m_VCL_Markers;
			}

			set
			{
				Remove_VCL_Child( __m_VCL_Markers );
				// The passed collection is used only as the source for the new child; later
				// changes to that object do not reach this group.
				__m_VCL_Markers = new WaterfallMarkers( this, "Markers", value );
			}
		}
		/// <summary>
		/// Works like Markers: the setter builds a new WaterfallMarkerGroupLine from the given
		/// value rather than storing the reference.
		/// </summary>
		[Browsable( true )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
		[Description( "Specifies how the lines connecting the markers will be drawn." )]
		public WaterfallMarkerGroupLine Line
		{
			get
			{
				return __m_VCL_Line;
			}

			set
			{
				Remove_VCL_Child( __m_VCL_Line );
				__m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line", value );
			}
		}
		/// <summary>
		/// While storage exists, both get and set use it; otherwise they call the native integer
		/// property "Mode" and cast the enum to and from int.
		/// </summary>
		[Browsable( true )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue( Ixvotix.PlotLab.WaterfallMarkerMode.Separate )]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
		[Description( "Specifies the markers mode." )]
		public Ixvotix.PlotLab.WaterfallMarkerMode Mode
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Mode.Get();

				return (Ixvotix.PlotLab.WaterfallMarkerMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
			}
			set
			{
			   // A write with no own handle and no storage first creates storage, so the value is
			   // kept until the native object can take it. With an own handle and no storage, the
			   // value goes straight to the native object.
			   if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			       __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			   if( __VCL_TMP_Storage__ != null )
			       __VCL_TMP_Storage__.Mode.Set( value );
			   else
			       Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int)value );
			}
		}
      /// <summary>
      /// Throws away stored values without applying them, then does the same for the Markers and
      /// Line children before the base step; the null checks allow for children that were never
      /// built.
      /// </summary>
      public override void VCL_DestroyIntStorge()
      {
         if( __VCL_TMP_Storage__ != null )
         {
            (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
            __VCL_TMP_Storage__ = null;
         }

         __m_VCL_Markers?.VCL_DestroyIntStorge();
         __m_VCL_Line?.VCL_DestroyIntStorge();

         base.VCL_DestroyIntStorge();
      }

      /// <summary>
      /// Builds the wrapper on an existing native handle with no temporary storage, so Mode goes
      /// straight to the native object.
      /// </summary>
      public WaterfallMarkerGroup( int handle ) : base( handle )
      {
            // ok stays false if building a child throws; the finally block then disposes the base
            // object so the partly built wrapper does not stay alive.
            bool ok = false;
            try
            {
				__m_VCL_Markers = new WaterfallMarkers( this, "Markers" );

               __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line" );
               ok = true;
            }

            finally
            {
               if( !ok )
                  base.Dispose( true );
            }
      }
      /// <summary>
      /// Copy constructor. When other is null it makes Markers and Line with their defaults and
      /// returns.
      /// </summary>
      public WaterfallMarkerGroup( Vcl.IVclContainer container, int handle, WaterfallMarkerGroup other ) : base( container, handle, other )
      {
            // Copy constructor on a handle: the children are built from other's children, then
            // Mode is copied by whichever path still has other's value.
            bool ok = false;
            try
            {
               // Uses storage when the container does, so a group inside a container without a
               // native object also holds its values locally.
               if( container.Get_Has_Storage() )
                   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

               if( other == null )
               {
                  __m_VCL_Markers = new WaterfallMarkers( this, "Markers" );
                  __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line" );
                  ok = true;
                  return;
               }

				__m_VCL_Markers = new WaterfallMarkers( this, "Markers", other.Markers );

               __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line", other.Line );

               // If other still holds Mode in storage, only an assigned value is copied; an
               // unassigned Mode stays unassigned here as well.
               if( other.__VCL_TMP_Storage__ != null )
               {
                  if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
                      this.Mode = other.__VCL_TMP_Storage__.Mode.Get();

                  ok = true;
                  return;
               }

               // Other has neither storage nor its own native object, so there is no Mode value to
               // read and it is not copied.
               if(( !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ))
               {
                  ok = true;
                  return;
               }

               // In this case other has an own handle and no storage, so its Mode getter reads the
               // native property value.
               this.Mode = other.Mode;
               ok = true;
         }

         finally
         {
            if( !ok )
               base.Dispose( true );
         }
      }
      /// <summary>
      /// Builds an empty group under a container on the given handle; storage is used only if the
      /// container has storage.
      /// </summary>
      public WaterfallMarkerGroup( Vcl.IVclContainer container, int handle ) : base( container, handle )
      {
            bool ok = false;
            try
            {
               if( container.Get_Has_Storage() )
                   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Markers = new WaterfallMarkers( this, "Markers" );

               __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line" );
               ok = true;
            }

            finally
            {
               if( !ok )
                  base.Dispose( true );
            }
      }
      /// <summary>
      /// Same copy steps as the handle-based copy constructor, but the base is bound to a property
      /// name on the container instead of a handle.
      /// </summary>
      public WaterfallMarkerGroup( Vcl.IVclContainer container, string property_name, WaterfallMarkerGroup other ) : base( container, property_name, other )
      {
            bool ok = false;
            try
            {
               if( container.Get_Has_Storage() )
                  __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

               if( other == null )
               {
                  __m_VCL_Markers = new WaterfallMarkers( this, "Markers" );
                  __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line" );
                  ok = true;
                  return;
               }

				__m_VCL_Markers = new WaterfallMarkers( this, "Markers", other.Markers );

               __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line", other.Line );

               if( other.__VCL_TMP_Storage__ != null )
               {
                  if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
                      this.Mode = other.__VCL_TMP_Storage__.Mode.Get();

                  ok = true;
                  return;
               }

               if(( !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ))
               {
                  ok = true;
                  return;
               }

               this.Mode = other.Mode;
               ok = true;
         }

         finally
         {
            if( !ok )
               base.Dispose( true );
         }
      }
      /// <summary>
      /// Builds an empty group bound by property name; storage follows the container's
      /// Get_Has_Storage.
      /// </summary>
      public WaterfallMarkerGroup( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
      {
            bool ok = false;
            try
            {
               if( container.Get_Has_Storage() )
                   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Markers = new WaterfallMarkers( this, "Markers" );

               __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line" );
               ok = true;
            }

            finally
            {
               if( !ok )
                  base.Dispose( true );
            }
      }
      /// <summary>
      /// Builds an empty group under a container; storage follows the container's Get_Has_Storage,
      /// as in the other container constructors.
      /// </summary>
      public WaterfallMarkerGroup( Vcl.IVclContainer container ) : base( container )
      {
            bool ok = false;
            try
            {
               if( container.Get_Has_Storage() )
                   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Markers = new WaterfallMarkers( this, "Markers" );

               __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line" );
               ok = true;
            }

            finally
            {
               if( !ok )
                  base.Dispose( true );
            }
      }
      /// <summary>
      /// With no container or handle, storage is created at once, so every Mode write is held
      /// locally until storage is applied.
      /// </summary>
      public WaterfallMarkerGroup()
      {
            bool ok = false;
            try
            {
               __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_Markers = new WaterfallMarkers( this, "Markers" );

               __m_VCL_Line = new WaterfallMarkerGroupLine( this, "Line" );
               ok = true;
            }

            finally
            {
               if( !ok )
                  base.Dispose( true );
            }
      }

      /// <summary>
      /// Disposes storage and both child wrappers, and does nothing if the object is already marked
      /// disposed; Dispose calls it before the base cleanup.
      /// </summary>
      private void _Dispose()
      {
         if( m_IsDisposed )
            return;
         if( __VCL_TMP_Storage__ != null )
            (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
         (__m_VCL_Markers as IDisposable)?.Dispose();

         (__m_VCL_Line as IDisposable)?.Dispose();

      }
      /// <summary>
      /// When disposing is true, the base is still disposed if _Dispose throws; when false, only
      /// the base step runs and the children are not touched.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
            try
            {
               _Dispose();
            }
            finally
            {
         	  base.Dispose( true );
            }
         else
         	base.Dispose( false );

      }
   }
}
