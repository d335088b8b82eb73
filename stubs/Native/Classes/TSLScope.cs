// Stand-in for the native PlotLab library's scope painter: a plain painter (a renderer is not
// rebuilt). It draws the background, the title, the X and Y axes with their ticks and labels, each
// visible channel's data as a line with its markers, the cursors with the marks where they cross
// their linked channels, the cursor links (selection and measurement line) and the legend of the
// channels, from the native objects that the PlotLab wrappers fill. Everything else is stored, not drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Vcl.Native.Classes
{
    public partial class TSLScope : NativeObject
    {
        const int TickLength = 4;

        /// <summary>The mapping of the last paint, for GetAxisValueAt; null before the first paint.</summary>
        ScopeMapping m_Mapping;

        /// <summary>How many times Print was called: a printer is a device, so the stand-in only counts.</summary>
        public int Printed;

        public override void Paint(Graphics g, Rectangle bounds)
        {
            g.Clear(Access.GetFromColorVCL(Get<int>("Color")));
            var channels = Child("Channels").Items.Where(c => ScopeProps.Flag(c, "Visible", true)).ToList();
            var map = new ScopeMapping { Vertical = ScopeProps.Flag(this, "Vertical", false) };
            map.X = Scale(Child("XAxis"), channels, true);
            map.Y = Scale(Child("YAxis"), channels, false);
            var zoom = PlotLab.ZoomOf(this);
            if (zoom != null)
            {
                map.X.Min = zoom[0];
                map.X.Max = zoom[1];
                map.Y.Min = zoom[2];
                map.Y.Max = zoom[3];
            }
            // On screen: the horizontal axis below the plot, the vertical one at its left.
            NativeObject hAxis = Child(map.Vertical ? "YAxis" : "XAxis"), vAxis = Child(map.Vertical ? "XAxis" : "YAxis");
            AxisScale hScale = map.Vertical ? map.Y : map.X, vScale = map.Vertical ? map.X : map.Y;

            var area = Rectangle.Inflate(bounds, -4, -4);
            area = PaintTitle(g, area);
            area.Width -= LegendWidth(g, channels) + 16;
            bool hShown = ScopeProps.Flag(hAxis, "Visible", true), vShown = ScopeProps.Flag(vAxis, "Visible", true);
            using (Font hFont = ScopeProps.FontOf(hAxis.Child("Font")), vFont = ScopeProps.FontOf(vAxis.Child("Font")))
            {
                int top = area.Top + (int)(vFont.GetHeight(g) / 2);
                int bottom = area.Bottom - (hShown ? (int)Math.Ceiling(g.MeasureString("0", hFont).Height) + TickLength + 1 : 0);
                var vTicks = vShown ? Ticks(vAxis, vScale, (bottom - top) / 30) : new List<KeyValuePair<double, string>>();
                int left = area.Left + (vTicks.Count == 0 ? 0 : (int)vTicks.Max(t => g.MeasureString(t.Value, vFont).Width) + TickLength + 2);
                map.Plot = new Rectangle(left, top, Math.Max(2, area.Right - left), Math.Max(2, bottom - top));
                var hTicks = hShown ? Ticks(hAxis, hScale, map.Plot.Width / 80) : new List<KeyValuePair<double, string>>();
                vScale.Ticks = vTicks;
                hScale.Ticks = hTicks;
                if (vShown)
                    PaintAxis(g, map, vAxis, vScale, false, vTicks, vFont);
                if (hShown)
                    PaintAxis(g, map, hAxis, hScale, true, hTicks, hFont);
            }
            m_Mapping = map;

            var clip = g.Clip;
            g.SetClip(map.Plot);
            PaintCursorLinks(g, map, true);
            for (int i = 0; i < channels.Count; ++i)
                PaintChannel(g, map, channels[i], ChannelColor(channels[i]));
            PaintCursors(g, map);
            PaintCursorLinks(g, map, false);
            g.Clip = clip;
            PaintLegend(g, new Rectangle(map.Plot.Right + 16, map.Plot.Top, bounds.Right - map.Plot.Right - 16, map.Plot.Height), channels);
            PaintToolBar(g);
        }

        /// <summary>The toolbar's buttons, plain squares where a click finds them.</summary>
        void PaintToolBar(Graphics g)
        {
            var toolBar = Child("ToolBar");
            using (var fill = new SolidBrush(ScopeProps.ColorOf(toolBar, "ButtonColor", Color.Black)))
            using (var border = new Pen(ScopeProps.ColorOf(toolBar, "BorderColor", Color.Green)))
                foreach (var button in ToolBarButtons())
                {
                    g.FillRectangle(fill, button.Value);
                    g.DrawRectangle(border, button.Value);
                }
        }

        /// <summary>Maps a pixel of the control to the axes' values, as the last paint mapped them; true inside the plot area.</summary>
        public virtual bool GetAxisValueAt(int x, int y, out double axisX, out double axisY)
        {
            axisX = 0;
            axisY = 0;
            return m_Mapping != null && m_Mapping.ToValues(x, y, out axisX, out axisY);
        }

        public virtual void Print() { ++Printed; }

        /// <summary>How many samples a channel keeps: SizeLimit, else the X axis's MaxSample (the samples shown); 0: all.</summary>
        public uint SampleLimit()
        {
            uint limit = Get<uint>("SizeLimit");
            return limit != 0 ? limit : Child("XAxis").Child("MaxSample").Get<uint>("Value");
        }

        /// <summary>Channels, marker groups and cursors start visible, as the wrappers' Visible default says.</summary>
        protected override string ItemClassOf(string collectionName)
        {
            return collectionName == "Channels" || collectionName == "MarkerGroups" || collectionName == "Cursors" ? "TSLDisplayCursor"
                : collectionName == "CursorLinks" ? "TSLVisibleParts" : null;
        }

        /// <summary>The legend's parts start visible too.</summary>
        protected override string ChildClass(string name) { return name == "Legend" ? "TSLVisibleParts" : null; }

        static ChannelDataStore DataOf(NativeObject channel) { return channel.Child("Data").Ext<ChannelDataStore>(); }

        static double XAt(ChannelDataStore data, int i) { return data.HasX ? data.X[i] : i; }

        Color ChannelColor(NativeObject channel)
        {
            Color[] palette = { Color.Red, Color.Lime, Color.Yellow, Color.Cyan, Color.Magenta, Color.White };
            return ScopeProps.ColorOf(channel, "Color", palette[Child("Channels").Items.IndexOf(channel) % palette.Length]);
        }

        /// <summary>
        /// The painted range of an axis, kept in the axis's Ext&lt;AxisScale&gt;(). An end is autoscaled to the
        /// data when the axis's AutoScaling "Enabled" says so (Y axis; with its SpaceAbove/SpaceBelow), else
        /// when the end's "AutoScale" does (both default true, as in the wrappers); else it is the end's "Value".
        /// </summary>
        static AxisScale Scale(NativeObject axis, List<NativeObject> channels, bool isX)
        {
            var scale = axis.Ext<AxisScale>();
            scale.Reversed = ScopeProps.Flag(axis, "Reversed", false);
            scale.Logarithmic = ScopeProps.Flag(axis, "Logarithmic", false)
                || ScopeProps.EnumName(axis, "ScaleMode", "ScaleMode", new[] { "Linear", "Logarithmic" }, "Linear").Contains("Log");
            double min = double.PositiveInfinity, max = double.NegativeInfinity, minPositive = double.PositiveInfinity;
            foreach (var channel in channels)
            {
                var data = DataOf(channel);
                for (int i = 0; i < data.Size; ++i)
                {
                    double v = isX ? XAt(data, i) : data.Y[i];
                    if (double.IsNaN(v) || double.IsInfinity(v))
                        continue;
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                    if (v > 0)
                        minPositive = Math.Min(minPositive, v);
                }
            }
            NativeObject autoScaling;
            bool hasData = min <= max;
            bool autoAll = axis.Children.TryGetValue("AutoScaling", out autoScaling) && ScopeProps.Flag(autoScaling, "Enabled", true);
            bool fixedAll = autoScaling != null && !autoAll;
            scale.Min = hasData && !fixedAll && (autoAll || ScopeProps.Flag(axis.Child("Min"), "AutoScale", true)) ? min : axis.Child("Min").Get<double>("Value");
            scale.Max = hasData && !fixedAll && (autoAll || ScopeProps.Flag(axis.Child("Max"), "AutoScale", true)) ? max : axis.Child("Max").Get<double>("Value");
            if (hasData && autoAll && !scale.Logarithmic)
            {
                // The AutoScaling space above and below the data, in percent of its range.
                double range = scale.Max - scale.Min;
                scale.Max += range * autoScaling.Child("SpaceAbove").Get<double>("Space") / 100;
                scale.Min -= range * autoScaling.Child("SpaceBelow").Get<double>("Space") / 100;
            }
            if (scale.Logarithmic)
            {
                if (!(scale.Min > 0))
                    scale.Min = minPositive < scale.Max ? minPositive : scale.Max > 0 ? scale.Max / 1000 : 1;
                if (!(scale.Max > scale.Min))
                    scale.Max = scale.Min * 10;
            }
            else if (!(scale.Max > scale.Min))
            {
                scale.Min -= 1;
                scale.Max = scale.Min + 2;
            }
            return scale;
        }

        /// <summary>The ticks of an axis with their labels.</summary>
        static List<KeyValuePair<double, string>> Ticks(NativeObject axis, AxisScale scale, int maxTicks)
        {
            return ScopeTicks.TickValues(axis, scale, Math.Max(2, maxTicks))
                .Select(v => new KeyValuePair<double, string>(v, ScopeTicks.TickLabel(axis, v))).ToList();
        }

        Rectangle PaintTitle(Graphics g, Rectangle area)
        {
            var title = Child("Title");
            string text = title.Get<string>("Text", "");
            if (!ScopeProps.Flag(title, "Visible", true) || text.Length == 0)
                return area;
            using (var font = ScopeProps.FontOf(title.Child("Font")))
            using (var brush = new SolidBrush(ScopeProps.ColorOf(title.Child("Font"), "Color", Color.White)))
            {
                var size = g.MeasureString(text, font);
                g.DrawString(text, font, brush, area.Left + (area.Width - size.Width) / 2, area.Top);
                int h = (int)Math.Ceiling(size.Height) + 4;
                return new Rectangle(area.Left, area.Top + h, area.Width, area.Height - h);
            }
        }

        /// <summary>An axis line along the plot, with a tick and a label (unless it would overlap the previous one) at each tick.</summary>
        static void PaintAxis(Graphics g, ScopeMapping map, NativeObject axis, AxisScale scale, bool horizontal,
            List<KeyValuePair<double, string>> ticks, Font font)
        {
            var plot = map.Plot;
            var color = ScopeProps.ColorOf(axis, "Color", Color.White);
            using (var pen = new Pen(color))
            using (var brush = new SolidBrush(ScopeProps.ColorOf(axis.Child("Font"), "Color", color)))
            {
                if (horizontal)
                    g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                else
                    g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                var last = RectangleF.Empty;
                foreach (var tick in ticks)
                {
                    float p = map.Pos(scale, tick.Key, horizontal);
                    var size = g.MeasureString(tick.Value, font);
                    RectangleF r;
                    if (horizontal)
                    {
                        g.DrawLine(pen, p, plot.Bottom, p, plot.Bottom + TickLength);
                        r = new RectangleF(p - size.Width / 2, plot.Bottom + TickLength + 1, size.Width, size.Height);
                    }
                    else
                    {
                        g.DrawLine(pen, plot.Left - TickLength, p, plot.Left, p);
                        r = new RectangleF(plot.Left - TickLength - 1 - size.Width, p - size.Height / 2, size.Width, size.Height);
                    }
                    if (last.IsEmpty || !r.IntersectsWith(last))
                    {
                        g.DrawString(tick.Value, font, brush, r.Location);
                        last = r;
                    }
                }
            }
        }

        /// <summary>Raises ChannelDraw with the channel's data, then draws it as a line, then its markers.</summary>
        void PaintChannel(Graphics g, ScopeMapping map, NativeObject channel, Color color)
        {
            var data = DataOf(channel);
            channel.Raise("OnChannelDraw", data.Y.ToArray(), data.Size, data.WasChanged);
            data.WasChanged = false;
            var points = new PointF[data.Size];
            for (int i = 0; i < points.Length; ++i)
                points[i] = map.ToScreen(XAt(data, i), data.Y[i]);
            using (var pen = new Pen(color, Math.Max(1, channel.Get<int>("Width", 1))))
            {
                if (points.Length > 1)
                    g.DrawLines(pen, points);
                else if (points.Length == 1)
                    g.DrawRectangle(pen, points[0].X - 1, points[0].Y - 1, 2, 2);
            }
            PaintMarkers(g, map, channel, data);
        }

        /// <summary>Each marker of the channel in its (visible) group's shape, size, pen and brush, at the marker's sample.</summary>
        void PaintMarkers(Graphics g, ScopeMapping map, NativeObject channel, ChannelDataStore data)
        {
            var groups = Child("MarkerGroups").Items;
            foreach (var marker in channel.Child("Markers").Items)
            {
                int index = marker.Props.ContainsKey("GroupIndex") ? marker.Get<int>("GroupIndex") : marker.Get<int>("MarkerGroupIndex");
                int position = marker.Get<int>("Position");
                if (index < 0 || index >= groups.Count || position < 0 || position >= data.Size || !ScopeProps.Flag(groups[index], "Visible", true))
                    continue;
                var group = groups[index];
                string shape = ScopeProps.EnumName(group, "Shape", "DisplayMarkerShape",
                    new[] { "Point", "Cross", "Square", "Diamond", "Circle", "Triangle" }, "Circle");
                var p = map.ToScreen(XAt(data, position), data.Y[position]);
                using (var pen = new Pen(ScopeProps.ColorOf(group.Child("Pen"), "Color", Color.White), Math.Max(1, group.Child("Pen").Get<int>("Width", 1))))
                using (var brush = new SolidBrush(ScopeProps.ColorOf(group.Child("Brush"), "Color", Color.White)))
                    PaintShape(g, shape, p, Math.Max(1, group.Get<int>("Size", 3)), pen, brush);
            }
        }

        static void PaintShape(Graphics g, string shape, PointF p, int size, Pen pen, Brush brush)
        {
            var box = new RectangleF(p.X - size, p.Y - size, 2 * size, 2 * size);
            if (shape.Contains("Square"))
            {
                g.FillRectangle(brush, box);
                g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
            }
            else if (shape.Contains("Diamond") || shape.Contains("Triangle"))
            {
                var corners = shape.Contains("Diamond")
                    ? new[] { new PointF(p.X, p.Y - size), new PointF(p.X + size, p.Y), new PointF(p.X, p.Y + size), new PointF(p.X - size, p.Y) }
                    : new[] { new PointF(p.X, p.Y - size), new PointF(p.X + size, p.Y + size), new PointF(p.X - size, p.Y + size) };
                g.FillPolygon(brush, corners);
                g.DrawPolygon(pen, corners);
            }
            else if (shape.Contains("Cross"))
            {
                g.DrawLine(pen, p.X - size, p.Y, p.X + size, p.Y);
                g.DrawLine(pen, p.X, p.Y - size, p.X, p.Y + size);
            }
            else
            {
                g.FillEllipse(brush, box);
                g.DrawEllipse(pen, box);
            }
        }

        /// <summary>Where a cursor lies: onY for Kind Horizontal (at its Position Y, else X); across when its line runs top to bottom.</summary>
        static float CursorPos(ScopeMapping map, NativeObject cursor, out bool onY, out bool across)
        {
            onY = ScopeProps.EnumName(cursor, "Kind", "DisplayCursorKind", new[] { "Vertical", "Horizontal" }, "Vertical").Contains("Horizontal");
            across = onY ? map.Vertical : !map.Vertical;
            return map.Pos(onY ? map.Y : map.X, cursor.Child("Position").Get<double>(onY ? "Y" : "X"), across);
        }

        /// <summary>
        /// Each visible cursor as a line across the plot: at its Position X (Kind Vertical) or Y (Kind
        /// Horizontal); then, for each of its channel links, a mark where it crosses that (visible) channel.
        /// </summary>
        void PaintCursors(Graphics g, ScopeMapping map)
        {
            var plot = map.Plot;
            var channels = Child("Channels").Items;
            foreach (var cursor in Child("Cursors").Items)
            {
                if (!ScopeProps.Flag(cursor, "Visible", true))
                    continue;
                bool onY, across;
                float p = CursorPos(map, cursor, out onY, out across);
                using (var pen = new Pen(ScopeProps.ColorOf(cursor, "Color", Color.Yellow)))
                {
                    if (across)
                        g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                    else
                        g.DrawLine(pen, plot.Left, p, plot.Right, p);
                }
                double at = cursor.Child("Position").Get<double>(onY ? "Y" : "X");
                foreach (var link in cursor.Child("Channels").Items)
                {
                    int index = link.Get<int>("ChannelIndex");
                    if (index < 0 || index >= channels.Count || !ScopeProps.Flag(channels[index], "Visible", true))
                        continue;
                    var color = ChannelColor(channels[index]);
                    bool channelColor = ScopeProps.Flag(link, "UseChannelColor", true);
                    string shape = ScopeProps.EnumName(link, "Shape", "DisplayMarkerShape", new[] { "Circle", "Square", "Diamond" }, "Circle");
                    using (var pen = new Pen(channelColor ? color : ScopeProps.ColorOf(link.Child("Pen"), "Color", color)))
                    using (var brush = new SolidBrush(channelColor ? color : ScopeProps.ColorOf(link.Child("Brush"), "Color", color)))
                        foreach (var point in Crossings(DataOf(channels[index]), at, !onY))
                            PaintShape(g, shape, map.ToScreen(point[0], point[1]), Math.Max(1, link.Get<int>("Size", 3)), pen, brush);
                }
            }
        }

        /// <summary>The (x, y) points where the channel's line crosses x = value (atX) or y = value.</summary>
        static List<double[]> Crossings(ChannelDataStore data, double value, bool atX)
        {
            var points = new List<double[]>();
            for (int i = 0; i + 1 < data.Size; ++i)
            {
                double x0 = XAt(data, i), x1 = XAt(data, i + 1), y0 = data.Y[i], y1 = data.Y[i + 1];
                double a0 = atX ? x0 : y0, a1 = atX ? x1 : y1;
                if ((value - a0) * (value - a1) > 0 || a0 == a1 || (value == a1 && i + 2 < data.Size))
                    continue;
                double t = (value - a0) / (a1 - a0);
                points.Add(new[] { x0 + t * (x1 - x0), y0 + t * (y1 - y0) });
            }
            return points;
        }

        /// <summary>
        /// The links between two visible cursors of one kind. With selections (painted behind the data): the
        /// area between the cursors in the Selection's brush, when the Selection is visible. Else the
        /// measurement line from one cursor to the other, when visible, at its Y (X for horizontal cursors)
        /// in percent of the plot along the cursors.
        /// </summary>
        void PaintCursorLinks(Graphics g, ScopeMapping map, bool selections)
        {
            var plot = map.Plot;
            var cursors = Child("Cursors").Items;
            foreach (var link in Child("CursorLinks").Items)
            {
                int b = link.Get<int>("BeginCursorIndex"), e = link.Get<int>("EndCursorIndex");
                if (b < 0 || e < 0 || b >= cursors.Count || e >= cursors.Count
                    || !ScopeProps.Flag(cursors[b], "Visible", true) || !ScopeProps.Flag(cursors[e], "Visible", true))
                    continue;
                bool onY, across, onY2, across2;
                float p1 = CursorPos(map, cursors[b], out onY, out across), p2 = CursorPos(map, cursors[e], out onY2, out across2);
                if (onY != onY2)
                    continue;
                float low = Math.Min(p1, p2), high = Math.Max(p1, p2);
                if (selections)
                {
                    var selection = link.Child("Selection");
                    if (!ScopeProps.Flag(selection, "Visible", false))
                        continue;
                    using (var brush = new SolidBrush(ScopeProps.ColorOf(selection.Child("Brush"), "Color", Color.Gray)))
                        g.FillRectangle(brush, across ? RectangleF.FromLTRB(low, plot.Top, high, plot.Bottom) : RectangleF.FromLTRB(plot.Left, low, plot.Right, high));
                    continue;
                }
                var line = link.Child("MeasurementLine");
                if (!ScopeProps.Flag(line, "Visible", true))
                    continue;
                double along = line.Get<double>(onY ? "X" : "Y") / 100;
                using (var pen = new Pen(ScopeProps.ColorOf(line, "Color", Color.Yellow)))
                {
                    if (across)
                    {
                        float y = (float)(plot.Bottom - along * plot.Height);
                        g.DrawLine(pen, low, y, high, y);
                    }
                    else
                    {
                        float x = (float)(plot.Left + along * plot.Width);
                        g.DrawLine(pen, x, low, x, high);
                    }
                }
            }
        }

        bool LegendShown(List<NativeObject> channels)
        {
            var legend = Child("Legend");
            return channels.Count > 0 && ScopeProps.Flag(legend, "Visible", true) && ScopeProps.Flag(legend.Child("Channels"), "Visible", true);
        }

        static string ChannelName(NativeObject channel) { return channel.Get<string>("Name", ""); }

        int LegendWidth(Graphics g, List<NativeObject> channels)
        {
            if (!LegendShown(channels))
                return 0;
            using (var font = ScopeProps.FontOf(Child("Legend").Child("Font")))
                return (int)channels.Max(c => g.MeasureString(ChannelName(c), font).Width) + 20;
        }

        /// <summary>The visible channels, one a line: a short line and the name, in the channel's colour.</summary>
        /// <summary>Where the last paint drew each legend line, with its channel's index, for a click to find.</summary>
        readonly List<KeyValuePair<RectangleF, int>> m_LegendLines = new List<KeyValuePair<RectangleF, int>>();

        void PaintLegend(Graphics g, Rectangle area, List<NativeObject> channels)
        {
            m_LegendLines.Clear();
            if (!LegendShown(channels))
                return;
            using (var font = ScopeProps.FontOf(Child("Legend").Child("Font")))
            {
                float y = area.Top, h = font.GetHeight(g);
                foreach (var channel in channels)
                {
                    var color = ChannelColor(channel);
                    using (var pen = new Pen(color, 2))
                    using (var brush = new SolidBrush(color))
                    {
                        g.DrawLine(pen, area.Left, y + h / 2, area.Left + 12, y + h / 2);
                        g.DrawString(ChannelName(channel), font, brush, area.Left + 16, y);
                    }
                    m_LegendLines.Add(new KeyValuePair<RectangleF, int>(new RectangleF(area.Left, y, area.Width, h + 2), Child("Channels").Items.IndexOf(channel)));
                    y += h + 2;
                }
            }
        }
    }

    public class TSLScopeLayer : TSLScope { }

    /// <summary>An item of a scope (cursor, channel, marker group): it starts visible, as the wrappers' Visible default says.</summary>
    public class TSLDisplayCursor : NativeObject
    {
        public TSLDisplayCursor() { Props["Visible"] = 1; }
    }

    /// <summary>An object that starts visible, as do its parts (the legend's groups, a cursor link's measurement line), but a Selection.</summary>
    public class TSLVisibleParts : TSLDisplayCursor
    {
        protected override string ChildClass(string name) { return name == "Selection" ? null : "TSLDisplayCursor"; }
    }
}
