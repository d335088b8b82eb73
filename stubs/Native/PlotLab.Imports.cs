// Stand-in for the native PlotLab library: the functions that the import classes
// Ixvotix.PlotLab.Native.TSLxxx call, working on the objects of the table in Vcl.Native.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vcl.Native.Classes;

namespace Vcl.Native
{
    /// <summary>The rows of a waterfall's data, oldest first.</summary>
    public class WaterfallDataStore
    {
        public readonly List<double[]> Rows = new List<double[]>();
        public double SampleRate = 1;
    }

    /// <summary>The zooms of a display before the current one (Undo) and after it (Redo); null stands for no zoom.</summary>
    public class ZoomHistory
    {
        public readonly List<double[]> Undo = new List<double[]>();
        public readonly List<double[]> Redo = new List<double[]>();
    }

    public static partial class PlotLab
    {
        /// <summary>The object of a handle; for handle 0 an object outside the table, so that writes go nowhere.</summary>
        static NativeObject O(int h) { return Access.Get(h) ?? new NativeObject(); }

        static ChannelDataStore Store(int h) { return O(h).Ext<ChannelDataStore>(); }

        static NativeObject ScopeOf(NativeObject o)
        {
            for (var p = o.Parent; p != null; p = p.Parent)
                if (p is TSLScope)
                    return p;
            return null;
        }

        /// <summary>The sample limit of the scope that owns the channel data (0: no limit).</summary>
        static uint SizeLimit(int h)
        {
            var s = ScopeOf(O(h)) as Classes.TSLScope;
            return s == null ? 0 : s.SampleLimit();
        }

        static double[] ToReal(int[] a) { return Array.ConvertAll(a, x => (double)x); }

        static void AddY(int h, double[] y) { Store(h).AddY(y, SizeLimit(h)); O(h).Changed(); }
        static void AddXY(int h, double[] x, double[] y) { Store(h).AddXY(x, y, SizeLimit(h)); O(h).Changed(); }

        /// <summary>The zoom of a display, {XMin, XMax, YMin, YMax} as its Zooming keeps it; null when not zoomed.</summary>
        internal static double[] ZoomOf(NativeObject display)
        {
            var z = display.Child("Zooming");
            if (!ScopeProps.Flag(z, "IsZoomed", false))
                return null;
            return new[] { z.Get<double>("XMin"), z.Get<double>("XMax"), z.Get<double>("YMin"), z.Get<double>("YMax") };
        }

        /// <summary>Sets (or, with null, clears) the zoom of a display and raises its ZoomChanged.</summary>
        static void SetZoom(NativeObject display, double[] r)
        {
            var z = display.Child("Zooming");
            if (r != null)
            {
                z.Props["XMin"] = Math.Min(r[0], r[1]);
                z.Props["XMax"] = Math.Max(r[0], r[1]);
                z.Props["YMin"] = Math.Min(r[2], r[3]);
                z.Props["YMax"] = Math.Max(r[2], r[3]);
            }
            z.Set("IsZoomed", r != null);
            display.Raise("OnZoomChanged", display.Handle);
        }

        /// <summary>Zooms a display (null: unzooms it); with SaveHistory the zoom it leaves can be gone back to (UndoZoom).</summary>
        static void Zoom(NativeObject display, double[] r, bool saveHistory)
        {
            if (r == null && ZoomOf(display) == null)
                return;
            var history = display.Ext<ZoomHistory>();
            if (saveHistory)
            {
                history.Undo.Add(ZoomOf(display));
                history.Redo.Clear();
            }
            SetZoom(display, r);
        }

        /// <summary>Goes back (undo) or forth in the zoom history.</summary>
        static void ZoomStep(NativeObject display, bool undo)
        {
            var history = display.Ext<ZoomHistory>();
            List<double[]> from = undo ? history.Undo : history.Redo, to = undo ? history.Redo : history.Undo;
            if (from.Count == 0)
                return;
            to.Add(ZoomOf(display));
            var r = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            SetZoom(display, r);
        }

