/*
 * Wraps the line settings of a waterfall marker group, namely visibility, color source, custom
 * color and width, and holds them in temporary storage while there is no native handle. Each
 * property reads and writes storage if it exists, else the native handle, and falls back to a
 * fixed default when neither exists. VCL_PopulateStorage and VCL_PopulateFromStorage move values
 * between storage and the native object, and the copy constructors copy either only the assigned
 * stored values or the native values read through the getters. Colors are converted with
 * GetVCLColor and GetFromColorVCL, and booleans are stored natively as 1 or 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Microsoft.Win32;
using System.Windows.Forms;

using Ixvotix.PlotLab;

namespace Ixvotix.PlotLab
{
	[ToolboxItem(false)]
	[Description( "Markers lines property class." )]
	public class WaterfallMarkerGroupLine : Vcl.VclProperty
	{
      /// <summary>
      /// One slot per property; a slot that was never set is skipped when storage is applied or
      /// copied, so native defaults are kept for it.
      /// </summary>
      class __T_VCL_TMP_STORAGE__
      {
         public Vcl.VclTmpStorage<bool> Visible;
         public Vcl.VclTmpStorage<bool> UsePointsColor;
         public Vcl.VclTmpStorage<System.Drawing.Color> Color;
         public Vcl.VclTmpStorage<int> Width;
      }
      /// <summary>
      /// Non-null redirects all four properties into storage, even when an own handle exists; null
      /// means they use the native handle or their defaults.
      /// </summary>
      __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
      public override bool Get_Has_Storage()
      {
         return __VCL_TMP_Storage__ != null;
      }
      /// <summary>
      /// Creates storage only if there is none, so values already held are kept rather than
      /// replaced by native ones.
      /// </summary>
      public override void VCL_PopulateStorage( bool InvalidateHandle )
      {
         if( __VCL_TMP_Storage__ == null )
         {
            __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
            // All four values are read while the field is still null, so the getters go to the
            // native object. Without an own handle the storage stays empty.
            if( Get_Own_Handle() != 0 ) {
                storage.Visible.Set( this.Visible );
                storage.UsePointsColor.Set( this.UsePointsColor );
                storage.Color.Set( this.Color );
                storage.Width.Set( this.Width );
 }

            // Assigned last because every getter checks storage first; setting it earlier would
            // make the getters read the empty storage.
            __VCL_TMP_Storage__ = storage;
         }
         base.VCL_PopulateStorage( InvalidateHandle );
      }
      /// <summary>
      /// Runs only when both an own handle and storage exist, and applies just the assigned values,
      /// one property at a time.
      /// </summary>
      public override void VCL_PopulateFromStorage()
      {
         if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
         {
            __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
            // Storage is cleared before the setters run, so each setter writes to the native
            // handle instead of back into storage.
            __VCL_TMP_Storage__ = null;
            // Visible
            if( storage.Visible.IsAssigned() )
            {
                this.Visible = storage.Visible.Get();
            }
            // UsePointsColor
            if( storage.UsePointsColor.IsAssigned() )
            {
                this.UsePointsColor = storage.UsePointsColor.Get();
            }
            // Color
            if( storage.Color.IsAssigned() )
            {
               this.Color = storage.Color.Get();
            }
            // Width
            if( storage.Width.IsAssigned() )
            {
                this.Width = storage.Width.Get();
            }
            (storage as IDisposable)?.Dispose();
         }
         base.VCL_PopulateFromStorage();
      }
		/// <summary>
		/// Reads and writes the native "Visible" integer as a boolean; with neither storage nor an
		/// own handle, the getter returns false, the same as the DefaultValue.
		/// </summary>
		[Browsable( true )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue( false )]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
		[Description( "Specify is the lines will be visible." )]
		public bool Visible
		{
			get
			{
			   if( __VCL_TMP_Storage__ != null )
			      return __VCL_TMP_Storage__.Visible.Get();

			   if( Get_Own_Handle() != 0 )
			       return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0 );

			   return false;
			}

			set
			{
			   // A write with no handle and no storage creates storage, so the value is kept
			   // rather than sent to a missing native object. The same rule is used by the other
			   // three setters.
			   if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			       __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			   if( __VCL_TMP_Storage__ != null )
			       __VCL_TMP_Storage__.Visible.Set( value );
			   else
			       Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", value ? 1 : 0 );
			}
		}
		/// <summary>
		/// Same storage-then-native routing as Visible, using the native integer "UsePointsColor"
		/// (1 or 0), with a default of false.
		/// </summary>
		[Browsable( true )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue( false )]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
		[Description( "Specifies how the line color will be selected." )]
		public bool UsePointsColor
		{
			get
			{
			   if( __VCL_TMP_Storage__ != null )
			      return __VCL_TMP_Storage__.UsePointsColor.Get();

			   if( Get_Own_Handle() != 0 )
			       return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "UsePointsColor" ) != 0 );

			   return false;
			}

			set
			{
			   if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			       __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			   if( __VCL_TMP_Storage__ != null )
			       __VCL_TMP_Storage__.UsePointsColor.Set( value );
			   else
			       Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "UsePointsColor", value ? 1 : 0 );
			}
		}
		/// <summary>
		/// Color is stored in storage as a System.Drawing.Color and only converted to and from the
		/// native integer form at the native boundary.
		/// </summary>
		[Browsable( true )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue( KnownColor.Red )]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
		[Description( "Specifies the custom color of the lines." )]
		public Color Color
		{
			get
			{
			    if( __VCL_TMP_Storage__ != null )
			        return __VCL_TMP_Storage__.Color.Get();

			    if( Get_Own_Handle() != 0 )
			    {
			       int color = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
			       // The native integer is converted back to a Color by GetFromColorVCL, not by a
			       // plain cast.
			       return Vcl.Native.Access.GetFromColorVCL( color );
                }

               // Red is returned with no storage and no own handle, which matches the DefaultValue
               // of KnownColor.Red.
               return System.Drawing.Color.Red;
			}

			set
			{
    			   if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
    			       __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			   if( __VCL_TMP_Storage__ != null )
			       __VCL_TMP_Storage__.Color.Set( value );
               else
               {
                   // The Color is converted with GetVCLColor before the native property is set,
                   // the reverse of the getter's conversion.
                   int vclColor = Vcl.Native.Access.GetVCLColor( value );
                   Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", vclColor );
			   }
			}
		}
		/// <summary>
		/// Width passes straight through as an int, with no conversion or range check here; the
		/// fallback of 1 matches the DefaultValue.
		/// </summary>
		[Browsable( true )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue( (int)1 )]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
		[Description( "Specifies the width of the lines." )]
		public int Width
		{
			get
			{
			    if( __VCL_TMP_Storage__ != null )
			        return __VCL_TMP_Storage__.Width.Get();

			    if( Get_Own_Handle() != 0 )
			    {
			       return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );
                }

               return 1;
			}

			set
			{
    			   if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
    			       __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			   if( __VCL_TMP_Storage__ != null )
			       __VCL_TMP_Storage__.Width.Set( value );
               else
               {
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", value );
			   }
			}
		}
      /// <summary>
      /// Drops stored values without applying them and then runs the base step; unlike the group,
      /// there are no child wrappers to pass this on to.
      /// </summary>
      public override void VCL_DestroyIntStorge()
      {
         if( __VCL_TMP_Storage__ != null )
         {
            (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
            __VCL_TMP_Storage__ = null;
         }

         base.VCL_DestroyIntStorge();
      }
      /// <summary>
      /// Binds directly to an existing native handle with no storage, so every property reads and
      /// writes the native object.
      /// </summary>
      public WaterfallMarkerGroupLine( int handle ) : base( handle ) {}
      /// <summary>
      /// Copy constructor on a handle; a null other leaves a fresh wrapper that holds only storage,
      /// if the container has storage.
      /// </summary>
      public WaterfallMarkerGroupLine( Vcl.IVclContainer container, int handle, WaterfallMarkerGroupLine other ) : base( container, handle, other )
      {
            bool ok = false;
            try
            {
               // When the container holds its values in storage, this line does the same, so the
               // writes below also go to storage.
               if( container.Get_Has_Storage() )
                   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

               if( other == null )
               {
                  ok = true;
                  return;
               }

               // Other's stored values are copied one by one, and only those that were assigned;
               // the rest stay unassigned here.
               if( other.__VCL_TMP_Storage__ != null )
               {
                  if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
                      this.Visible = other.__VCL_TMP_Storage__.Visible.Get();

                  if( other.__VCL_TMP_Storage__.UsePointsColor.IsAssigned() )
                      this.UsePointsColor = other.__VCL_TMP_Storage__.UsePointsColor.Get();

                  if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
                  {
                     this.Color = other.__VCL_TMP_Storage__.Color.Get();
                  }

                  if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
                      this.Width = other.__VCL_TMP_Storage__.Width.Get();

                  ok = true;
                  return;
               }

               // Other has no storage and no own handle, so its getters would only give the fixed
               // defaults, and nothing is copied.
               if(( !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ))
               {
                  ok = true;
                  return;
               }

               // Other has an own handle and no storage here, so each getter reads its native
               // value and each setter sends it through this wrapper's storage or handle.
               this.Visible = other.Visible;
               this.UsePointsColor = other.UsePointsColor;
               this.Color = other.Color;
               this.Width = other.Width;
               ok = true;
         }

         finally
         {
            if( !ok )
               base.Dispose( true );
         }
      }
      /// <summary>
      /// Creates storage only when the container has storage; otherwise the wrapper works on the
      /// native handle from the start.
      /// </summary>
      public WaterfallMarkerGroupLine( Vcl.IVclContainer container, int handle ) : base( container, handle )
      {
            bool ok = false;
            try
            {
               // The early return with ok set leaves storage null, and the finally block then does
               // nothing.
               if( !container.Get_Has_Storage() )
               {
                  ok = true;
                  return;
               }

               __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
               ok = true;
         }

         finally
         {
            if( !ok )
               base.Dispose( true );
         }
      }
      /// <summary>
      /// Same copy steps as the handle-based copy constructor, with the base bound by property
      /// name.
      /// </summary>
      public WaterfallMarkerGroupLine( Vcl.IVclContainer container, string property_name, WaterfallMarkerGroupLine other ) : base( container, property_name, other )
      {
            bool ok = false;
            try
            {
               if( container.Get_Has_Storage() )
                  __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

               if( other == null )
               {
                  ok = true;
                  return;
               }

               if( other.__VCL_TMP_Storage__ != null )
               {
                  if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
                      this.Visible = other.__VCL_TMP_Storage__.Visible.Get();

                  if( other.__VCL_TMP_Storage__.UsePointsColor.IsAssigned() )
                      this.UsePointsColor = other.__VCL_TMP_Storage__.UsePointsColor.Get();

                  if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
                  {
                     this.Color = other.__VCL_TMP_Storage__.Color.Get();
                  }

                  if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
                      this.Width = other.__VCL_TMP_Storage__.Width.Get();

                  ok = true;
                  return;
               }

               if(( !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ))
               {
                  ok = true;
                  return;
               }

               this.Visible = other.Visible;
               this.UsePointsColor = other.UsePointsColor;
               this.Color = other.Color;
               this.Width = other.Width;
               ok = true;
         }

         finally
         {
            if( !ok )
               base.Dispose( true );
         }
      }
      /// <summary>
      /// Empty wrapper bound by property name; storage follows the container's Get_Has_Storage.
      /// </summary>
      public WaterfallMarkerGroupLine( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
      {
            bool ok = false;
            try
            {
               if( !container.Get_Has_Storage() )
               {
                  ok = true;
                  return;
               }

               __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
               ok = true;
         }

         finally
         {
            if( !ok )
               base.Dispose( true );
         }
      }
      /// <summary>
      /// Empty wrapper under a container; storage follows the container, as in the other container
      /// constructors.
      /// </summary>
      public WaterfallMarkerGroupLine( Vcl.IVclContainer container ) : base( container )
      {
            bool ok = false;
            try
            {
               if( !container.Get_Has_Storage() )
               {
                  ok = true;
                  return;
               }

               __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
               ok = true;
         }

         finally
         {
            if( !ok )
               base.Dispose( true );
         }
      }
      /// <summary>
      /// With no container or handle, storage is always created, so every write is held locally.
      /// </summary>
      public WaterfallMarkerGroupLine()
      {
            bool ok = false;
            try
            {
               __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
               ok = true;
         }

         finally
         {
            if( !ok )
               base.Dispose( true );
         }
      }

      /// <summary>
      /// Only the storage needs releasing; does nothing if the object is already marked disposed.
      /// </summary>
      private void _Dispose()
      {
         if( m_IsDisposed )
            return;
         if( __VCL_TMP_Storage__ != null )
            (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
      }
      /// <summary>
      /// When disposing is true, the base is still disposed if _Dispose throws; when false, only
      /// the base step runs.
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
