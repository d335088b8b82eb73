/*
 * Exposes the trail color and font of a plot display through a VCL property object that is either
 * bound to a native handle or not yet bound. While a temporary storage object exists, Color reads
 * and writes it; otherwise Color goes through the native integer property "Color".
 * VCL_PopulateStorage snapshots native values into storage, and VCL_PopulateFromStorage writes
 * assigned values back and drops the storage. The font is a child property object that is rebuilt
 * on assignment and destroyed or disposed along with this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Ixvotix.Design.PlotLabBasic;

namespace Ixvotix.PlotLab
{

[ToolboxItem(false)]                              
[Description( "Display Trails settings class." )]
public class DisplayTrails : Vcl.VclProperty
{
	/// <summary>
	/// Buffers values while no native object should be touched; IsAssigned tells a value that was
	/// set apart from one never set.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<System.Drawing.Color> Color;
	}

	/// <summary>
	/// When non-null, Color is served from here and the native object is left untouched.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	Vcl.VclFont __m_VCL_Font;


	public override bool Get_Has_Storage() { return (__VCL_TMP_Storage__ != null); }
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{

				{
					// Storage is still null here, so this.Color reads the native value; assigning
					// the field before this line would make the getter read the empty buffer
					// instead.
					storage.Color.Set( this.Color );
				}
		}
			// An existing buffer is kept as is, so calling this twice does not overwrite buffered
			// edits with native values.
			__VCL_TMP_Storage__ = storage;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			// Cleared before the write-back so the Color setter below goes to the native object
			// rather than into the buffer again.
			__VCL_TMP_Storage__ = null;
			{
					// Unassigned entries leave the native value as it was.
					if( storage.Color.IsAssigned() )
					{
						this.Color = storage.Color.Get();
					}
			}
			{
			var disposable = storage as IDisposable;
			if( disposable != null )
				disposable.Dispose();
			}
		}
		base.VCL_PopulateFromStorage();
	}
	[DefaultValue( typeof( KnownColor ), "White" ), Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ), Description( "Specifies the color of the trails." ), Browsable(true), DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible  )]
	public System.Drawing.Color Color
	{
		get
		{
			// A buffered value wins even when a native handle exists.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Color.Get();
		
			// Without an own handle the default White is returned, matching the DefaultValue
			// attribute.
			return ( Get_Own_Handle() == 0 ) ? System.Drawing.Color.White : Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ) ) ;
		}
		set
		{
			// Setting Color before a handle exists creates the buffer on demand, so the value
			// survives until VCL_PopulateFromStorage.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Color.Set( value );
				return;
			}
			
			// The color is converted to the native integer form with GetVCLColor, the reverse of
			// GetFromColorVCL in the getter.
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", Vcl.Native.Access.GetVCLColor( value ) );
		}
	}

	public override void VCL_DestroyIntStorge()
	{
	
		// The buffer is discarded without being written back, so unflushed Color edits are lost
		// and the getter falls back to the native value or White.
		if( __VCL_TMP_Storage__ != null )
                {
                        var disposable = __VCL_TMP_Storage__ as System.IDisposable;
                        if( disposable != null )
                            disposable.Dispose();
                            
                        __VCL_TMP_Storage__ = null;
               }
               
		{
			Vcl.VclProperty font = __m_VCL_Font;
			// The font child carries its own storage and is cleared in the same pass.
			if( font != null )
				font.VCL_DestroyIntStorge();
		}
		base.VCL_DestroyIntStorge();
	}

	[Browsable(true), Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ), Description( "Specifies the font of the trails." ), DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible  )]
	public Vcl.VclFont Font
	{
		get { return __m_VCL_Font; }
		set
		{
			Remove_VCL_Child( __m_VCL_Font );
			// The field always holds a new wrapper owned by this object, so the getter returns a
			// different instance from the one assigned.
			__m_VCL_Font = new Vcl.VclFont( this, "Font", value );
		}
	}

	public DisplayTrails( int handle ) : base( handle )
	{
		bool AutoDispose = true;
		// If the font wrapper cannot be created, the finally block disposes the base object so no
		// half-built instance keeps its handle.
		try
		{
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			AutoDispose = false;
		}
		finally
		{
			if( AutoDispose )
				base.Dispose( true );
		}
	}
	public DisplayTrails( Vcl.IVclContainer container, int handle, DisplayTrails other ) : base( container, handle, other )
	{
		bool AutoDispose = true;
		try
		{
			// A container that buffers its values makes this child buffer too.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			{
				// A null source leaves Color and the font at their defaults.
				if( other == null )
				{
					__m_VCL_Font = new Vcl.VclFont( this, "Font" );
					AutoDispose = false;
					return;
				}
				
			}

			__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font );
			
			// A buffered source is copied from its buffer, and only the entries that were
			// assigned.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					Color = other.__VCL_TMP_Storage__.Color.Get();					

				AutoDispose = false;
				return;
			}
			
			// A source with neither a buffer nor a handle has nothing to read, so Color keeps its
			// default.
			if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
			{
				AutoDispose = false;
				return;
			}
				
			
			// Reads the source's native value; the assignment lands in this object's buffer or
			// native object according to the setter's rules.
			Color = other.Color;				
			AutoDispose = false;
		}
		finally
		{
			if( AutoDispose )
				base.Dispose( true );
		}
	}

	public DisplayTrails( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		bool AutoDispose = true;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			AutoDispose = false;
		}
		finally
		{
			if( AutoDispose )
				base.Dispose( true );
		}
	}
	public DisplayTrails( Vcl.IVclContainer container, string property_name, DisplayTrails other ) : base( container, property_name, other )
	{
		bool AutoDispose = true;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			{
				if( other == null )
				{
					__m_VCL_Font = new Vcl.VclFont( this, "Font" );
					AutoDispose = false;
					return;
				}
				
			}

			__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font );
			
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					Color = other.__VCL_TMP_Storage__.Color.Get();					

				AutoDispose = false;
				return;
			}
			
			if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
			{
				AutoDispose = false;
				return;
			}
				
			
			Color = other.Color;				
			AutoDispose = false;
		}
		finally
		{
			if( AutoDispose )
				base.Dispose( true );
		}
	}

	public DisplayTrails( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool AutoDispose = true;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			AutoDispose = false;
		}
		finally
		{
			if( AutoDispose )
				base.Dispose( true );
		}
	}
	public DisplayTrails( Vcl.IVclContainer container ) : base( container )
	{
		bool AutoDispose = true;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			AutoDispose = false;
		}
		finally
		{
			if( AutoDispose )
				base.Dispose( true );
		}
	}

	public DisplayTrails()
	{
		bool AutoDispose = true;
		try
		{
			// Created with no container or handle, so values are always buffered until populated.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			AutoDispose = false;
		}
		finally
		{
			if( AutoDispose )
				base.Dispose( true );
		}
	}

	void inner_dispose()
	{
		// Guards against disposing the buffer and font twice.
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			var disposable = __VCL_TMP_Storage__ as System.IDisposable;
			if( disposable != null )
				disposable.Dispose();
		}
			
		{
			var font = __m_VCL_Font;
			if( font != null )
				font.Dispose();
		}
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				// Children are released first; the finally block still disposes the base if that
				// throws.
				inner_dispose();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}

}
}
