/*
 * Holds the temporary per-property storage and the brush wrapper that the public properties in the
 * partial class read and write, and manages the handoff between them. Populating storage snapshots
 * live native values into it, and populating from storage detaches it and replays only the
 * assigned values onto the native object. Constructors create storage when the container has
 * storage (the parameterless one always does), build a brush wrapper, and in the copy forms
 * replicate another link's values. Disposal releases storage and the brush before the base class.
 */
namespace Ixvotix
{
namespace PlotLab
{
public partial class DisplayChannelLink
{
	/// <summary>
	/// One slot per storable property; IsAssigned on a slot tells later replay whether that
	/// property was ever set.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<int> FirstChannelIndex = new Vcl.VclTmpStorage<int>();
		public Vcl.VclTmpStorage<int> SecondChannelIndex = new Vcl.VclTmpStorage<int>();
		public Vcl.VclTmpStorage<int> Width = new Vcl.VclTmpStorage<int>();
		public Vcl.VclTmpStorage<ScopeChannelLinkMode> ChannelLinkMode = new Vcl.VclTmpStorage<ScopeChannelLinkMode>();
	};

	/// <summary>
	/// Null means properties go to or come from the native object; non-null means reads and writes
	/// are redirected here.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	private SignalLab.DisplayBrush __m_VCL_Brush = null;

	public override void VCLUpdate()
	{
		base.VCLUpdate();

		// The brush wrapper is rebuilt after the base update so it is bound to this item's current
		// native state.
		Remove_VCL_Child( __m_VCL_Brush );
        __m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush" );
	}

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    public override bool Get_Has_Storage() { return ( __VCL_TMP_Storage__ != null ) ? true : false; }

    /// <summary>
    /// InvalidateHandle is only passed on to the base class here.
    /// </summary>
    public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ LStorage = new __T_VCL_TMP_STORAGE__();
			// Values are read through the getters while the field is still null, so they come from
			// the native object rather than from the new empty storage.
			if( Get_Own_Handle() != 0 )
			{
				LStorage.FirstChannelIndex.Set( FirstChannelIndex );
				LStorage.SecondChannelIndex.Set( SecondChannelIndex );
				LStorage.Width.Set( Width );
				LStorage.ChannelLinkMode.Set( ChannelLinkMode );
			}

			// Assigned only after it is filled; assigning earlier would make the getters above
			// read from the empty storage.
			__VCL_TMP_Storage__ = LStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}
    
    public override void VCL_PopulateFromStorage()
	{
		// Nothing is replayed unless there is both a native object to receive values and storage
		// to supply them.
		if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			__T_VCL_TMP_STORAGE__ LStorage = __VCL_TMP_Storage__;
			// Clearing the field before replay makes the setters below take the native path
			// instead of writing back into storage.
			__VCL_TMP_Storage__ = null;
			// Only assigned slots are applied, so native values for never-set properties are left
			// untouched.
			if( LStorage.FirstChannelIndex.IsAssigned() )
				FirstChannelIndex = LStorage.FirstChannelIndex.Get();
			if( LStorage.SecondChannelIndex.IsAssigned() )
				SecondChannelIndex = LStorage.SecondChannelIndex.Get();
			if( LStorage.Width.IsAssigned() )
				Width = LStorage.Width.Get();
			if( LStorage.ChannelLinkMode.IsAssigned() )
				ChannelLinkMode = LStorage.ChannelLinkMode.Get();
				
			if( LStorage is System.IDisposable )
				( (System.IDisposable)LStorage ).Dispose();
		}

