/*
 * Adds a bool Visible property, defaulting to true, to DisplayProperty. While there is no own
 * native handle, Visible is kept in a private storage object; once a handle exists, it is stored
 * as the native integer property "Visible", 1 or 0. VCL_PopulateStorage captures the live value
 * into a new buffer, VCL_PopulateFromStorage writes an assigned buffered value back to the handle
 * and drops the buffer, and VCL_DestroyIntStorge discards it. Constructors start buffered when
 * their container reports storage, and copy Visible from another instance when one is given.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;


using Vcl;
using Ixvotix.PlotLab;
using Ixvotix.Design.PlotLabBasic;

namespace Ixvotix.PlotLab
{
[ Description("Basic abstract class for visual display properties.") ]
[ ToolboxItem(false) ]
public class VisibleDisplayProperty : DisplayProperty
{

    // Fields
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	
    public override bool Get_Has_Storage()
    {
        // Reports whether the Visible buffer exists; constructors of contained properties call it
        // on their container to decide whether to buffer too.
        return(__VCL_TMP_Storage__!=null);
    }

    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
        if( __VCL_TMP_Storage__ == null )
        {
            __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
            // Visible is read before the buffer is stored in the field, so the getter takes the
            // native value, not the empty slot; without a handle the slot stays unassigned.
            if( Get_Own_Handle() != 0 )
                storage.Visible.Set( Visible );
            __VCL_TMP_Storage__ = storage;
        }
        base.VCL_PopulateStorage( InvalidateHandle );

    }
    // -----------------------------

    public override void VCL_PopulateFromStorage()
    {
        // With no handle yet, the buffer is kept for a later call.
        if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
        {
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			// Clearing the field first makes the Visible setter write to the native object rather
			// than into the buffer being emptied.
			__VCL_TMP_Storage__ = null;
            if( storage.Visible.IsAssigned() )
                Visible = storage.Visible.Get();
            if( storage is System.IDisposable )
                ((System.IDisposable) storage).Dispose();

		}
		
		base.VCL_PopulateFromStorage();
		
    }
    // -----------------------------
	// -----------------------------

    #region Visible

    [ Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor)) ]
    [ Browsable(true) ]
    [ Description("Specifies the visibility of the property.") ]
    [ DefaultValue(true) ]
    [ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
    public bool Visible
    {
    	get
    	{
	        // Whenever a buffer exists, its slot answers the read, whether assigned or not; the
	        // native value is read only with no buffer and an own handle, and with neither the
	        // getter returns true, matching DefaultValue(true).
	        if( __VCL_TMP_Storage__ != null )
	            return( __VCL_TMP_Storage__.Visible.Get() );
	
			else
				if( Get_Own_Handle() != 0 )
	    			return( ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible" ) != 0 ) );
    			
    	
			else
				return( true );
    	} // Get
    	set
    	{
    		// A write with no handle and no buffer creates a buffer, so the value is kept until a
    		// handle exists.
    		if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
    			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            // A buffered view stores the value even when it has a handle; otherwise true and false
            // go to the native object as 1 and 0.
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Visible.Set( value );
			else
	    		Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", ( value ? 1 : 0 ) );
    	} // Set
    } // Visible
	
    #endregion Visible
    // ----------------------------------

    // Methods
    public override void VCL_DestroyIntStorge()
    {
        // The buffer is discarded without its value being written anywhere.
        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is System.IDisposable )
                ((System.IDisposable) __VCL_TMP_Storage__ ).Dispose();
            __VCL_TMP_Storage__ = null;
        }

        base.VCL_DestroyIntStorge();
    }
    // -----------------------------

    #region Constructors & Destructors

    public VisibleDisplayProperty( int handle )
    	: base( handle )
    {
		
	}
	// ------

	
    public VisibleDisplayProperty( IVclContainer container, int handle, VisibleDisplayProperty other )
    	: base( container, handle, other )
    {
		try
		{
	        // Buffering starts only when the container itself buffers.
	        if( container.Get_Has_Storage() )
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( other == null )
	        	return;

			// A buffered other passes on Visible only when that slot was assigned, then stops; an
			// unassigned slot leaves this object's default.
			if( other.__VCL_TMP_Storage__ != null )
			{
	            if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
	                Visible = other.__VCL_TMP_Storage__.Visible.Get();
				
				return;
			}
			
			// An other with neither storage nor handle has nothing to read.
			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				return;

			// The buffer of other is null here, so other.Visible reads its native property.
			Visible = other.Visible;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public VisibleDisplayProperty( IVclContainer container, int handle )
    	: base( container, handle )
    {
		try
		{
	        // Without a buffering container, Visible is read and written natively from the start.
	        if( ! container.Get_Has_Storage() )
				return;
			
	        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

    }
	// ------

	
    public VisibleDisplayProperty( IVclContainer container, string property_name, VisibleDisplayProperty other )
    	: base( container, property_name, other )
    {
		try
		{
	        if( container.Get_Has_Storage() )
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( other == null )
	        	return;

			if( other.__VCL_TMP_Storage__ != null )
			{
	            if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
	                Visible = other.__VCL_TMP_Storage__.Visible.Get();
				
				return;
			}
			
			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				return;

			Visible = other.Visible;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public VisibleDisplayProperty( IVclContainer container, string property_name )
    	: base( container, property_name )
    {
		try
		{
	        if( ! container.Get_Has_Storage() )
				return;
			
	        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

    }
	// ------

	
    public VisibleDisplayProperty( IVclContainer container )
    	: base( container )
    {
		try
		{
	        if( ! container.Get_Has_Storage() )
				return;
			
	        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

    }
    // -----------------------------
	
    public VisibleDisplayProperty()
    {
		try
		{
	        // The parameterless constructor always buffers, since there is no container to ask.
	        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	}
    // -----------------------------

	#endregion Constructors & Destructors

    // Destructor
    private void UnmanagedDispose( bool Self )
    {
        // m_IsDisposed comes from the base class and stops a second pass over the buffer.
        if( m_IsDisposed )
            return;

        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is System.IDisposable )
                ((System.IDisposable) __VCL_TMP_Storage__).Dispose();

        }
        ;
    }
    // -----------------------------

    // Destructor
    protected override void Dispose( bool Self )
    {
    	// base.Dispose(true) runs in finally, so the base part is released even if disposing the
    	// buffer throws; with Self false only the base class runs.
    	if( Self )
    		try
    		{
    			UnmanagedDispose( Self );
    		}
			finally
			{
    		    base.Dispose( true );
			}

    	else
    		base.Dispose( false );
    }
    // -----------------------------

    private class __T_VCL_TMP_STORAGE__
    {
        /// <summary>
        /// IsAssigned on this slot separates a value that was set from one never set, which
        /// VCL_PopulateFromStorage and the copy constructors depend on.
        /// </summary>
        public VclTmpStorage<bool> Visible;
    }
    // -----------------------------
}
}
