/*
 * Keeps a title's Text and Font either in a native object reached through a handle or, while
 * buffering, in a temporary storage object. Text reads and writes go to the storage when it
 * exists, else to the native "Text" property when the instance owns a handle, and reads otherwise
 * return an empty string. VCL_PopulateStorage copies the live text into a new storage, and
 * VCL_PopulateFromStorage writes buffered text back once a handle exists and drops the storage.
 * The constructors create storage when their container has storage and can copy Text and Font from
 * another instance. On failure each constructor disposes the base and rethrows.
 */
using System;

namespace Ixvotix.PlotLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( @"Visual Title of a display class." )]
	public class DisplayTitle : OptionalView
	{
		/// <summary>
		/// Holds pending property values, and Text.IsAssigned tells a value that was set apart from
		/// one that never was.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<string>	Text;

			public __T_VCL_TMP_STORAGE__()
			{
			}

		}

		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		private Vcl.VclFont __m_VCL_Font;

		/// <summary>
		/// Constructors check this on their container to decide whether a new child starts out
		/// buffering.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				var storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					// The new storage is not assigned to the field yet, so this Text read goes to
					// the native property rather than to the empty storage.
					storage.Text.Set( Text );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			if( (Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) )
			{
				var storage = __VCL_TMP_Storage__;
				// The field is cleared before Text is assigned so that the setter writes to the
				// native property instead of back into the storage.
				__VCL_TMP_Storage__ = null;
				// Unassigned text leaves the native value unchanged.
				if( storage.Text.IsAssigned() )
				{
					Text = storage.Text.Get();
				} // if

                (storage as IDisposable)?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( @"Specifies the font of the title.")]
		[System.ComponentModel.Browsable(true)]
		public Vcl.VclFont Font
		{
			get{ System.IDisposable VCL_Value = __m_VCL_Font; return (Vcl.VclFont)VCL_Value; }
			// Removes the old font child and binds a new font, built from the value, to this
			// instance under the name "Font".
			set{ Remove_VCL_Child(__m_VCL_Font); __m_VCL_Font = new Vcl.VclFont( this, "Font", value ); }
		}

		[System.ComponentModel.Description( @"Specifies the text of the title.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public string Text
		{
			get
			{
				// Buffered text takes priority over the native value whenever storage exists.
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.Text.Get();
				}

				else if( Get_Own_Handle() != 0 )
				{
					return Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "Text" );
				}
				else
					return "";
			}
			set
			{
				// Without a handle or storage there is nowhere to put the value, so storage is
				// created. For example, setting "A" on such an instance buffers it, and the getter
				// then returns "A".
				if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				} // if

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Text.Set( value );
				}

				else
					Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "Text", value );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null ){
                (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
				__VCL_TMP_Storage__ = null;
            }

			// The font releases its own buffered state along with this title.
			__m_VCL_Font.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Never creates storage, so Text reads go to the native property or return an empty
		/// string.
		/// </summary>
		public DisplayTitle(int handle) : base(handle)
		{
			try
			{
				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public DisplayTitle(Vcl.IVclContainer container, int handle, DisplayTitle other) : base(container, handle, other)
		{
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				} // if

				if(other == null)
				{
					__m_VCL_Font = new Vcl.VclFont( this, "Font" );
					return;
				}
				__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font );
				// If the source is buffering, only its assigned text is copied and its native
				// value is not read.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Text.IsAssigned() )
					{
						Text = other.__VCL_TMP_Storage__.Text.Get();
					}

					return;
				}

				// A source with no storage and no handle has no text to copy, since its getter
				// would return an empty string.
				if( !other.Get_Has_Storage() &&  ( other.Get_Own_Handle() == 0 ) )
					return;
				Text = other.Text;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public DisplayTitle(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				} // if

				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		/// <summary>
		/// Follows the handle-based copy constructor, but binds through a property name.
		/// </summary>
		public DisplayTitle(Vcl.IVclContainer container, string property_name, DisplayTitle other) : base(container, property_name, other)
		{
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				} // if

				if(other == null)
				{
					__m_VCL_Font = new Vcl.VclFont( this, "Font" );
					return;
				}
				__m_VCL_Font = new Vcl.VclFont( this, "Font", other.Font );
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Text.IsAssigned() )
					{
						Text = other.__VCL_TMP_Storage__.Text.Get();
					}

					return;
				}

				if( !other.Get_Has_Storage() &&  ( other.Get_Own_Handle() == 0 ) )
					return;
				Text = other.Text;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public DisplayTitle(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				} // if

				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public DisplayTitle(Vcl.IVclContainer container) : base(container)
		{
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				} // if

				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public DisplayTitle()
		{
			try
			{
				// Always starts buffering, whatever the container.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_Font = new Vcl.VclFont( this, "Font" );
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				try
				{
					// A repeated dispose returns here, but the finally block still runs
					// base.Dispose(true).
					if(m_IsDisposed)
						return;
					(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
					// Font is disposed after the buffer. The null-conditional covers a font
					// that was never created.
					__m_VCL_Font?.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
