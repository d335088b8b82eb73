/*
 * Wraps a native channel-data object that is reached through an integer handle. Its sample rate is
 * held in a private buffer while no handle exists, and every sample operation goes straight to the
 * native TSLChannelData calls. The Vcl base class drives the buffer. VCL_PopulateStorage captures
 * the live rate, VCL_PopulateFromStorage pushes an assigned rate back and drops the buffer, and
 * VCL_DestroyIntStorge drops it without writing. The SampleRate property decides on each call
 * whether the buffer or the handle is the source. The copying constructors assign through that
 * property, so a copied rate lands wherever the new instance currently keeps its values.
 */
using System;
using Vcl;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace Ixvotix.PlotLab
{

/// <summary>
/// Only the sample rate is ever buffered. Sample data is never held on the managed side, so data
/// calls reach the native object at once with whatever handle is current.
/// </summary>
[ToolboxItem( false )]
[Description( @"Channel data class." )]
/// <summary>
/// Channel data class.
/// </summary>
public class ChannelData : Vcl.VclProperty
{
    /// <summary>
    /// Holds values set while the object is buffering. IsAssigned tells later code whether a value
    /// was actually set, so unset entries never overwrite native values.
    /// </summary>
    private class VCL_PropertyStorage
    {
        public Vcl.VclTmpStorage<double> SampleRate;
    }

    /// <summary>
    /// Non-null means buffered mode: SampleRate reads and writes use this object instead of the
    /// native one, even when a handle exists.
    /// </summary>
    private VCL_PropertyStorage __VCL_TMP_Storage__;

/// <summary>
/// True exactly while a buffer is held. The copying constructors check this on a source before
/// deciding how to read from it.
/// </summary>
[return: MarshalAsAttribute(UnmanagedType.U1)]    public override bool Get_Has_Storage()
    {
        return ( __VCL_TMP_Storage__ != null );
    }

    public override void VCL_PopulateStorage( [MarshalAsAttribute(UnmanagedType.U1)] bool InvalidateHandle )
    {
        // The sample rate is snapshotted from the handle here, when one exists, so it survives
        // handle recreation.
        if( __VCL_TMP_Storage__ == null )
        {
            VCL_PropertyStorage Storage = new VCL_PropertyStorage();
            if( Get_Own_Handle() != 0 )
            {
                Storage.SampleRate.Set( Ixvotix.PlotLab.Native.TSLChannelData.GetSampleRate( Get_Own_Handle() ) );
            }
            __VCL_TMP_Storage__ = Storage;
        }
        base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
        // An assigned buffered sample rate is passed to the native object before the buffer is
        // discarded.
        if( ( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null ) )
        {
            VCL_PropertyStorage Storage = __VCL_TMP_Storage__;
            // The buffer is cleared before the native call, so from here on SampleRate reads and
            // writes go to the native object.
            __VCL_TMP_Storage__ = null;
            // An unassigned rate is skipped, which leaves the native object's own rate untouched.
            if( Storage.SampleRate.IsAssigned() )
                Ixvotix.PlotLab.Native.TSLChannelData.SetSampleRate( Get_Own_Handle(), Storage.SampleRate.Get() );
            if( Storage is IDisposable ) ((IDisposable)Storage).Dispose();
        }
        base.VCL_PopulateFromStorage();
    }
    
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Description( @"The sample rate for the channel." )]
    public double SampleRate
    {
        // The buffer wins over the handle. With neither a buffer nor a non-zero handle, the result
        // is 0.
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.SampleRate.Get();
            else
                if( Get_Own_Handle() != 0 )
                return Ixvotix.PlotLab.Native.TSLChannelData.GetSampleRate( Get_Own_Handle() );
            return 0;
        }
        set
        {
            // Setting with no handle and no buffer starts buffering, so the value waits for
            // VCL_PopulateFromStorage. Once a buffer exists, writes keep going to it even after a
            // handle appears, until it is flushed or destroyed.
            if( ( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new VCL_PropertyStorage();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.SampleRate.Set( value );
            else
                Ixvotix.PlotLab.Native.TSLChannelData.SetSampleRate( Get_Own_Handle(), value );
        }
    }

    /// <summary>
    /// Nothing here is buffered, so data set before a handle exists is not replayed later by
    /// VCL_PopulateFromStorage.
    /// </summary>
    public void SetYData( Ixvotix.SignalLab.IntegerBuffer ABuffer )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.SetYData( Get_Own_Handle(), ABuffer );
    }

    public void SetYData( Ixvotix.SignalLab.RealBuffer ABuffer )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.SetYData( Get_Own_Handle(), ABuffer );
    }

    public void SetXYData( Ixvotix.SignalLab.IntegerBuffer XBufer, Ixvotix.SignalLab.IntegerBuffer YBufer )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.SetXYData( Get_Own_Handle(), XBufer, YBufer );
    }

    public void SetXYData( Ixvotix.SignalLab.RealBuffer XBufer, Ixvotix.SignalLab.RealBuffer YBufer )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.SetXYData( Get_Own_Handle(), XBufer, YBufer );
    }

    /// <summary>
    /// The overload without ASeparate calls a separate native entry point rather than passing a
    /// value for the flag.
    /// </summary>
    public void AddYData( Ixvotix.SignalLab.IntegerBuffer ABuffer, [MarshalAsAttribute(UnmanagedType.U1)] bool ASeparate )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddYData( Get_Own_Handle(), ABuffer, ASeparate );
    }

    public void AddYData( Ixvotix.SignalLab.IntegerBuffer ABuffer )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddYData( Get_Own_Handle(), ABuffer );
    }

    public void AddYData( Ixvotix.SignalLab.RealBuffer ABuffer, [MarshalAsAttribute(UnmanagedType.U1)] bool ASeparate )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddYData( Get_Own_Handle(), ABuffer, ASeparate );
    }

    public void AddYData( Ixvotix.SignalLab.RealBuffer ABuffer )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddYData( Get_Own_Handle(), ABuffer );
    }

    public void AddXYData( Ixvotix.SignalLab.IntegerBuffer XBufer, Ixvotix.SignalLab.IntegerBuffer YBufer, [MarshalAsAttribute(UnmanagedType.U1)] bool ASeparate )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddXYData( Get_Own_Handle(), XBufer, YBufer, ASeparate );
    }

    public void AddXYData( Ixvotix.SignalLab.IntegerBuffer XBufer, Ixvotix.SignalLab.IntegerBuffer YBufer )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddXYData( Get_Own_Handle(), XBufer, YBufer );
    }

    public void AddXYData( Ixvotix.SignalLab.RealBuffer XBufer, Ixvotix.SignalLab.RealBuffer YBufer, [MarshalAsAttribute(UnmanagedType.U1)] bool ASeparate )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddXYData( Get_Own_Handle(), XBufer, YBufer, ASeparate );
    }

    public void AddXYData( Ixvotix.SignalLab.RealBuffer XBufer, Ixvotix.SignalLab.RealBuffer YBufer )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddXYData( Get_Own_Handle(), XBufer, YBufer );
    }

    /// <summary>
    /// Clear, GetSize and GetDrawSize act on the native object directly and ignore any buffered
    /// sample rate.
    /// </summary>
    public void Clear()
    {
        Ixvotix.PlotLab.Native.TSLChannelData.Clear( Get_Own_Handle() );
    }

    public void AddYPoint( double AValue, [MarshalAsAttribute(UnmanagedType.U1)] bool ASeparate )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddYPoint( Get_Own_Handle(), AValue, ASeparate );
    }

    public void AddYPoint( double AValue )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddYPoint( Get_Own_Handle(), AValue );
    }

    public void AddXYPoint( double XValue, double YValue, [MarshalAsAttribute(UnmanagedType.U1)] bool ASeparate )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddXYPoint( Get_Own_Handle(), XValue, YValue, ASeparate );
    }

    public void AddXYPoint( double XValue, double YValue )
    {
        Ixvotix.PlotLab.Native.TSLChannelData.AddXYPoint( Get_Own_Handle(), XValue, YValue );
    }

    public int GetSize()
    {
        return Ixvotix.PlotLab.Native.TSLChannelData.GetSize( Get_Own_Handle() );
    }

    public int GetDrawSize()
    {
        return Ixvotix.PlotLab.Native.TSLChannelData.GetDrawSize( Get_Own_Handle() );
    }

    /// <summary>
    /// Discards the buffered rate without writing it to the native object, unlike
    /// VCL_PopulateFromStorage, and then lets the base class clean up.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
            __VCL_TMP_Storage__ = null;
        }
        base.VCL_DestroyIntStorge();
    }

    /// <summary>
    /// Binds to an existing handle and creates no buffer, so SampleRate goes straight to the native
    /// object from the start.
    /// </summary>
    public ChannelData( int handle ) : base( handle )
    {
    }

    /// <summary>
    /// When the container is buffering, this instance buffers too, so the SampleRate assignments
    /// below land in its own storage. From a buffering source, only an assigned rate is copied.
    /// Otherwise the rate is read through the source's property, which falls back to its handle.
    /// </summary>
    public ChannelData( IVclContainer container, int handle, ChannelData other ) : base( container, handle, other )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
        if( other == null )
            return;
        if( other.__VCL_TMP_Storage__ != null )
        {
            if( other.__VCL_TMP_Storage__.SampleRate.IsAssigned() ) SampleRate = other.__VCL_TMP_Storage__.SampleRate.Get();
        }
        else
             if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
            SampleRate = other.SampleRate;
    }

    public ChannelData( IVclContainer container, int handle ) : base( container, handle )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
    }

    /// <summary>
    /// Same copying rules as the handle-based constructor above, with the instance identified by
    /// property name instead of handle.
    /// </summary>
    public ChannelData( IVclContainer container, String property_name, ChannelData other ) : base( container, property_name, other )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
        if( other == null )
            return;
        if( other.__VCL_TMP_Storage__ != null )
        {
            if( other.__VCL_TMP_Storage__.SampleRate.IsAssigned() ) SampleRate = other.__VCL_TMP_Storage__.SampleRate.Get();
        }
        else
             if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
            SampleRate = other.SampleRate;
    }

    public ChannelData( IVclContainer container, String property_name ) : base( container, property_name )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
    }

    public ChannelData( IVclContainer container ) : base( container )
    {
        if( container.Get_Has_Storage() )
            __VCL_TMP_Storage__ = new VCL_PropertyStorage();
    }

    /// <summary>
    /// Always starts buffered. For example, setting SampleRate to 44100 and reading it back returns
    /// 44100 from storage, and the value reaches the native object only when
    /// VCL_PopulateFromStorage runs with a handle.
    /// </summary>
    public ChannelData()
    {
        __VCL_TMP_Storage__ = new VCL_PropertyStorage();
    }

    private void __dispose_members()
    {
        // Skipped once m_IsDisposed is set, so a repeated Dispose does not dispose the buffer
        // again.
        if( m_IsDisposed )
            return;
        if( __VCL_TMP_Storage__ != null )
            if( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose();
    }

    /// <summary>
    /// base.Dispose(true) sits in finally so the base class still runs if member disposal throws.
    /// On the finalizer path (disposing false), managed members are left alone.
    /// </summary>
    protected override void Dispose( [MarshalAsAttribute(UnmanagedType.U1)] bool disposing )
    {
        if( disposing )
        {
            try
            {
                __dispose_members() ;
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
