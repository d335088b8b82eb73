/*
 * Connects native event callbacks and native properties to .NET types. Each underscored wrapper
 * class keeps one .NET delegate in mCallBack, set through AddReff, and passes the handle and event
 * name to its base. Its Delegate override takes the native arguments, packs them into an EventArgs
 * object and invokes the stored delegate with mOwner as sender. It then copies any writable result
 * back into the ref parameters. DisplayCollectionItem keeps Name and Tag either in a temporary
 * storage object or on the native object reached through its handle, and VCL_PopulateStorage and
 * VCL_PopulateFromStorage move values between the two; DisplayCollection is the generic collection
 * base for such items.
 */
using System;
using System.Reflection;
using Ixvotix.PlotLab.Native.SLScope;
using Vcl.Native;

#pragma warning disable 169, 660, 661, 659, 649

using Vcl;

using Ixvotix;




namespace Ixvotix
{
namespace PlotLab
{
namespace Native
{
namespace SLScope
{
	#region MarkerClickEventBase
	/// <summary>
	/// Adapts the native marker-click callback to a MarkerClickEvent delegate; the wrapper classes
	/// below repeat the same AddReff, RemoveReff and CheckReff pattern, each with its own argument
	/// mapping.
	/// </summary>
	public class _MarkerClickEvent_ : _MarkerClickEventBase_
	{

		/// <summary>
		/// Set by AddReff and replaced by RemoveReff; Delegate invokes it with no null check, so a
		/// delegate must be stored before the first native call arrives.
		/// </summary>
		protected Ixvotix.PlotLab.MarkerClickEvent mCallBack;


		public _MarkerClickEvent_(object aOwner) : base(aOwner)
		{
		}

		/// <summary>
		/// P1 is not read. P2 and P3 become ChannelIndex and MarkerIndex, P4 the clicked value and
		/// P5 the starting Handled; after the handler returns its Handled is written back, so a
		/// handler that sets Handled = true reports true in P5.
		/// </summary>
		public override void Delegate ( int P1, int P2, int P3, Ixvotix.PlotLab.RealPoint P4, ref bool P5)
		{
			Ixvotix.PlotLab.MarkerClickEventArgs args = new Ixvotix.PlotLab.MarkerClickEventArgs(P2, P3, P4, P5);
			mCallBack(mOwner, args);

			P5 = args.Handled;
		}


