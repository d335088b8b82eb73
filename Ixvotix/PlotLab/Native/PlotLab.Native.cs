/*
 * Static forwarders over the native PlotLab functions, one class per native component type, where
 * each method passes its h and arguments straight to the Vcl.Native.PlotLab function named
 * Class_Method and returns that result unchanged. None of these classes has a field, so no state
 * is held between calls and each call acts only on what the given h selects on the native side.
 * Buffer overloads pass the buffer's Data member, not the buffer object, and the trailing bool
 * parameters pick the separate native overloads that take them. Each class also carries an empty
 * _LoagVCLLibrary_ method.
 */
using System;

namespace Ixvotix.PlotLab.Native
{
	/// <summary>
	/// Channel data feeding and inspection, with overloads for a single point, an X and Y point,
	/// and Real or Integer buffers, each with and without the trailing ASeparate flag.
	/// </summary>
	public class TSLChannelData
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Without ASeparate the native overload that lacks the flag is called, so whatever it does
		/// in that case is decided on the native side, not here.
		/// </summary>
		public static void AddYPoint( int h, double AValue ) { Vcl.Native.PlotLab.TSLChannelData_AddYPoint( h, AValue ); }
		public static void AddXYPoint( int h, double XValue, double YValue ) { Vcl.Native.PlotLab.TSLChannelData_AddXYPoint( h, XValue, YValue ); }
		/// <summary>
		/// ABuffer.Data is read before the native call, so a null ABuffer throws
		/// NullReferenceException in managed code and the native function is never reached.
		/// </summary>
		public static void AddYData( int h, Ixvotix.SignalLab.RealBuffer ABuffer ) { Vcl.Native.PlotLab.TSLChannelData_AddYData( h, ABuffer.Data ); }
		/// <summary>
		/// XBuffer.Data is evaluated before YBuffer.Data, by C# left-to-right order; nothing here
		/// compares the two lengths, so any mismatch is left to the native function.
		/// </summary>
		public static void AddXYData( int h, Ixvotix.SignalLab.RealBuffer XBuffer, Ixvotix.SignalLab.RealBuffer YBuffer ) { Vcl.Native.PlotLab.TSLChannelData_AddXYData( h, XBuffer.Data, YBuffer.Data ); }
		/// <summary>
		/// Same as the Real overload, but the Integer buffer's Data selects the native overload for
		/// its element type.
		/// </summary>
		public static void AddYData( int h, Ixvotix.SignalLab.IntegerBuffer ABuffer ) { Vcl.Native.PlotLab.TSLChannelData_AddYData( h, ABuffer.Data ); }
		public static void AddXYData( int h, Ixvotix.SignalLab.IntegerBuffer XBuffer, Ixvotix.SignalLab.IntegerBuffer YBuffer ) { Vcl.Native.PlotLab.TSLChannelData_AddXYData( h, XBuffer.Data, YBuffer.Data ); }
		/// <summary>
		/// The ASeparate value is passed through unchanged; it is the only difference from the
		/// two-argument overload above.
		/// </summary>
		public static void AddYPoint( int h, double AValue, bool ASeparate ) { Vcl.Native.PlotLab.TSLChannelData_AddYPoint( h, AValue, ASeparate ); }
		public static void AddXYPoint( int h, double XValue, double YValue, bool ASeparate ) { Vcl.Native.PlotLab.TSLChannelData_AddXYPoint( h, XValue, YValue, ASeparate ); }
		public static void AddYData( int h, Ixvotix.SignalLab.RealBuffer ABuffer, bool ASeparate ) { Vcl.Native.PlotLab.TSLChannelData_AddYData( h, ABuffer.Data, ASeparate ); }
		public static void AddXYData( int h, Ixvotix.SignalLab.RealBuffer XBuffer, Ixvotix.SignalLab.RealBuffer YBuffer, bool ASeparate ) { Vcl.Native.PlotLab.TSLChannelData_AddXYData( h, XBuffer.Data, YBuffer.Data, ASeparate ); }
		public static void AddYData( int h, Ixvotix.SignalLab.IntegerBuffer ABuffer, bool ASeparate ) { Vcl.Native.PlotLab.TSLChannelData_AddYData( h, ABuffer.Data, ASeparate ); }
		public static void AddXYData( int h, Ixvotix.SignalLab.IntegerBuffer XBuffer, Ixvotix.SignalLab.IntegerBuffer YBuffer, bool ASeparate ) { Vcl.Native.PlotLab.TSLChannelData_AddXYData( h, XBuffer.Data, YBuffer.Data, ASeparate ); }
		/// <summary>
		/// The Set family calls native functions distinct from the Add family with the same buffer
		/// arguments; the difference in effect lies wholly on the native side.
		/// </summary>
		public static void SetYData( int h, Ixvotix.SignalLab.RealBuffer ABuffer ) { Vcl.Native.PlotLab.TSLChannelData_SetYData( h, ABuffer.Data ); }
		public static void SetXYData( int h, Ixvotix.SignalLab.RealBuffer XBuffer, Ixvotix.SignalLab.RealBuffer YBuffer ) { Vcl.Native.PlotLab.TSLChannelData_SetXYData( h, XBuffer.Data, YBuffer.Data ); }
		public static void SetYData( int h, Ixvotix.SignalLab.IntegerBuffer ABuffer ) { Vcl.Native.PlotLab.TSLChannelData_SetYData( h, ABuffer.Data ); }
		public static void SetXYData( int h, Ixvotix.SignalLab.IntegerBuffer XBuffer, Ixvotix.SignalLab.IntegerBuffer YBuffer ) { Vcl.Native.PlotLab.TSLChannelData_SetXYData( h, XBuffer.Data, YBuffer.Data ); }
		public static void Clear( int h ) { Vcl.Native.PlotLab.TSLChannelData_Clear( h ); }
		/// <summary>
		/// GetSize and GetDrawSize call two different native functions and each returns its int
		/// unchanged, with no adjustment here.
		/// </summary>
		public static int GetSize( int h ) { return Vcl.Native.PlotLab.TSLChannelData_GetSize( h ); }
		public static int GetDrawSize( int h ) { return Vcl.Native.PlotLab.TSLChannelData_GetDrawSize( h ); }
		/// <summary>
		/// The sample rate is a double read and written through separate native getter and setter
		/// functions.
		/// </summary>
		public static double GetSampleRate( int h ) { return Vcl.Native.PlotLab.TSLChannelData_GetSampleRate( h ); }
		public static void SetSampleRate( int h, double value ) { Vcl.Native.PlotLab.TSLChannelData_SetSampleRate( h, value ); }
	}

	/// <summary>
	/// Display-level zoom with optional history, zoom undo and redo, tooltip text, hold state,
	/// refresh requests and output to printer, clipboard, bitmap and files.
	/// </summary>
	public class TSLDataDisplay
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Takes separate X and Y factors; the overload with AValue further down takes one factor
		/// and calls a different native function.
		/// </summary>
		public static void ZoomBy( int h, double XValue, double YValue ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomBy( h, XValue, YValue ); }
		public static void ZoomTo( int h, double XMin, double XMax, double YMin, double YMax ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomTo( h, XMin, XMax, YMin, YMax ); }
		public static void ZoomToData( int h, double XMin, double XMax, double YMin, double YMax ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomToData( h, XMin, XMax, YMin, YMax ); }
		/// <summary>
		/// Same as the three-argument ZoomBy, plus SaveHistory passed unchanged to the native
		/// overload that accepts it.
		/// </summary>
		public static void ZoomBy( int h, double XValue, double YValue, bool SaveHistory ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomBy( h, XValue, YValue, SaveHistory ); }
		public static void ZoomTo( int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomTo( h, XMin, XMax, YMin, YMax, SaveHistory ); }
		public static void ZoomToData( int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomToData( h, XMin, XMax, YMin, YMax, SaveHistory ); }
		/// <summary>
		/// A single AValue goes to the native one-factor overload; no split into X and Y happens
		/// here.
		/// </summary>
		public static void ZoomBy( int h, double AValue ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomBy( h, AValue ); }
		public static void ZoomBy( int h, double AValue, bool SaveHistory ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomBy( h, AValue, SaveHistory ); }
		/// <summary>
		/// ZoomOff, UndoZoom, RedoZoom and ClearZoomUndo take only h and return nothing, so any
		/// failure is visible only through native behaviour.
		/// </summary>
		public static void ZoomOff( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_ZoomOff( h ); }
		public static void UndoZoom( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_UndoZoom( h ); }
		public static void RedoZoom( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_RedoZoom( h ); }
		public static void ClearZoomUndo( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_ClearZoomUndo( h ); }
		/// <summary>
		/// The four GetCan queries return the native bool as is and change no state in this class.
		/// </summary>
		public static bool GetCanUndoZoom( int h ) { return Vcl.Native.PlotLab.TSLDataDisplay_GetCanUndoZoom( h ); }
		public static bool GetCanRedoZoom( int h ) { return Vcl.Native.PlotLab.TSLDataDisplay_GetCanRedoZoom( h ); }
		public static bool GetCanZoomIn( int h ) { return Vcl.Native.PlotLab.TSLDataDisplay_GetCanZoomIn( h ); }
		public static bool GetCanZoomOut( int h ) { return Vcl.Native.PlotLab.TSLDataDisplay_GetCanZoomOut( h ); }
		public static string GetToolTipText( int h ) { return Vcl.Native.PlotLab.TSLDataDisplay_GetToolTipText( h ); }
		public static void SetToolTipText( int h, string AValue ) { Vcl.Native.PlotLab.TSLDataDisplay_SetToolTipText( h, AValue ); }
		/// <summary>
		/// The getter calls the native VC_Hold function while the setter calls SetHold; the two
		/// native names differ.
		/// </summary>
		public static bool GetVC_Hold( int h ) { return Vcl.Native.PlotLab.TSLDataDisplay_GetVC_Hold( h ); }
		public static void SetHold( int h, bool value ) { Vcl.Native.PlotLab.TSLDataDisplay_SetHold( h, value ); }
		/// <summary>
		/// InvalidateRefresh, PostRefresh and RefreshView are three distinct native calls; which
		/// one repaints at once is decided natively.
		/// </summary>
		public static void InvalidateRefresh( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_InvalidateRefresh( h ); }
		public static void PostRefresh( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_PostRefresh( h ); }
		public static void RefreshView( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_RefreshView( h ); }
		public static void Print( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_Print( h ); }
		public static void CopyToClipboard( int h ) { Vcl.Native.PlotLab.TSLDataDisplay_CopyToClipboard( h ); }
		/// <summary>
		/// Returns the Bitmap object produced by the native call; this method keeps no reference to
		/// it.
		/// </summary>
		public static System.Drawing.Bitmap GetAsBitmap( int h ) { return Vcl.Native.PlotLab.TSLDataDisplay_GetAsBitmap( h ); }
		/// <summary>
		/// FileName is passed unchanged; no path or extension check happens here.
		/// </summary>
		public static void SaveToBitmap( int h, string FileName ) { Vcl.Native.PlotLab.TSLDataDisplay_SaveToBitmap( h, FileName ); }
		public static void SaveToJpeg( int h, string FileName ) { Vcl.Native.PlotLab.TSLDataDisplay_SaveToJpeg( h, FileName ); }
	}

	/// <summary>
	/// X-axis zoom taking one factor or an AMin and AMax range, each with and without SaveHistory.
	/// </summary>
	public class TSLBasicScopeXAxis
	{
		public static void _LoagVCLLibrary_() {}
		public static void ZoomBy( int h, double AValue ) { Vcl.Native.PlotLab.TSLBasicScopeXAxis_ZoomBy( h, AValue ); }
		/// <summary>
		/// AMin and AMax go in that order with no check that AMin is below AMax.
		/// </summary>
		public static void ZoomTo( int h, double AMin, double AMax ) { Vcl.Native.PlotLab.TSLBasicScopeXAxis_ZoomTo( h, AMin, AMax ); }
		public static void ZoomToData( int h, double AMin, double AMax ) { Vcl.Native.PlotLab.TSLBasicScopeXAxis_ZoomToData( h, AMin, AMax ); }
		public static void ZoomBy( int h, double AValue, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicScopeXAxis_ZoomBy( h, AValue, SaveHistory ); }
		public static void ZoomTo( int h, double AMin, double AMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicScopeXAxis_ZoomTo( h, AMin, AMax, SaveHistory ); }
		public static void ZoomToData( int h, double AMin, double AMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicScopeXAxis_ZoomToData( h, AMin, AMax, SaveHistory ); }
	}

	/// <summary>
	/// Y-axis counterpart of the X-axis class above, with the same six overloads calling the YAxis
	/// native functions.
	/// </summary>
	public class TSLBasicScopeYAxis
	{
		public static void _LoagVCLLibrary_() {}
		public static void ZoomBy( int h, double AValue ) { Vcl.Native.PlotLab.TSLBasicScopeYAxis_ZoomBy( h, AValue ); }
		public static void ZoomTo( int h, double AMin, double AMax ) { Vcl.Native.PlotLab.TSLBasicScopeYAxis_ZoomTo( h, AMin, AMax ); }
		public static void ZoomToData( int h, double AMin, double AMax ) { Vcl.Native.PlotLab.TSLBasicScopeYAxis_ZoomToData( h, AMin, AMax ); }
		public static void ZoomBy( int h, double AValue, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicScopeYAxis_ZoomBy( h, AValue, SaveHistory ); }
		public static void ZoomTo( int h, double AMin, double AMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicScopeYAxis_ZoomTo( h, AMin, AMax, SaveHistory ); }
		public static void ZoomToData( int h, double AMin, double AMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicScopeYAxis_ZoomToData( h, AMin, AMax, SaveHistory ); }
	}

	/// <summary>
	/// Offers only the SaveHistory forms of ZoomBy, ZoomTo and ZoomToData, plus the refresh
	/// interval.
	/// </summary>
	public class TSLDataChart
	{
		public static void _LoagVCLLibrary_() {}
		public static void ZoomBy( int h, double XValue, double YValue, bool SaveHistory ) { Vcl.Native.PlotLab.TSLDataChart_ZoomBy( h, XValue, YValue, SaveHistory ); }
		public static void ZoomTo( int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLDataChart_ZoomTo( h, XMin, XMax, YMin, YMax, SaveHistory ); }
		public static void ZoomToData( int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLDataChart_ZoomToData( h, XMin, XMax, YMin, YMax, SaveHistory ); }
		/// <summary>
		/// The interval is a uint, so callers holding an int must cast it; a negative int cast
		/// wraps to a large value, for example -1 becomes 4294967295.
		/// </summary>
		public static uint GetRefreshInterval( int h ) { return Vcl.Native.PlotLab.TSLDataChart_GetRefreshInterval( h ); }
		public static void SetRefreshInterval( int h, uint value ) { Vcl.Native.PlotLab.TSLDataChart_SetRefreshInterval( h, value ); }
	}

	/// <summary>
	/// Same zoom and refresh-interval surface as the chart class above, plus Print.
	/// </summary>
	public class TSLBasicWaterfall
	{
		public static void _LoagVCLLibrary_() {}
		public static void ZoomBy( int h, double XValue, double YValue, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicWaterfall_ZoomBy( h, XValue, YValue, SaveHistory ); }
		public static void ZoomTo( int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicWaterfall_ZoomTo( h, XMin, XMax, YMin, YMax, SaveHistory ); }
		public static void ZoomToData( int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory ) { Vcl.Native.PlotLab.TSLBasicWaterfall_ZoomToData( h, XMin, XMax, YMin, YMax, SaveHistory ); }
		public static uint GetRefreshInterval( int h ) { return Vcl.Native.PlotLab.TSLBasicWaterfall_GetRefreshInterval( h ); }
		public static void SetRefreshInterval( int h, uint value ) { Vcl.Native.PlotLab.TSLBasicWaterfall_SetRefreshInterval( h, value ); }
		public static void Print( int h ) { Vcl.Native.PlotLab.TSLBasicWaterfall_Print( h ); }
	}

	/// <summary>
	/// Reads the axis' current minimum and maximum as doubles and sets tick text;
	/// GetVC_AssociatedChannels returns the native int unchanged.
	/// </summary>
	public class TSLDisplayAxis
	{
		public static void _LoagVCLLibrary_() {}
		public static double GetCurrentMax( int h ) { return Vcl.Native.PlotLab.TSLDisplayAxis_GetCurrentMax( h ); }
		public static double GetCurrentMin( int h ) { return Vcl.Native.PlotLab.TSLDisplayAxis_GetCurrentMin( h ); }
		public static int GetVC_AssociatedChannels( int h ) { return Vcl.Native.PlotLab.TSLDisplayAxis_GetVC_AssociatedChannels( h ); }
		public static void SetTickText( int h, string AValue ) { Vcl.Native.PlotLab.TSLDisplayAxis_SetTickText( h, AValue ); }
	}

	/// <summary>
	/// Only exposes the native setter for new tick text; there is no getter in this class.
	/// </summary>
	public class TSLLevelAxis
	{
		public static void _LoagVCLLibrary_() {}
		public static void SetNewTickText( int h, string value ) { Vcl.Native.PlotLab.TSLLevelAxis_SetNewTickText( h, value ); }
	}

	/// <summary>
	/// Returns the native int of the VC_Samples getter unchanged.
	/// </summary>
	public class TSLBasicDisplayXAxis
	{
		public static void _LoagVCLLibrary_() {}
		public static int GetVC_Samples( int h ) { return Vcl.Native.PlotLab.TSLBasicDisplayXAxis_GetVC_Samples( h ); }
	}

	/// <summary>
	/// Getter and setter use the native names GetReversed and SetReversedProp.
	/// </summary>
	public class TSLWaterfallXAxis
	{
		public static void _LoagVCLLibrary_() {}
		public static bool GetReversed( int h ) { return Vcl.Native.PlotLab.TSLWaterfallXAxis_GetReversed( h ); }
		public static void SetReversedProp( int h, bool value ) { Vcl.Native.PlotLab.TSLWaterfallXAxis_SetReversedProp( h, value ); }
	}

	/// <summary>
	/// Read-only access to the axis label text.
	/// </summary>
	public class TSLWaterfallYAxis
	{
		public static void _LoagVCLLibrary_() {}
		public static string GetAxisLabelText( int h ) { return Vcl.Native.PlotLab.TSLWaterfallYAxis_GetAxisLabelText( h ); }
	}

	/// <summary>
	/// Axis index getters and setters, plus lookups returning double arrays of points at a given X
	/// or Y value.
	/// </summary>
	public class TSLDisplayChannel
	{
		public static void _LoagVCLLibrary_() {}
		public static int GetXAxisIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayChannel_GetXAxisIndex( h ); }
		public static void SetXAxisIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayChannel_SetXAxisIndex( h, value ); }
		public static int GetYAxisIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayChannel_GetYAxisIndex( h ); }
		public static void SetYAxisIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayChannel_SetYAxisIndex( h, value ); }
		/// <summary>
		/// The returned array is the one the native call produces; this method neither copies nor
		/// checks it for null.
		/// </summary>
		public static double[] GetXPointsAtValue( int h, double YValue ) { return Vcl.Native.PlotLab.TSLDisplayChannel_GetXPointsAtValue( h, YValue ); }
		public static double[] GetYPointsAtValue( int h, double XValue ) { return Vcl.Native.PlotLab.TSLDisplayChannel_GetYPointsAtValue( h, XValue ); }
	}

	/// <summary>
	/// Cursor axis indexes plus VC_CursorLinks and VC_IsDynamic queries.
	/// </summary>
	public class TSLDisplayCursor
	{
		public static void _LoagVCLLibrary_() {}
		public static int GetXAxisIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursor_GetXAxisIndex( h ); }
		public static void SetXAxisIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayCursor_SetXAxisIndex( h, value ); }
		public static int GetYAxisIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursor_GetYAxisIndex( h ); }
		public static void SetYAxisIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayCursor_SetYAxisIndex( h, value ); }
		public static int GetVC_CursorLinks( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursor_GetVC_CursorLinks( h ); }
		public static bool GetVC_IsDynamic( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursor_GetVC_IsDynamic( h ); }
	}

	/// <summary>
	/// Begin and end cursor indexes of a cursor link, plus the VC_IsDynamic query.
	/// </summary>
	public class TSLDisplayCursorLink
	{
		public static void _LoagVCLLibrary_() {}
		public static bool GetVC_IsDynamic( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursorLink_GetVC_IsDynamic( h ); }
		public static int GetBeginCursorIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursorLink_GetBeginCursorIndex( h ); }
		public static void SetBeginCursorIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayCursorLink_SetBeginCursorIndex( h, value ); }
		public static int GetEndCursorIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursorLink_GetEndCursorIndex( h ); }
		public static void SetEndCursorIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayCursorLink_SetEndCursorIndex( h, value ); }
	}

	/// <summary>
	/// First and second channel indexes of a channel link, plus the VC_IsDynamic query.
	/// </summary>
	public class TSLDisplayChannelLink
	{
		public static void _LoagVCLLibrary_() {}
		public static bool GetVC_IsDynamic( int h ) { return Vcl.Native.PlotLab.TSLDisplayChannelLink_GetVC_IsDynamic( h ); }
		public static int GetFirstChannelIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayChannelLink_GetFirstChannelIndex( h ); }
		public static void SetFirstChannelIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayChannelLink_SetFirstChannelIndex( h, value ); }
		public static int GetSecondChannelIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayChannelLink_GetSecondChannelIndex( h ); }
		public static void SetSecondChannelIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayChannelLink_SetSecondChannelIndex( h, value ); }
	}

	/// <summary>
	/// Only the VC_IsDynamic query is exposed for zones.
	/// </summary>
	public class TSLBasicDisplayZone
	{
		public static void _LoagVCLLibrary_() {}
		public static bool GetVC_IsDynamic( int h ) { return Vcl.Native.PlotLab.TSLBasicDisplayZone_GetVC_IsDynamic( h ); }
	}

	/// <summary>
	/// Get and set of the channel index of a cursor-channel link.
	/// </summary>
	public class TSLDisplayCursorChannelLink
	{
		public static void _LoagVCLLibrary_() {}
		public static int GetChannelIndex( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursorChannelLink_GetChannelIndex( h ); }
		public static void SetChannelIndex( int h, int value ) { Vcl.Native.PlotLab.TSLDisplayCursorChannelLink_SetChannelIndex( h, value ); }
	}

	/// <summary>
	/// Get and set of the marker's group index.
	/// </summary>
	public class TSLScopeChannelMarker
	{
		public static void _LoagVCLLibrary_() {}
		public static int GetGroupIndex( int h ) { return Vcl.Native.PlotLab.TSLScopeChannelMarker_GetGroupIndex( h ); }
		public static void SetGroupIndex( int h, int value ) { Vcl.Native.PlotLab.TSLScopeChannelMarker_SetGroupIndex( h, value ); }
	}

	/// <summary>
	/// X and Y of the cursor position as doubles, each with its own native getter and setter.
	/// </summary>
	public class TSLDisplayCursorPosition
	{
		public static void _LoagVCLLibrary_() {}
		public static double GetX( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursorPosition_GetX( h ); }
		public static void SetX( int h, double value ) { Vcl.Native.PlotLab.TSLDisplayCursorPosition_SetX( h, value ); }
		public static double GetY( int h ) { return Vcl.Native.PlotLab.TSLDisplayCursorPosition_GetY( h ); }
		public static void SetY( int h, double value ) { Vcl.Native.PlotLab.TSLDisplayCursorPosition_SetY( h, value ); }
	}

	/// <summary>
	/// Returns the native int from GetLevelLabel unchanged.
	/// </summary>
	public class TSLDisplayLevelView
	{
		public static void _LoagVCLLibrary_() {}
		public static int GetLevelLabel( int h ) { return Vcl.Native.PlotLab.TSLDisplayLevelView_GetLevelLabel( h ); }
	}

	/// <summary>
	/// Four read-only int geometry getters for height, left, top and width.
	/// </summary>
	public class TSLDisplayView
	{
		public static void _LoagVCLLibrary_() {}
		public static int GetHeightProp( int h ) { return Vcl.Native.PlotLab.TSLDisplayView_GetHeightProp( h ); }
		public static int GetLeftProp( int h ) { return Vcl.Native.PlotLab.TSLDisplayView_GetLeftProp( h ); }
		public static int GetTopProp( int h ) { return Vcl.Native.PlotLab.TSLDisplayView_GetTopProp( h ); }
		public static int GetWidthProp( int h ) { return Vcl.Native.PlotLab.TSLDisplayView_GetWidthProp( h ); }
	}

	/// <summary>
	/// Current zoom bounds as doubles and whether a zoom is active.
	/// </summary>
	public class TSLDisplayZoom
	{
		public static void _LoagVCLLibrary_() {}
		public static double GetXMax( int h ) { return Vcl.Native.PlotLab.TSLDisplayZoom_GetXMax( h ); }
		public static double GetXMin( int h ) { return Vcl.Native.PlotLab.TSLDisplayZoom_GetXMin( h ); }
		public static double GetYMax( int h ) { return Vcl.Native.PlotLab.TSLDisplayZoom_GetYMax( h ); }
		public static double GetYMin( int h ) { return Vcl.Native.PlotLab.TSLDisplayZoom_GetYMin( h ); }
		public static bool GetIsZoomed( int h ) { return Vcl.Native.PlotLab.TSLDisplayZoom_GetIsZoomed( h ); }
	}

	/// <summary>
	/// Scope-level coordinate lookup, printing and label text.
	/// </summary>
	public class TSLScope
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// X and Y are int pixel positions; the bool result and both out values come straight from
		/// the native call.
		/// </summary>
		public static bool GetAxisValueAt( int h, int X, int Y, out double AxisX, out double AxisY ) { return Vcl.Native.PlotLab.TSLScope_GetAxisValueAt( h, X, Y, out AxisX, out AxisY ); }
		public static void Print( int h ) { Vcl.Native.PlotLab.TSLScope_Print( h ); }
		public static void SetLabelText( int h, string AValue ) { Vcl.Native.PlotLab.TSLScope_SetLabelText( h, AValue ); }
	}

	/// <summary>
	/// Both methods return the native int result; the group index is passed unchanged.
	/// </summary>
	public class TSLScopeChannelMarkers
	{
		public static void _LoagVCLLibrary_() {}
		public static int AddMarkerAt( int h, int AMarkerGroupIndex, double XValue ) { return Vcl.Native.PlotLab.TSLScopeChannelMarkers_AddMarkerAt( h, AMarkerGroupIndex, XValue ); }
		public static int AddMarkerAtCurrentPos( int h, int AMarkerGroupIndex ) { return Vcl.Native.PlotLab.TSLScopeChannelMarkers_AddMarkerAtCurrentPos( h, AMarkerGroupIndex ); }
	}

	/// <summary>
	/// Clears a marker group through its own native function.
	/// </summary>
	public class TSLScopeMarkerGroup
	{
		public static void _LoagVCLLibrary_() {}
		public static void Clear( int h ) { Vcl.Native.PlotLab.TSLScopeMarkerGroup_Clear( h ); }
	}

	/// <summary>
	/// Waterfall rows from Real or Integer buffers, with row replacement at a uint AIndex,
	/// clearing, a two-dimensional read and the sample rate.
	/// </summary>
	public class TSLBasicWaterfallData
	{
		public static void _LoagVCLLibrary_() {}
		public static void AddData( int h, Ixvotix.SignalLab.RealBuffer ABuffer ) { Vcl.Native.PlotLab.TSLBasicWaterfallData_AddData( h, ABuffer.Data ); }
		/// <summary>
		/// AIndex is a uint, so a negative index cannot be passed without a cast; a bounds check,
		/// if any, is native.
		/// </summary>
		public static void SetData( int h, uint AIndex, Ixvotix.SignalLab.RealBuffer ABuffer ) { Vcl.Native.PlotLab.TSLBasicWaterfallData_SetData( h, AIndex, ABuffer.Data ); }
		public static void AddData( int h, Ixvotix.SignalLab.IntegerBuffer ABuffer ) { Vcl.Native.PlotLab.TSLBasicWaterfallData_AddData( h, ABuffer.Data ); }
		public static void SetData( int h, uint AIndex, Ixvotix.SignalLab.IntegerBuffer ABuffer ) { Vcl.Native.PlotLab.TSLBasicWaterfallData_SetData( h, AIndex, ABuffer.Data ); }
		public static void Clear( int h ) { Vcl.Native.PlotLab.TSLBasicWaterfallData_Clear( h ); }
		/// <summary>
		/// Returns the rectangular double array produced natively, unchanged.
		/// </summary>
		public static double[,] GetData( int h ) { return Vcl.Native.PlotLab.TSLBasicWaterfallData_GetData( h ); }
		public static double GetSampleRateProp( int h ) { return Vcl.Native.PlotLab.TSLBasicWaterfallData_GetSampleRateProp( h ); }
		public static void SetSampleRateProp( int h, double value ) { Vcl.Native.PlotLab.TSLBasicWaterfallData_SetSampleRateProp( h, value ); }
	}

	/// <summary>
	/// Only a native Clear is exposed for this data type.
	/// </summary>
	public class TSLWaterfallData
	{
		public static void _LoagVCLLibrary_() {}
		public static void Clear( int h ) { Vcl.Native.PlotLab.TSLWaterfallData_Clear( h ); }
	}

	/// <summary>
	/// GetValueAt takes int X and Y while GetValueAtScale takes doubles, and each calls its own
	/// native function.
	/// </summary>
	public class TSLWaterfallDataView
	{
		public static void _LoagVCLLibrary_() {}
		public static double GetValueAt( int h, int X, int Y ) { return Vcl.Native.PlotLab.TSLWaterfallDataView_GetValueAt( h, X, Y ); }
		public static double GetValueAtScale( int h, double X, double Y ) { return Vcl.Native.PlotLab.TSLWaterfallDataView_GetValueAtScale( h, X, Y ); }
	}

	/// <summary>
	/// Clears the markers of every group through one native call.
	/// </summary>
	public class TSLWaterfallMarkerGroups
	{
		public static void _LoagVCLLibrary_() {}
		public static void ClearAllMarkers( int h ) { Vcl.Native.PlotLab.TSLWaterfallMarkerGroups_ClearAllMarkers( h ); }
	}

	/// <summary>
	/// This class and the two that follow hold nothing but the empty _LoagVCLLibrary_ method.
	/// </summary>
	public class TSLScopeLayer
	{
		public static void _LoagVCLLibrary_() {}
	}

	public class TSLExternalScopeElement
	{
		public static void _LoagVCLLibrary_() {}
	}

	public class TSLExternalScopeMatrixLayer
	{
		public static void _LoagVCLLibrary_() {}
	}

}
