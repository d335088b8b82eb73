/*
 * Wraps the Text setting of a level display label, held by a native object reached through a
 * handle. Until a handle exists, Text is buffered in a temporary storage object.
 * VCL_PopulateFromStorage writes a buffered value into the native object and drops the storage,
 * while VCL_PopulateStorage copies the native value into a new buffer. Reads check the buffer,
 * then the native object, and fall back to an empty string.
 */
#define VCL_WINRT

using System;
using System.ComponentModel;

namespace Ixvotix.PlotLab
{
    [ToolboxItem(false)]
	[Description("Display Level Labels settings class.")]
	public class LevelDisplayLabel : Ixvotix.PlotLab.BasicLevelDisplayLabel
	{
		/// <summary>
		/// Holds Text while no native handle exists; the slot records whether it was assigned.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<string> Text;
		}
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		public unsafe override System.Boolean Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}
		/// <summary>
		/// Copies the native Text into a new buffer only when a handle exists; an existing buffer
		/// is left unchanged.
		/// </summary>
		public unsafe override void VCL_PopulateStorage( System.Boolean InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
				     storage.Text.Set( this.Text );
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
					// Cleared first so the Text setter writes to the native object instead of back
					// into this buffer.
					__VCL_TMP_Storage__ = null;
					if( storage.Text.IsAssigned() ) { Text = storage.Text.Get(); }
					System.IDisposable disposable = storage as System.IDisposable;
					if( disposable != null ) disposable.Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		[global::System.ComponentModel.Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies the Label Text for the Level Axis.")]
		public unsafe System.String Text
		{
			 get 
			 {
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Text.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "Text" );
				// Neither buffered nor backed by a handle, so the empty string is returned.
				return "";
			 }
			 set 
			 {
				 // Creates a buffer when there is no handle yet, so the value survives until
				 // VCL_PopulateFromStorage applies it.
				 if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				 if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Text.Set( value );
				 else
					Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "Text", value );
			 }
		}
		/// <summary>
		/// Drops a buffered Text without applying it, disposing the buffer first if it implements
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
		/// No buffer is created, so Text always goes to the native object for this handle.
		/// </summary>
		public LevelDisplayLabel( int handle ) : base( handle )
		{
		}
		public LevelDisplayLabel( Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.LevelDisplayLabel other ) :
			base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( other == null )
					return;
				// A buffering source copies Text only if it was assigned there.
				if( other.__VCL_TMP_Storage__ != null )
				{
				     if( other.__VCL_TMP_Storage__.Text.IsAssigned() ) { Text = other.__VCL_TMP_Storage__.Text.Get(); }
				    return;
				} 
				// A source with neither a buffer nor a handle has no Text to copy.
				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
					return;
				Text = other.Text;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		public LevelDisplayLabel( Vcl.IVclContainer container, int handle  ) :
			base( container, handle )
		{
			try
			{
				// Without a buffering container the label uses the native object directly and gets
				// no buffer.
				if( !container.Get_Has_Storage() )
					return;
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		public LevelDisplayLabel( Vcl.IVclContainer container, System.String property_name, Ixvotix.PlotLab.LevelDisplayLabel other ) :
			base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( other == null )
					return;
				if( other.__VCL_TMP_Storage__ != null )
				{
				     if( other.__VCL_TMP_Storage__.Text.IsAssigned() ) { Text = other.__VCL_TMP_Storage__.Text.Get(); }
				    return;
				} 
				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
					return;
				Text = other.Text;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		public LevelDisplayLabel( Vcl.IVclContainer container, System.String property_name  ) :
			base( container, property_name )
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		public LevelDisplayLabel( Vcl.IVclContainer container  ) :
			base( container )
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// There is no handle or container here, so a buffer is always created.
		/// </summary>
		public LevelDisplayLabel()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		/// <summary>
		/// Does nothing once disposed; otherwise disposes the buffer if it implements IDisposable.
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
			
			base.Dispose( disposing );
		}
	}
}