		public void AddReff(int aHandle, string aEventName, Ixvotix.PlotLab.MarkerClickEvent aDelegate)
		{
			// Overwrites any earlier delegate instead of combining with it, so afterwards the
			// stored value is exactly aDelegate.
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, Ixvotix.PlotLab.MarkerClickEvent aDelegate)
		{
			// A null delegate means no handlers remain, so the base registration for this handle
			// and event name is cleared; otherwise the remaining delegate replaces mCallBack and
			// the registration is kept. On the null path mCallBack itself is not reset.
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, Ixvotix.PlotLab.MarkerClickEvent aDelegate)
		{
			// Only a non-null delegate with at least one target is re-registered: the base
			// registration is cleared first, then AddReff stores the delegate and registers again.
			// A null delegate leaves both the registration and mCallBack unchanged.
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion

	#region EventHandlerBase
	/// <summary>
	/// Adapts a native notification with no payload to a plain System.EventHandler.
	/// </summary>
	public class _EventHandler_ : _EventHandlerBase_
	{

		protected System.EventHandler mCallBack;


		public _EventHandler_(object aOwner) : base(aOwner)
		{
		}

		/// <summary>
		/// Ignores P1 and raises the handler with a new, empty EventArgs; no value flows back to
		/// the native side.
		/// </summary>
		public override void Delegate ( int P1)
		{
			mCallBack( mOwner, new System.EventArgs());
		}


		public void AddReff(int aHandle, string aEventName, System.EventHandler aDelegate)
		{
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, System.EventHandler aDelegate)
		{
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, System.EventHandler aDelegate)
		{
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion

	#region SampleDrawEventBase
	/// <summary>
	/// Adapts the per-sample draw callback, the only wrapper with two values returned to the
	/// caller.
	/// </summary>
	public class _SampleDrawEvent_ : _SampleDrawEventBase_
	{

		protected Ixvotix.PlotLab.SampleDrawEvent mCallBack;


		public _SampleDrawEvent_(object aOwner) : base(aOwner)
		{
		}

		/// <summary>
		/// P2 and P3 become XValue and YValue, P4 Canvas, P5 Highlighted and P6 DefaultDraw. Canvas
		/// and DefaultDraw are copied back to their ref parameters after the handler runs; for
		/// example, a handler that sets DefaultDraw = false returns false in P6.
		/// </summary>
		public override void Delegate ( int P1, double P2, double P3, ref int P4, bool P5, ref bool P6)
		{
			Ixvotix.PlotLab.SampleDrawEventArgs args = new Ixvotix.PlotLab.SampleDrawEventArgs(P2, P3, P4, P5, P6);
			mCallBack(mOwner, args);

			P4 = args.Canvas;
			P6 = args.DefaultDraw;
		}


		public void AddReff(int aHandle, string aEventName, Ixvotix.PlotLab.SampleDrawEvent aDelegate)
		{
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, Ixvotix.PlotLab.SampleDrawEvent aDelegate)
		{
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, Ixvotix.PlotLab.SampleDrawEvent aDelegate)
		{
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion

	#region ChannelClickEventBase
	/// <summary>
	/// Adapts the channel-click callback, which reports a sample range rather than a single marker.
	/// </summary>
	public class _ChannelClickEvent_ : _ChannelClickEventBase_
	{

		protected Ixvotix.PlotLab.ChannelClickEvent mCallBack;


		public _ChannelClickEvent_(object aOwner) : base(aOwner)
		{
		}

		/// <summary>
		/// P2, P3 and P4 map to ChannelIndex, BeginSampleIndex and EndSampleIndex, P5 to
		/// ClickedValue and P6 to the starting Handled, which is the only value copied back.
		/// </summary>
		public override void Delegate ( int P1, int P2, int P3, int P4, Ixvotix.PlotLab.RealPoint P5, ref bool P6)
		{
			Ixvotix.PlotLab.ChannelClickEventArgs args = new Ixvotix.PlotLab.ChannelClickEventArgs(P2, P3, P4, P5, P6);
			mCallBack(mOwner, args);

			P6 = args.Handled;
		}


		public void AddReff(int aHandle, string aEventName, Ixvotix.PlotLab.ChannelClickEvent aDelegate)
		{
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, Ixvotix.PlotLab.ChannelClickEvent aDelegate)
		{
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, Ixvotix.PlotLab.ChannelClickEvent aDelegate)
		{
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion

	#region DataToolTipEventBase
	/// <summary>
	/// Adapts the data tooltip callback; the handler can replace the tooltip text.
	/// </summary>
	public class _DataToolTipEvent_ : _DataToolTipEventBase_
	{

		protected Ixvotix.PlotLab.DataToolTipEvent mCallBack;


		public _DataToolTipEvent_(object aOwner) : base(aOwner)
		{
		}

		/// <summary>
		/// P4 is taken by ref, so the handler's Text goes back to the native caller.
		/// </summary>
		public override void Delegate ( int P1, System.Drawing.Point P2, Ixvotix.PlotLab.RealPoint P3, ref string P4)
		{
			// The args start with P4 as Text, so a handler that leaves Text alone hands back the
			// original string; P2 and P3 become MousePoint and DataPoint.
			Ixvotix.PlotLab.DataToolTipEventArgs args = new Ixvotix.PlotLab.DataToolTipEventArgs(P2, P3, P4);
			mCallBack(mOwner, args);

			P4 = args.Text;
		}


		public void AddReff(int aHandle, string aEventName, Ixvotix.PlotLab.DataToolTipEvent aDelegate)
		{
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, Ixvotix.PlotLab.DataToolTipEvent aDelegate)
		{
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, Ixvotix.PlotLab.DataToolTipEvent aDelegate)
		{
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion

	#region KeyEventHandlerBase
	/// <summary>
	/// Adapts the native key callback to a Windows Forms KeyEventHandler.
	/// </summary>
	public class _KeyEventHandler_ : _KeyEventHandlerBase_
	{

		protected System.Windows.Forms.KeyEventHandler mCallBack;


		public _KeyEventHandler_(object aOwner) : base(aOwner)
		{
		}

		public override void Delegate ( int P1, ref ushort P2, byte P3)
		{
			// The ushort widens to int and IntToKeys casts it directly, so 65 becomes Keys.A. P3
			// is not read, and although P2 is by ref, nothing from the args is written back to it.
			mCallBack( mOwner, new System.Windows.Forms.KeyEventArgs( PlotLab.Native.NETHelpers.HelperFunctions.IntToKeys(P2) ));
		}


		public void AddReff(int aHandle, string aEventName, System.Windows.Forms.KeyEventHandler aDelegate)
		{
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, System.Windows.Forms.KeyEventHandler aDelegate)
		{
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, System.Windows.Forms.KeyEventHandler aDelegate)
		{
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion

	#region KeyPressEventHandlerBase
	/// <summary>
	/// Adapts the native key-press callback to a Windows Forms KeyPressEventHandler.
	/// </summary>
	public class _KeyPressEventHandler_ : _KeyPressEventHandlerBase_
	{

		protected System.Windows.Forms.KeyPressEventHandler mCallBack;


		public _KeyPressEventHandler_(object aOwner) : base(aOwner)
		{
		}

		public override void Delegate ( int P1, ref sbyte P2)
		{
			// The signed byte is cast to char: 65 gives 'A', while -128 to -1 wrap to U+FF80 to
			// U+FFFF under the default unchecked conversion. Changes the handler makes to KeyChar
			// are not written back to P2.
			mCallBack( mOwner, new System.Windows.Forms.KeyPressEventArgs( (char)P2 ));
		}


		public void AddReff(int aHandle, string aEventName, System.Windows.Forms.KeyPressEventHandler aDelegate)
		{
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, System.Windows.Forms.KeyPressEventHandler aDelegate)
		{
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, System.Windows.Forms.KeyPressEventHandler aDelegate)
		{
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion

	#region MouseMoveEventHandlerBase
	/// <summary>
	/// Adapts the mouse-move callback to a Windows Forms MouseEventHandler.
	/// </summary>
	public class _MouseMoveEventHandler_ : _MouseMoveEventHandlerBase_
	{

		protected System.Windows.Forms.MouseEventHandler mCallBack;


		public _MouseMoveEventHandler_(object aOwner) : base(aOwner)
		{
		}

		public override void Delegate ( int P1, byte P2, int P3, int P4)
		{
			// Buttons is always None, and clicks and delta are fixed at 1; P2 is not read, and P3
			// and P4 become the X and Y coordinates.
			mCallBack( mOwner, new System.Windows.Forms.MouseEventArgs( System.Windows.Forms.MouseButtons.None, 1, P3, P4, 1 ));
		}


		public void AddReff(int aHandle, string aEventName, System.Windows.Forms.MouseEventHandler aDelegate)
		{
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, System.Windows.Forms.MouseEventHandler aDelegate)
		{
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, System.Windows.Forms.MouseEventHandler aDelegate)
		{
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion

	#region _OverChannelEvent_Base
	/// <summary>
	/// Adapts the callback raised while the pointer is over a channel.
	/// </summary>
	public class _OverChannelEvent_ : _OverChannelEventBase_
	{

		protected Ixvotix.PlotLab.OverChannelEvent mCallBack;


		public _OverChannelEvent_(object aOwner) : base(aOwner)
		{
		}

		/// <summary>
		/// P2, P3 and P4 give the channel and sample range and P5 the value; there is no ref
		/// parameter, so nothing returns to the caller.
		/// </summary>
		public override void Delegate ( int P1, int P2, int P3, int P4, Ixvotix.PlotLab.RealPoint P5)
		{
			mCallBack(mOwner, new Ixvotix.PlotLab.OverChannelEventArgs(P2, P3, P4, P5));

		}


		public void AddReff(int aHandle, string aEventName, Ixvotix.PlotLab.OverChannelEvent aDelegate)
		{
			mCallBack = aDelegate;
			base.AddReffInt(aHandle, aEventName);
		}

		public void RemoveReff(int aHandle, string aEventName, Ixvotix.PlotLab.OverChannelEvent aDelegate)
		{
			if( aDelegate == null )
				base.ClearReff(aHandle, aEventName);
			else
				mCallBack = aDelegate;
		}

		public void CheckReff(int aHandle, string aEventName, Ixvotix.PlotLab.OverChannelEvent aDelegate)
		{
			if((aDelegate != null) && ( aDelegate.GetInvocationList().Length != 0 ))
			{
				ClearReff(aHandle, aEventName);
				AddReff(aHandle, aEventName, aDelegate);
			}
		}
	}
	#endregion
}
}
}
}
namespace Ixvotix
{
namespace PlotLab
{
	#region SampleDrawEventArgs
	/// <summary>
	/// Only Canvas and DefaultDraw have setters, matching the two values _SampleDrawEvent_ copies
	/// back to the native caller.
	/// </summary>
	public class SampleDrawEventArgs : System.EventArgs
	{
		double _m_XValue;
		double _m_YValue;
		int _m_Canvas;
		bool _m_Highlighted;
		bool _m_DefaultDraw;


		public double XValue { get { return _m_XValue; } }
		public double YValue { get { return _m_YValue; } }
		public int Canvas
		{
			get
			{
				return _m_Canvas;
			}

			set
			{
				_m_Canvas = value;
			}
		}
		public bool Highlighted { get { return _m_Highlighted; } }
		public bool DefaultDraw
		{
			get
			{
				return _m_DefaultDraw;
			}

			set
			{
				_m_DefaultDraw = value;
			}
		}

		public SampleDrawEventArgs(double _a_XValue, double _a_YValue, int _a_Canvas, bool _a_Highlighted, bool _a_DefaultDraw)
		{
			_m_XValue = _a_XValue;
			_m_YValue = _a_YValue;
			_m_Canvas = _a_Canvas;
			_m_Highlighted = _a_Highlighted;
			_m_DefaultDraw = _a_DefaultDraw;
		}
	}
	#endregion

	#region ChannelClickEventArgs
	/// <summary>
	/// Handled is the only settable member; _ChannelClickEvent_ returns it to the native caller.
	/// </summary>
	public class ChannelClickEventArgs : System.EventArgs
	{
		int _m_ChannelIndex;
		int _m_BeginSampleIndex;
		int _m_EndSampleIndex;
		PlotLab.RealPoint _m_ClickedValue;
		bool _m_Handled;


		public int ChannelIndex { get { return _m_ChannelIndex; } }
		public int BeginSampleIndex { get { return _m_BeginSampleIndex; } }
		public int EndSampleIndex { get { return _m_EndSampleIndex; } }
		public PlotLab.RealPoint ClickedValue { get { return _m_ClickedValue; } }
		public bool Handled
		{
			get
			{
				return _m_Handled;
			}

			set
			{
				_m_Handled = value;
			}
		}

		public ChannelClickEventArgs(int _a_ChannelIndex, int _a_BeginSampleIndex, int _a_EndSampleIndex, PlotLab.RealPoint _a_ClickedValue, bool _a_Handled)
		{
			_m_ChannelIndex = _a_ChannelIndex;
			_m_BeginSampleIndex = _a_BeginSampleIndex;
			_m_EndSampleIndex = _a_EndSampleIndex;
			_m_ClickedValue = _a_ClickedValue;
			_m_Handled = _a_Handled;
		}
	}
	#endregion

	#region MarkerClickEventArgs
	/// <summary>
	/// Handled is the only settable member; _MarkerClickEvent_ returns it to the native caller.
	/// </summary>
	public class MarkerClickEventArgs : System.EventArgs
	{
		int _m_ChannelIndex;
		int _m_MarkerIndex;
		PlotLab.RealPoint _m_ClickedValue;
		bool _m_Handled;


		public int ChannelIndex { get { return _m_ChannelIndex; } }
		public int MarkerIndex { get { return _m_MarkerIndex; } }
		public PlotLab.RealPoint ClickedValue { get { return _m_ClickedValue; } }
		public bool Handled
		{
			get
			{
				return _m_Handled;
			}

			set
			{
				_m_Handled = value;
			}
		}

		public MarkerClickEventArgs(int _a_ChannelIndex, int _a_MarkerIndex, PlotLab.RealPoint _a_ClickedValue, bool _a_Handled)
		{
			_m_ChannelIndex = _a_ChannelIndex;
			_m_MarkerIndex = _a_MarkerIndex;
			_m_ClickedValue = _a_ClickedValue;
			_m_Handled = _a_Handled;
		}
	}
	#endregion

	#region OverChannelEventArgs
	/// <summary>
	/// Fully read-only, because _OverChannelEvent_ returns no result.
	/// </summary>
	public class OverChannelEventArgs : System.EventArgs
	{
		int _m_ChannelIndex;
		int _m_BeginSampleIndex;
		int _m_EndSampleIndex;
		PlotLab.RealPoint _m_ClickedValue;


		public int ChannelIndex { get { return _m_ChannelIndex; } }
		public int BeginSampleIndex { get { return _m_BeginSampleIndex; } }
		public int EndSampleIndex { get { return _m_EndSampleIndex; } }
		public PlotLab.RealPoint ClickedValue { get { return _m_ClickedValue; } }

		public OverChannelEventArgs(int _a_ChannelIndex, int _a_BeginSampleIndex, int _a_EndSampleIndex, PlotLab.RealPoint _a_ClickedValue)
		{
			_m_ChannelIndex = _a_ChannelIndex;
			_m_BeginSampleIndex = _a_BeginSampleIndex;
			_m_EndSampleIndex = _a_EndSampleIndex;
			_m_ClickedValue = _a_ClickedValue;
		}
	}
	#endregion

	#region DataToolTipEventArgs
	/// <summary>
	/// Tooltip data. Text is writable, and a change goes back to the native caller as the tip's text.
	/// </summary>
	public class DataToolTipEventArgs : System.EventArgs
	{
		System.Drawing.Point _m_MousePoint;
		PlotLab.RealPoint _m_DataPoint;
		string _m_Text;


		public System.Drawing.Point MousePoint { get { return _m_MousePoint; } }
		public PlotLab.RealPoint DataPoint { get { return _m_DataPoint; } }
		public string Text
		{
			get
			{
				return _m_Text;
			}

			set
			{
				_m_Text = value;
			}
		}

		public DataToolTipEventArgs(System.Drawing.Point _a_MousePoint, PlotLab.RealPoint _a_DataPoint, string _a_Text)
		{
			_m_MousePoint = _a_MousePoint;
			_m_DataPoint = _a_DataPoint;
			_m_Text = _a_Text;
		}
	}
	#endregion

	#region DisplayCollectionItemBase
	/// <summary>
	/// Keeps Name and Tag in __VCL_TMP_Storage__ when storage exists, and otherwise reads and
	/// writes them as native properties through Get_VCL_Handle. A non-null storage takes precedence
	/// in both getters and setters, even when a handle exists.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Basic display collection item type.")]
	public class DisplayCollectionItem : Vcl.VclCollectionItem
	{


		/// <summary>
		/// Each slot tracks through IsAssigned whether a value was set, so copying code transfers
		/// only values that were actually assigned.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{

			public Vcl.VclTmpStorage< string > Name;
			public Vcl.VclTmpStorage< int > Tag;


			public __T_VCL_TMP_STORAGE__()
			{
			}
		}

		/// <summary>
		/// Null means properties go to the native object; non-null means they are buffered here.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		public override void VCLUpdate()
		{
			base.VCLUpdate();
		}

		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null ) ? true : false;
		}

		public override void VCL_PopulateStorage ( bool InvalidateHandle)
		{
			// Storage is created only once, so a second call keeps the values already buffered.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				// With a handle, the current values are snapshotted first. The getters read native
				// properties here only because the new storage is not yet in the field; assigning
				// the field earlier would make them read the empty storage.
				if( Get_Own_Handle() != 0 )
				{
					storage.Name.Set( this.Name );
					storage.Tag.Set( this.Tag );
				}

				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Values are flushed only when both a handle and storage exist; the base method is
			// called either way.
			if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null )) 
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before the assignments so the setters, seeing a handle and
				// no storage, write to the native object instead of back into the storage being
				// drained.
				__VCL_TMP_Storage__ = null;

				// Unassigned slots are skipped, leaving the native values as they were.
				if( storage.Name.IsAssigned() ) 
				{
					this.Name = storage.Name.Get() ;
				}
				if( storage.Tag.IsAssigned() ) 
				{
					this.Tag = storage.Tag.Get() ;
				}
				// The drained storage is disposed only if it implements IDisposable.
				System.IDisposable disposable = storage as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Specifies the name of the item.")]
		public string Name
		{
			get
			{
				// Reads storage first, then the native property, and falls back to an empty string
				// when there is neither.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Name.Get() ;
				else if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetStringProperty(Get_VCL_Handle(), "Name");
				else
					return "";
			}

			set
			{
				// Without a handle, a set creates storage on demand so the value is kept until
				// VCL_PopulateFromStorage can push it.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Name.Set( value );
				else Vcl.Native.Access.VCL_SetStringProperty(Get_VCL_Handle(), "Name", value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Stores an general purpose integer value as part of an item")]
		public int Tag
		{
			get
			{
				// Same lookup order as Name; 0 is returned when there is no storage and no handle.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Tag.Get() ;
				else if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Tag");
				else
					return 0;
			}

			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Tag.Set( value );
				else Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Tag", value);
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// The field is nulled in finally, so Get_Has_Storage reports false even if Dispose
			// throws.
			if( __VCL_TMP_Storage__ != null )
			{
				try
				{
					System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
					if( disposable != null )
						disposable.Dispose();
				}
				finally
				{
					__VCL_TMP_Storage__ = null;
				}
			}

			base.VCL_DestroyIntStorge();
		}

		public DisplayCollectionItem( int handle ) : base ( handle )
		{
		}

		public DisplayCollectionItem ( Vcl.IVclContainer container, int handle, DisplayCollectionItem other ) : base ( container, handle, other )
		{
			// InitSuccessful is set before every normal exit; if anything throws, the finally
			// block disposes the partly built item through the base before the exception
			// propagates.
			bool InitSuccessful = false;
			try
			{
				// The new item buffers its values when its container does.
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( other == null )
				{
					InitSuccessful = true;
					return;
				}

				// A buffered source is copied slot by slot, assigned values only; the setters
				// place them in this item's storage if it has one, else on its native object.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Name.IsAssigned() )
					{
						Name = other.__VCL_TMP_Storage__.Name.Get();
					}
					if( other.__VCL_TMP_Storage__.Tag.IsAssigned() )
					{
						Tag = other.__VCL_TMP_Storage__.Tag.Get();
					}
					InitSuccessful = true;
					return;
				}
				else if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					// The source has neither storage nor its own handle, so there are no values to
					// copy.
					InitSuccessful = true;
					return;
				}
				// Here the source's getters read its native properties.
				Name = other.Name;
				Tag = other.Tag;

				InitSuccessful = true;
			}
			finally
			{
				if( !InitSuccessful )
					base.Dispose( true );
			}
		}

		public DisplayCollectionItem ( Vcl.IVclContainer container, int handle ) : base ( container, handle )
		{
			bool InitSuccessful = false;
			try
			{

				// Storage is created only when the container has storage; otherwise the item works
				// directly on the native object.
				if( !container.Get_Has_Storage() )
				{
					InitSuccessful = true;
					return;
				}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				InitSuccessful = true;
			}
			finally
			{
				if( !InitSuccessful )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Same copy logic as the handle-based copy constructor, with the item located by property
		/// name instead of handle.
		/// </summary>
		public DisplayCollectionItem ( Vcl.IVclContainer container, string property_name, DisplayCollectionItem other ) : base ( container, property_name, other )
		{
			bool InitSuccessful = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( other == null )
				{
					InitSuccessful = true;
					return;
				}

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Name.IsAssigned() )
					{
						Name = other.__VCL_TMP_Storage__.Name.Get();
					}
					if( other.__VCL_TMP_Storage__.Tag.IsAssigned() )
					{
						Tag = other.__VCL_TMP_Storage__.Tag.Get();
					}
					InitSuccessful = true;
					return;
				}
				else if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					InitSuccessful = true;
					return;
				}
				Name = other.Name;
				Tag = other.Tag;

				InitSuccessful = true;
			}
			finally
			{
				if( !InitSuccessful )
					base.Dispose( true );
			}
		}

		public DisplayCollectionItem ( Vcl.IVclContainer container, string property_name ) : base ( container, property_name )
		{
			bool InitSuccessful = false;
			try
			{

				if( !container.Get_Has_Storage() )
				{
					InitSuccessful = true;
					return;
				}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				InitSuccessful = true;
			}
			finally
			{
				if( !InitSuccessful )
					base.Dispose( true );
			}
		}

		public DisplayCollectionItem ( Vcl.IVclContainer container ) : base ( container )
		{
			bool InitSuccessful = false;
			try
			{

				if( !container.Get_Has_Storage() )
				{
					InitSuccessful = true;
					return;
				}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				InitSuccessful = true;
			}
			finally
			{
				if( !InitSuccessful )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// With no container or handle, the item always starts with storage, so values set now are
		/// buffered.
		/// </summary>
		public DisplayCollectionItem  ( )
		{
			bool InitSuccessful = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				InitSuccessful = true;
			}
			finally
			{
				if( !InitSuccessful )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Does nothing once the item is disposed. The storage is disposed if it implements
		/// IDisposable, but the field itself stays set.
		/// </summary>
		void DestroyTempStorage()
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}
		}

		/// <summary>
		/// On explicit disposal, base.Dispose(true) runs in finally so the base is torn down even
		/// if storage disposal throws; the finalizer path does not touch the storage.
		/// </summary>
		override protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				try 
				{
					DestroyTempStorage();
				} finally {
					base.Dispose( true );
				}
			}
			else
				base.Dispose(false);
		}
	}
	#endregion

	#region DisplayCollection
	/// <summary>
	/// Abstract generic base for collections of VclCollectionItem types; DefaultMember marks Item
	/// as the default member, and each constructor only forwards to the matching base constructor.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	public abstract class DisplayCollection<_TMP_TYPE_> : Vcl.VclCollectionProperty<_TMP_TYPE_> where _TMP_TYPE_ : Vcl.VclCollectionItem
	{

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		public DisplayCollection ()
		{
		}

		public DisplayCollection ( Vcl.IVclContainer container ) : base ( container )
		{
		}

		public DisplayCollection ( Vcl.IVclContainer container, string property_name ) : base ( container, property_name )
		{
		}

		public DisplayCollection ( Vcl.IVclContainer container, string property_name, DisplayCollection<_TMP_TYPE_> other ) : base ( container, property_name, other )
		{
		}

		public DisplayCollection ( Vcl.IVclContainer container, int handle ) : base ( container, handle )
		{
		}

		public DisplayCollection ( Vcl.IVclContainer container, int handle, DisplayCollection<_TMP_TYPE_> other ) : base ( container, handle, other )
		{
		}

		public DisplayCollection ( int handle ) : base ( handle )
		{
		}
	}
	#endregion
}
}
