// Stand-in for the native PlotLab library's scope painter (part of the plain painter in
// TSLScope.cs): the legend's groups, the markers' labels, the axis titles, the zones and ellipses,
// and the room kept for the toolbar's buttons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Vcl.Native.Classes
{
    public partial class TSLScope
    {
        static readonly string[] LegendGroups = { "Channels", "MarkerGroups", "Cursors", "CursorLinks" };

        /// <summary>A line of the legend: a group's caption (Item null), or an item with its index in its collection.</summary>
        class LegendLine
        {
            public NativeObject Group, Item;
            public int Index;
            public string Text;
            public Color Color;
        }

        /// <summary>Where the last paint drew each legend item, for a click to find.</summary>
        readonly List<KeyValuePair<RectangleF, LegendLine>> m_LegendLines = new List<KeyValuePair<RectangleF, LegendLine>>();

        /// <summary>
        /// For each legend group that is visible and has visible items (the channels shown, marker groups,
        /// cursors, cursor links): its Caption when it has text, then its items by name in their colours.
        /// </summary>
        List<LegendLine> LegendLines(List<NativeObject> channels)
        {
            var lines = new List<LegendLine>();
            var legend = Child("Legend");
            if (!ScopeProps.Flag(legend, "Visible", true))
                return lines;
            foreach (var name in LegendGroups)
            {
                var group = legend.Child(name);
                var all = Child(name).Items;
                var items = name == "Channels" ? channels : all.Where(i => ScopeProps.Flag(i, "Visible", true)).ToList();
                if (!ScopeProps.Flag(group, "Visible", true) || items.Count == 0)
                    continue;
                var caption = group.Child("Caption");
                if (ScopeProps.Flag(caption, "Visible", true) && caption.Get<string>("Text", "").Length > 0)
                    lines.Add(new LegendLine { Group = group, Text = caption.Get<string>("Text"), Color = ScopeProps.ColorOf(caption.Child("Font"), "Color", Color.White) });
                foreach (var item in items)
                    lines.Add(new LegendLine { Group = group, Item = item, Index = all.IndexOf(item), Text = item.Get<string>("Name", ""),
                        Color = name == "Channels" ? ChannelColor(item) : name == "MarkerGroups" ? ScopeProps.ColorOf(item.Child("Brush"), "Color", Color.White)
                            : name == "Cursors" ? ScopeProps.ColorOf(item, "Color", Color.Yellow) : ScopeProps.ColorOf(item.Child("MeasurementLine"), "Color", Color.Yellow) });
            }
            return lines;
        }

        Font LegendFont(LegendLine line) { return ScopeProps.FontOf(line.Item == null ? line.Group.Child("Caption").Child("Font") : Child("Legend").Child("Font")); }

        int LegendWidth(Graphics g, List<NativeObject> channels)
        {
            int width = 0;
            foreach (var line in LegendLines(channels))
                using (var font = LegendFont(line))
                    width = Math.Max(width, (int)g.MeasureString(line.Text, font).Width + (line.Item == null ? 4 : 20));
            return width;
        }

        /// <summary>The legend, one line each: a caption, or a mark (a short line; a marker group's shape) and the item's name. GetAsBitmap's paint leaves the lines a click finds as they were.</summary>
        void PaintLegend(Graphics g, Rectangle area, List<NativeObject> channels)
        {
            var drawn = m_Offscreen ? new List<KeyValuePair<RectangleF, LegendLine>>() : m_LegendLines;
            drawn.Clear();
            float y = area.Top;
            foreach (var line in LegendLines(channels))
                using (var font = LegendFont(line))
                using (var pen = new Pen(line.Color, 2))
                using (var brush = new SolidBrush(line.Color))
                {
                    float h = font.GetHeight(g);
                    if (line.Item == null)
                    {
                        g.DrawString(line.Text, font, brush, area.Left, y);
                        y += h + 2;
                        continue;
                    }
                    if (line.Group.Name == "MarkerGroups")
                        PaintGroupShape(g, line.Item, new PointF(area.Left + 6, y + h / 2), Math.Min(5, (int)(h / 2) - 1));
                    else
                        g.DrawLine(pen, area.Left, y + h / 2, area.Left + 12, y + h / 2);
                    g.DrawString(line.Text, font, brush, area.Left + 16, y);
                    drawn.Add(new KeyValuePair<RectangleF, LegendLine>(new RectangleF(area.Left, y, area.Width, h + 2), line));
                    y += h + 2;
                }
        }

        static string MarkerShape(NativeObject o) { return ScopeProps.EnumName(o, "Shape", "DisplayMarkerShape", "Circle"); }

        /// <summary>A marker group's shape at a point, in the group's pen and brush.</summary>
        static void PaintGroupShape(Graphics g, NativeObject group, PointF p, int size)
        {
            using (var pen = new Pen(ScopeProps.ColorOf(group.Child("Pen"), "Color", Color.White), Math.Max(1, group.Child("Pen").Get<int>("Width", 1))))
            using (var brush = new SolidBrush(ScopeProps.ColorOf(group.Child("Brush"), "Color", Color.White)))
                PaintShape(g, MarkerShape(group), p, size, pen, brush);
        }

        /// <summary>The marker group's label text beside a marker (left of it where the plot ends), with %X and %Y its values, in the label's font.</summary>
        static void PaintMarkerLabel(Graphics g, ScopeMapping map, NativeObject group, PointF p, int size, double x, double y)
        {
            var labels = group.Child("Labels");
            string text = labels.Get<string>("Text", "").Replace("%X", x.ToString("G6")).Replace("%Y", y.ToString("G6"));
            if (!ScopeProps.Flag(labels, "Visible", true) || text.Length == 0)
                return;
            using (var font = ScopeProps.FontOf(labels.Child("Font")))
            using (var brush = new SolidBrush(ScopeProps.ColorOf(labels.Child("Font"), "Color", Color.White)))
            {
                var extent = g.MeasureString(text, font);
                float left = p.X + size + 2 + extent.Width <= map.Plot.Right ? p.X + size + 2 : p.X - size - 2 - extent.Width;
                g.DrawString(text, font, brush, left, p.Y - extent.Height / 2);
            }
        }

        /// <summary>
        /// The AxisLabel text of each shown axis at the edge of the area: the horizontal axis's along the
        /// bottom, the vertical one's turned up along the left. Returns the area left for the axes and plot.
        /// </summary>
        Rectangle PaintAxisTitles(Graphics g, Rectangle area, NativeObject hAxis, NativeObject vAxis)
        {
            foreach (var axis in new[] { hAxis, vAxis })
            {
                var label = axis.Child("AxisLabel");
                string text = label.Get<string>("Text", "");
                if (!ScopeProps.Flag(axis, "Visible", true) || !ScopeProps.Flag(label, "Visible", true) || text.Length == 0)
                    continue;
                using (var font = ScopeProps.FontOf(label.Child("Font")))
                using (var brush = new SolidBrush(ScopeProps.ColorOf(label.Child("Font"), "Color", Color.White)))
                {
                    var size = g.MeasureString(text, font);
                    int h = (int)Math.Ceiling(size.Height);
                    if (axis == hAxis)
                    {
                        g.DrawString(text, font, brush, area.Left + (area.Width - size.Width) / 2, area.Bottom - h);
                        area.Height -= h;
                        continue;
                    }
                    var state = g.Save();
                    g.TranslateTransform(area.Left, area.Top + (area.Height + size.Width) / 2);
                    g.RotateTransform(-90);
                    g.DrawString(text, font, brush, 0, 0);
                    g.Restore(state);
                    area.X += h;
                    area.Width -= h;
                }
            }
            return area;
        }

        /// <summary>Each visible zone (the polygon of its Points) and ellipse (in the box of Point1 and Point2) by the axes' values, in its brush and pen.</summary>
        void PaintZones(Graphics g, ScopeMapping map)
        {
            foreach (var zone in Child("Zones").Items.Concat(Child("Ellipses").Items).Where(z => ScopeProps.Flag(z, "Visible", true)))
                using (var brush = new SolidBrush(ScopeProps.ColorOf(zone.Child("Brush"), "Color", Color.White)))
                using (var pen = new Pen(ScopeProps.ColorOf(zone.Child("Pen"), "Color", Color.Black), Math.Max(1, zone.Child("Pen").Get<int>("Width", 1))))
                {
                    if (zone.Parent == Child("Zones"))
                    {
                        var points = zone.Child("Points").Items.Select(p => map.ToScreen(p.Get<double>("X"), p.Get<double>("Y"))).ToArray();
                        if (points.Length > 1)
                        {
                            g.FillPolygon(brush, points);
                            g.DrawPolygon(pen, points);
                        }
                        continue;
                    }
                    PointF a = map.ToScreen(zone.Child("Point1").Get<double>("X"), zone.Child("Point1").Get<double>("Y"));
                    PointF b = map.ToScreen(zone.Child("Point2").Get<double>("X"), zone.Child("Point2").Get<double>("Y"));
                    var box = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
                    g.FillEllipse(brush, box);
                    g.DrawEllipse(pen, box);
                }
        }

        /// <summary>The area below the toolbar's buttons, so that they stay out of the plot.</summary>
        Rectangle BelowToolBar(Rectangle area)
        {
            var buttons = ToolBarButtons();
            int top = buttons.Count == 0 ? area.Top : Math.Max(area.Top, buttons.Max(b => b.Value.Bottom) + 2);
            return Rectangle.FromLTRB(area.Left, top, area.Right, area.Bottom);
        }
    }
}
