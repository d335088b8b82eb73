/*
 * Wraps a native toolbar reached through an integer handle and exposes ten appearance settings
 * that read and write named integer properties on it. When there is no handle, the values are kept
 * in a private storage object instead. Each getter tries the storage first, then the handle, then
 * a fixed default. VCL_PopulateStorage copies the live values into storage, and
 * VCL_PopulateFromStorage detaches that storage and pushes its set values back onto a handle. A
 * snapshot taken while one handle exists can therefore be replayed once another exists. The
 * constructors use the container's Get_Has_Storage to decide whether to start with storage, and
 * the copy constructors take over another toolbar's buffered or live values.
 */
using System;
using System.Runtime.InteropServices;
using Vcl.Native;
namespace Ixvotix.PlotLab
{
  [System.ComponentModel.ToolboxItem(false)]
  [System.ComponentModel.Description("Visual toolbar for the data display components class.")]
  public partial class BasicDisplayToolBar : DisplayComponent
  {
    /// <summary>
    /// Non-null while values are buffered. Every property accessor checks this before the handle,
    /// so while it exists, reads and writes never reach the native side. VCL_PopulateFromStorage
    /// and VCL_DestroyIntStorge set it back to null.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    /// <summary>
    /// Tells callers whether values are currently buffered. For example, the container-based
    /// constructors ask their container this to decide whether a new toolbar starts with storage of
    /// its own.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Get_Has_Storage()
    {
      return this.__VCL_TMP_Storage__ != null;
    }
    /// <summary>
    /// Builds storage only when none exists, so repeated calls keep the first snapshot. The base
    /// call runs in every case, whether or not storage was created here.
    /// </summary>
    public override void VCL_PopulateStorage([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool InvalidateHandle)
    {
      if (this.__VCL_TMP_Storage__ == null)
      {
        var storage = new __T_VCL_TMP_STORAGE__();
        // With a handle, each current value is read through its getter and recorded. Without a
        // handle, the storage starts with no slot assigned, so a later replay changes nothing.
        if (this.Get_Own_Handle() != 0)
        {
          storage.Visible.Set(this.Visible);
          storage.AutoHide.Set(this.AutoHide);
          var glyphColor = this.GlyphColor;
          storage.GlyphColor.Set(glyphColor);
          var borderColor = this.BorderColor;
          storage.BorderColor.Set(borderColor);
          var buttonColor = this.ButtonColor;
          storage.ButtonColor.Set(buttonColor);
          var mouseOverBorderColor = this.MouseOverBorderColor;
          storage.MouseOverBorderColor.Set(mouseOverBorderColor);
          var mouseOverButtonColor = this.MouseOverButtonColor;
          storage.MouseOverButtonColor.Set(mouseOverButtonColor);
          var mouseDownBorderColor = this.MouseDownBorderColor;
          storage.MouseDownBorderColor.Set(mouseDownBorderColor);
          var mouseDownButtonColor = this.MouseDownButtonColor;
          storage.MouseDownButtonColor.Set(mouseDownButtonColor);
          var disabledColor = this.DisabledColor;
          storage.DisabledColor.Set(disabledColor);
        }
        // Assigned only after the reads above. If it were assigned first, each getter would read
        // from this empty storage instead of from the native handle.
        this.__VCL_TMP_Storage__ = storage;
      }
      base.VCL_PopulateStorage(InvalidateHandle);
    }
    /// <summary>
    /// Acts only when both a handle and storage exist. It pushes just the slots that were set, so
    /// unset properties keep whatever the native toolbar already holds.
    /// </summary>
    public override void VCL_PopulateFromStorage()
    {
      if ((this.Get_Own_Handle() != 0) && (this.__VCL_TMP_Storage__ != null))
      {
        var storage = this.__VCL_TMP_Storage__;
        // Cleared before the replay because the setters send values to storage whenever it is
        // non-null. With the field still set, this.Visible = storage.Visible.Get() would write the
        // value back into the same storage and never reach the handle.
        this.__VCL_TMP_Storage__ = null;
        if (storage.Visible.IsAssigned())
        {
          this.Visible = storage.Visible.Get();
        }
        if (storage.AutoHide.IsAssigned())
        {
          this.AutoHide = storage.AutoHide.Get();
        }
        if (storage.GlyphColor.IsAssigned())
        {
          var glyphColor = storage.GlyphColor.Get();
          this.GlyphColor = glyphColor;
        }
        if (storage.BorderColor.IsAssigned())
        {
          var borderColor = storage.BorderColor.Get();
          this.BorderColor = borderColor;
        }
        if (storage.ButtonColor.IsAssigned())
        {
          var buttonColor = storage.ButtonColor.Get();
          this.ButtonColor = buttonColor;
        }
        if (storage.MouseOverBorderColor.IsAssigned())
        {
          var mouseOverBorderColor = storage.MouseOverBorderColor.Get();
          this.MouseOverBorderColor = mouseOverBorderColor;
        }
        if (storage.MouseOverButtonColor.IsAssigned())
        {
          var mouseOverButtonColor = storage.MouseOverButtonColor.Get();
          this.MouseOverButtonColor = mouseOverButtonColor;
        }
        if (storage.MouseDownBorderColor.IsAssigned())
        {
          var mouseDownBorderColor = storage.MouseDownBorderColor.Get();
          this.MouseDownBorderColor = mouseDownBorderColor;
        }
        if (storage.MouseDownButtonColor.IsAssigned())
        {
          var mouseDownButtonColor = storage.MouseDownButtonColor.Get();
          this.MouseDownButtonColor = mouseDownButtonColor;
        }
        if (storage.DisabledColor.IsAssigned())
        {
          var disabledColor = storage.DisabledColor.Get();
          this.DisabledColor = disabledColor;
        }
        // The storage is released once its values have been pushed. Because the field was already
        // cleared, nothing refers to it afterward.
        var disposable = storage as System.IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      base.VCL_PopulateFromStorage();
    }
    /// <summary>
    /// Getter order: buffered value, then the native integer property, then true. The native
    /// integer becomes a bool by comparison with zero, so 1 or -1 both give true and only 0 gives
    /// false.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Description("Specifies if the toolbar will be visible.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public bool Visible
    {
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.Visible.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "Visible") != 0;
        }
        return true;
      }
      [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        // With neither a handle nor storage, storage is created so the value survives until a
        // handle exists. Example: setting false on a toolbar without a handle stores false, and
        // the getter then returns false instead of the default true.
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.Visible.Set(value);
        }
        else
        {
          // The native side takes an integer, so true is written as 1 and false as 0.
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "Visible", ((value) ? (1) : (0)));
        }
      }
    }
    /// <summary>
    /// Same lookup order and setter routing as Visible. The native value is compared with zero, and
    /// the default is true when there is neither storage nor a handle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Description("When set to True, the toolbar will hide when the mouse leaves the component.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public bool AutoHide
    {
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.AutoHide.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "AutoHide") != 0;
        }
        return true;
      }
      [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        // This is the path that creates storage lazily. The first setter called on a toolbar
        // without a handle or storage creates it for all ten slots, and only this slot becomes
        // assigned.
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.AutoHide.Set(value);
        }
        else
        {
          // Written as 1 or 0 to match the nonzero test in the getter.
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "AutoHide", ((value) ? (1) : (0)));
        }
      }
    }
    /// <summary>
    /// Colors follow the same routing as the bool properties. The native value is an integer,
    /// converted with Access.GetFromColorVCL on reads and Access.GetVCLColor on writes. With
    /// neither storage nor a handle, the getter returns Yellow.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Yellow")]
    [System.ComponentModel.Description("Specifies the glyph color of the buttons.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color GlyphColor
    {
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.GlyphColor.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "GlyphColor"));
        }
        // Kept equal to the DefaultValue attribute above, so a toolbar without a handle reports
        // the same value the designer treats as the default.
        return System.Drawing.Color.Yellow;
      }
      set
      {
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.GlyphColor.Set(value);
        }
        else
        {
          // Conversion happens only on the native path. Buffered colors stay as
          // System.Drawing.Color and are converted later, when VCL_PopulateFromStorage replays
          // them through this same setter.
          var vclColor = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "GlyphColor", vclColor);
        }
      }
    }
    /// <summary>
    /// Same color routing as GlyphColor. The fallback is Green when there is neither storage nor a
    /// handle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Green")]
    [System.ComponentModel.Description("Specifies the border color of the buttons.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color BorderColor
    {
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.BorderColor.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "BorderColor"));
        }
        // Matches the DefaultValue attribute of Green.
        return System.Drawing.Color.Green;
      }
      set
      {
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.BorderColor.Set(value);
        }
        else
        {
          var vclColor = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "BorderColor", vclColor);
        }
      }
    }
    /// <summary>
    /// Same color routing as GlyphColor. The fallback is Black when there is neither storage nor a
    /// handle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
    [System.ComponentModel.Description("Specifies the background color of the buttons.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color ButtonColor
    {
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.ButtonColor.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "ButtonColor"));
        }
        return System.Drawing.Color.Black;
      }
      set
      {
        // As in every setter, storage created here stays in place after the value is recorded.
        // Later reads of any of the ten properties then come from storage, and unassigned slots
        // return whatever their storage yields.
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.ButtonColor.Set(value);
        }
        else
        {
          var vclColor = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "ButtonColor", vclColor);
        }
      }
    }
    /// <summary>
    /// Same color routing as GlyphColor. The fallback is Lime when there is neither storage nor a
    /// handle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Lime")]
    [System.ComponentModel.Description("Specifies the border color of a button when the mouse button is over it.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color MouseOverBorderColor
    {
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.MouseOverBorderColor.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          // The native property name must match the one the setter writes, or a value set here
          // would not read back.
          return Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "MouseOverBorderColor"));
        }
        return System.Drawing.Color.Lime;
      }
      set
      {
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.MouseOverBorderColor.Set(value);
        }
        else
        {
          var vclColor = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "MouseOverBorderColor", vclColor);
        }
      }
    }
    /// <summary>
    /// Same color routing as GlyphColor. The fallback is Green when there is neither storage nor a
    /// handle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Green")]
    [System.ComponentModel.Description("Specifies the background color of a button when the mouse button is over it.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color MouseOverButtonColor
    {
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.MouseOverButtonColor.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "MouseOverButtonColor"));
        }
        return System.Drawing.Color.Green;
      }
      set
      {
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.MouseOverButtonColor.Set(value);
        }
        else
        {
          var vclColor = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "MouseOverButtonColor", vclColor);
        }
      }
    }
    /// <summary>
    /// Same color routing as GlyphColor. The fallback is Yellow when there is neither storage nor a
    /// handle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Yellow")]
    [System.ComponentModel.Description("Specifies the border color of a button when the mouse button is down over it.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color MouseDownBorderColor
    {
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.MouseDownBorderColor.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "MouseDownBorderColor"));
        }
        return System.Drawing.Color.Yellow;
      }
      set
      {
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.MouseDownBorderColor.Set(value);
        }
        else
        {
          var vclColor = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "MouseDownBorderColor", vclColor);
        }
      }
    }
    /// <summary>
    /// Same color routing as GlyphColor. The fallback is Olive when there is neither storage nor a
    /// handle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Olive")]
    [System.ComponentModel.Description("Specifies the background color of a button when the mouse button is down over it.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color MouseDownButtonColor
    {
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.MouseDownButtonColor.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "MouseDownButtonColor"));
        }
        return System.Drawing.Color.Olive;
      }
      set
      {
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.MouseDownButtonColor.Set(value);
        }
        else
        {
          var vclColor = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "MouseDownButtonColor", vclColor);
        }
      }
    }
    /// <summary>
    /// Same color routing as GlyphColor. The fallback is Green when there is neither storage nor a
    /// handle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Green")]
    [System.ComponentModel.Description("Specifies the disabled glyph color of the buttons.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color DisabledColor
    {
      get
      {
        if (this.__VCL_TMP_Storage__ != null)
        {
          return this.__VCL_TMP_Storage__.DisabledColor.Get();
        }
        if (this.Get_Own_Handle() != 0)
        {
          return Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "DisabledColor"));
        }
        return System.Drawing.Color.Green;
      }
      set
      {
        if ((this.Get_Own_Handle() == 0) && (this.__VCL_TMP_Storage__ == null))
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (this.__VCL_TMP_Storage__ != null)
        {
          this.__VCL_TMP_Storage__.DisabledColor.Set(value);
        }
        else
        {
          // Without storage this path is reached only when Get_Own_Handle is nonzero, because
          // otherwise storage was just created above.
          var vclColor = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "DisabledColor", vclColor);
        }
      }
    }
    /// <summary>
    /// Discards buffered values without replaying them, unlike VCL_PopulateFromStorage, so anything
    /// set while no handle existed is lost. Afterward, accessors use the handle or defaults again.
    /// The base call runs in every case.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
      if (this.__VCL_TMP_Storage__ != null)
      {
        var disposable = this.__VCL_TMP_Storage__ as System.IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
        this.__VCL_TMP_Storage__ = null;
      }
      base.VCL_DestroyIntStorge();
    }
    /// <summary>
    /// Creates no storage. Accessors take the native path whenever Get_Own_Handle is nonzero;
    /// otherwise getters return defaults and the first setter creates storage.
    /// </summary>
    public BasicDisplayToolBar(int handle)
      : base(handle)
    {
    }
    /// <summary>
    /// Copy constructor. If any step throws, the finally block disposes the partly built object.
    /// constructed marks every normal exit, including the early returns.
    /// </summary>
    public BasicDisplayToolBar(global::Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.BasicDisplayToolBar other)
      : base(container, handle, other)
    {
      var constructed = false;
      try
      {
        // This toolbar buffers when its container does. The setter calls below then go into this
        // storage instead of the native handle.
        if (container.Get_Has_Storage())
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        // With no source, the toolbar keeps the defaults or native values it already reports.
        if (other == null)
        {
          constructed = true;
          return;
        }
        // The source is still buffering, so only the slots it actually set are copied. Its unset
        // slots do not overwrite this toolbar's values with defaults.
        if (other.__VCL_TMP_Storage__ != null)
        {
          if (other.__VCL_TMP_Storage__.Visible.IsAssigned())
          {
            this.Visible = other.__VCL_TMP_Storage__.Visible.Get();
          }
          if (other.__VCL_TMP_Storage__.AutoHide.IsAssigned())
          {
            this.AutoHide = other.__VCL_TMP_Storage__.AutoHide.Get();
          }
          if (other.__VCL_TMP_Storage__.GlyphColor.IsAssigned())
          {
            var storedGlyphColor = other.__VCL_TMP_Storage__.GlyphColor.Get();
            this.GlyphColor = storedGlyphColor;
          }
          if (other.__VCL_TMP_Storage__.BorderColor.IsAssigned())
          {
            var storedBorderColor = other.__VCL_TMP_Storage__.BorderColor.Get();
            this.BorderColor = storedBorderColor;
          }
          if (other.__VCL_TMP_Storage__.ButtonColor.IsAssigned())
          {
            var storedButtonColor = other.__VCL_TMP_Storage__.ButtonColor.Get();
            this.ButtonColor = storedButtonColor;
          }
          if (other.__VCL_TMP_Storage__.MouseOverBorderColor.IsAssigned())
          {
            var storedMouseOverBorderColor = other.__VCL_TMP_Storage__.MouseOverBorderColor.Get();
            this.MouseOverBorderColor = storedMouseOverBorderColor;
          }
          if (other.__VCL_TMP_Storage__.MouseOverButtonColor.IsAssigned())
          {
            var storedMouseOverButtonColor = other.__VCL_TMP_Storage__.MouseOverButtonColor.Get();
            this.MouseOverButtonColor = storedMouseOverButtonColor;
          }
          if (other.__VCL_TMP_Storage__.MouseDownBorderColor.IsAssigned())
          {
            var storedMouseDownBorderColor = other.__VCL_TMP_Storage__.MouseDownBorderColor.Get();
            this.MouseDownBorderColor = storedMouseDownBorderColor;
          }
          if (other.__VCL_TMP_Storage__.MouseDownButtonColor.IsAssigned())
          {
            var storedMouseDownButtonColor = other.__VCL_TMP_Storage__.MouseDownButtonColor.Get();
            this.MouseDownButtonColor = storedMouseDownButtonColor;
          }
          if (other.__VCL_TMP_Storage__.DisabledColor.IsAssigned())
          {
            var storedDisabledColor = other.__VCL_TMP_Storage__.DisabledColor.Get();
            this.DisabledColor = storedDisabledColor;
          }
          constructed = true;
          return;
        }
        // A source that reports no storage and owns no handle has nothing beyond fixed defaults,
        // so copying stops here.
        if (!other.Get_Has_Storage())
        {
          if (other.Get_Own_Handle() == 0)
          {
            constructed = true;
            return;
          }
        }
        // Otherwise all ten values are read through the source's getters, which at this point read
        // its native handle. Each one is written through this toolbar's setter, which sends it to
        // storage, to the handle, or to newly created storage.
        this.Visible = other.Visible;
        this.AutoHide = other.AutoHide;
        var glyphColor = other.GlyphColor;
        this.GlyphColor = glyphColor;
        var borderColor = other.BorderColor;
        this.BorderColor = borderColor;
        var buttonColor = other.ButtonColor;
        this.ButtonColor = buttonColor;
        var mouseOverBorderColor = other.MouseOverBorderColor;
        this.MouseOverBorderColor = mouseOverBorderColor;
        var mouseOverButtonColor = other.MouseOverButtonColor;
        this.MouseOverButtonColor = mouseOverButtonColor;
        var mouseDownBorderColor = other.MouseDownBorderColor;
        this.MouseDownBorderColor = mouseDownBorderColor;
        var mouseDownButtonColor = other.MouseDownButtonColor;
        this.MouseDownButtonColor = mouseDownButtonColor;
        var disabledColor = other.DisabledColor;
        this.DisabledColor = disabledColor;
        constructed = true;
      }
      finally
      {
        // Only base.Dispose(true) is called here, not this class's Dispose override, so
        // FinalizeComponent does not run for an incomplete object.
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Creates storage only when the container reports storage, so a toolbar built under a
    /// buffering container buffers too. Otherwise the accessors go straight to the handle path.
    /// </summary>
    public BasicDisplayToolBar(global::Vcl.IVclContainer container, int handle)
      : base(container, handle)
    {
      var constructed = false;
      try
      {
        // A container without storage needs no buffer here, so construction ends.
        if (!container.Get_Has_Storage())
        {
          constructed = true;
          return;
        }
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Same copy logic as the handle-based copy constructor, except that the base constructor
    /// receives a property name instead of a handle.
    /// </summary>
    public BasicDisplayToolBar(global::Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.BasicDisplayToolBar other)
      : base(container, property_name, other)
    {
      var constructed = false;
      try
      {
        // Storage must exist before the copying below, so the copied values land in it instead of
        // being sent to a native handle.
        if (container.Get_Has_Storage())
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (other == null)
        {
          constructed = true;
          return;
        }
        // Copies only the source's assigned slots, as the handle-based copy constructor does.
        if (other.__VCL_TMP_Storage__ != null)
        {
          if (other.__VCL_TMP_Storage__.Visible.IsAssigned())
          {
            this.Visible = other.__VCL_TMP_Storage__.Visible.Get();
          }
          if (other.__VCL_TMP_Storage__.AutoHide.IsAssigned())
          {
            this.AutoHide = other.__VCL_TMP_Storage__.AutoHide.Get();
          }
          if (other.__VCL_TMP_Storage__.GlyphColor.IsAssigned())
          {
            var storedGlyphColor = other.__VCL_TMP_Storage__.GlyphColor.Get();
            this.GlyphColor = storedGlyphColor;
          }
          if (other.__VCL_TMP_Storage__.BorderColor.IsAssigned())
          {
            var storedBorderColor = other.__VCL_TMP_Storage__.BorderColor.Get();
            this.BorderColor = storedBorderColor;
          }
          if (other.__VCL_TMP_Storage__.ButtonColor.IsAssigned())
          {
            var storedButtonColor = other.__VCL_TMP_Storage__.ButtonColor.Get();
            this.ButtonColor = storedButtonColor;
          }
          if (other.__VCL_TMP_Storage__.MouseOverBorderColor.IsAssigned())
          {
            var storedMouseOverBorderColor = other.__VCL_TMP_Storage__.MouseOverBorderColor.Get();
            this.MouseOverBorderColor = storedMouseOverBorderColor;
          }
          if (other.__VCL_TMP_Storage__.MouseOverButtonColor.IsAssigned())
          {
            var storedMouseOverButtonColor = other.__VCL_TMP_Storage__.MouseOverButtonColor.Get();
            this.MouseOverButtonColor = storedMouseOverButtonColor;
          }
          if (other.__VCL_TMP_Storage__.MouseDownBorderColor.IsAssigned())
          {
            var storedMouseDownBorderColor = other.__VCL_TMP_Storage__.MouseDownBorderColor.Get();
            this.MouseDownBorderColor = storedMouseDownBorderColor;
          }
          if (other.__VCL_TMP_Storage__.MouseDownButtonColor.IsAssigned())
          {
            var storedMouseDownButtonColor = other.__VCL_TMP_Storage__.MouseDownButtonColor.Get();
            this.MouseDownButtonColor = storedMouseDownButtonColor;
          }
          if (other.__VCL_TMP_Storage__.DisabledColor.IsAssigned())
          {
            var storedDisabledColor = other.__VCL_TMP_Storage__.DisabledColor.Get();
            this.DisabledColor = storedDisabledColor;
          }
          constructed = true;
          return;
        }
        // Same early exit as before: without source storage or a source handle, only defaults
        // would be copied.
        if (!other.Get_Has_Storage())
        {
          if (other.Get_Own_Handle() == 0)
          {
            constructed = true;
            return;
          }
        }
        // Copies the source's live values, read from its handle through its getters.
        this.Visible = other.Visible;
        this.AutoHide = other.AutoHide;
        var glyphColor = other.GlyphColor;
        this.GlyphColor = glyphColor;
        var borderColor = other.BorderColor;
        this.BorderColor = borderColor;
        var buttonColor = other.ButtonColor;
        this.ButtonColor = buttonColor;
        var mouseOverBorderColor = other.MouseOverBorderColor;
        this.MouseOverBorderColor = mouseOverBorderColor;
        var mouseOverButtonColor = other.MouseOverButtonColor;
        this.MouseOverButtonColor = mouseOverButtonColor;
        var mouseDownBorderColor = other.MouseDownBorderColor;
        this.MouseDownBorderColor = mouseDownBorderColor;
        var mouseDownButtonColor = other.MouseDownButtonColor;
        this.MouseDownButtonColor = mouseDownButtonColor;
        var disabledColor = other.DisabledColor;
        this.DisabledColor = disabledColor;
        constructed = true;
      }
      finally
      {
        // If any getter or setter above throws, the base object is disposed before the exception
        // leaves the constructor.
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Named-property counterpart of the container-and-handle constructor. Storage is created only
    /// when the container has storage.
    /// </summary>
    public BasicDisplayToolBar(global::Vcl.IVclContainer container, string property_name)
      : base(container, property_name)
    {
      var constructed = false;
      try
      {
        if (!container.Get_Has_Storage())
        {
          constructed = true;
          return;
        }
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Container-only counterpart. It buffers exactly when the container reports storage.
    /// </summary>
    public BasicDisplayToolBar(global::Vcl.IVclContainer container)
      : base(container)
    {
      var constructed = false;
      try
      {
        if (!container.Get_Has_Storage())
        {
          constructed = true;
          return;
        }
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Always starts with storage, unlike the container-based constructors. Property sets made
    /// before a handle exists are therefore kept and can be replayed by VCL_PopulateFromStorage.
    /// </summary>
    public BasicDisplayToolBar()
    {
      var constructed = false;
      try
      {
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// One slot per property. Each VclTmpStorage holds a value and reports through IsAssigned
    /// whether Set was called, which lets replay and copying skip properties that were never
    /// touched.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public global::Vcl.VclTmpStorage<bool> Visible;
      public global::Vcl.VclTmpStorage<bool> AutoHide;
      public global::Vcl.VclTmpStorage<System.Drawing.Color> GlyphColor;
      public global::Vcl.VclTmpStorage<System.Drawing.Color> BorderColor;
      public global::Vcl.VclTmpStorage<System.Drawing.Color> ButtonColor;
      public global::Vcl.VclTmpStorage<System.Drawing.Color> MouseOverBorderColor;
      public global::Vcl.VclTmpStorage<System.Drawing.Color> MouseOverButtonColor;
      public global::Vcl.VclTmpStorage<System.Drawing.Color> MouseDownBorderColor;
      public global::Vcl.VclTmpStorage<System.Drawing.Color> MouseDownButtonColor;
      public global::Vcl.VclTmpStorage<System.Drawing.Color> DisabledColor;
    }
  }
}
