/*
 * Buffers a display view's Align value in a private storage object while the view has no own
 * native handle. Once a handle exists, Align is read and written as the native integer property
 * "Align" through Vcl.Native.Access. VCL_PopulateStorage moves the live value into a new buffer,
 * VCL_PopulateFromStorage writes an assigned buffered value back to the handle and drops the
 * buffer, and VCL_DestroyIntStorge discards the buffer. The constructors ask their container
 * through Get_Has_Storage whether to start buffered. A DisplayViewSize child is rebuilt whenever
 * ViewSize is assigned, and it is disposed together with the buffer.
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
/// <summary>
/// Keeps Align in temporary storage while no native handle exists and moves it to the native object
/// once one does. ViewSize is a child property object that every constructor creates.
/// </summary>
[ Description("Base abstract class for display data view.") ]
[ ToolboxItem(false) ]
public class CustomSizeDisplayView : CustomColorDisplayView
{

    // Fields
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    /// <summary>
    /// The ViewSize child; the property setter replaces it with a new object rather than changing
    /// it.
    /// </summary>
    private DisplayViewSize __m_VCL_ViewSize;

    public override bool Get_Has_Storage()
    {
        // True while the Align buffer exists; the Align accessors then go through it instead of
        // the native handle.
        return(__VCL_TMP_Storage__!=null);
    }

    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
        // An existing buffer is kept as it is, so repeated calls never overwrite values already
        // buffered.
        if( __VCL_TMP_Storage__ == null )
        {
            __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
            // Align is read before the new buffer is stored in the field, so the getter still
            // reads the native property rather than the empty slot; with no own handle there is
            // nothing to capture and the slot stays unassigned.
            if( Get_Own_Handle() != 0 )
                storage.Align.Set( Align );
            __VCL_TMP_Storage__ = storage;
        }
        base.VCL_PopulateStorage( InvalidateHandle );

    }
    // -----------------------------

    public override void VCL_PopulateFromStorage()
    {
        // Without an own handle the buffer is kept, so its values wait for a later call that finds
        // a handle.
        if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
        {
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			// The field is cleared before Align is assigned, so the setter, seeing a handle and no
			// buffer, writes straight to the native property instead of back into the buffer being
			// emptied.
			__VCL_TMP_Storage__ = null;
            // An unassigned slot leaves the native value untouched.
            if( storage.Align.IsAssigned() )
                Align = storage.Align.Get();
            if( storage is System.IDisposable )
                ((System.IDisposable) storage).Dispose();

		}
		
		base.VCL_PopulateFromStorage();
		
    }
    // -----------------------------
	// -----------------------------

    #region Align

    [ Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor)) ]
    [ Browsable(true) ]
    [ Description("Specifies the desired alignment for the view (Left, Right, Top, Bottom etc.)") ]
    [ DefaultValue(default(ViewAlign)) ]
    [ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
    public ViewAlign Align
    {
    	get
    	{
            // A buffered value is returned when its slot was assigned, or when there is no own
            // handle to read from; with a handle and an unassigned slot the getter falls through
            // to the native property.
            if( ( __VCL_TMP_Storage__ != null ) && ( __VCL_TMP_Storage__.Align.IsAssigned() || ( Get_Own_Handle() == 0 ) ) )
                return __VCL_TMP_Storage__.Align.Get();

            // The native integer is cast directly to ViewAlign.
            return (ViewAlign) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Align" );
    	}
    	set
    	{
    		// With neither handle nor buffer the setter creates a buffer, so a value set before a
    		// handle exists is kept.
    		if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
    			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            // Any existing buffer takes the value even when a handle is present; only an
            // unbuffered view writes the enum's integer value to the native object.
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Align.Set( value );
			else
	    		Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Align", (int) ( value ));
    	}
    } // Align
	
    #endregion Align
    // ----------------------------------
            
    #region ViewSize
    
    [ Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor)) ]
    [ Browsable(true) ]
    [ Description("Specifies the way the view size will be calculated.") ]
    [ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
    public DisplayViewSize ViewSize
    {
    	get { return( __m_VCL_ViewSize ); }
    	set
    	{
            // The old child is detached from this parent before a new DisplayViewSize is built
            // from value under the same name, so the getter afterwards returns a different object
            // than the one assigned.
            Remove_VCL_Child( __m_VCL_ViewSize );
            __m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize", value );
    	}
    }
    
    #endregion ViewSize

    // Methods
    public override void VCL_DestroyIntStorge()
    {
        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is System.IDisposable )
                ((System.IDisposable) __VCL_TMP_Storage__ ).Dispose();
            __VCL_TMP_Storage__ = null;
        }

        // ViewSize drops its buffer after this class's buffer and before the base class's.
        __m_VCL_ViewSize.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }
    // -----------------------------

    #region Constructors & Destructors

    public CustomSizeDisplayView( int handle )
    	: base( handle )
    {
		try
		{
        	// This constructor creates no Align buffer, so Align goes to the native property from
        	// the start.
        	__m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize");
		}
		catch
		{
			// Construction failed after the base constructor ran, so the base part is disposed
			// directly, bypassing this class's Dispose override, and the exception is rethrown.
			base.Dispose( true );
			throw;
		}
    }
	// ------
	
    public CustomSizeDisplayView( IVclContainer container, int handle, CustomSizeDisplayView other )
    	: base( container, handle, other )
    {
		try
		{
	        // The view starts buffered only when its container is buffering.
	        if( container.Get_Has_Storage() )
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( other == null )
			{
				__m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize" );
				return;
			}

        	// Runs only when other is non-null. With a null other, ViewSize has its defaults.
        	__m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize", other.ViewSize );

			// A buffered other supplies Align only if its slot was assigned; otherwise this view
			// keeps its own default.
			if( other.__VCL_TMP_Storage__ != null )
			{
	            if( other.__VCL_TMP_Storage__.Align.IsAssigned() )
	                Align = other.__VCL_TMP_Storage__.Align.Get();
				
				return;
			}
			
			// An other with neither storage nor handle has no value to read.
			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				return;

			// The buffer of other is null here, so other.Align reads its native property.
			Align = other.Align;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public CustomSizeDisplayView( IVclContainer container, int handle )
    	: base( container, handle )
    {
		try
		{
	        if( container.Get_Has_Storage() )
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
        	__m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
	// ------
	
    public CustomSizeDisplayView( IVclContainer container, string property_name, CustomSizeDisplayView other )
    	: base( container, property_name, other )
    {
		try
		{
	        if( container.Get_Has_Storage() )
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( other == null )
			{
				__m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize" );
				return;
			}

        	__m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize", other.ViewSize );

			if( other.__VCL_TMP_Storage__ != null )
			{
	            if( other.__VCL_TMP_Storage__.Align.IsAssigned() )
	                Align = other.__VCL_TMP_Storage__.Align.Get();
				
				return;
			}
			
			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				return;

			Align = other.Align;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------

    public CustomSizeDisplayView( IVclContainer container, string property_name )
    	: base( container, property_name )
    {
		try
		{
	        if( container.Get_Has_Storage() )
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	        __m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
	// ------
	
    public CustomSizeDisplayView( IVclContainer container )
    	: base( container )
    {
		try
		{
	        if( container.Get_Has_Storage() )
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
        	__m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize");
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
    }
    // -----------------------------
	
    public CustomSizeDisplayView()
    {
		try
		{
	        // The parameterless constructor always starts buffered, since there is no container to
	        // ask.
	        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			   
        	__m_VCL_ViewSize = new DisplayViewSize( this, "ViewSize");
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
        // m_IsDisposed comes from the base class; when it is set, the buffer and ViewSize are not
        // released again.
        if( m_IsDisposed )
            return;

        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is System.IDisposable )
                ((System.IDisposable) __VCL_TMP_Storage__).Dispose();

        }

        if( __m_VCL_ViewSize != null ) __m_VCL_ViewSize.Dispose();
        ;
    }
    // -----------------------------

    // Destructor
    protected override void Dispose( bool Self )
    {
    	// With Self true, base.Dispose(true) sits in finally, so the base part is released even if
    	// disposing the buffer or ViewSize throws; with Self false only the base class runs and
    	// the children are left alone.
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
        /// The slot records whether a value was set (IsAssigned) as well as the value, which lets
        /// the accessors tell "never set" from a stored value.
        /// </summary>
        public VclTmpStorage<ViewAlign> Align;
    }
    // -----------------------------
}
}
