/*
 * Wraps a native waterfall Y axis and exposes its TicksMode, MinTick and MaxTick settings. While
 * the axis has no native handle of its own, setters buffer values in a temporary storage object;
 * with a handle and no storage, reads and writes go to the native property of the same name.
 * VCL_PopulateStorage snapshots live values into that buffer, and VCL_PopulateFromStorage writes
 * the assigned ones back once a handle exists. Constructors create the buffer when the container
 * has storage and can copy settings from another axis.
 */
using Vcl;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Ixvotix
{
	namespace PlotLab
	{
		[System.ComponentModel.ToolboxItem( false )]
		[System.ComponentModel.Description("Visual Y Waterfall axis.")]
		public class WaterfallYAxis : BasicDisplayYAxis
		{
			/// <summary>
			/// Holds one slot per buffered property; IsAssigned tells a value that was set apart
			/// from an untouched slot.
			/// </summary>
			class __T_VCL_TMP_STORAGE__
			{
				public Vcl.VclTmpStorage<DisplayAxisTicksMode>				TicksMode;
				public Vcl.VclTmpStorage<double>							MinTick;
				public Vcl.VclTmpStorage<double>							MaxTick;
			}
			/// <summary>
			/// Null means properties go straight to the native handle; non-null means every
			/// property read and write uses this buffer instead.
			/// </summary>
			__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

			public override bool Get_Has_Storage()
			{
				return ( __VCL_TMP_Storage__ != null );
			}

			/// <summary>
			/// Creates the buffer only once, so a second call keeps earlier buffered values; with a
			/// live handle it first captures the current native values, otherwise the slots stay
			/// unassigned.
			/// </summary>
			public override void VCL_PopulateStorage( bool InvalidateHandle )
			{
				if( __VCL_TMP_Storage__ == null )
				{
					var storage = new __T_VCL_TMP_STORAGE__();
					if( Get_Own_Handle() != 0 )
					{
						storage.TicksMode.Set( TicksMode );
						storage.MinTick.Set( MinTick );
						storage.MaxTick.Set( MaxTick );
					}
					__VCL_TMP_Storage__ = storage;
				}

				base.VCL_PopulateStorage( InvalidateHandle );
			}

			/// <summary>
			/// Needs both a handle and a buffer, otherwise nothing is written back; the field is
			/// cleared before the setters run so they write to the native object instead of into
			/// the buffer again.
			/// </summary>
			public override void VCL_PopulateFromStorage()
			{
				if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
				{
					var storage = __VCL_TMP_Storage__;
					__VCL_TMP_Storage__ = null;

					// Only assigned slots are written, so properties never set keep their native
					// values.
					if( storage.TicksMode.IsAssigned() )
						TicksMode = storage.TicksMode.Get();

					if( storage.MinTick.IsAssigned() )
						MinTick = storage.MinTick.Get();

					if( storage.MaxTick.IsAssigned() )
						MaxTick = storage.MaxTick.Get();

					if( storage is IDisposable disposable )
						disposable.Dispose();
				}

				base.VCL_PopulateFromStorage();
			}


			[System.ComponentModel.Description("Specifies how the values for the ticks will be calculated.")]
			[System.ComponentModel.DefaultValue(DisplayAxisTicksMode.Automatic)]
			[System.ComponentModel.Browsable (true)]
			[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
			[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]

			public DisplayAxisTicksMode TicksMode
			{
				get
				{
					// A buffer takes precedence over the native object for reads.
					if( __VCL_TMP_Storage__ != null )
						return __VCL_TMP_Storage__.TicksMode.Get();

					return (DisplayAxisTicksMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "TicksMode" );
				}
				set
				{
					// With no own handle there is nothing native to write to, so a buffer is
					// created to keep the value until VCL_PopulateFromStorage.
					if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					if( __VCL_TMP_Storage__ != null )
						__VCL_TMP_Storage__.TicksMode.Set( value );

					else
						Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "TicksMode", (int)value );
				}
			}

			[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
			[System.ComponentModel.Browsable (true)]
			[System.ComponentModel.Description ("Specifies the Min Tick of the axis.")]
			[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]

			public double MinTick
			{
				get
				{
					double result;

					// Falls back to the native value when there is a handle, and to 0 when there
					// is neither handle nor buffer.
					if( __VCL_TMP_Storage__ != null )
						result = __VCL_TMP_Storage__.MinTick.Get();

					else if( Get_Own_Handle() != 0 )
						result = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "MinTick" );

					else
						result = 0;
							
					return result;
				}

				set
				{
					// Same buffering rule as TicksMode: no handle and no buffer creates one so the
					// value is kept.
					if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					if( __VCL_TMP_Storage__ != null )
						__VCL_TMP_Storage__.MinTick.Set( value );
							
					else
						Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "MinTick", value );
				}
			}

			[System.ComponentModel.Browsable (true)]
			[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
			[System.ComponentModel.Description ("Specifies the Max Tick of the axis.")]
			[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]

			public double MaxTick
			{
				get
				{
					double result;

					// Same lookup order as MinTick: buffer, then native handle, then 0.
					if( __VCL_TMP_Storage__ != null )
						result = __VCL_TMP_Storage__.MaxTick.Get();

					else if( Get_Own_Handle() != 0 )
						result = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "MaxTick" );

					else
						result = 0;
							
					return result;
				}

				set
				{
					// Same buffering rule as the other setters.
					if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					if( __VCL_TMP_Storage__ != null )
						__VCL_TMP_Storage__.MaxTick.Set( value );
							
					else
						Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "MaxTick", value );
				}
			}

			[System.ComponentModel.Browsable (false)]
			[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]

			public override VclBinaryData InternalData
			{
				get
				{
					return fBinaryData;
				}

				// Registers this axis as owner of the assigned binary data; a null value is stored
				// without that call.
				set
				{
					fBinaryData = value;
					if( fBinaryData != null )
						fBinaryData.SetOwner( this );
				}
			}

			/// <summary>
			/// Asks the native axis for its label text using this axis's own handle.
			/// </summary>
			public virtual string GetAxisLabelText()
			{
				return Ixvotix.PlotLab.Native.TSLWaterfallYAxis.GetAxisLabelText( Get_Own_Handle() );
			}

			/// <summary>
			/// Disposes and drops the buffer, so any buffered values not yet written back are
			/// discarded, then lets the base class clean up its own storage.
			/// </summary>
			public override void VCL_DestroyIntStorge()
			{
				if( __VCL_TMP_Storage__ != null )
				{
					if( __VCL_TMP_Storage__ is IDisposable disposable )
						disposable.Dispose();

					__VCL_TMP_Storage__ = null;
				}

				base.VCL_DestroyIntStorge();
			}

			#region Constructor

			public WaterfallYAxis( int handle ) : base( handle )
			{
			}

			/// <summary>
			/// Copies another axis: buffered slots of the other axis are copied only if assigned,
			/// otherwise live values are read when the other axis has storage or a handle. The
			/// values go through this axis's setters, so they land in its buffer or native object,
			/// and the same InternalData reference is then reassigned to this axis as owner.
			/// </summary>
			public WaterfallYAxis( IVclContainer container, int handle, WaterfallYAxis other ) : base( container, handle, other )
			{
                // Stays true only if an exception escapes, so the finally block disposes the
                // partly built base object.
                bool _InConstructor_ = true;
                try
				{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( other == null )
				{
					_InConstructor_ = false;
					return;
				}

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.TicksMode.IsAssigned() )
						TicksMode = other.__VCL_TMP_Storage__.TicksMode.Get();

					if( other.__VCL_TMP_Storage__.MinTick.IsAssigned() )
						MinTick = other.__VCL_TMP_Storage__.MinTick.Get();

					if( other.__VCL_TMP_Storage__.MaxTick.IsAssigned() )
						MaxTick = other.__VCL_TMP_Storage__.MaxTick.Get();

				}
				else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
				{
					TicksMode = other.TicksMode;
					MinTick = other.MinTick;
					MaxTick = other.MaxTick;
				}
				InternalData = other.InternalData;
				_InConstructor_ = false;
				}
				finally
				{
					if( _InConstructor_ )
						base.Dispose( true );
				}
			}

			/// <summary>
			/// Creates a buffer only when the container itself keeps storage; otherwise properties
			/// go straight to the native handle.
			/// </summary>
			public WaterfallYAxis( IVclContainer container, int handle ) : base( container, handle )
			{
                bool _InConstructor_ = true;
                try
				{
				if( !container.Get_Has_Storage() )
				{
					_InConstructor_ = false;
					return;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				_InConstructor_ = false;
				}
				finally
				{
					if( _InConstructor_ )
						base.Dispose( true );
				}
			}

			/// <summary>
			/// Same copying rules as the handle-based copy constructor, but the axis is located by
			/// property name.
			/// </summary>
			public WaterfallYAxis( IVclContainer container, string property_name, WaterfallYAxis other ) : base( container, property_name, other )
			{
                bool _InConstructor_ = true;
                try
				{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( other == null )
				{
					_InConstructor_ = false;
					return;
				}

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.TicksMode.IsAssigned() )
						TicksMode = other.__VCL_TMP_Storage__.TicksMode.Get();

					if( other.__VCL_TMP_Storage__.MinTick.IsAssigned() )
						MinTick = other.__VCL_TMP_Storage__.MinTick.Get();

					if( other.__VCL_TMP_Storage__.MaxTick.IsAssigned() )
						MaxTick = other.__VCL_TMP_Storage__.MaxTick.Get();

				}
				else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
				{
					TicksMode = other.TicksMode;
					MinTick = other.MinTick;
					MaxTick = other.MaxTick;
				}
				InternalData = other.InternalData;
				_InConstructor_ = false;
				}
				finally
				{
					if( _InConstructor_ )
						base.Dispose( true );
				}
			}

			/// <summary>
			/// Buffers only when the container keeps storage, as with the handle-based constructor.
			/// </summary>
			public WaterfallYAxis( IVclContainer container, string property_name ) : base( container, property_name )
			{
                bool _InConstructor_ = true;
                try
				{
				if( !container.Get_Has_Storage() )
				{
					_InConstructor_ = false;
					return;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				_InConstructor_ = false;
				}
				finally
				{
					if( _InConstructor_ )
						base.Dispose( true );
				}
			}

			/// <summary>
			/// Buffers only when the container keeps storage.
			/// </summary>
			public WaterfallYAxis( IVclContainer container ) : base( container )
			{
                bool _InConstructor_ = true;
                try
				{
				if( !container.Get_Has_Storage() )
				{
					_InConstructor_ = false;
					return;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				_InConstructor_ = false;
				}
				finally
				{
					if( _InConstructor_ )
						base.Dispose( true );
				}
			}

			/// <summary>
			/// Always starts with a buffer, so settings made before a handle exists are kept.
			/// </summary>
			public WaterfallYAxis()
			{
                bool _InConstructor_ = true;
                try
				{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				_InConstructor_ = false;
				}
				finally
				{
					if( _InConstructor_ )
						base.Dispose( true );
				}
			}

			/// <summary>
			/// Skipped after disposal; disposes the buffer if it is disposable but leaves the field
			/// set.
			/// </summary>
			void _Destroy_VCL_TMP_Storage_()
			{
				if( m_IsDisposed )
					return;

				if( __VCL_TMP_Storage__ != null )
				{
					if( __VCL_TMP_Storage__ is IDisposable disposable )
						disposable.Dispose();
				}
			}

			/// <summary>
			/// When disposing, the base is disposed even if releasing the buffer throws; the
			/// finalizer path leaves the buffer alone.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					try
					{
						_Destroy_VCL_TMP_Storage_();
					}
					finally
					{
						base.Dispose( true );
					}
				}
				else
					base.Dispose( false );
			}
			#endregion
		}
	}
}
