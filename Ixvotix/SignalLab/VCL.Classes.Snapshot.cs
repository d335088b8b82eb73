/*
 * Wraps a native snapshot filter as a designer component with input, output and snapshot clock
 * pins, a SnapShotSize setting and a SnapshotTaken event. SnapShotSize is read and written through
 * temporary storage, the native object, or a default of 1024. Event handlers are combined into one
 * delegate, which _SnapshotEvent_ holds and links to the native object's OnSnapshot event. When
 * the native side fires, the dispatcher wraps the reported value in a GenericBuffer and calls that
 * delegate with the component as sender. VCL_PopulateFromStorage re-links the event to the current
 * handle, and Dispose clears both the link and the pins.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using OpenWire.Proxy;
using Microsoft.VisualC;

namespace Ixvotix
{
   namespace SignalLab
   {
       /// <summary>
       /// Carries the snapshot buffer to SnapshotTaken handlers. The buffer is fixed at
       /// construction and exposed read-only.
       /// </summary>
       public class SnapshotEventArgs : System.EventArgs 
       {
            public SnapshotEventArgs(  Ixvotix.SignalLab.GenericBuffer _a_Buffer )
            {
                _m_Buffer = _a_Buffer;
            }

            GenericBuffer _m_Buffer;

            public Ixvotix.SignalLab.GenericBuffer Buffer
            { 
               get { return _m_Buffer; }
            }

       }
   }
}
namespace Ixvotix
{
namespace SignalLab
{
namespace Native
{
namespace SLSnapshot
{
    /// <summary>
    /// Bridges the native OnSnapshot callback to a managed SnapshotEvent delegate. The component
    /// passes it the full combined handler list each time that list changes.
    /// </summary>
    public class _SnapshotEvent_ : _SnapshotEventBase_
    {
       protected SnapshotEvent mCallBack;
        public _SnapshotEvent_( object aOwner )
            : base(aOwner)
        {
        }

        /// <summary>
        /// P1 is not used. P2 becomes the GenericBuffer's second constructor argument, and mOwner
        /// is passed as the sender.
        /// </summary>
        public override void Delegate( Int32 P1 , Int32 P2 )
        {
               SnapshotEventArgs args;
               args = new Ixvotix.SignalLab.SnapshotEventArgs( new Ixvotix.SignalLab.GenericBuffer( true , P2  ));
               mCallBack(mOwner , args);
        }
        /// <summary>
        /// The stored delegate is replaced rather than appended to, so callers pass the whole
        /// combined list. The native link is then added for the given handle and event name.
        /// </summary>
        public void AddReff( Int32 aHandle, String aEventName, SnapshotEvent  aDelegate )
        {
            mCallBack = aDelegate;
            AddReffInt(aHandle, aEventName);
        }

        /// <summary>
        /// Detaches the native callback only when the remaining delegate is null, meaning the last
        /// handler was removed. Otherwise the native link stays and the stored delegate is replaced
        /// by the remaining list.
        /// </summary>
        public void RemoveReff( Int32 aHandle, String aEventName, SnapshotEvent  aDelegate )
        {
            mCallBack = aDelegate;
            if(aDelegate == null) ClearReff(aHandle, aEventName);
        }

        /// <summary>
        /// Re-links the native event to aHandle. When aDelegate is non-null and its invocation list
        /// is non-empty, the old link is cleared and a new one is added. A null delegate leaves
        /// everything as it is.
        /// </summary>
        public void CheckReff( Int32 aHandle, String aEventName, SnapshotEvent  aDelegate )
        {
            if(aDelegate != null)
            {
            if( aDelegate.GetInvocationList().Length != 0 )
            {
                    ClearReff(aHandle, aEventName);
                    AddReff(aHandle, aEventName, aDelegate);
            }
            }
        }

    }


} // SLSnapshot 
} // Native 
} // SignalLab 
} // Ixvotix 
namespace Ixvotix
{
namespace SignalLab
{
  [Description("Takes a snapshot of the data.")]
  [ToolboxBitmap( typeof(Snapshot))]
  [TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
  [Designer(typeof(Ixvotix.Design.SignalLab.LocalComponentDesigner))]
  [ToolboxItem(true)]
  public class Snapshot : CommonFilter
  {
      private OpenWire.Proxy.SinkPin __m_VCL_SnapshotPin;
      private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
      private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
      /// <summary>
      /// The combined list of SnapshotTaken handlers. The dispatcher keeps the same list for native
      /// callbacks.
      /// </summary>
      private SnapshotEvent __m_VCL_SnapshotTaken;
      /// <summary>
      /// Created in _VCL_InitializeDefaults, before any handler can be added, because the event
      /// accessors and VCL_PopulateFromStorage call it directly.
      /// </summary>
      private Ixvotix.SignalLab.Native.SLSnapshot._SnapshotEvent_ __m_VCL_SnapshotTakenDispatch;
      /// <summary>
      /// Holds SnapShotSize while no native handle is open, or after the value was moved out of the
      /// native object.
      /// </summary>
      private class __T_VCL_TMP_STORAGE__
      {
          public Vcl.VclTmpStorage<int> SnapShotSize;
      }
      private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    public override bool Get_Has_Storage()
    {
        return ( this.__VCL_TMP_Storage__ != null );
    }
    /// <summary>
    /// Copies SnapShotSize out of the native object when a handle exists. Storage that already
    /// exists is kept unchanged.
    /// </summary>
    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
        if( this.__VCL_TMP_Storage__ == null )
        {
            Ixvotix.SignalLab.Snapshot.__T_VCL_TMP_STORAGE__ storage = new Ixvotix.SignalLab.Snapshot.__T_VCL_TMP_STORAGE__();
            // The storage field is still null here, so the getter reads the native value.
            if( this.Get_Own_Handle() != 0 )
                storage.SnapShotSize.Set( SnapShotSize );
            this.__VCL_TMP_Storage__ = storage;
        }
        base.VCL_PopulateStorage( InvalidateHandle );
    }
    public override void VCL_PopulateFromStorage()
    {
        if( this.Get_Own_Handle() != 0 )
        {
            Ixvotix.SignalLab.Snapshot.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
            {
                // The field is detached first so the setter below writes to the native object
                // instead of back into storage.
                this.__VCL_TMP_Storage__ = null;
                if( storage.SnapShotSize.IsAssigned() )
                    SnapShotSize = storage.SnapShotSize.Get();
                System.IDisposable disposable = storage as System.IDisposable;
                if( disposable != null )
                    disposable.Dispose();
            }
            // Runs on every call that has a handle, even with no storage, so handlers added
            // earlier are linked to the current native object.
            __m_VCL_SnapshotTakenDispatch.CheckReff(this.Get_Own_Handle(), "OnSnapshot", __m_VCL_SnapshotTaken);
        }
        base.VCL_PopulateFromStorage();
    }
      [DescriptionAttribute("Occurs on snapshot.")]
      public event SnapshotEvent SnapshotTaken
      {
        add
        {
            Ixvotix.SignalLab.SnapshotEvent handler;
          // Every add re-links using the full combined list. For example, adding a second handler
          // stores both handlers in the dispatcher and calls AddReff again.
          handler = (SnapshotEvent)Delegate.Combine(__m_VCL_SnapshotTaken, value);
          __m_VCL_SnapshotTaken = handler;
          __m_VCL_SnapshotTakenDispatch.AddReff(this.Get_Own_Handle(), "OnSnapshot", handler);
        }
        remove
        {
          // Delegate.Remove returns null once the last handler is gone, and that is the case
          // RemoveReff checks.
          __m_VCL_SnapshotTaken = (SnapshotEvent)Delegate.Remove(__m_VCL_SnapshotTaken, value);
          __m_VCL_SnapshotTakenDispatch.RemoveReff(this.Get_Own_Handle(), "OnSnapshot", __m_VCL_SnapshotTaken);
        }
      }

      [DescriptionAttribute("Take Snapshot Clock Input Pin.")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      [BrowsableAttribute(true)]
      [CategoryAttribute("OpenWire")]
      public OpenWire.Proxy.SinkPin SnapshotPin
      {
        get { return __m_VCL_SnapshotPin; }
        set
        {
          // As with the other pins, the assigned value is wrapped in a new pin owned by this
          // component under a fixed name, then registered immediately.
          __m_VCL_SnapshotPin = new OpenWire.Proxy.SinkPin(this, "SnapshotPin", value);
          OpenWire.Proxy.Pin.OWPinRegister(SnapshotPin);
        }
      }
      [BrowsableAttribute(true)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      [DescriptionAttribute("The output pin of the filter.")]
      [CategoryAttribute("OpenWire")]
      public OpenWire.Proxy.SourcePin OutputPin
      {
        get { return __m_VCL_OutputPin; }
        set
        {
          __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin", value);
          OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
        }
      }
      [DescriptionAttribute("The Input Pin of the filter.")]
      [BrowsableAttribute(true)]
      [CategoryAttribute("OpenWire")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      public OpenWire.Proxy.SinkPin InputPin
      {
        get { return __m_VCL_InputPin; }
        set
        {
          __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
          OpenWire.Proxy.Pin.OWPinRegister(InputPin);
        }
      }
     [DefaultValueAttribute(1024)]
     [DescriptionAttribute("Specifies the size of the snapshot buffer.")]
     [BrowsableAttribute(true)]
     [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     [EditorAttribute(typeof(Ixvotix.Design.SignalLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public int SnapShotSize
    {
        // Falls back to 1024, matching DefaultValueAttribute, when there is neither storage nor a
        // handle.
        get
        {
            Ixvotix.SignalLab.Snapshot.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
                return storage.SnapShotSize.Get();
            if( this.Get_Own_Handle() != 0 )
                 return Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "SnapShotSize" );
            return 1024;
        }
        set
        {
            // Storage is created only while no handle exists. Once storage exists, writes stay
            // there until VCL_PopulateFromStorage moves them to the native object.
            if( this.Get_Own_Handle() == 0 && this.__VCL_TMP_Storage__ == null )
                this.__VCL_TMP_Storage__ = new Ixvotix.SignalLab.Snapshot.__T_VCL_TMP_STORAGE__();
            Ixvotix.SignalLab.Snapshot.__T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
            if( storage != null )
               storage.SnapShotSize.Set( value );
             else
                 Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "SnapShotSize", ( value ) );
        }
    }
    /// <summary>
    /// Asks the native object to take a snapshot now, using the handle that is currently open.
    /// </summary>
    public void TakeSnapshot()
    {
        Ixvotix.SignalLab.Native.TSLSnapshot.TakeSnapshot(this.Get_Own_Handle());
    }
    /// <summary>
    /// Registers the three pins in a fixed order before the base class does. _VCL_UnRegisterPins
    /// deletes them in the same order.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinRegister( SnapshotPin );
        OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
        OpenWire.Proxy.Pin.OWPinRegister( InputPin );
        base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinDeleted( SnapshotPin );
        OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
        OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
        base._VCL_UnRegisterPins();
    }
    /// <summary>
    /// The library is loaded before OpenVcl. The event dispatcher is created before the pins so the
    /// event accessors and VCL_PopulateFromStorage can use it.
    /// </summary>
    protected void _VCL_InitializeDefaults( bool FormInitSection )
    {
        Ixvotix.SignalLab.Native.TSLSnapshot._LoagVCLLibrary_();
        if(m_InUpdate == 0)
        {
          this.OpenVcl("TSLSnapshot", FormInitSection);
        }
        __m_VCL_SnapshotTakenDispatch = new Ixvotix.SignalLab.Native.SLSnapshot._SnapshotEvent_(this);
        __m_VCL_SnapshotPin = new OpenWire.Proxy.SinkPin(this, "SnapshotPin");
        OpenWire.Proxy.Pin.OWPinRegister( SnapshotPin );
        __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin");
        OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
        __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
        OpenWire.Proxy.Pin.OWPinRegister( InputPin );
        base._VCL_InitializeDefaults( FormInitSection );
    }
    /// <summary>
    /// A throw during initialization leaves constructed false, so the base state is disposed before
    /// the exception propagates.
    /// </summary>
    public Snapshot( bool FormInitSection )
        : base( FormInitSection )
    {
        bool constructed = false;
        try
        {
              this._VCL_InitializeDefaults( FormInitSection );
              constructed = true;
        }
        finally
        {
              if(!constructed)
                   base.Dispose(true);
        }


    }

    /// <summary>
    /// FormInitSection is true exactly when root is non-null.
    /// </summary>
    public Snapshot( System.ComponentModel.IComponent root )
        : base( root )
    {
        bool constructed = false;
        try
        {
              this._VCL_InitializeDefaults( ( root == null ? ( false ) : ( true ) ) );
              constructed = true;
        }
        finally
        {
              if(!constructed)
                   base.Dispose(true);
        }


    }

    public Snapshot()
    {
        bool constructed = false;
        try
        {
              this._VCL_InitializeDefaults( false );
              constructed = true;
        }
        finally
        {
              if(!constructed)
                   base.Dispose(true);
        }


    }
#region  Generated by C++0x->.Net++ Translator
    /// <summary>
    /// base.Dispose runs in finally, so it still runs if the pin or event cleanup throws.
    /// </summary>
    protected  override void Dispose( bool __Disposing )
    {
        try
        {
              if( __Disposing )
              {
              System.IDisposable disposable = this.__VCL_TMP_Storage__ as System.IDisposable;
              if( disposable != null )
                   disposable.Dispose();
                   OpenWire.Proxy.Pin.OWPinDeleted( SnapshotPin );
                   // Detaches the native OnSnapshot link for the current handle, in between the
                   // pin deletions.
                   __m_VCL_SnapshotTakenDispatch.ClearReff(this.Get_Own_Handle(), "OnSnapshot");
                   OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
                   OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
                   // The pins are disposed only after all pin registrations and the event link
                   // have been removed.
                   if( __m_VCL_SnapshotPin != null )
                     ((System.IDisposable)__m_VCL_SnapshotPin ).Dispose();
                   if( __m_VCL_OutputPin != null )
                     ((System.IDisposable)__m_VCL_OutputPin ).Dispose();
                   if( __m_VCL_InputPin != null )
                     ((System.IDisposable)__m_VCL_InputPin ).Dispose();
               }
        }
        finally
        {
            base.Dispose( __Disposing );
        }

    }

#endregion
  } // TSLSnapshot 
} // SignalLab 
} // Ixvotix 
