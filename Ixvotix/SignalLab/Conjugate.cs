/*
 * Wraps the native "TSLConjugate" object as a designer-visible complex filter with one boolean
 * property, Flip. While no native handle is owned, Flip lives in a private temporary storage
 * object. Once a handle exists and that storage is null, reads and writes go to the native
 * property through integer get and set calls. VCL_PopulateStorage copies the live value into
 * storage, and VCL_PopulateFromStorage writes any stored value back to the native object and drops
 * the storage. Each constructor runs _VCL_InitializeDefaults and disposes the base if that throws.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Design;

namespace Ixvotix.SignalLab
{
[ToolboxBitmap( typeof( Conjugate ))]
[Designer( typeof( Ixvotix.Design.SignalLab.LocalComponentDesigner ))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Description("Performs Conjugater conversion.")]
[ToolboxItem(true)]
public class Conjugate : CommonComplexFilter
{
    /// <summary>
    /// While non-null, Flip is read from and written to this buffer instead of the native object,
    /// whether or not a handle exists.
    /// </summary>
    private Conjugate.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

    public override bool Get_Has_Storage()
    {
        return __VCL_TMP_Storage__ != null;
    }

    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
        if( __VCL_TMP_Storage__ == null )
        {
            Conjugate.__T_VCL_TMP_STORAGE__ localStorage = new Conjugate.__T_VCL_TMP_STORAGE__();
            // Without a handle the new storage keeps Flip unassigned, so a later
            // VCL_PopulateFromStorage leaves the native value untouched.
            if( this.Get_Own_Handle() != 0 )
                localStorage.Flip.Set( Flip );

            __VCL_TMP_Storage__ = localStorage;
        }

        // Runs even when storage already existed, so the base class can buffer its own properties
        // too.
        base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
        // With no handle there is nothing to write to, so the storage is kept for a later call.
        if( this.Get_Own_Handle() != 0 )
        {
            Conjugate.__T_VCL_TMP_STORAGE__ localStorage = __VCL_TMP_Storage__;
            if( localStorage != null )
            {
                // Cleared before assigning Flip, so the setter finds no storage and writes through
                // to the native property instead of back into this buffer.
                __VCL_TMP_Storage__ = null;
                // Only a value that was actually set is pushed, so an unassigned slot leaves the
                // native default as it is.
                if( localStorage.Flip.IsAssigned() )
                    Flip = localStorage.Flip.Get();

                IDisposable disposable = localStorage as IDisposable;
                if( disposable != null )
                    disposable.Dispose();
            }
        }

        base.VCL_PopulateFromStorage();
    }

    [Browsable(true)]
    [DefaultValue( false )]
    [Description("Reverse order.")]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Editor( typeof( Ixvotix.Design.SignalLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
    public bool Flip
    {
        get
        {
            // Buffered storage takes precedence over the native handle.
            Conjugate.__T_VCL_TMP_STORAGE__ localStorage = __VCL_TMP_Storage__;
            if( localStorage != null )
            {
                return localStorage.Flip.Get();
            }

            if( this.Get_Own_Handle() != 0 )
                return Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "Flip" ) != 0;

            // With neither storage nor a handle, false is returned, which matches the DefaultValue
            // attribute.
            return false;
        }
        set
        {
            // The first write before a handle exists creates the storage, so the value is kept
            // until VCL_PopulateFromStorage.
            if( this.Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
            {
                __VCL_TMP_Storage__ = new Conjugate.__T_VCL_TMP_STORAGE__();
            }

            Conjugate.__T_VCL_TMP_STORAGE__ localStorage = __VCL_TMP_Storage__;
            if( localStorage != null )
            {
                localStorage.Flip.Set( value );
            }
            else
            {
                // Reached only with a handle and no storage, and the bool is sent as 1 or 0.
                Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "Flip", value ? 1 : 0 );
            }
        }
    }

    protected void _VCL_InitializeDefaults( bool FormInitSection )
    {
        // The library load runs on every path, even when m_InUpdate is nonzero and OpenVcl is
        // skipped.
        Ixvotix.SignalLab.Native.TSLConjugate._LoagVCLLibrary_();
        if( m_InUpdate == 0 )
            OpenVcl( "TSLConjugate", FormInitSection );

        base._VCL_InitializeDefaults( FormInitSection );
    }

    public Conjugate( bool FormInitSection ):
        base( FormInitSection )
    {
        // If initialization throws, the finally block disposes the base before the exception
        // propagates.
        bool constructed = false;

        try
        {
            _VCL_InitializeDefaults( FormInitSection );
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }

    public Conjugate( System.ComponentModel.IComponent root ):
        base( root )
    {
        bool constructed = false;

        try
        {
            // A non-null root is passed on as FormInitSection.
            _VCL_InitializeDefaults( root != null );
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }

    public Conjugate()
    {
        bool constructed = false;

        try
        {
            _VCL_InitializeDefaults(false);
            constructed = true;
        }

        finally
        {
            if( ! constructed )
                base.Dispose( true );
        }
    }


    void DestroyVCLStorage()
    {
        Conjugate.__T_VCL_TMP_STORAGE__ localStorage = __VCL_TMP_Storage__;
        if( localStorage != null )
        {
            IDisposable disposable = localStorage as IDisposable;
            if( disposable != null )
                disposable.Dispose();
        }
    }

    /// <summary>
    /// The base disposal sits in finally, so it runs even if storage cleanup throws; the false path
    /// skips the managed storage.
    /// </summary>
    protected override void Dispose( bool Disposing )
    {
        if( Disposing )
        {
            try
            {
                DestroyVCLStorage();
            }

            finally
            {
                base.Dispose(true);
            }
        }
        else
            base.Dispose( false );
    }

    private class __T_VCL_TMP_STORAGE__
    {
        /// <summary>
        /// Tracks both the bool and whether it was ever assigned, which VCL_PopulateFromStorage
        /// checks.
        /// </summary>
        public Vcl.VclTmpStorage<bool> Flip;
    }
}
}
