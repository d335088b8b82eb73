/*
 * Exposes a waterfall level axis's Autoscale, Min and Max settings, a custom label event and a
 * write-only tick text, all held by a native object reached through a handle. While no native
 * handle exists, property writes go into a temporary storage object and reads come from it.
 * VCL_PopulateFromStorage later writes the assigned values into the native object and drops the
 * storage, and VCL_PopulateStorage does the reverse by copying native values into a new buffer.
 * Getters check storage first, then the handle, then a fixed default. CustomLabel handlers are
 * kept in one combined delegate that is handed to a dispatch object on each change.
 */
#define VCL_WINRT

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixvotix.PlotLab
{
    [ToolboxItem(false)]
	[Description("Visual Axis for the Waterfall's Levels class.")]
	public class LevelAxis : Ixvotix.PlotLab.BasicLevelAxis
	{
		/// <summary>
		/// Combined delegate of every CustomLabel handler; the whole chain is passed to the
		/// dispatch object on each add and remove, and again once stored values are applied.
		/// </summary>
		private global::Ixvotix.PlotLab.CustomAxisLabelEvent __m_VCL_OnCustomLabel = null;
		/// <summary>
		/// Links the native OnCustomLabel event to this object; every constructor creates it, and
		/// CleanUp clears its registration.
		/// </summary>
		private Ixvotix.PlotLab.Native.SLLevelDisplay._CustomAxisLabelEvent_ __m_VCL_OnCustomLabelDispatch = null;
		/// <summary>
		/// Buffered values for use while no native handle exists; each slot tracks whether it was
		/// assigned, so only assigned values are applied or copied.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Autoscale;
			public Vcl.VclTmpStorage<int> Min;
			public Vcl.VclTmpStorage<int> Max;
		}
		/// <summary>
		/// When non-null, property reads and writes use this buffer instead of the native object.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		public unsafe override System.Boolean Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}
		/// <summary>
		/// Copies current native values into a new buffer only when a handle exists; otherwise the
		/// buffer starts with nothing assigned. A buffer that already exists is kept unchanged.
		/// </summary>
		public unsafe override void VCL_PopulateStorage( System.Boolean InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
				     storage.Autoscale.Set( this.Autoscale );
				     storage.Min.Set( this.Min );
				     storage.Max.Set( this.Max );
				}

				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public unsafe override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
					// Cleared before the assignments below, so each setter sees a handle and no
					// storage and writes to the native object; if it stayed set, the values would
					// go back into the buffer being emptied.
					__VCL_TMP_Storage__ = null;
					if( storage.Autoscale.IsAssigned() ) { Autoscale = storage.Autoscale.Get(); }
					if( storage.Min.IsAssigned() ) { Min = storage.Min.Get(); }
					if( storage.Max.IsAssigned() ) { Max = storage.Max.Get(); }
					System.IDisposable disposable = storage as System.IDisposable;
					if( disposable != null ) disposable.Dispose();
				}
				// Passes the current handler chain with the now valid handle, so handlers added
				// while buffering are tied to the native event.
				__m_VCL_OnCustomLabelDispatch.CheckReff( Get_Own_Handle(), "OnCustomLabel", __m_VCL_OnCustomLabel );
			}
			base.VCL_PopulateFromStorage();
		}
		[Description("Occurs when a label is in about to be painted.")]
	    public event global::Ixvotix.PlotLab.CustomAxisLabelEvent CustomLabel
		{
			add
			{
				
				__m_VCL_OnCustomLabel = (global::Ixvotix.PlotLab.CustomAxisLabelEvent)global::System.Delegate.Combine( __m_VCL_OnCustomLabel, value ); 
				
				// The full combined chain, not just the new handler, goes to the dispatch object
				// together with the current handle.
				__m_VCL_OnCustomLabelDispatch.AddReff( Get_Own_Handle(), "OnCustomLabel", __m_VCL_OnCustomLabel );
			}
			remove
			{
				
				__m_VCL_OnCustomLabel = (global::Ixvotix.PlotLab.CustomAxisLabelEvent)global::System.Delegate.Remove( __m_VCL_OnCustomLabel, value ); 
				
				__m_VCL_OnCustomLabelDispatch.RemoveReff( Get_Own_Handle(), "OnCustomLabel", __m_VCL_OnCustomLabel );
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies Autoscale mode for the axis.")]
		[DefaultValue(true)]
		[global::System.ComponentModel.Browsable(true)]
		public unsafe System.Boolean Autoscale
		{
			 get 
			 {
				// Buffered value wins over the native one, so a value set before the handle
				// existed is what reads return until it is applied.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Autoscale.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Autoscale" ) != 0;
				return true;
			 }
			 set 
			 {
				 // With no handle and no buffer yet, a buffer is created so the value is kept
				 // until VCL_PopulateFromStorage applies it.
				 if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				 if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Autoscale.Set( value );
				 else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Autoscale", value ? 1 : 0 );
			 }
		}

		[global::System.ComponentModel.Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("User defined minimum value for the axis.")]
		public unsafe System.Int32 Min
		{
			 get 
			 {
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Min.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Min" );
				return 0;
			 }
			 set 
			 {
				 if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				 if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Min.Set( value );
				 else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Min", value );
			 }
		}

		[DefaultValue(1000)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("User defined maximum value for the axis.")]
		public unsafe System.Int32 Max
		{
			 get 
			 {
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Max.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Max" );
				// Same value as the DefaultValue attribute, so an unbacked axis reports its
				// designer default.
				return 1000;
			 }
			 set 
			 {
				 if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				 if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Max.Set( value );
				 else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Max", value );
			 }
		}

		[global::System.ComponentModel.Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Custom ticket text ( Visual C++(MFC/Win32) only ).")]
		public System.String TickText
		{
			set
			{	
				// Nothing is buffered here: the text goes straight to the native call with
				// whatever Get_Own_Handle returns.
				Ixvotix.PlotLab.Native.TSLLevelAxis.SetNewTickText( Get_Own_Handle(), value );
			}
		}
		/// <summary>
		/// Drops buffered values without applying them, disposing the buffer first if it implements
		/// IDisposable.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null ) disposable.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Wraps an existing handle; no buffer is created, so all reads and writes use the native
		/// object.
		/// </summary>
		public LevelAxis( int handle ) : base( handle )
		{
			try
			{
				__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLLevelDisplay._CustomAxisLabelEvent_( this );
			}
			catch
			{
				// A constructor that throws leaves no object for the caller to dispose, so base
				// resources are released here before rethrowing.
				base.Dispose( true );
				throw;
			}
		}
		public LevelAxis( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.LevelAxis other ) :
			base( container, handle, other )
		{
			try
			{
				// Buffers exactly when the container buffers, so child settings wait for the same
				// populate step as their container.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLLevelDisplay._CustomAxisLabelEvent_( this );
				if( other == null )
					return;
				// If the source is still buffering, only its assigned slots are copied; for
				// example, if only Max was set to 500, only Max is copied, and Autoscale and Min
				// stay at this object's own values.
				if( other.__VCL_TMP_Storage__ != null )
				{
				     if( other.__VCL_TMP_Storage__.Autoscale.IsAssigned() ) { Autoscale = other.__VCL_TMP_Storage__.Autoscale.Get(); }
				     if( other.__VCL_TMP_Storage__.Min.IsAssigned() ) { Min = other.__VCL_TMP_Storage__.Min.Get(); }
				     if( other.__VCL_TMP_Storage__.Max.IsAssigned() ) { Max = other.__VCL_TMP_Storage__.Max.Get(); }
				    return;
				} 
				// Neither buffered nor backed by a native object, so there is nothing to copy.
				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
					return;
				// These reads go to the source's native object.
				Autoscale = other.Autoscale;
				Min = other.Min;
				Max = other.Max;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		public LevelAxis( Vcl.IVclContainer container, int handle  ) :
			base( container, handle )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLLevelDisplay._CustomAxisLabelEvent_( this );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// Same copying rules as the handle-based copy constructor, but the base locates the object
		/// by property name.
		/// </summary>
		public LevelAxis( Vcl.IVclContainer container, System.String property_name, Ixvotix.PlotLab.LevelAxis other ) :
			base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLLevelDisplay._CustomAxisLabelEvent_( this );
				if( other == null )
					return;
				if( other.__VCL_TMP_Storage__ != null )
				{
				     if( other.__VCL_TMP_Storage__.Autoscale.IsAssigned() ) { Autoscale = other.__VCL_TMP_Storage__.Autoscale.Get(); }
				     if( other.__VCL_TMP_Storage__.Min.IsAssigned() ) { Min = other.__VCL_TMP_Storage__.Min.Get(); }
				     if( other.__VCL_TMP_Storage__.Max.IsAssigned() ) { Max = other.__VCL_TMP_Storage__.Max.Get(); }
				    return;
				} 
				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
					return;
				Autoscale = other.Autoscale;
				Min = other.Min;
				Max = other.Max;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		public LevelAxis( Vcl.IVclContainer container, System.String property_name ) :
			base( container, property_name )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLLevelDisplay._CustomAxisLabelEvent_( this );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		public LevelAxis( Vcl.IVclContainer container  ) :
			base( container )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLLevelDisplay._CustomAxisLabelEvent_( this );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// With no handle or container there is no native object to write to, so this constructor
		/// always buffers.
		/// </summary>
		public LevelAxis()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnCustomLabelDispatch = new Ixvotix.PlotLab.Native.SLLevelDisplay._CustomAxisLabelEvent_( this );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// Does nothing once disposed; otherwise disposes the buffer if possible and clears the
		/// dispatch registration for this handle.
		/// </summary>
		void CleanUp()
		{
			if( m_IsDisposed )
				return;
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null ) disposable.Dispose();
			}
			__m_VCL_OnCustomLabelDispatch.ClearReff( Get_Own_Handle(), "OnCustomLabel" );
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					CleanUp();
				}
				finally
				{
					// In finally so base disposal runs even if CleanUp throws.
					base.Dispose( disposing );
				}
				return;
			}
			
			// On the non-disposing path only the base runs; CleanUp is skipped.
			base.Dispose( disposing );
		}
	}
}
