// Stand-in for the native PlotLab library: the functions that the import classes
// Ixvotix.PlotLab.Native.TSLxxx call, working on the objects of the table in Vcl.Native.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vcl.Native
{
    /// <summary>The rows of a waterfall's data, oldest first.</summary>
    public class WaterfallDataStore
    {
        public readonly List<double[]> Rows = new List<double[]>();
        public double SampleRate = 1;
    }

    public static partial class PlotLab
    {
        /// <summary>The object of a handle; for handle 0 an object outside the table, so that writes go nowhere.</summary>
        static NativeObject O(int h) { return Access.Get(h) ?? new NativeObject(); }

        static ChannelDataStore Store(int h) { return O(h).Ext<ChannelDataStore>(); }

        static NativeObject ScopeOf(NativeObject o) { return o.Owner("TSLScope") ?? o.Owner("TSLScopeLayer"); }

        /// <summary>The SizeLimit of the scope that owns the channel data (0: no limit).</summary>
        static uint SizeLimit(int h)
        {
            var s = ScopeOf(O(h));
            return s == null ? 0 : s.Get<uint>("SizeLimit");
        }

        static double[] ToReal(int[] a) { return Array.ConvertAll(a, x => (double)x); }

        static void AddY(int h, double[] y) { Store(h).AddY(y, SizeLimit(h)); O(h).Changed(); }
        static void AddXY(int h, double[] x, double[] y) { Store(h).AddXY(x, y, SizeLimit(h)); O(h).Changed(); }

        static void ZoomAxisTo(NativeObject axis, double min, double max)
        {
            axis.Set("Min", Math.Min(min, max));
            axis.Set("Max", Math.Max(min, max));
        }

        /// <summary>Narrows (factor above 1) or widens the axis range around its middle.</summary>
        static void ZoomAxisBy(NativeObject axis, double factor)
        {
            if (factor == 0)
                return;
            double min = axis.Get<double>("Min"), max = axis.Get<double>("Max");
            double mid = (min + max) / 2, half = (max - min) / 2 / factor;
            ZoomAxisTo(axis, mid - half, mid + half);
        }

        /// <summary>The values where the channel's line crosses a value: Y values at an X (atX), else X values at a Y.</summary>
        static double[] PointsAt(ChannelDataStore d, double value, bool atX)
        {
            var r = new List<double>();
            for (int i = 0; i + 1 < d.Size; ++i)
            {
                double x0 = d.HasX ? d.X[i] : i / d.SampleRate, x1 = d.HasX ? d.X[i + 1] : (i + 1) / d.SampleRate;
                double a0 = atX ? x0 : d.Y[i], a1 = atX ? x1 : d.Y[i + 1];
                double b0 = atX ? d.Y[i] : x0, b1 = atX ? d.Y[i + 1] : x1;
                if ((value - a0) * (value - a1) > 0 || (a0 == a1 && value != a0))
                    continue;
                r.Add(a0 == a1 ? b0 : b0 + (b1 - b0) * (value - a0) / (a1 - a0));
            }
            return r.ToArray();
        }

        /// <summary>The value of the waterfall that owns the view: row Y, sample X.</summary>
        static double WaterfallValue(NativeObject view, int x, int y)
        {
            var w = view.Parent ?? view;
            var rows = w.Child("Data").Ext<WaterfallDataStore>().Rows;
            if (y < 0 || y >= rows.Count || x < 0 || x >= rows[y].Length)
                return 0;
            return rows[y][x];
        }

        public static void TSLChannelData_AddYPoint(int h, double AValue) { AddY(h, new[] { AValue }); }
        public static void TSLChannelData_AddXYPoint(int h, double XValue, double YValue) { AddXY(h, new[] { XValue }, new[] { YValue }); }
        public static void TSLChannelData_AddYData(int h, double[] ABuffer) { AddY(h, ABuffer); }
        public static void TSLChannelData_AddXYData(int h, double[] XBuffer, double[] YBuffer) { AddXY(h, XBuffer, YBuffer); }
        public static void TSLChannelData_AddYData(int h, int[] ABuffer) { AddY(h, ToReal(ABuffer)); }
        public static void TSLChannelData_AddXYData(int h, int[] XBuffer, int[] YBuffer) { AddXY(h, ToReal(XBuffer), ToReal(YBuffer)); }
        public static void TSLChannelData_AddYPoint(int h, double AValue, bool ASeparate) { AddY(h, new[] { AValue }); }
        public static void TSLChannelData_AddXYPoint(int h, double XValue, double YValue, bool ASeparate) { AddXY(h, new[] { XValue }, new[] { YValue }); }
        public static void TSLChannelData_AddYData(int h, double[] ABuffer, bool ASeparate) { AddY(h, ABuffer); }
        public static void TSLChannelData_AddXYData(int h, double[] XBuffer, double[] YBuffer, bool ASeparate) { AddXY(h, XBuffer, YBuffer); }
        public static void TSLChannelData_AddYData(int h, int[] ABuffer, bool ASeparate) { AddY(h, ToReal(ABuffer)); }
        public static void TSLChannelData_AddXYData(int h, int[] XBuffer, int[] YBuffer, bool ASeparate) { AddXY(h, ToReal(XBuffer), ToReal(YBuffer)); }
        public static void TSLChannelData_SetYData(int h, double[] ABuffer) { Store(h).SetY(ABuffer, SizeLimit(h)); O(h).Changed(); }
        public static void TSLChannelData_SetXYData(int h, double[] XBuffer, double[] YBuffer) { Store(h).SetXY(XBuffer, YBuffer, SizeLimit(h)); O(h).Changed(); }
        public static void TSLChannelData_SetYData(int h, int[] ABuffer) { Store(h).SetY(ToReal(ABuffer), SizeLimit(h)); O(h).Changed(); }
        public static void TSLChannelData_SetXYData(int h, int[] XBuffer, int[] YBuffer) { Store(h).SetXY(ToReal(XBuffer), ToReal(YBuffer), SizeLimit(h)); O(h).Changed(); }
        public static void TSLChannelData_Clear(int h) { Store(h).Clear(); O(h).Changed(); }
        public static int TSLChannelData_GetSize(int h) { return Store(h).Size; }
        public static int TSLChannelData_GetDrawSize(int h) { return Store(h).Size; }
        public static double TSLChannelData_GetSampleRate(int h) { return Store(h).SampleRate; }
        public static void TSLChannelData_SetSampleRate(int h, double value) { Store(h).SampleRate = value; O(h).Changed(); }
        public static void TSLDataDisplay_ZoomBy(int h, double XValue, double YValue) { ZoomAxisBy(O(h).Child("XAxis"), XValue); ZoomAxisBy(O(h).Child("YAxis"), YValue); }
        public static void TSLDataDisplay_ZoomTo(int h, double XMin, double XMax, double YMin, double YMax) { ZoomAxisTo(O(h).Child("XAxis"), XMin, XMax); ZoomAxisTo(O(h).Child("YAxis"), YMin, YMax); }
        public static void TSLDataDisplay_ZoomToData(int h, double XMin, double XMax, double YMin, double YMax) { ZoomAxisTo(O(h).Child("XAxis"), XMin, XMax); ZoomAxisTo(O(h).Child("YAxis"), YMin, YMax); }
        public static void TSLDataDisplay_ZoomBy(int h, double XValue, double YValue, bool SaveHistory) { ZoomAxisBy(O(h).Child("XAxis"), XValue); ZoomAxisBy(O(h).Child("YAxis"), YValue); }
        public static void TSLDataDisplay_ZoomTo(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { ZoomAxisTo(O(h).Child("XAxis"), XMin, XMax); ZoomAxisTo(O(h).Child("YAxis"), YMin, YMax); }
        public static void TSLDataDisplay_ZoomToData(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { ZoomAxisTo(O(h).Child("XAxis"), XMin, XMax); ZoomAxisTo(O(h).Child("YAxis"), YMin, YMax); }
        public static void TSLDataDisplay_ZoomBy(int h, double AValue) { ZoomAxisBy(O(h).Child("XAxis"), AValue); ZoomAxisBy(O(h).Child("YAxis"), AValue); }
        public static void TSLDataDisplay_ZoomBy(int h, double AValue, bool SaveHistory) { ZoomAxisBy(O(h).Child("XAxis"), AValue); ZoomAxisBy(O(h).Child("YAxis"), AValue); }
        public static void TSLBasicScopeXAxis_ZoomBy(int h, double AValue) { ZoomAxisBy(O(h), AValue); }
        public static void TSLBasicScopeXAxis_ZoomTo(int h, double AMin, double AMax) { ZoomAxisTo(O(h), AMin, AMax); }
        public static void TSLBasicScopeXAxis_ZoomToData(int h, double AMin, double AMax) { ZoomAxisTo(O(h), AMin, AMax); }
        public static void TSLBasicScopeXAxis_ZoomBy(int h, double AValue, bool SaveHistory) { ZoomAxisBy(O(h), AValue); }
        public static void TSLBasicScopeXAxis_ZoomTo(int h, double AMin, double AMax, bool SaveHistory) { ZoomAxisTo(O(h), AMin, AMax); }
        public static void TSLBasicScopeXAxis_ZoomToData(int h, double AMin, double AMax, bool SaveHistory) { ZoomAxisTo(O(h), AMin, AMax); }
        public static void TSLBasicScopeYAxis_ZoomBy(int h, double AValue) { ZoomAxisBy(O(h), AValue); }
        public static void TSLBasicScopeYAxis_ZoomTo(int h, double AMin, double AMax) { ZoomAxisTo(O(h), AMin, AMax); }
        public static void TSLBasicScopeYAxis_ZoomToData(int h, double AMin, double AMax) { ZoomAxisTo(O(h), AMin, AMax); }
        public static void TSLBasicScopeYAxis_ZoomBy(int h, double AValue, bool SaveHistory) { ZoomAxisBy(O(h), AValue); }
        public static void TSLBasicScopeYAxis_ZoomTo(int h, double AMin, double AMax, bool SaveHistory) { ZoomAxisTo(O(h), AMin, AMax); }
        public static void TSLBasicScopeYAxis_ZoomToData(int h, double AMin, double AMax, bool SaveHistory) { ZoomAxisTo(O(h), AMin, AMax); }
        public static void TSLDataChart_ZoomBy(int h, double XValue, double YValue, bool SaveHistory) { TSLDataDisplay_ZoomBy(h, XValue, YValue); }
        public static void TSLDataChart_ZoomTo(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { TSLDataDisplay_ZoomTo(h, XMin, XMax, YMin, YMax); }
        public static void TSLDataChart_ZoomToData(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { TSLDataDisplay_ZoomTo(h, XMin, XMax, YMin, YMax); }
        public static uint TSLDataChart_GetRefreshInterval(int h) { return O(h).Get<uint>("RefreshInterval"); }
        public static void TSLDataChart_SetRefreshInterval(int h, uint value) { O(h).Set("RefreshInterval", value); }
        public static void TSLBasicWaterfall_ZoomBy(int h, double XValue, double YValue, bool SaveHistory) { TSLDataDisplay_ZoomBy(h, XValue, YValue); }
        public static void TSLBasicWaterfall_ZoomTo(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { TSLDataDisplay_ZoomTo(h, XMin, XMax, YMin, YMax); }
        public static void TSLBasicWaterfall_ZoomToData(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { TSLDataDisplay_ZoomTo(h, XMin, XMax, YMin, YMax); }
        public static uint TSLBasicWaterfall_GetRefreshInterval(int h) { return O(h).Get<uint>("RefreshInterval"); }
        public static void TSLBasicWaterfall_SetRefreshInterval(int h, uint value) { O(h).Set("RefreshInterval", value); }
        public static void TSLBasicWaterfall_Print(int h) { TSLDataDisplay_Print(h); }
        public static void TSLDataDisplay_ZoomOff(int h) { O(h).Child("Zooming").Set("IsZoomed", false); }
        public static void TSLDataDisplay_UndoZoom(int h) { O(h).Changed(); }
        public static void TSLDataDisplay_RedoZoom(int h) { O(h).Changed(); }
        public static void TSLDataDisplay_ClearZoomUndo(int h) { O(h).Set("CanUndoZoom", false); }
        public static bool TSLDataDisplay_GetCanUndoZoom(int h) { return O(h).Get<bool>("CanUndoZoom"); }
        public static bool TSLDataDisplay_GetCanRedoZoom(int h) { return O(h).Get<bool>("CanRedoZoom"); }
        public static bool TSLDataDisplay_GetCanZoomIn(int h) { return O(h).Get<bool>("CanZoomIn", true); }
        public static bool TSLDataDisplay_GetCanZoomOut(int h) { return O(h).Get<bool>("CanZoomOut", true); }
        public static string TSLDataDisplay_GetToolTipText(int h) { return O(h).Get<string>("ToolTipText", ""); }
        public static void TSLDataDisplay_SetToolTipText(int h, string AValue) { O(h).Set("ToolTipText", AValue); }
        public static bool TSLDataDisplay_GetVC_Hold(int h) { return O(h).Get<bool>("Hold"); }
        public static void TSLDataDisplay_SetHold(int h, bool value) { O(h).Set("Hold", value); }
        public static void TSLDataDisplay_InvalidateRefresh(int h) { O(h).Changed(); }
        public static void TSLDataDisplay_PostRefresh(int h) { O(h).Changed(); }
        public static void TSLDataDisplay_RefreshView(int h) { O(h).Changed(); }
        public static void TSLDataDisplay_Print(int h) { var s = Access.Get<Classes.TSLScope>(h); if (s != null) s.Print(); }
        public static void TSLDataDisplay_CopyToClipboard(int h) { using (var b = TSLDataDisplay_GetAsBitmap(h)) System.Windows.Forms.Clipboard.SetImage(b); }
        public static System.Drawing.Bitmap TSLDataDisplay_GetAsBitmap(int h) { var b = new Bitmap(Math.Max(1, O(h).Get<int>("Width", 450)), Math.Max(1, O(h).Get<int>("Height", 280))); using (var g = Graphics.FromImage(b)) O(h).Paint(g, new Rectangle(0, 0, b.Width, b.Height)); return b; }
        public static void TSLDataDisplay_SaveToBitmap(int h, string FileName) { using (var b = TSLDataDisplay_GetAsBitmap(h)) b.Save(FileName, System.Drawing.Imaging.ImageFormat.Bmp); }
        public static void TSLDataDisplay_SaveToJpeg(int h, string FileName) { using (var b = TSLDataDisplay_GetAsBitmap(h)) b.Save(FileName, System.Drawing.Imaging.ImageFormat.Jpeg); }
        public static double TSLDisplayAxis_GetCurrentMax(int h) { return O(h).Get<double>("Max"); }
        public static double TSLDisplayAxis_GetCurrentMin(int h) { return O(h).Get<double>("Min"); }
        public static int TSLDisplayAxis_GetVC_AssociatedChannels(int h) { return Access.VCL_GetChild(h, "AssociatedChannels"); }
        public static void TSLDisplayAxis_SetTickText(int h, string AValue) { O(h).Ext<AxisTickText>().Text = AValue; }
        public static void TSLLevelAxis_SetNewTickText(int h, string value) { O(h).Ext<AxisTickText>().Text = value; }
        public static int TSLBasicDisplayXAxis_GetVC_Samples(int h) { var s = ScopeOf(O(h)); int n = 0; if (s != null) foreach (var c in s.Child("Channels").Items) n = Math.Max(n, c.Child("Data").Ext<ChannelDataStore>().Size); return n; }
        public static bool TSLWaterfallXAxis_GetReversed(int h) { return O(h).Get<bool>("Reversed"); }
        public static void TSLWaterfallXAxis_SetReversedProp(int h, bool value) { O(h).Set("Reversed", value); }
        public static string TSLWaterfallYAxis_GetAxisLabelText(int h) { return O(h).Ext<AxisTickText>().Text ?? ""; }
        public static int TSLDisplayChannel_GetXAxisIndex(int h) { return O(h).Get<int>("XAxisIndex"); }
        public static void TSLDisplayChannel_SetXAxisIndex(int h, int value) { O(h).Set("XAxisIndex", value); }
        public static int TSLDisplayChannel_GetYAxisIndex(int h) { return O(h).Get<int>("YAxisIndex"); }
        public static void TSLDisplayChannel_SetYAxisIndex(int h, int value) { O(h).Set("YAxisIndex", value); }
        public static int TSLDisplayCursor_GetXAxisIndex(int h) { return O(h).Get<int>("XAxisIndex"); }
        public static void TSLDisplayCursor_SetXAxisIndex(int h, int value) { O(h).Set("XAxisIndex", value); }
        public static int TSLDisplayCursor_GetYAxisIndex(int h) { return O(h).Get<int>("YAxisIndex"); }
        public static void TSLDisplayCursor_SetYAxisIndex(int h, int value) { O(h).Set("YAxisIndex", value); }
        public static double[] TSLDisplayChannel_GetXPointsAtValue(int h, double YValue) { return PointsAt(O(h).Child("Data").Ext<ChannelDataStore>(), YValue, false); }
        public static double[] TSLDisplayChannel_GetYPointsAtValue(int h, double XValue) { return PointsAt(O(h).Child("Data").Ext<ChannelDataStore>(), XValue, true); }
        public static int TSLDisplayCursor_GetVC_CursorLinks(int h) { return Access.VCL_GetChild(h, "CursorLinks"); }
        public static bool TSLDisplayCursor_GetVC_IsDynamic(int h) { return O(h).Get<bool>("IsDynamic"); }
        public static bool TSLDisplayCursorLink_GetVC_IsDynamic(int h) { return O(h).Get<bool>("IsDynamic"); }
        public static bool TSLDisplayChannelLink_GetVC_IsDynamic(int h) { return O(h).Get<bool>("IsDynamic"); }
        public static bool TSLBasicDisplayZone_GetVC_IsDynamic(int h) { return O(h).Get<bool>("IsDynamic"); }
        public static int TSLDisplayChannelLink_GetFirstChannelIndex(int h) { return O(h).Get<int>("FirstChannelIndex"); }
        public static void TSLDisplayChannelLink_SetFirstChannelIndex(int h, int value) { O(h).Set("FirstChannelIndex", value); }
        public static int TSLDisplayChannelLink_GetSecondChannelIndex(int h) { return O(h).Get<int>("SecondChannelIndex"); }
        public static void TSLDisplayChannelLink_SetSecondChannelIndex(int h, int value) { O(h).Set("SecondChannelIndex", value); }
        public static int TSLDisplayCursorLink_GetBeginCursorIndex(int h) { return O(h).Get<int>("BeginCursorIndex"); }
        public static void TSLDisplayCursorLink_SetBeginCursorIndex(int h, int value) { O(h).Set("BeginCursorIndex", value); }
        public static int TSLDisplayCursorLink_GetEndCursorIndex(int h) { return O(h).Get<int>("EndCursorIndex"); }
        public static void TSLDisplayCursorLink_SetEndCursorIndex(int h, int value) { O(h).Set("EndCursorIndex", value); }
        public static int TSLDisplayCursorChannelLink_GetChannelIndex(int h) { return O(h).Get<int>("ChannelIndex"); }
        public static void TSLDisplayCursorChannelLink_SetChannelIndex(int h, int value) { O(h).Set("ChannelIndex", value); }
        public static int TSLScopeChannelMarker_GetGroupIndex(int h) { return O(h).Get<int>("GroupIndex"); }
        public static void TSLScopeChannelMarker_SetGroupIndex(int h, int value) { O(h).Set("GroupIndex", value); }
        public static double TSLDisplayCursorPosition_GetX(int h) { return O(h).Get<double>("X"); }
        public static void TSLDisplayCursorPosition_SetX(int h, double value) { O(h).Set("X", value); }
        public static double TSLDisplayCursorPosition_GetY(int h) { return O(h).Get<double>("Y"); }
        public static void TSLDisplayCursorPosition_SetY(int h, double value) { O(h).Set("Y", value); }
        public static int TSLDisplayLevelView_GetLevelLabel(int h) { return Access.VCL_GetChild(h, "LevelLabel"); }
        public static int TSLDisplayView_GetHeightProp(int h) { return O(h).Get<int>("Height"); }
        public static int TSLDisplayView_GetLeftProp(int h) { return O(h).Get<int>("Left"); }
        public static int TSLDisplayView_GetTopProp(int h) { return O(h).Get<int>("Top"); }
        public static int TSLDisplayView_GetWidthProp(int h) { return O(h).Get<int>("Width"); }
        public static double TSLDisplayZoom_GetXMax(int h) { return O(h).Get<double>("XMax"); }
        public static double TSLDisplayZoom_GetXMin(int h) { return O(h).Get<double>("XMin"); }
        public static double TSLDisplayZoom_GetYMax(int h) { return O(h).Get<double>("YMax"); }
        public static double TSLDisplayZoom_GetYMin(int h) { return O(h).Get<double>("YMin"); }
        public static bool TSLDisplayZoom_GetIsZoomed(int h) { return O(h).Get<bool>("IsZoomed"); }
        public static bool TSLScope_GetAxisValueAt(int h, int X, int Y, out double AxisX, out double AxisY) { var s = Access.Get<Classes.TSLScope>(h); if (s != null) return s.GetAxisValueAt(X, Y, out AxisX, out AxisY); AxisX = 0; AxisY = 0; return false; }
        public static void TSLScope_Print(int h) { TSLDataDisplay_Print(h); }
        public static void TSLScope_SetLabelText(int h, string AValue) { O(h).Set("LabelText", AValue); }
        public static int TSLScopeChannelMarkers_AddMarkerAt(int h, int AMarkerGroupIndex, double XValue) { var m = O(h).AddItem(); m.Props["GroupIndex"] = AMarkerGroupIndex; m.Set("Position", XValue); return m.Handle; }
        public static int TSLScopeChannelMarkers_AddMarkerAtCurrentPos(int h, int AMarkerGroupIndex) { var c = O(h).Parent; int n = c == null ? 0 : c.Child("Data").Ext<ChannelDataStore>().Size; return TSLScopeChannelMarkers_AddMarkerAt(h, AMarkerGroupIndex, Math.Max(0, n - 1)); }
        public static void TSLScopeMarkerGroup_Clear(int h) { O(h).Items.Clear(); O(h).Changed(); }
        public static void TSLBasicWaterfallData_AddData(int h, double[] ABuffer) { O(h).Ext<WaterfallDataStore>().Rows.Add(ABuffer); O(h).Changed(); }
        public static void TSLBasicWaterfallData_SetData(int h, uint AIndex, double[] ABuffer) { var r = O(h).Ext<WaterfallDataStore>().Rows; while (r.Count <= AIndex) r.Add(new double[0]); r[(int)AIndex] = ABuffer; O(h).Changed(); }
        public static void TSLBasicWaterfallData_AddData(int h, int[] ABuffer) { O(h).Ext<WaterfallDataStore>().Rows.Add(ToReal(ABuffer)); O(h).Changed(); }
        public static void TSLBasicWaterfallData_SetData(int h, uint AIndex, int[] ABuffer) { var r = O(h).Ext<WaterfallDataStore>().Rows; while (r.Count <= AIndex) r.Add(new double[0]); r[(int)AIndex] = ToReal(ABuffer); O(h).Changed(); }
        public static void TSLBasicWaterfallData_Clear(int h) { O(h).Ext<WaterfallDataStore>().Rows.Clear(); O(h).Changed(); }
        public static double[,] TSLBasicWaterfallData_GetData(int h) { var r = O(h).Ext<WaterfallDataStore>().Rows; int w = 0; foreach (var x in r) w = Math.Max(w, x.Length); var d = new double[r.Count, w]; for (int i = 0; i < r.Count; ++i) for (int j = 0; j < r[i].Length; ++j) d[i, j] = r[i][j]; return d; }
        public static double TSLBasicWaterfallData_GetSampleRateProp(int h) { return O(h).Ext<WaterfallDataStore>().SampleRate; }
        public static void TSLBasicWaterfallData_SetSampleRateProp(int h, double value) { O(h).Ext<WaterfallDataStore>().SampleRate = value; O(h).Changed(); }
        public static void TSLWaterfallData_Clear(int h) { TSLBasicWaterfallData_Clear(h); }
        public static double TSLWaterfallDataView_GetValueAt(int h, int X, int Y) { return WaterfallValue(O(h), X, Y); }
        public static double TSLWaterfallDataView_GetValueAtScale(int h, double X, double Y) { return WaterfallValue(O(h), (int)Math.Round(X), (int)Math.Round(Y)); }
        public static void TSLWaterfallMarkerGroups_ClearAllMarkers(int h) { foreach (var g in O(h).Items) g.Child("Markers").Items.Clear(); O(h).Changed(); }
    }
}
