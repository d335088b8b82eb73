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
    /// While non-null, every property reads and writes this holder instead of the native control.
    /// It is created when there is no handle yet, or when the container keeps storage, and it is
    /// cleared once its values have been pushed to the control.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Get_Has_Storage()
    {
      // Reports only whether pending values are held. Constructors read this on the container to
      // decide whether a new toolbar starts in storage mode.
      var tmp_1 = this.__VCL_TMP_Storage__ != null;
      return tmp_1;
    }
    public override void VCL_PopulateStorage([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool InvalidateHandle)
    {
      // An existing holder is kept as is, so calling this twice never overwrites values that are
      // already pending.
      if (this.__VCL_TMP_Storage__ == null)
      {
        var tmp_1 = new __T_VCL_TMP_STORAGE__();
        // With a live handle, the current native values are copied in, so nothing is lost when the
        // handle is dropped. Without a handle the holder starts empty and every field stays
        // unassigned.
        if (this.Get_Own_Handle() != 0)
        {
          tmp_1.Visible.Set(this.Visible);
          tmp_1.AutoHide.Set(this.AutoHide);
          var tmp_2 = this.GlyphColor;
          tmp_1.GlyphColor.Set(tmp_2);
          var tmp_3 = this.BorderColor;
          tmp_1.BorderColor.Set(tmp_3);
          var tmp_4 = this.ButtonColor;
          tmp_1.ButtonColor.Set(tmp_4);
          var tmp_5 = this.MouseOverBorderColor;
          tmp_1.MouseOverBorderColor.Set(tmp_5);
          var tmp_6 = this.MouseOverButtonColor;
          tmp_1.MouseOverButtonColor.Set(tmp_6);
          var tmp_7 = this.MouseDownBorderColor;
          tmp_1.MouseDownBorderColor.Set(tmp_7);
          var tmp_8 = this.MouseDownButtonColor;
          tmp_1.MouseDownButtonColor.Set(tmp_8);
          var tmp_9 = this.DisabledColor;
          tmp_1.DisabledColor.Set(tmp_9);
        }
        // The holder is attached only after it is filled. The property getters above it read the
        // native control, because the field is still null at that point.
        this.__VCL_TMP_Storage__ = tmp_1;
      }
      // The base class runs after this class's fields are saved. InvalidateHandle is passed
      // through unchanged.
      base.VCL_PopulateStorage(InvalidateHandle);
    }
    public override void VCL_PopulateFromStorage()
    {
      // Nothing happens until a handle exists. Pending values stay put and are applied by a later
      // call.
      if ((this.Get_Own_Handle() != 0) && (this.__VCL_TMP_Storage__ != null))
      {
        var tmp_1 = this.__VCL_TMP_Storage__;
        // The field is cleared before the setters run. Otherwise each setter would see the holder
        // and write back into it instead of the native control.
        this.__VCL_TMP_Storage__ = null;
        // Only fields that were explicitly set are applied. Unassigned ones leave the native
        // control's own value in place.
        if (tmp_1.Visible.IsAssigned())
        {
          this.Visible = tmp_1.Visible.Get();
        }
        if (tmp_1.AutoHide.IsAssigned())
        {
          this.AutoHide = tmp_1.AutoHide.Get();
        }
        if (tmp_1.GlyphColor.IsAssigned())
        {
          var tmp_2 = tmp_1.GlyphColor.Get();
          this.GlyphColor = tmp_2;
        }
        if (tmp_1.BorderColor.IsAssigned())
        {
          var tmp_3 = tmp_1.BorderColor.Get();
          this.BorderColor = tmp_3;
        }
        if (tmp_1.ButtonColor.IsAssigned())
        {
          var tmp_4 = tmp_1.ButtonColor.Get();
          this.ButtonColor = tmp_4;
        }
        if (tmp_1.MouseOverBorderColor.IsAssigned())
        {
          var tmp_5 = tmp_1.MouseOverBorderColor.Get();
          this.MouseOverBorderColor = tmp_5;
        }
        if (tmp_1.MouseOverButtonColor.IsAssigned())
        {
          var tmp_6 = tmp_1.MouseOverButtonColor.Get();
          this.MouseOverButtonColor = tmp_6;
        }
        if (tmp_1.MouseDownBorderColor.IsAssigned())
        {
          var tmp_7 = tmp_1.MouseDownBorderColor.Get();
          this.MouseDownBorderColor = tmp_7;
        }
        if (tmp_1.MouseDownButtonColor.IsAssigned())
        {
          var tmp_8 = tmp_1.MouseDownButtonColor.Get();
          this.MouseDownButtonColor = tmp_8;
        }
        if (tmp_1.DisabledColor.IsAssigned())
        {
          var tmp_9 = tmp_1.DisabledColor.Get();
          this.DisabledColor = tmp_9;
        }
        // The holder type implements no interface here, so this cast gives null unless that
        // changes.
        var tmp_10 = tmp_1 as System.IDisposable;
        if (tmp_10 != null)
        {
          tmp_10.Dispose();
        }
      }
      base.VCL_PopulateFromStorage();
    }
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
        // Pending values take priority over the native control. An unassigned field returns
        // whatever the holder's Get yields for it.
        if (this.__VCL_TMP_Storage__ != null)
        {
          var tmp_1 = this.__VCL_TMP_Storage__.Visible.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          // The native side stores booleans as integers, and any non-zero value counts as true.
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "Visible");
          var tmp_2 = tmp_1 != 0;
          return tmp_2;
        }
        // With neither a holder nor a handle, this returns true to match the DefaultValue
        // attribute. Keep the two in step.
        return true;
      }
      [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        // Setting a value before the handle exists creates the holder on demand, so the value is
        // kept rather than lost.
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
          // The value is written as 1 or 0, the same encoding the getter reads.
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "Visible", ((value) ? (1) : (0)));
        }
      }
    }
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
        // Same storage-first rule as Visible.
        if (this.__VCL_TMP_Storage__ != null)
        {
          var tmp_1 = this.__VCL_TMP_Storage__.AutoHide.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "AutoHide");
          var tmp_2 = tmp_1 != 0;
          return tmp_2;
        }
        // This default must stay equal to the DefaultValue attribute, true.
        return true;
      }
      [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        // Without a handle the value is kept in the holder until VCL_PopulateFromStorage runs.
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
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "AutoHide", ((value) ? (1) : (0)));
        }
      }
    }
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Yellow")]
    [System.ComponentModel.Description("Specifies the glyph color of the buttons.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(global::Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public System.Drawing.Color GlyphColor
    {
      get
      {
        // Same storage-first rule as Visible. Pending colours are stored as System.Drawing.Color
        // and are converted only when written to the control.
        if (this.__VCL_TMP_Storage__ != null)
        {
          var tmp_1 = this.__VCL_TMP_Storage__.GlyphColor.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          // Native colours are held as integers, and GetFromColorVCL turns them back into a Color.
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "GlyphColor");
          var tmp_2 = Access.GetFromColorVCL(tmp_1);
          return tmp_2;
        }
        // Keep this in step with the DefaultValue attribute, Yellow. Designers compare against it
        // to decide what to serialise.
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
          // Converted with GetVCLColor, the inverse of the conversion used in the getter.
          var tmp_1 = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "GlyphColor", tmp_1);
        }
      }
    }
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
          var tmp_1 = this.__VCL_TMP_Storage__.BorderColor.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "BorderColor");
          var tmp_2 = Access.GetFromColorVCL(tmp_1);
          return tmp_2;
        }
        // Keep this in step with the DefaultValue attribute, Green.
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
          var tmp_1 = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "BorderColor", tmp_1);
        }
      }
    }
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
          var tmp_1 = this.__VCL_TMP_Storage__.ButtonColor.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "ButtonColor");
          var tmp_2 = Access.GetFromColorVCL(tmp_1);
          return tmp_2;
        }
        // Keep this in step with the DefaultValue attribute, Black.
        return System.Drawing.Color.Black;
      }
      set
      {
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
          var tmp_1 = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "ButtonColor", tmp_1);
        }
      }
    }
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
          var tmp_1 = this.__VCL_TMP_Storage__.MouseOverBorderColor.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "MouseOverBorderColor");
          var tmp_2 = Access.GetFromColorVCL(tmp_1);
          return tmp_2;
        }
        // Keep this in step with the DefaultValue attribute, Lime.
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
          var tmp_1 = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "MouseOverBorderColor", tmp_1);
        }
      }
    }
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
          var tmp_1 = this.__VCL_TMP_Storage__.MouseOverButtonColor.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "MouseOverButtonColor");
          var tmp_2 = Access.GetFromColorVCL(tmp_1);
          return tmp_2;
        }
        // Keep this in step with the DefaultValue attribute, Green.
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
          var tmp_1 = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "MouseOverButtonColor", tmp_1);
        }
      }
    }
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
          var tmp_1 = this.__VCL_TMP_Storage__.MouseDownBorderColor.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "MouseDownBorderColor");
          var tmp_2 = Access.GetFromColorVCL(tmp_1);
          return tmp_2;
        }
        // Keep this in step with the DefaultValue attribute, Yellow.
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
          var tmp_1 = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "MouseDownBorderColor", tmp_1);
        }
      }
    }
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
          var tmp_1 = this.__VCL_TMP_Storage__.MouseDownButtonColor.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "MouseDownButtonColor");
          var tmp_2 = Access.GetFromColorVCL(tmp_1);
          return tmp_2;
        }
        // Keep this in step with the DefaultValue attribute, Olive.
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
          var tmp_1 = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "MouseDownButtonColor", tmp_1);
        }
      }
    }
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
          var tmp_1 = this.__VCL_TMP_Storage__.DisabledColor.Get();
          return tmp_1;
        }
        if (this.Get_Own_Handle() != 0)
        {
          var tmp_1 = Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "DisabledColor");
          var tmp_2 = Access.GetFromColorVCL(tmp_1);
          return tmp_2;
        }
        // Keep this in step with the DefaultValue attribute, Green.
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
          var tmp_1 = global::Vcl.Native.Access.GetVCLColor(value);
          Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "DisabledColor", tmp_1);
        }
      }
    }
    /// <summary>
    /// Throws away pending values without applying them, then lets the base class drop its own.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
      if (this.__VCL_TMP_Storage__ != null)
      {
        var tmp_1 = this.__VCL_TMP_Storage__ as System.IDisposable;
        if (tmp_1 != null)
        {
          tmp_1.Dispose();
        }
        this.__VCL_TMP_Storage__ = null;
      }
      base.VCL_DestroyIntStorge();
    }
    /// <summary>
    /// Wraps an existing handle and creates no holder, so properties go straight to the native
    /// control.
    /// </summary>
    public BasicDisplayToolBar(int handle)
      : base(handle)
    {
    }
    /// <summary>
    /// Copy constructor. If any step throws, the finally block disposes the partly built object.
    /// tmp_done marks every normal exit, including the early returns.
    /// </summary>
    public BasicDisplayToolBar(global::Vcl.IVclContainer container, int handle, Ixvotix.PlotLab.BasicDisplayToolBar other)
      : base(container, handle, other)
    {
      var tmp_done = false;
      try
      {
        // A container in storage mode makes this toolbar start in storage mode too, whether or not
        // a handle was given.
        if (container.Get_Has_Storage())
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (other == null)
        {
          tmp_done = true;
          return;
        }
        // If the source still has pending values, only its assigned fields are copied. Its native
        // control is never read.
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
            var tmp_1 = other.__VCL_TMP_Storage__.GlyphColor.Get();
            this.GlyphColor = tmp_1;
          }
          if (other.__VCL_TMP_Storage__.BorderColor.IsAssigned())
          {
            var tmp_2 = other.__VCL_TMP_Storage__.BorderColor.Get();
            this.BorderColor = tmp_2;
          }
          if (other.__VCL_TMP_Storage__.ButtonColor.IsAssigned())
          {
            var tmp_3 = other.__VCL_TMP_Storage__.ButtonColor.Get();
            this.ButtonColor = tmp_3;
          }
          if (other.__VCL_TMP_Storage__.MouseOverBorderColor.IsAssigned())
          {
            var tmp_4 = other.__VCL_TMP_Storage__.MouseOverBorderColor.Get();
            this.MouseOverBorderColor = tmp_4;
          }
          if (other.__VCL_TMP_Storage__.MouseOverButtonColor.IsAssigned())
          {
            var tmp_5 = other.__VCL_TMP_Storage__.MouseOverButtonColor.Get();
            this.MouseOverButtonColor = tmp_5;
          }
          if (other.__VCL_TMP_Storage__.MouseDownBorderColor.IsAssigned())
          {
            var tmp_6 = other.__VCL_TMP_Storage__.MouseDownBorderColor.Get();
            this.MouseDownBorderColor = tmp_6;
          }
          if (other.__VCL_TMP_Storage__.MouseDownButtonColor.IsAssigned())
          {
            var tmp_7 = other.__VCL_TMP_Storage__.MouseDownButtonColor.Get();
            this.MouseDownButtonColor = tmp_7;
          }
          if (other.__VCL_TMP_Storage__.DisabledColor.IsAssigned())
          {
            var tmp_8 = other.__VCL_TMP_Storage__.DisabledColor.Get();
            this.DisabledColor = tmp_8;
          }
          tmp_done = true;
          return;
        }
        // A source with neither pending values nor a handle has nothing to copy, so this toolbar
        // keeps its defaults.
        if (!other.Get_Has_Storage())
        {
          if (other.Get_Own_Handle() == 0)
          {
            tmp_done = true;
            return;
          }
        }
        // Values read from the source's control, or its defaults, are written through this
        // toolbar's setters. Those setters store them or send them to the control depending on
        // this toolbar's own state.
        this.Visible = other.Visible;
        this.AutoHide = other.AutoHide;
        var tmp_9 = other.GlyphColor;
        this.GlyphColor = tmp_9;
        var tmp_10 = other.BorderColor;
        this.BorderColor = tmp_10;
        var tmp_11 = other.ButtonColor;
        this.ButtonColor = tmp_11;
        var tmp_12 = other.MouseOverBorderColor;
        this.MouseOverBorderColor = tmp_12;
        var tmp_13 = other.MouseOverButtonColor;
        this.MouseOverButtonColor = tmp_13;
        var tmp_14 = other.MouseDownBorderColor;
        this.MouseDownBorderColor = tmp_14;
        var tmp_15 = other.MouseDownButtonColor;
        this.MouseDownButtonColor = tmp_15;
        var tmp_16 = other.DisabledColor;
        this.DisabledColor = tmp_16;
        tmp_done = true;
      }
      finally
      {
        // Reached only when an exception escaped. The base class is disposed so that a half-built
        // component is not left holding native resources.
        if (!tmp_done)
        {
          base.Dispose(true);
        }
      }
    }
    public BasicDisplayToolBar(global::Vcl.IVclContainer container, int handle)
      : base(container, handle)
    {
      var tmp_done = false;
      try
      {
        // Storage is made only when the container holds storage. Otherwise properties act directly
        // on the handle.
        if (!container.Get_Has_Storage())
        {
          tmp_done = true;
          return;
        }
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        tmp_done = true;
      }
      finally
      {
        if (!tmp_done)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Same as the handle-based copy constructor, but the control is found by property name on the
    /// container.
    /// </summary>
    public BasicDisplayToolBar(global::Vcl.IVclContainer container, string property_name, Ixvotix.PlotLab.BasicDisplayToolBar other)
      : base(container, property_name, other)
    {
      var tmp_done = false;
      try
      {
        // Follows the container's storage mode, as in the handle-based overload.
        if (container.Get_Has_Storage())
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        if (other == null)
        {
          tmp_done = true;
          return;
        }
        // Copies only the fields the source explicitly set, then stops.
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
            var tmp_1 = other.__VCL_TMP_Storage__.GlyphColor.Get();
            this.GlyphColor = tmp_1;
          }
          if (other.__VCL_TMP_Storage__.BorderColor.IsAssigned())
          {
            var tmp_2 = other.__VCL_TMP_Storage__.BorderColor.Get();
            this.BorderColor = tmp_2;
          }
          if (other.__VCL_TMP_Storage__.ButtonColor.IsAssigned())
          {
            var tmp_3 = other.__VCL_TMP_Storage__.ButtonColor.Get();
            this.ButtonColor = tmp_3;
          }
          if (other.__VCL_TMP_Storage__.MouseOverBorderColor.IsAssigned())
          {
            var tmp_4 = other.__VCL_TMP_Storage__.MouseOverBorderColor.Get();
            this.MouseOverBorderColor = tmp_4;
          }
          if (other.__VCL_TMP_Storage__.MouseOverButtonColor.IsAssigned())
          {
            var tmp_5 = other.__VCL_TMP_Storage__.MouseOverButtonColor.Get();
            this.MouseOverButtonColor = tmp_5;
          }
          if (other.__VCL_TMP_Storage__.MouseDownBorderColor.IsAssigned())
          {
            var tmp_6 = other.__VCL_TMP_Storage__.MouseDownBorderColor.Get();
            this.MouseDownBorderColor = tmp_6;
          }
          if (other.__VCL_TMP_Storage__.MouseDownButtonColor.IsAssigned())
          {
            var tmp_7 = other.__VCL_TMP_Storage__.MouseDownButtonColor.Get();
            this.MouseDownButtonColor = tmp_7;
          }
          if (other.__VCL_TMP_Storage__.DisabledColor.IsAssigned())
          {
            var tmp_8 = other.__VCL_TMP_Storage__.DisabledColor.Get();
            this.DisabledColor = tmp_8;
          }
          tmp_done = true;
          return;
        }
        // A source with no pending values and no handle leaves this toolbar at its defaults.
        if (!other.Get_Has_Storage())
        {
          if (other.Get_Own_Handle() == 0)
          {
            tmp_done = true;
            return;
          }
        }
        this.Visible = other.Visible;
        this.AutoHide = other.AutoHide;
        var tmp_9 = other.GlyphColor;
        this.GlyphColor = tmp_9;
        var tmp_10 = other.BorderColor;
        this.BorderColor = tmp_10;
        var tmp_11 = other.ButtonColor;
        this.ButtonColor = tmp_11;
        var tmp_12 = other.MouseOverBorderColor;
        this.MouseOverBorderColor = tmp_12;
        var tmp_13 = other.MouseOverButtonColor;
        this.MouseOverButtonColor = tmp_13;
        var tmp_14 = other.MouseDownBorderColor;
        this.MouseDownBorderColor = tmp_14;
        var tmp_15 = other.MouseDownButtonColor;
        this.MouseDownButtonColor = tmp_15;
        var tmp_16 = other.DisabledColor;
        this.DisabledColor = tmp_16;
        tmp_done = true;
      }
      finally
      {
        if (!tmp_done)
        {
          base.Dispose(true);
        }
      }
    }
    public BasicDisplayToolBar(global::Vcl.IVclContainer container, string property_name)
      : base(container, property_name)
    {
      var tmp_done = false;
      try
      {
        // Storage follows the container's mode.
        if (!container.Get_Has_Storage())
        {
          tmp_done = true;
          return;
        }
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        tmp_done = true;
      }
      finally
      {
        if (!tmp_done)
        {
          base.Dispose(true);
        }
      }
    }
    public BasicDisplayToolBar(global::Vcl.IVclContainer container)
      : base(container)
    {
      var tmp_done = false;
      try
      {
        // Storage follows the container's mode.
        if (!container.Get_Has_Storage())
        {
          tmp_done = true;
          return;
        }
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        tmp_done = true;
      }
      finally
      {
        if (!tmp_done)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Always starts in storage mode, since there is no handle yet. Every setting waits until
    /// VCL_PopulateFromStorage applies it.
    /// </summary>
    public BasicDisplayToolBar()
    {
      var tmp_done = false;
      try
      {
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        tmp_done = true;
      }
      finally
      {
        if (!tmp_done)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Holds one value per property, each of which records whether it was assigned. Only assigned
    /// entries are applied or copied.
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
