/*
 * Wraps a native link between two display channels behind designer-visible properties (brush, two
 * channel indices, width, link mode) that work with or without a native object. Each readable
 * value comes from a pending temporary storage if one exists, otherwise from the native handle,
 * otherwise from a fixed default. Each setter writes into that storage while no native handle
 * exists or storage is still pending, and writes straight to the native object only once storage
 * is gone and a handle is present.
 */
namespace Ixvotix
{
namespace PlotLab
{
[System.ComponentModel.Description( "Link between two cursors." )]
[System.ComponentModel.ToolboxItem( false )]
public partial class DisplayChannelLink : OptionalDisplayCollectionItem
{
	/// <summary>
	/// Get returns the current wrapper field and performs no native lookup.
	/// </summary>
	[System.ComponentModel.Editor( typeof( Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.Description( "Specifies the Brush to be used for the channel link." )]
    public Ixvotix.SignalLab.DisplayBrush Brush
	{
		get
		{
			return __m_VCL_Brush;
		}

		set
		{
			// The old brush wrapper is detached from this item's children before being replaced,
			// so only one brush child is registered at a time.
			Remove_VCL_Child( __m_VCL_Brush );
			// The new wrapper is bound to this item under the property name "Brush" and is built
			// from the assigned value rather than keeping a reference to it.
			__m_VCL_Brush = new Ixvotix.SignalLab.DisplayBrush( this, "Brush", value );
		}
	}

/// <summary>
/// Specifies the index of the first channel of the link.
/// </summary>
	[System.ComponentModel.Editor( typeof( Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.Description( "Specifies the index of the first channel of the link." )]
    public int FirstChannelIndex
	{
		get
		{
			// Pending storage takes priority over the native object, so a value set before the
			// handle exists is what callers read back.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.FirstChannelIndex.Get();

			// A zero own handle means no native object exists yet.
			if( Get_Own_Handle() != 0 )
                return Native.TSLDisplayChannelLink.GetFirstChannelIndex( Get_Own_Handle() );

			// With neither storage nor handle, the index reads as 0.
			return 0;
		}

		set
		{
            // Creating storage on first write with no handle means the value is kept until storage
            // is later applied to a native object.
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// Storage can also exist while a handle is present (for example after the storage is
			// populated), and writes still go to storage in that case.
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.FirstChannelIndex.Set( value );
				return;
			}

            // Reached only when there is no storage and the own handle is nonzero.
            Native.TSLDisplayChannelLink.SetFirstChannelIndex( Get_Own_Handle(), value );
		}
	}

/// <summary>
/// Specifies the index of the second channel of the link.
/// </summary>
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Editor( typeof( Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.Description( "Specifies the index of the second channel of the link." )]
    public int SecondChannelIndex
	{
		get
		{
			// Same storage, handle, then 0 fallback order as FirstChannelIndex.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.SecondChannelIndex.Get();

			if( Get_Own_Handle() != 0 )
                return Native.TSLDisplayChannelLink.GetSecondChannelIndex( Get_Own_Handle() );

			return 0;
		}

		set
		{
            if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.SecondChannelIndex.Set( value );
				return;
			}

            Native.TSLDisplayChannelLink.SetSecondChannelIndex( Get_Own_Handle(), value );
		}
	}

/// <summary>
/// Specifies the Width of the channel link.
/// </summary>
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.DefaultValue( 5 )]
    [System.ComponentModel.Editor( typeof( Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Description( "Specifies the Width of the channel link." )]
    public int Width
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Width.Get();

			// The handle check uses the own handle, but the value is read by property name through
			// the VCL handle.
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );

			// Matches the DefaultValue(5) attribute, so an unset link with no native object reads
			// as width 5.
			return 5;
		}

		set
		{
            if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Width.Set( value );
				return;
			}

			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", value );
		}
	}

/// <summary>
/// Specifies the channel link mode to be used for the channel link.
/// </summary>
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Editor( typeof( Design.PlotLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Description( "Specifies the channel link mode to be used for the channel link." )]
    [System.ComponentModel.DefaultValue( ScopeChannelLinkMode.Normal )]
    [System.ComponentModel.Browsable( true )]
    public ScopeChannelLinkMode ChannelLinkMode
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.ChannelLinkMode.Get();

			// Unlike the other getters there is no handle check or default here; without storage
			// the value is always read through the VCL handle and cast to the enum.
			return (ScopeChannelLinkMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ChannelLinkMode" );
		}
		set
		{
            if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.ChannelLinkMode.Set( value );
				return;
			}

			// The enum is passed to the native side as its integer value.
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ChannelLinkMode", (int)value );
		}

	}

/// <summary>
/// The channel link is created by the user from inside the component dialog.
/// </summary>
	[System.ComponentModel.Description( "The channel link is created by the user from inside the component dialog." )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public bool IsDynamic
	{
        [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
        get
        {
            // Read-only and read directly from the native object with no storage fallback, so it
            // is hidden from the designer and not serialized.
            return Native.TSLDisplayChannelLink.GetVC_IsDynamic( Get_Own_Handle() );
        }
    }

/// <summary>
/// Contains the Binary Data associated with this object
/// </summary>
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Browsable( false )]
    public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}

		set
		{
			// The data is stored as given, and only a non-null value is told that this item owns
			// it.
			fBinaryData = value;
			if( fBinaryData != null )
				fBinaryData.SetOwner( this );
		}
	}
}
}
}
