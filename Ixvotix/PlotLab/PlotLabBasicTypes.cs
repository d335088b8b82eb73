/*
 * Wraps plot settings objects so their values can be read and written either through a native
 * handle or, when there is no handle, in a managed temporary storage object. Each scalar getter
 * checks the storage first, then the native handle, and otherwise returns a fixed default; each
 * setter creates the storage when there is neither a handle nor storage. VCL_PopulateStorage
 * snapshots native values into storage, and VCL_PopulateFromStorage writes the assigned stored
 * values back to the native object and drops the storage, so the two form a detach and reattach
 * pair. Copy constructors take values from another instance. DisplayValueRange owns two
 * DisplayOptionalValue children, bound as "High" and "Low", which it creates, replaces and
 * disposes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Ixvotix.Design.PlotLabBasic;

namespace Ixvotix.PlotLab
{
    /// <summary>
    /// Axis value with an AutoScale flag and a user Value. Each of these properties lives in one of
    /// three places: pending in managed storage, in the native object reached through the handle,
    /// or nowhere, in which case a default is returned.
    /// </summary>
    [System.ComponentModel.Description  ( "Basic axis value settings." )]
    [System.ComponentModel.ToolboxItem  ( false )]
    public class BasicAxisValue : Vcl.VclProperty
    {
        /// <summary>
        /// Pending values kept while detached from a native object. Each VclTmpStorage tracks
        /// whether it was assigned, and only assigned entries are pushed to native or copied.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<System.Boolean> AutoScale;
            public Vcl.VclTmpStorage<System.Double> Value;
        }

        /// <summary>
        /// When non-null, this takes precedence over the native handle in every property getter and
        /// setter. When null, values come from the native object, or from defaults if there is no
        /// handle.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        /// <summary>
        /// Containers check this in the constructors below to decide whether a new child starts
        /// with its own storage.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Get_Has_Storage(){ return ( ( __VCL_TMP_Storage__ != null ) ? (true) : (false) ); }
        public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle )
        {
          // Existing storage is kept as it is, so a repeated call does not overwrite pending
          // values with native ones.
          if (__VCL_TMP_Storage__ == null)
          {
            var new_storage = new __T_VCL_TMP_STORAGE__();
              // With no handle there is nothing to read, so the new storage starts with no
              // assigned entries.
              if ( Get_Own_Handle() != 0 )
              {
                  // These reads run before the storage is assigned to the field. Assigning it
                  // first would make the getters read the empty storage instead of the native
                  // object.
                  new_storage.AutoScale.Set( AutoScale );
                  new_storage.Value.Set( Value );
              }
            __VCL_TMP_Storage__ = new_storage;
          }
          base.VCL_PopulateStorage(InvalidateHandle);
        }

        public override void VCL_PopulateFromStorage()
        {
          // Needs both a live handle and storage. Without a handle, the pending values stay in
          // storage for a later call.
          if (Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
          {
            var tmp_storage = __VCL_TMP_Storage__;
            // The field is cleared before the assignments below so the setters take the native
            // branch. Otherwise they would write straight back into the same storage.
            __VCL_TMP_Storage__ = null;
            // Unassigned entries are skipped, which leaves the native value untouched. For
            // example, if only Value was set while detached, only VCL_SetDoubleProperty("Value")
            // is called here.
            if ( tmp_storage.AutoScale.IsAssigned() ) AutoScale = tmp_storage.AutoScale.Get();
            if ( tmp_storage.Value.IsAssigned() ) Value = tmp_storage.Value.Get();
            if ( tmp_storage is System.IDisposable ) ((System.IDisposable)tmp_storage).Dispose();
          }
          base.VCL_PopulateFromStorage();
        }

        [System.ComponentModel.Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Enables auto-scaling of the axis value.")]
        public   bool AutoScale
        {
          [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
          get
          {
            bool result;
            // Lookup order is storage, then native handle, then the default true. This matches the
            // DefaultValue attribute above.
            if (__VCL_TMP_Storage__ != null)
            {
              result = __VCL_TMP_Storage__.AutoScale.Get();
            }
            else if (Get_Own_Handle() != 0)
            {
              // The native side stores the flag as an integer, so any nonzero value (for example
              // 2) reads as true.
              result = ( 0 != Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "AutoScale" ) ) ? true : false;
            }
            else
            {
              result = true;
            }
            return result;
          }
          [param: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
          set
          {
            // With no handle and no storage, storage is created so the value is kept rather than
            // lost. With a handle and no storage, the value goes to the native object as 1 or 0.
            if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if (__VCL_TMP_Storage__ != null)
            {
              __VCL_TMP_Storage__.AutoScale.Set( value );
            }
            else Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "AutoScale", value ? 1 : 0 );
          }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Description("User defined axis value if AutoScale is False.")]
        public   double Value
        {
          get
          {
            double result;
            // Same lookup order as AutoScale. With neither storage nor a handle the result is 0.
            if (__VCL_TMP_Storage__ != null)
            {
              result = __VCL_TMP_Storage__.Value.Get();
            }
            else if (Get_Own_Handle() != 0)
            {
              result = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" );
            }
            else
            {
              result = 0.000000;
            }
            return result;
          }
          set
          {
            // Creates storage on first write when there is no handle, as the AutoScale setter
            // does.
            if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if (__VCL_TMP_Storage__ != null)
            {
              __VCL_TMP_Storage__.Value.Set( value );
            }
            else Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value );
          }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(false)]
        public override Vcl.VclBinaryData InternalData
        {
          get
          {
            return fBinaryData;
          }
          set
          {
            // A non-null value has its owner set to this instance. A null value is stored without
            // further action.
            fBinaryData = value;
            if ( fBinaryData != null ) fBinaryData.SetOwner(this);
          }
        }

        /// <summary>
        /// Discards pending values without writing them anywhere. Afterwards the getters read the
        /// native object, or the defaults.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
          if ( __VCL_TMP_Storage__ != null )
          {
            if ( __VCL_TMP_Storage__ is System.IDisposable ) ((System.IDisposable)__VCL_TMP_Storage__).Dispose();
            __VCL_TMP_Storage__ = null;
          }
          base.VCL_DestroyIntStorge();
        }


        /// <summary>
        /// Leaves storage null, so each later get or set chooses its branch from Get_Own_Handle
        /// alone.
        /// </summary>
        public BasicAxisValue( int handle ) : 
            base( handle )
        {
        }

        /// <summary>
        /// Copy constructor: storage is created first so the assignments below go to storage when
        /// the container is detached, or otherwise to native or to lazily created storage. If other
        /// holds storage, only its assigned entries are copied. Otherwise its live values are read,
        /// provided it has storage or a handle; if it has neither, nothing is copied.
        /// </summary>
        public BasicAxisValue( Vcl.IVclContainer container, int handle, BasicAxisValue other ) : 
            base( container, handle, other )
        {
          bool _ctor_ok = false;
          try
          {
              if ( container.Get_Has_Storage() ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
              if ( other == null ) { _ctor_ok = true; return; }
              if ( other.__VCL_TMP_Storage__ != null )
              {
                var tmp_storage = other.__VCL_TMP_Storage__;
                if ( tmp_storage.AutoScale.IsAssigned() ) AutoScale = tmp_storage.AutoScale.Get();
                if ( tmp_storage.Value.IsAssigned() ) Value = tmp_storage.Value.Get();
              }
              else if ( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
              {
                AutoScale = other.AutoScale;
                Value = other.Value;
              }
              // The same InternalData reference is assigned, and its owner is switched to this
              // instance through the setter.
              InternalData = other.InternalData;
            _ctor_ok = true;
          }
          finally
          {
            // On an exception, base.Dispose(true) runs and the exception still propagates.
            // __T_VCL_DisposeInitComponents is not called on this path.
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Creates storage only when the container itself is holding storage.
        /// </summary>
        public BasicAxisValue( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
          bool _ctor_ok = false;
          try
          {
            if ( !container.Get_Has_Storage() ) { _ctor_ok = true; return; }
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Same copy rules as the handle-based copy constructor, but the base is bound by property
        /// name.
        /// </summary>
        public BasicAxisValue( Vcl.IVclContainer container, String property_name, BasicAxisValue other ) : 
            base( container, property_name, other )
        {
          bool _ctor_ok = false;
          try
          {
              if ( container.Get_Has_Storage() ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
              if ( other == null ) { _ctor_ok = true; return; }
              if ( other.__VCL_TMP_Storage__ != null )
              {
                var tmp_storage = other.__VCL_TMP_Storage__;
                if ( tmp_storage.AutoScale.IsAssigned() ) AutoScale = tmp_storage.AutoScale.Get();
                if ( tmp_storage.Value.IsAssigned() ) Value = tmp_storage.Value.Get();
              }
              else if ( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
              {
                AutoScale = other.AutoScale;
                Value = other.Value;
              }
              InternalData = other.InternalData;
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public BasicAxisValue( Vcl.IVclContainer container, String property_name ) : 
            base( container, property_name )
        {
          bool _ctor_ok = false;
          try
          {
            if ( !container.Get_Has_Storage() ) { _ctor_ok = true; return; }
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public BasicAxisValue( Vcl.IVclContainer container ) : base( container )
        {
          bool _ctor_ok = false;
          try
          {
            if ( !container.Get_Has_Storage() ) { _ctor_ok = true; return; }
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Always starts with storage, so every value stays managed until VCL_PopulateFromStorage
        /// runs with a handle.
        /// </summary>
        public BasicAxisValue() : base()
        {
          bool _ctor_ok = false;
          try
          {
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Returns early once disposed. Otherwise it disposes the storage if it is IDisposable; the
        /// field itself is left set.
        /// </summary>
        private void __T_VCL_DisposeInitComponents()
        {
          if ( m_IsDisposed ) return;
          if ( __VCL_TMP_Storage__ != null )
          {
            if ( __VCL_TMP_Storage__ is System.IDisposable )
            {
              ((System.IDisposable)__VCL_TMP_Storage__).Dispose();
            }
          }
        }

        /// <summary>
        /// The finally block makes the base disposal run even if disposing the storage throws. With
        /// disposing false, only the base is called.
        /// </summary>
        protected override void Dispose( [System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]  bool disposing )
        {
          if ( disposing )
          {
            try
            {
              this.__T_VCL_DisposeInitComponents();
            }
            finally
            {
              base.Dispose ( true );
            }
          }
          else base.Dispose( false );
        }

    }

    /// <summary>
    /// Optional value with a numeric Value and an Enabled flag. It follows the same storage, handle
    /// and default scheme as BasicAxisValue, but derives from DisplayPersistent and has no
    /// InternalData.
    /// </summary>
    [System.ComponentModel.ToolboxItem  ( false )]
    [System.ComponentModel.Description  ( "Display optional value settings class." )]
    public class DisplayOptionalValue : DisplayPersistent
    {
        /// <summary>
        /// Pending Value and Enabled entries. Only assigned entries are pushed to native or copied
        /// to another instance.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<System.Double> Value;
            public Vcl.VclTmpStorage<System.Boolean> Enabled;
        }

        /// <summary>
        /// When non-null, overrides the native handle for both properties.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Get_Has_Storage(){ return ( ( __VCL_TMP_Storage__ != null ) ? (true) : (false) ); }
        public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle )
        {
          // Native values are read before the new storage is assigned to the field, so the getters
          // still take the native branch.
          if (__VCL_TMP_Storage__ == null)
          {
            var new_storage = new __T_VCL_TMP_STORAGE__();
              if ( Get_Own_Handle() != 0 )
              {
                  new_storage.Value.Set( Value );
                  new_storage.Enabled.Set( Enabled );
              }
            __VCL_TMP_Storage__ = new_storage;
          }
          base.VCL_PopulateStorage(InvalidateHandle);
        }

        public override void VCL_PopulateFromStorage()
        {
          // Clears the field before assigning so the setters write native. Unassigned entries
          // leave the native values as they are.
          if (Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
          {
            var tmp_storage = __VCL_TMP_Storage__;
            __VCL_TMP_Storage__ = null;
            if ( tmp_storage.Value.IsAssigned() ) Value = tmp_storage.Value.Get();
            if ( tmp_storage.Enabled.IsAssigned() ) Enabled = tmp_storage.Enabled.Get();
            if ( tmp_storage is System.IDisposable ) ((System.IDisposable)tmp_storage).Dispose();
          }
          base.VCL_PopulateFromStorage();
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Description("Specifies the value.")]
        public   double Value
        {
          get
          {
            double result;
            // Storage first, then native, then 0.
            if (__VCL_TMP_Storage__ != null)
            {
              result = __VCL_TMP_Storage__.Value.Get();
            }
            else if (Get_Own_Handle() != 0)
            {
              result = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" );
            }
            else
            {
              result = 0.000000;
            }
            return result;
          }
          set
          {
            // Creates storage on first write when there is no handle. With a handle and no
            // storage, the value is written to native directly.
            if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if (__VCL_TMP_Storage__ != null)
            {
              __VCL_TMP_Storage__.Value.Set( value );
            }
            else Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value );
          }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Description("Enables/Disables the optional value.")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        public   bool Enabled
        {
          [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
          get
          {
            bool result;
            // Storage first, then native, where any nonzero integer reads as true, then the
            // default false.
            if (__VCL_TMP_Storage__ != null)
            {
              result = __VCL_TMP_Storage__.Enabled.Get();
            }
            else if (Get_Own_Handle() != 0)
            {
              result = ( 0 != Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) ) ? true : false;
            }
            else
            {
              result = false;
            }
            return result;
          }
          [param: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
          set
          {
            // Writes go to storage when detached. Otherwise the value is written to native as 1 or
            // 0.
            if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if (__VCL_TMP_Storage__ != null)
            {
              __VCL_TMP_Storage__.Enabled.Set( value );
            }
            else Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
          }
        }

        /// <summary>
        /// Drops pending Value and Enabled without writing them.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
          if ( __VCL_TMP_Storage__ != null )
          {
            if ( __VCL_TMP_Storage__ is System.IDisposable ) ((System.IDisposable)__VCL_TMP_Storage__).Dispose();
            __VCL_TMP_Storage__ = null;
          }
          base.VCL_DestroyIntStorge();
        }


        public DisplayOptionalValue( int handle ) : 
            base( handle )
        {
        }

        /// <summary>
        /// Storage follows the container. With other null, defaults remain. Otherwise other's
        /// assigned pending entries are copied, or its live values if it has storage or a handle.
        /// </summary>
        public DisplayOptionalValue( Vcl.IVclContainer container, int handle, DisplayOptionalValue other ) : 
            base( container, handle, other )
        {
          bool _ctor_ok = false;
          try
          {
              if ( container.Get_Has_Storage() ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
              if ( other == null ) { _ctor_ok = true; return; }
              if ( other.__VCL_TMP_Storage__ != null )
              {
                var tmp_storage = other.__VCL_TMP_Storage__;
                if ( tmp_storage.Value.IsAssigned() ) Value = tmp_storage.Value.Get();
                if ( tmp_storage.Enabled.IsAssigned() ) Enabled = tmp_storage.Enabled.Get();
              }
              else if ( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
              {
                Value = other.Value;
                Enabled = other.Enabled;
              }
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Creates storage only when the container holds storage.
        /// </summary>
        public DisplayOptionalValue( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
          bool _ctor_ok = false;
          try
          {
            if ( !container.Get_Has_Storage() ) { _ctor_ok = true; return; }
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Property-name form of the copy constructor. DisplayValueRange uses this form to create
        /// and replace its High and Low children.
        /// </summary>
        public DisplayOptionalValue( Vcl.IVclContainer container, String property_name, DisplayOptionalValue other ) : 
            base( container, property_name, other )
        {
          bool _ctor_ok = false;
          try
          {
              if ( container.Get_Has_Storage() ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
              if ( other == null ) { _ctor_ok = true; return; }
              if ( other.__VCL_TMP_Storage__ != null )
              {
                var tmp_storage = other.__VCL_TMP_Storage__;
                if ( tmp_storage.Value.IsAssigned() ) Value = tmp_storage.Value.Get();
                if ( tmp_storage.Enabled.IsAssigned() ) Enabled = tmp_storage.Enabled.Get();
              }
              else if ( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
              {
                Value = other.Value;
                Enabled = other.Enabled;
              }
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public DisplayOptionalValue( Vcl.IVclContainer container, String property_name ) : 
            base( container, property_name )
        {
          bool _ctor_ok = false;
          try
          {
            if ( !container.Get_Has_Storage() ) { _ctor_ok = true; return; }
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public DisplayOptionalValue( Vcl.IVclContainer container ) : base( container )
        {
          bool _ctor_ok = false;
          try
          {
            if ( !container.Get_Has_Storage() ) { _ctor_ok = true; return; }
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Always starts detached with empty storage.
        /// </summary>
        public DisplayOptionalValue() : base()
        {
          bool _ctor_ok = false;
          try
          {
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Skips the work once disposed. Disposes the storage if it is IDisposable, without
        /// clearing the field.
        /// </summary>
        private void __T_VCL_DisposeInitComponents()
        {
          if ( m_IsDisposed ) return;
          if ( __VCL_TMP_Storage__ != null )
          {
            if ( __VCL_TMP_Storage__ is System.IDisposable )
            {
              ((System.IDisposable)__VCL_TMP_Storage__).Dispose();
            }
          }
        }

        /// <summary>
        /// Base disposal runs in finally, so it happens even if the storage disposal throws.
        /// </summary>
        protected override void Dispose( [System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]  bool disposing )
        {
          if ( disposing )
          {
            try
            {
              this.__T_VCL_DisposeInitComponents();
            }
            finally
            {
              base.Dispose ( true );
            }
          }
          else base.Dispose( false );
        }

    }

    /// <summary>
    /// Range made of two DisplayOptionalValue children. It holds no scalar values or storage of its
    /// own; each child is bound to this instance as its container under the property name "High" or
    /// "Low".
    /// </summary>
    [System.ComponentModel.Description  ( "Display value range settings class." )]
    [System.ComponentModel.ToolboxItem  ( false )]
    public class DisplayValueRange : Vcl.VclProperty
    {

        ////// High
        ///  Specifies the High value of the range.

        private DisplayOptionalValue __m_VCL_High;
        /// <summary>
        /// The getter returns the current child. The setter removes that child and builds a new one
        /// bound as "High" that copies value's settings, so the assigned object itself is not kept
        /// and later changes to it do not reach the range. Assigning null yields a fresh child with
        /// defaults, Value 0 and Enabled false when it has neither storage nor a handle.
        /// </summary>
        [System.ComponentModel.Description  ( "Specifies the High value of the range." )]
        [System.ComponentModel.Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public DisplayOptionalValue High
        {
          get
          {
            return __m_VCL_High;
          }
          set
          {
            Remove_VCL_Child( __m_VCL_High );
            __m_VCL_High = new DisplayOptionalValue( this, "High", value );
          }
        }

        ////// Low
        ///  Specifies the Low value of the range.

        private DisplayOptionalValue __m_VCL_Low;
        /// <summary>
        /// Same replace-by-copy behaviour as High, bound as "Low".
        /// </summary>
        [System.ComponentModel.Description  ( "Specifies the Low value of the range." )]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public DisplayOptionalValue Low
        {
          get
          {
            return __m_VCL_Low;
          }
          set
          {
            Remove_VCL_Child( __m_VCL_Low );
            __m_VCL_Low = new DisplayOptionalValue( this, "Low", value );
          }
        }


        /// <summary>
        /// Cascades to both children before the base, so their pending values are discarded too.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
          __m_VCL_High.VCL_DestroyIntStorge();
          __m_VCL_Low.VCL_DestroyIntStorge();
          base.VCL_DestroyIntStorge();
        }


        /// <summary>
        /// Even the handle-only form creates both children, so High and Low are non-null after any
        /// constructor here completes.
        /// </summary>
        public DisplayValueRange( int handle ) : 
            base( handle )
        {
          bool _ctor_ok = false;
          try
          {
            __m_VCL_High = new DisplayOptionalValue( this, "High" );
            __m_VCL_Low = new DisplayOptionalValue( this, "Low" );
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Each child is copied from the matching child of other, using DisplayOptionalValue's copy
        /// rules.
        /// </summary>
        public DisplayValueRange( Vcl.IVclContainer container, int handle, DisplayValueRange other ) : 
            base( container, handle, other )
        {
          bool _ctor_ok = false;
          try
          {
            // A null source creates High and Low with their defaults.
            if ( other == null ) { __m_VCL_High = new DisplayOptionalValue( this, "High" ); __m_VCL_Low = new DisplayOptionalValue( this, "Low" ); _ctor_ok = true; return; }
            __m_VCL_High = new DisplayOptionalValue( this, "High", other.High );
            __m_VCL_Low = new DisplayOptionalValue( this, "Low", other.Low );
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public DisplayValueRange( Vcl.IVclContainer container, int handle ) : 
            base( container, handle )
        {
          bool _ctor_ok = false;
          try
          {
            __m_VCL_High = new DisplayOptionalValue( this, "High" );
            __m_VCL_Low = new DisplayOptionalValue( this, "Low" );
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public DisplayValueRange( Vcl.IVclContainer container, String property_name, DisplayValueRange other ) : 
            base( container, property_name, other )
        {
          bool _ctor_ok = false;
          try
          {
            // Same null handling as the handle-based copy constructor, with the base bound by
            // property name.
            if ( other == null ) { __m_VCL_High = new DisplayOptionalValue( this, "High" ); __m_VCL_Low = new DisplayOptionalValue( this, "Low" ); _ctor_ok = true; return; }
            __m_VCL_High = new DisplayOptionalValue( this, "High", other.High );
            __m_VCL_Low = new DisplayOptionalValue( this, "Low", other.Low );
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public DisplayValueRange( Vcl.IVclContainer container, String property_name ) : 
            base( container, property_name )
        {
          bool _ctor_ok = false;
          try
          {
            __m_VCL_High = new DisplayOptionalValue( this, "High" );
            __m_VCL_Low = new DisplayOptionalValue( this, "Low" );
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public DisplayValueRange( Vcl.IVclContainer container ) : base( container )
        {
          bool _ctor_ok = false;
          try
          {
            __m_VCL_High = new DisplayOptionalValue( this, "High" );
            __m_VCL_Low = new DisplayOptionalValue( this, "Low" );
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        public DisplayValueRange() : base()
        {
          bool _ctor_ok = false;
          try
          {
            __m_VCL_High = new DisplayOptionalValue( this, "High" );
            __m_VCL_Low = new DisplayOptionalValue( this, "Low" );
            _ctor_ok = true;
          }
          finally
          {
            if ( !_ctor_ok ) base.Dispose( true );
          }
        }

        /// <summary>
        /// Disposes both children unless this instance is already disposed. The fields are not
        /// cleared.
        /// </summary>
        private void __T_VCL_DisposeInitComponents()
        {
          if ( m_IsDisposed ) return;
          if ( __m_VCL_High != null )
          {
            if ( __m_VCL_High is System.IDisposable )
            {
              ((System.IDisposable)__m_VCL_High).Dispose();
            }
          }
          if ( __m_VCL_Low != null )
          {
            if ( __m_VCL_Low is System.IDisposable )
            {
              ((System.IDisposable)__m_VCL_Low).Dispose();
            }
          }
        }

        /// <summary>
        /// Children are disposed first, and the base disposal in finally runs even if a child's
        /// disposal throws.
        /// </summary>
        protected override void Dispose( [System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]  bool disposing )
        {
          if ( disposing )
          {
            try
            {
              this.__T_VCL_DisposeInitComponents();
            }
            finally
            {
              base.Dispose ( true );
            }
          }
          else base.Dispose( false );
        }

    }

}