		base.VCL_PopulateFromStorage();
	}

    public override void VCL_DestroyIntStorge()
	{
		// Discards pending values without applying them to the native object.
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable )
				( (System.IDisposable)__VCL_TMP_Storage__ ).Dispose();
            __VCL_TMP_Storage__ = null;
		}

		// The brush wrapper's own storage is discarded as well.
		__m_VCL_Brush.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	public DisplayChannelLink( int handle ) : base( handle )
	{
		// OK stays false if brush creation throws, and the finally block then disposes the base
		// object so a half-built item is not left alive.
		bool OK = false;
		try
		{
            __m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush" );
			OK = true;
		}

		finally
		{
			if( !OK )
				base.Dispose( true );
		}
	}

	public DisplayChannelLink( Vcl.IVclContainer container, int handle, DisplayChannelLink other ) : base( container, handle, other )
	{
		bool OK = false;
		try
		{
			// An item created inside a container that holds storage also starts with storage, so
			// its values are deferred too.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				__m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush" );
				OK = true;
				return;
			}

            // The brush is built from the other link's brush, not shared with it.
            __m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush", other.Brush );
			
			// When the other link has pending storage, only its assigned values are copied, so its
			// unset properties keep this item's defaults.
			if( other.__VCL_TMP_Storage__ != null )
			{

				if( other.__VCL_TMP_Storage__.FirstChannelIndex.IsAssigned() )
					FirstChannelIndex = other.__VCL_TMP_Storage__.FirstChannelIndex.Get();
				if( other.__VCL_TMP_Storage__.SecondChannelIndex.IsAssigned() )
					SecondChannelIndex = other.__VCL_TMP_Storage__.SecondChannelIndex.Get();
				if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
					Width = other.__VCL_TMP_Storage__.Width.Get();
				if( other.__VCL_TMP_Storage__.ChannelLinkMode.IsAssigned() )
					ChannelLinkMode = other.__VCL_TMP_Storage__.ChannelLinkMode.Get();
			}

			else if(( other.Get_Has_Storage() ) || ( other.Get_Own_Handle() != 0 ))
            {
                // These assignments go through this item's setters, so they land in storage or on
                // the native object depending on this item's own state.
                FirstChannelIndex = other.FirstChannelIndex;
                SecondChannelIndex = other.SecondChannelIndex;
                Width = other.Width;
                ChannelLinkMode = other.ChannelLinkMode;
            }

			// Binary data is copied by reference and re-owned by this item through the
			// InternalData setter.
			InternalData = other.InternalData;

			OK = true;
		}

		finally
		{
			if( !OK )
				base.Dispose( true );
		}
	}

	public DisplayChannelLink( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		bool OK = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            __m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush" );

			OK = true;
		}

		finally
		{
			if( !OK )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Same copy logic as the handle-based copy constructor, but the item is located by property
	/// name in the container.
	/// </summary>
	public DisplayChannelLink( Vcl.IVclContainer container, string property_name, DisplayChannelLink other ) : base( container, property_name, other )
	{
		bool OK = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				__m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush" );
				OK = true;
				return;
			}

            __m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush", other.Brush );
			
			if( other.__VCL_TMP_Storage__ != null )
			{

				if( other.__VCL_TMP_Storage__.FirstChannelIndex.IsAssigned() )
					FirstChannelIndex = other.__VCL_TMP_Storage__.FirstChannelIndex.Get();
				if( other.__VCL_TMP_Storage__.SecondChannelIndex.IsAssigned() )
					SecondChannelIndex = other.__VCL_TMP_Storage__.SecondChannelIndex.Get();
				if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
					Width = other.__VCL_TMP_Storage__.Width.Get();
				if( other.__VCL_TMP_Storage__.ChannelLinkMode.IsAssigned() )
					ChannelLinkMode = other.__VCL_TMP_Storage__.ChannelLinkMode.Get();
			}

			else if(( other.Get_Has_Storage() ) || ( other.Get_Own_Handle() != 0 ))
            {
                FirstChannelIndex = other.FirstChannelIndex;
                SecondChannelIndex = other.SecondChannelIndex;
                Width = other.Width;
                ChannelLinkMode = other.ChannelLinkMode;
            }

			InternalData = other.InternalData;

			OK = true;
		}

		finally
		{
			if( !OK )
				base.Dispose( true );
		}
	}

	public DisplayChannelLink( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool OK = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            __m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush" );

			OK = true;
		}

		finally
		{
			if( !OK )
				base.Dispose( true );
		}
	}

	public DisplayChannelLink( Vcl.IVclContainer container ) : base( container )
	{
		bool OK = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            __m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush" );

			OK = true;
		}

		finally
		{
			if( !OK )
				base.Dispose( true );
		}
	}

	public DisplayChannelLink()
	{
		bool OK = false;
		try
		{
            // Storage is always created here, so every value set on a link made this way is held
            // until storage is applied to a native object.
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            __m_VCL_Brush = new SignalLab.DisplayBrush( this, "Brush" );
            
            OK = true;
		}

		finally
		{
			if( !OK )
				base.Dispose( true );
		}
	}

	private void ReleaseResources()
	{
		// Returning early on an already disposed item keeps the storage and brush from being
		// released twice.
		if( m_IsDisposed )
			return;

        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is System.IDisposable )
                ( (System.IDisposable)__VCL_TMP_Storage__ ).Dispose();
        }

		// The brush is checked for null because a constructor may have failed before creating it.
		if( __m_VCL_Brush != null )
			__m_VCL_Brush.Dispose();
	}

    protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
	{
		if( disposing )
		{
			try
			{
                ReleaseResources();
			}

			finally
			{
				// Base disposal runs in finally, so it still happens if releasing storage or the
				// brush throws.
				base.Dispose( true );
			}
		}

		else
			base.Dispose( false );
	}
}
}
}