        /// <summary>The range a display shows now: its zoom, else the range that a scope's axes scale to.</summary>
        static double[] Shown(NativeObject display)
        {
            var r = ZoomOf(display);
            var scope = display as TSLScope;
            if (r != null)
                return r;
            if (scope == null)
                return new double[] { 0, 1, 0, 1 };
            AxisScale x = scope.Range(true), y = scope.Range(false);
            return new[] { x.Min, x.Max, y.Min, y.Max };
        }

        /// <summary>A scope can zoom in while the X range it shows holds two samples of a visible channel or more.</summary>
        static bool CanZoomIn(NativeObject display)
        {
            var scope = display as TSLScope;
            var r = Shown(display);
            return scope != null && scope.VisibleChannels().Select(scope.DataOf)
                .Any(d => Enumerable.Range(0, d.Size).Select(i => TSLScope.XAt(d, i)).Count(x => x >= r[0] && x <= r[1]) >= 2);
        }

        /// <summary>Narrows (factor above 1) or widens the range r[i]..r[i + 1] around its middle.</summary>
        static void ZoomRangeBy(double[] r, int i, double factor)
        {
            if (factor == 0)
                return;
            double mid = (r[i] + r[i + 1]) / 2, half = (r[i + 1] - r[i]) / 2 / factor;
            r[i] = mid - half;
            r[i + 1] = mid + half;
        }

        static void ZoomBy(int h, double xFactor, double yFactor, bool saveHistory)
        {
            var r = Shown(O(h));
            ZoomRangeBy(r, 0, xFactor);
            ZoomRangeBy(r, 2, yFactor);
            Zoom(O(h), r, saveHistory);
        }

        static void ZoomTo(int h, double xMin, double xMax, double yMin, double yMax, bool saveHistory) { Zoom(O(h), new[] { xMin, xMax, yMin, yMax }, saveHistory); }

        /// <summary>The display that an axis belongs to, and where the axis's range stands in a zoom (0: X, 2: Y).</summary>
        static NativeObject AxisDisplay(NativeObject axis, out int i)
        {
            i = (axis.Name ?? (axis.Parent == null ? null : axis.Parent.Name) ?? "").StartsWith("Y") ? 2 : 0;
            return axis.Owner() ?? new NativeObject();
        }

        /// <summary>Zooms one axis of a display to a range (factor 0) or by a factor, keeping the other's shown range.</summary>
        static void ZoomAxis(int h, double min, double max, double factor, bool saveHistory)
        {
            int i;
            var display = AxisDisplay(O(h), out i);
            var r = Shown(display);
            if (factor == 0)
            {
                r[i] = min;
                r[i + 1] = max;
            }
            else
                ZoomRangeBy(r, i, factor);
            Zoom(display, r, saveHistory);
        }

        /// <summary>The shown minimum (end 0) or maximum (end 1) of an axis.</summary>
        static double Current(int h, int end)
        {
            int i;
            var r = Shown(AxisDisplay(O(h), out i));
            return r[i + end];
        }

        /// <summary>
        /// Sets a cursor position's X or Y; when it changed, the scope's cursors raise PositionChange with
        /// the cursor's index, and its cursor links each link that ends at that cursor.
        /// </summary>
        static void SetCursorPosition(int h, string name, double value)
        {
            var position = O(h);
            if (position.Props.ContainsKey(name) && position.Get<double>(name) == value)
                return;
            position.Set(name, value);
            var cursor = position.Parent;
            var cursors = cursor == null ? null : cursor.Parent;
            if (cursors == null || cursors.Name != "Cursors" || cursors.Parent == null)
                return;
            int index = cursors.Items.IndexOf(cursor);
            cursors.Raise("OnPositionChange", cursors.Handle, index);
            var links = cursors.Parent.Child("CursorLinks");
            for (int i = 0; i < links.Items.Count; ++i)
                if (links.Items[i].Get<int>("BeginCursorIndex") == index || links.Items[i].Get<int>("EndCursorIndex") == index)
                    links.Raise("OnPositionChange", links.Handle, i);
        }

        /// <summary>Where the channel's line crosses a value, as the painter finds it: Y values at an X (atX), else X values at a Y.</summary>
        static double[] PointsAt(ChannelDataStore d, double value, bool atX)
        {
            return TSLScope.Crossings(d, value, atX).Select(p => atX ? p[1] : p[0]).ToArray();
        }

