// Stand-in for the native PlotLab library's scope painter: a plain painter (a renderer is not
// rebuilt). It draws the background in the scope's Color, the title, the toolbar's buttons above the
// plot, the X and Y axes with their ticks, labels and titles, the zones and ellipses, each visible
// channel's data as a line with its markers and their labels, the cursors with the marks where they
// cross their linked channels, the cursor links (selection and measurement line) and the legend's
// groups (TSLScope.Parts.cs), from the native objects that the PlotLab wrappers fill. Everything else
// is stored, not drawn.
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

        public override void Paint(Graphics g, Rectangle bounds)
        {
            g.Clear(Access.GetFromColorVCL(Get<int>("Color")));
            var channels = VisibleChannels();
            var map = new ScopeMapping { Vertical = ScopeProps.Flag(this, "Vertical", false) };
            map.X = Scale(Child("XAxis"), channels, true, !m_Offscreen);
            map.Y = Scale(Child("YAxis"), channels, false, !m_Offscreen);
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
            area = BelowToolBar(PaintTitle(g, area));
            area.Width -= LegendWidth(g, channels) + 16;
            area = PaintAxisTitles(g, area, hAxis, vAxis);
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
            if (!m_Offscreen)
            {
                m_Mapping = map;
                m_Bounds = bounds;
            }
            Lay(Child("DataView"), map.Plot);
            Lay(vAxis, Rectangle.FromLTRB(area.Left, map.Plot.Top, map.Plot.Left, map.Plot.Bottom));
            Lay(hAxis, Rectangle.FromLTRB(map.Plot.Left, map.Plot.Bottom, map.Plot.Right, area.Bottom));
            Lay(Child("Legend"), new Rectangle(map.Plot.Right + 16, map.Plot.Top, LegendWidth(g, channels), map.Plot.Height));

            var clip = g.Clip;
            // The plot's last row and column are in it: the axes' ends map there.
            g.SetClip(new Rectangle(map.Plot.X, map.Plot.Y, map.Plot.Width + 1, map.Plot.Height + 1));
            PaintCursorLinks(g, map, true);
            PaintZones(g, map);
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

        /// <summary>The control's area as it last painted on screen; before that, the size a new Scope has.</summary>
        Rectangle m_Bounds = new Rectangle(0, 0, 450, 280);

        /// <summary>Set while GetAsBitmap paints: the control's mapping, painted ranges and layout stay as they were.</summary>
        bool m_Offscreen;

        /// <summary>The picture at the control's size, painted aside.</summary>
        public Bitmap GetAsBitmap()
        {
            var bitmap = new Bitmap(Math.Max(1, m_Bounds.Width), Math.Max(1, m_Bounds.Height));
            m_Offscreen = true;
            using (var g = Graphics.FromImage(bitmap))
                Paint(g, new Rectangle(Point.Empty, bitmap.Size));
            m_Offscreen = false;
            return bitmap;
        }

        /// <summary>Records where a view (title, legend, data view, an axis) was laid out, for its Left, Top, Width and Height; empty when it takes no room.</summary>
        void Lay(NativeObject view, Rectangle r)
        {
            if (!m_Offscreen)
                view.Ext<ViewBounds>().Bounds = r.Width > 0 && r.Height > 0 ? r : Rectangle.Empty;
        }

        /// <summary>A printer is a device: the stand-in has none to print on.</summary>
        public virtual void Print() { }

        /// <summary>How many samples a channel keeps: SizeLimit, else the X axis's MaxSample (the samples shown); 0: all.</summary>
        public uint SampleLimit()
        {
            uint limit = Get<uint>("SizeLimit");
            return limit != 0 ? limit : Child("XAxis").Child("MaxSample").Get<uint>("Value");
        }

        /// <summary>
        /// The scope's parts start with what the wrappers declare in DefaultValue, so that they read back
        /// what the painter draws: title, axes and toolbar visible, the axes white, both ends of each axis
        /// autoscaled, the Y axis's AutoScaling on with 20 % space, the toolbar's colours and buttons, the
        /// mouse hit point on. The fonts, whose colour the wrappers leave open, start in the painter's white.
        /// </summary>
        public TSLScope()
        {
            foreach (var name in new[] { "Title", "XAxis", "YAxis", "ToolBar" })
                Child(name).Props["Visible"] = 1;
            Child("Title").Child("Font").Props["Color"] = Color.White;
            foreach (var axis in new[] { Child("XAxis"), Child("YAxis") })
            {
                axis.Props["Color"] = Access.GetVCLColor(Color.White);
                axis.Child("Font").Props["Color"] = Color.White;
                axis.Child("AxisLabel").Props["Visible"] = 1;
                axis.Child("Min").Props["AutoScale"] = axis.Child("Max").Props["AutoScale"] = 1;
            }
            var autoScaling = Child("YAxis").Child("AutoScaling");
            autoScaling.Props["Enabled"] = 1;
            autoScaling.Child("SpaceAbove").Props["Space"] = autoScaling.Child("SpaceBelow").Props["Space"] = 20u;
            var toolBar = Child("ToolBar");
            toolBar.Props["ButtonColor"] = Access.GetVCLColor(Color.Black);
            toolBar.Props["BorderColor"] = Access.GetVCLColor(Color.Green);
            foreach (var name in ToolBarButtonNames)
                toolBar.Child("Buttons").Child(name).Props["Visible"] = 1;
            var hitPoint = Child("Highlighting").Child("MouseHitPoint");
            hitPoint.Props["Enabled"] = hitPoint.Props["UseChannelColor"] = 1;
        }

        /// <summary>The items start as the wrappers' DefaultValue says (see the item classes below).</summary>
        protected override string ItemClassOf(string collectionName)
        {
            switch (collectionName)
            {
                case "Channels": return "TSLScopeChannel";
                case "Cursors": return "TSLScopeCursor";
                case "MarkerGroups": return "TSLScopeMarkerGroup";
                case "Zones": case "Ellipses": return "TSLDisplayCursor";
                case "CursorLinks": return "TSLVisibleParts";
            }
            return null;
        }

        /// <summary>The legend's parts start visible too.</summary>
        protected override string ChildClass(string name) { return name == "Legend" ? "TSLVisibleParts" : null; }

        /// <summary>While Hold is on: each channel's data as it was when Hold went on, which the picture keeps.</summary>
        Dictionary<NativeObject, ChannelDataStore> m_Held;

        public override void OnPropertyChanged(string name)
        {
            if (name == "Hold" && Get<bool>("Hold") != (m_Held != null))
                m_Held = m_Held == null ? Child("Channels").Items.ToDictionary(c => c, c => ChannelDataStore.Of(c).Copy()) : null;
            base.OnPropertyChanged(name);
        }

        /// <summary>The data that the painter draws and the mouse hits for a channel: as held while Hold is on.</summary>
        public ChannelDataStore DataOf(NativeObject channel)
        {
            ChannelDataStore held;
            return m_Held != null && m_Held.TryGetValue(channel, out held) ? held : ChannelDataStore.Of(channel);
        }

        public List<NativeObject> VisibleChannels() { return Child("Channels").Items.Where(c => ScopeProps.Flag(c, "Visible", true)).ToList(); }

        internal static double XAt(ChannelDataStore data, int i) { return data.HasX ? data.X[i] : i; }

        Color ChannelColor(NativeObject channel)
        {
            Color[] palette = { Color.Red, Color.Lime, Color.Yellow, Color.Cyan, Color.Magenta, Color.White };
            return ScopeProps.ColorOf(channel, "Color", palette[Child("Channels").Items.IndexOf(channel) % palette.Length]);
        }

        /// <summary>The range that an axis shows now, unzoomed, as the next paint scales it.</summary>
        public AxisScale Range(bool isX)
        {
            return Scale(Child(isX ? "XAxis" : "YAxis"), VisibleChannels(), isX, false);
        }

        /// <summary>
        /// The range of an axis (keep: the painted one, kept in the axis's Ext&lt;AxisScale&gt;()). Each end
        /// is autoscaled to the data when its "AutoScale" is on, and on the Y axis while its AutoScaling is
        /// "Enabled", with the AutoScaling's space above and below the data; else the end is its "Value".
        /// </summary>
        AxisScale Scale(NativeObject axis, List<NativeObject> channels, bool isX, bool keep)
        {
            var scale = keep ? axis.Ext<AxisScale>() : new AxisScale();
            scale.Reversed = ScopeProps.Flag(axis, "Reversed", false);
            scale.Logarithmic = ScopeProps.Flag(axis, "Logarithmic", false)
                || ScopeProps.EnumName(axis, "ScaleMode", "ScaleMode", "Linear") == "Logarithmic";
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
            var autoScaling = isX ? null : axis.Child("AutoScaling");
            bool auto = min <= max && (isX || ScopeProps.Flag(autoScaling, "Enabled", true));
            double below = 0, above = 0;
            if (!isX && !scale.Logarithmic)
            {
                // The space is in percent of the data's range.
                below = (max - min) / 100 * autoScaling.Child("SpaceBelow").Get<double>("Space");
                above = (max - min) / 100 * autoScaling.Child("SpaceAbove").Get<double>("Space");
            }
            scale.Min = auto && ScopeProps.Flag(axis.Child("Min"), "AutoScale", true) ? min - below : axis.Child("Min").Get<double>("Value");
            scale.Max = auto && ScopeProps.Flag(axis.Child("Max"), "AutoScale", true) ? max + above : axis.Child("Max").Get<double>("Value");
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
            Lay(title, Rectangle.Empty);
            if (!ScopeProps.Flag(title, "Visible", true) || text.Length == 0)
                return area;
            using (var font = ScopeProps.FontOf(title.Child("Font")))
            using (var brush = new SolidBrush(ScopeProps.ColorOf(title.Child("Font"), "Color", Color.White)))
            {
                var size = g.MeasureString(text, font);
                g.DrawString(text, font, brush, area.Left + (area.Width - size.Width) / 2, area.Top);
                int h = (int)Math.Ceiling(size.Height) + 4;
                Lay(title, new Rectangle(area.Left, area.Top, area.Width, h));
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

        /// <summary>Each marker of the channel in its (visible) group's shape, size, pen and brush, at the marker's sample, with its label.</summary>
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
                var p = map.ToScreen(XAt(data, position), data.Y[position]);
                int size = Math.Max(1, group.Get<int>("Size", 3));
                PaintGroupShape(g, group, p, size);
                PaintMarkerLabel(g, map, group, p, size, XAt(data, position), data.Y[position]);
            }
        }

        static void PaintShape(Graphics g, string shape, PointF p, int size, Pen pen, Brush brush)
        {
            var box = new RectangleF(p.X - size, p.Y - size, 2 * size, 2 * size);
            if (shape == "Square")
            {
                g.FillRectangle(brush, box);
                g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
            }
            else if (shape == "Diamond")
            {
                var corners = new[] { new PointF(p.X, p.Y - size), new PointF(p.X + size, p.Y), new PointF(p.X, p.Y + size), new PointF(p.X - size, p.Y) };
                g.FillPolygon(brush, corners);
                g.DrawPolygon(pen, corners);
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
            onY = CursorOnY(cursor);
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
                    using (var pen = new Pen(channelColor ? color : ScopeProps.ColorOf(link.Child("Pen"), "Color", color)))
                    using (var brush = new SolidBrush(channelColor ? color : ScopeProps.ColorOf(link.Child("Brush"), "Color", color)))
                        foreach (var point in Crossings(DataOf(channels[index]), at, !onY))
                            PaintShape(g, MarkerShape(link), map.ToScreen(point[0], point[1]), Math.Max(1, link.Get<int>("Size", 3)), pen, brush);
                }
            }
        }

        /// <summary>The (x, y) points where the channel's line crosses x = value (atX) or y = value.</summary>
        internal static List<double[]> Crossings(ChannelDataStore data, double value, bool atX)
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
    }

    public class TSLScopeLayer : TSLScope { }

    /// <summary>An item of a scope (cursor, channel, marker group, zone): it starts visible, as the wrappers' Visible default says.</summary>
    public class TSLDisplayCursor : NativeObject
    {
        public TSLDisplayCursor() { Props["Visible"] = 1; }
    }

    /// <summary>A channel: its line starts 1 pixel wide.</summary>
    public class TSLScopeChannel : TSLDisplayCursor
    {
        public TSLScopeChannel() { Props["Width"] = 1; }
    }

    /// <summary>A cursor: it can be dragged, and is yellow as the painter draws it (the wrapper leaves its colour open).</summary>
    public class TSLScopeCursor : TSLDisplayCursor
    {
        public TSLScopeCursor()
        {
            Props["CanDrag"] = 1;
            Props["Color"] = Access.GetVCLColor(Color.Yellow);
        }

        protected override string ItemClassOf(string collectionName) { return collectionName == "Channels" ? "TSLCursorChannelLink" : null; }
    }

    /// <summary>A cursor's link to a channel: it marks the crossings in the channel's colour, size 3.</summary>
    public class TSLCursorChannelLink : NativeObject
    {
        public TSLCursorChannelLink()
        {
            Props["UseChannelColor"] = 1;
            Props["Size"] = 3u;
        }
    }

    /// <summary>A marker group: its markers start size 3.</summary>
    public class TSLScopeMarkerGroup : TSLDisplayCursor
    {
        public TSLScopeMarkerGroup() { Props["Size"] = 3u; }
    }

    /// <summary>An object that starts visible, as do its parts (the legend's groups, a cursor link's yellow measurement line), but a Selection.</summary>
    public class TSLVisibleParts : TSLDisplayCursor
    {
        protected override string ChildClass(string name)
        {
            return name == "Selection" ? null : name == "MeasurementLine" ? "TSLMeasurementLine" : "TSLDisplayCursor";
        }
    }

    public class TSLMeasurementLine : TSLDisplayCursor
    {
        public TSLMeasurementLine() { Props["Color"] = Access.GetVCLColor(Color.Yellow); }
    }
}