        /// <summary>The data of the channel that owns a markers list.</summary>
        static ChannelDataStore MarkersData(int h) { var c = O(h).Parent; return c == null ? new ChannelDataStore() : ChannelDataStore.Of(c); }

        static int AddMarker(int h, int group, int position) { var m = O(h).AddItem(); m.Props["GroupIndex"] = group; m.Set("Position", position); return m.Handle; }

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
        public static void TSLDataDisplay_ZoomBy(int h, double XValue, double YValue) { ZoomBy(h, XValue, YValue, true); }
        public static void TSLDataDisplay_ZoomTo(int h, double XMin, double XMax, double YMin, double YMax) { ZoomTo(h, XMin, XMax, YMin, YMax, true); }
        public static void TSLDataDisplay_ZoomToData(int h, double XMin, double XMax, double YMin, double YMax) { ZoomTo(h, XMin, XMax, YMin, YMax, true); }
        public static void TSLDataDisplay_ZoomBy(int h, double XValue, double YValue, bool SaveHistory) { ZoomBy(h, XValue, YValue, SaveHistory); }
        public static void TSLDataDisplay_ZoomTo(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { ZoomTo(h, XMin, XMax, YMin, YMax, SaveHistory); }
        public static void TSLDataDisplay_ZoomToData(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { ZoomTo(h, XMin, XMax, YMin, YMax, SaveHistory); }
        public static void TSLDataDisplay_ZoomBy(int h, double AValue) { ZoomBy(h, AValue, AValue, true); }
        public static void TSLDataDisplay_ZoomBy(int h, double AValue, bool SaveHistory) { ZoomBy(h, AValue, AValue, SaveHistory); }
        public static void TSLBasicScopeXAxis_ZoomBy(int h, double AValue) { ZoomAxis(h, 0, 0, AValue, true); }
        public static void TSLBasicScopeXAxis_ZoomTo(int h, double AMin, double AMax) { ZoomAxis(h, AMin, AMax, 0, true); }
        public static void TSLBasicScopeXAxis_ZoomToData(int h, double AMin, double AMax) { ZoomAxis(h, AMin, AMax, 0, true); }
        public static void TSLBasicScopeXAxis_ZoomBy(int h, double AValue, bool SaveHistory) { ZoomAxis(h, 0, 0, AValue, SaveHistory); }
        public static void TSLBasicScopeXAxis_ZoomTo(int h, double AMin, double AMax, bool SaveHistory) { ZoomAxis(h, AMin, AMax, 0, SaveHistory); }
        public static void TSLBasicScopeXAxis_ZoomToData(int h, double AMin, double AMax, bool SaveHistory) { ZoomAxis(h, AMin, AMax, 0, SaveHistory); }
        public static void TSLBasicScopeYAxis_ZoomBy(int h, double AValue) { ZoomAxis(h, 0, 0, AValue, true); }
        public static void TSLBasicScopeYAxis_ZoomTo(int h, double AMin, double AMax) { ZoomAxis(h, AMin, AMax, 0, true); }
        public static void TSLBasicScopeYAxis_ZoomToData(int h, double AMin, double AMax) { ZoomAxis(h, AMin, AMax, 0, true); }
        public static void TSLBasicScopeYAxis_ZoomBy(int h, double AValue, bool SaveHistory) { ZoomAxis(h, 0, 0, AValue, SaveHistory); }
        public static void TSLBasicScopeYAxis_ZoomTo(int h, double AMin, double AMax, bool SaveHistory) { ZoomAxis(h, AMin, AMax, 0, SaveHistory); }
        public static void TSLBasicScopeYAxis_ZoomToData(int h, double AMin, double AMax, bool SaveHistory) { ZoomAxis(h, AMin, AMax, 0, SaveHistory); }
        public static void TSLDataChart_ZoomBy(int h, double XValue, double YValue, bool SaveHistory) { ZoomBy(h, XValue, YValue, SaveHistory); }
        public static void TSLDataChart_ZoomTo(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { ZoomTo(h, XMin, XMax, YMin, YMax, SaveHistory); }
        public static void TSLDataChart_ZoomToData(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { ZoomTo(h, XMin, XMax, YMin, YMax, SaveHistory); }
        public static uint TSLDataChart_GetRefreshInterval(int h) { return O(h).Get<uint>("RefreshInterval"); }
        public static void TSLDataChart_SetRefreshInterval(int h, uint value) { O(h).Set("RefreshInterval", value); }
        public static void TSLBasicWaterfall_ZoomBy(int h, double XValue, double YValue, bool SaveHistory) { ZoomBy(h, XValue, YValue, SaveHistory); }
        public static void TSLBasicWaterfall_ZoomTo(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { ZoomTo(h, XMin, XMax, YMin, YMax, SaveHistory); }
        public static void TSLBasicWaterfall_ZoomToData(int h, double XMin, double XMax, double YMin, double YMax, bool SaveHistory) { ZoomTo(h, XMin, XMax, YMin, YMax, SaveHistory); }
        public static uint TSLBasicWaterfall_GetRefreshInterval(int h) { return O(h).Get<uint>("RefreshInterval"); }
        public static void TSLBasicWaterfall_SetRefreshInterval(int h, uint value) { O(h).Set("RefreshInterval", value); }
        public static void TSLBasicWaterfall_Print(int h) { TSLDataDisplay_Print(h); }
        public static void TSLDataDisplay_ZoomOff(int h) { Zoom(O(h), null, true); }
        public static void TSLDataDisplay_UndoZoom(int h) { ZoomStep(O(h), true); }
        public static void TSLDataDisplay_RedoZoom(int h) { ZoomStep(O(h), false); }
        public static void TSLDataDisplay_ClearZoomUndo(int h) { O(h).Ext<ZoomHistory>().Undo.Clear(); O(h).Ext<ZoomHistory>().Redo.Clear(); }
        public static bool TSLDataDisplay_GetCanUndoZoom(int h) { return O(h).Ext<ZoomHistory>().Undo.Count > 0; }
        public static bool TSLDataDisplay_GetCanRedoZoom(int h) { return O(h).Ext<ZoomHistory>().Redo.Count > 0; }
        public static bool TSLDataDisplay_GetCanZoomIn(int h) { return CanZoomIn(O(h)); }
        public static bool TSLDataDisplay_GetCanZoomOut(int h) { return ZoomOf(O(h)) != null; }
        public static string TSLDataDisplay_GetToolTipText(int h) { return O(h).Get<string>("ToolTipText", ""); }
        public static void TSLDataDisplay_SetToolTipText(int h, string AValue) { O(h).Set("ToolTipText", AValue); }
        public static bool TSLDataDisplay_GetVC_Hold(int h) { return O(h).Get<bool>("Hold"); }
        public static void TSLDataDisplay_SetHold(int h, bool value) { O(h).Set("Hold", value); }
        public static void TSLDataDisplay_InvalidateRefresh(int h) { O(h).Changed(); }
        public static void TSLDataDisplay_PostRefresh(int h) { O(h).Changed(); }
        public static void TSLDataDisplay_RefreshView(int h) { O(h).Changed(); }
        /// <summary>
        /// Only a scope prints in this stub. For any other display, such as a waterfall that gets
        /// here through TSLBasicWaterfall_Print, nothing happens, while the library prints that
        /// display too.
        /// </summary>
        public static void TSLDataDisplay_Print(int h) { var s = Access.Get<Classes.TSLScope>(h); if (s != null) s.Print(); }
        public static void TSLDataDisplay_CopyToClipboard(int h) { using (var b = TSLDataDisplay_GetAsBitmap(h)) System.Windows.Forms.Clipboard.SetImage(b); }
        /// <summary>
        /// A display that is not a scope gives a blank 450 by 280 bitmap in this stub, so copying
        /// or saving it yields an empty image; the library draws the display itself.
        /// </summary>
        public static System.Drawing.Bitmap TSLDataDisplay_GetAsBitmap(int h) { var s = Access.Get<TSLScope>(h); return s != null ? s.GetAsBitmap() : new Bitmap(450, 280); }
        public static void TSLDataDisplay_SaveToBitmap(int h, string FileName) { using (var b = TSLDataDisplay_GetAsBitmap(h)) b.Save(FileName, System.Drawing.Imaging.ImageFormat.Bmp); }
        public static void TSLDataDisplay_SaveToJpeg(int h, string FileName) { using (var b = TSLDataDisplay_GetAsBitmap(h)) b.Save(FileName, System.Drawing.Imaging.ImageFormat.Jpeg); }
        public static double TSLDisplayAxis_GetCurrentMax(int h) { return Current(h, 1); }
        public static double TSLDisplayAxis_GetCurrentMin(int h) { return Current(h, 0); }
        public static int TSLDisplayAxis_GetVC_AssociatedChannels(int h) { return Access.VCL_GetChild(h, "AssociatedChannels"); }
        public static void TSLDisplayAxis_SetTickText(int h, string AValue) { O(h).Ext<AxisTickText>().Text = AValue; }
        public static void TSLLevelAxis_SetNewTickText(int h, string value) { O(h).Ext<AxisTickText>().Text = value; }
        public static int TSLBasicDisplayXAxis_GetVC_Samples(int h) { var s = ScopeOf(O(h)); int n = 0; if (s != null) foreach (var c in s.Child("Channels").Items) n = Math.Max(n, ChannelDataStore.Of(c).Size); return n; }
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
        public static double[] TSLDisplayChannel_GetXPointsAtValue(int h, double YValue) { return PointsAt(ChannelDataStore.Of(O(h)), YValue, false); }
        public static double[] TSLDisplayChannel_GetYPointsAtValue(int h, double XValue) { return PointsAt(ChannelDataStore.Of(O(h)), XValue, true); }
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
        public static void TSLDisplayCursorPosition_SetX(int h, double value) { SetCursorPosition(h, "X", value); }
        public static double TSLDisplayCursorPosition_GetY(int h) { return O(h).Get<double>("Y"); }
        public static void TSLDisplayCursorPosition_SetY(int h, double value) { SetCursorPosition(h, "Y", value); }
        public static int TSLDisplayLevelView_GetLevelLabel(int h) { return Access.VCL_GetChild(h, "LevelLabel"); }
        public static int TSLDisplayView_GetHeightProp(int h) { return O(h).Ext<ViewBounds>().Bounds.Height; }
        public static int TSLDisplayView_GetLeftProp(int h) { return O(h).Ext<ViewBounds>().Bounds.Left; }
        public static int TSLDisplayView_GetTopProp(int h) { return O(h).Ext<ViewBounds>().Bounds.Top; }
        public static int TSLDisplayView_GetWidthProp(int h) { return O(h).Ext<ViewBounds>().Bounds.Width; }
        public static double TSLDisplayZoom_GetXMax(int h) { return O(h).Get<double>("XMax"); }
        public static double TSLDisplayZoom_GetXMin(int h) { return O(h).Get<double>("XMin"); }
        public static double TSLDisplayZoom_GetYMax(int h) { return O(h).Get<double>("YMax"); }
        public static double TSLDisplayZoom_GetYMin(int h) { return O(h).Get<double>("YMin"); }
        public static bool TSLDisplayZoom_GetIsZoomed(int h) { return O(h).Get<bool>("IsZoomed"); }
        public static bool TSLScope_GetAxisValueAt(int h, int X, int Y, out double AxisX, out double AxisY) { var s = Access.Get<Classes.TSLScope>(h); if (s != null) return s.GetAxisValueAt(X, Y, out AxisX, out AxisY); AxisX = 0; AxisY = 0; return false; }
        public static void TSLScope_Print(int h) { TSLDataDisplay_Print(h); }
        public static void TSLScope_SetLabelText(int h, string AValue) { O(h).Set("LabelText", AValue); }
        public static int TSLScopeChannelMarkers_AddMarkerAt(int h, int AMarkerGroupIndex, double XValue) { return AddMarker(h, AMarkerGroupIndex, MarkersData(h).IndexAt(XValue)); }
        public static int TSLScopeChannelMarkers_AddMarkerAtCurrentPos(int h, int AMarkerGroupIndex) { return AddMarker(h, AMarkerGroupIndex, Math.Max(0, MarkersData(h).Size - 1)); }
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
