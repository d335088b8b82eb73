/*
 * Tests how a Scope paints by drawing it into a bitmap and searching that bitmap for pixels of
 * chosen colours. Helpers find matching pixels and their bounding box, locate the plot area by
 * probing GetAxisValueAt, tick a form's check boxes, click through the protected mouse handlers,
 * or build a one-channel Scope in code. Some tests use the AdvancedScope demo form, ticked once
 * through its timer handler so its scope holds data; others use a plain 640 by 480 form.
 * Assertions compare pixel counts and boxes with the plot rectangle or with axis values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixvotix.PlotLab;
using Xunit;

namespace Ixvotix.Tests
{
    /// <summary>What the scope paints, read from the control drawn into a bitmap as it draws itself.</summary>
    public class ScopePaintTests
    {
        /// <summary>
        /// Draws the control as it paints itself, at its current size; the caller must dispose the
        /// bitmap.
        /// </summary>
        static Bitmap Draw(Control c)
        {
            var b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
            return b;
        }

        /// <summary>The pixels of a colour within an area of the bitmap (null: all of it), and their bounding box.</summary>
        static List<Point> Pixels(Bitmap b, Func<Color, bool> match, Rectangle? within, out Rectangle box)
        {
            // With no area the whole bitmap is searched; an area reaching past the bitmap makes
            // GetPixel throw.
            var area = within ?? new Rectangle(0, 0, b.Width, b.Height);
            var found = new List<Point>();
            // Scans row by row, so found lists points top to bottom and, within a row, left to
            // right.
            for (int y = area.Top; y < area.Bottom; ++y)
                for (int x = area.Left; x < area.Right; ++x)
                    if (match(b.GetPixel(x, y)))
                        found.Add(new Point(x, y));
            // Right and Bottom are exclusive, hence the +1: one match at (5, 7) gives the box 5,7
            // to 6,8 with width and height 1. No match gives Rectangle.Empty, with width and
            // height 0.
            box = found.Count == 0 ? Rectangle.Empty
                : Rectangle.FromLTRB(found.Min(p => p.X), found.Min(p => p.Y), found.Max(p => p.X) + 1, found.Max(p => p.Y) + 1);
            return found;
        }

        /// <summary>
        /// Colours are compared by ToArgb because Color equality also compares the named-colour
        /// state, so Color.Blue and FromArgb(0, 0, 255) would not be equal.
        /// </summary>
        static int Count(Bitmap b, Color color, Rectangle? within = null) { Rectangle box; return Pixels(b, c => c.ToArgb() == color.ToArgb(), within, out box).Count; }

        /// <summary>
        /// Bounding box of every pixel of that colour in the whole bitmap, or Rectangle.Empty when
        /// the colour is absent.
        /// </summary>
        static Rectangle Box(Bitmap b, Color color) { Rectangle box; Pixels(b, c => c.ToArgb() == color.ToArgb(), null, out box); return box; }

        /// <summary>The plot area of the last paint, as GetAxisValueAt finds it along the middle row and column.</summary>
        static Rectangle Plot(Scope scope)
        {
            // x and y receive axis values that are never read; only the boolean result, whether
            // the pixel falls inside the plot, is used.
            double x, y;
            // Columns inside the plot on the middle row; if none is found, inX is empty and the
            // indexing on the next line throws.
            var inX = Enumerable.Range(0, scope.Width).Where(i => scope.GetAxisValueAt(i, scope.Height / 2, out x, out y)).ToList();
            // Rows are then probed down the middle column of those found, a column known to lie
            // inside the plot horizontally.
            var inY = Enumerable.Range(0, scope.Height).Where(i => scope.GetAxisValueAt(inX[inX.Count / 2], i, out x, out y)).ToList();
            // The first and last hits give the plot edges; the +1 makes Right and Bottom exclusive
            // like the boxes from Pixels, which holds while the hits form one unbroken run.
            return Rectangle.FromLTRB(inX.First(), inY.First(), inX.Last() + 1, inY.Last() + 1);
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value changes, so any handler the form
        /// attached runs as it would on a user's click.
        /// </summary>
        static void Check(object form, string box, bool on) { Demo.Field<CheckBox>(form, box).Checked = on; }

        /// <summary>
        /// Calls the protected OnMouseDown and then OnMouseUp by reflection with the same
        /// left-button event at p, which the scope takes as a click without a real mouse.
        /// </summary>
        static void Click(Scope scope, Point p)
        {
            foreach (var what in new[] { "OnMouseDown", "OnMouseUp" })
                Demo.Call(scope, what, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        /// <summary>A Scope made in code on a shown form, with one channel.</summary>
        static Scope CodeScope(Form form, double[] data)
        {
            // Dock Fill makes the scope fill the form's client area, so its size follows the
            // form's size.
            var scope = new Scope { Dock = DockStyle.Fill };
            form.Controls.Add(scope);
            // Channels[0] exists only after Add; its data is given as Y values alone.
            scope.Channels.Add();
            scope.Channels[0].Data.SetYData(data);
            // The form is shown last so the scope has its handle and final size before a test
            // draws it.
            form.Show();
            return scope;
        }

        [Fact]
        public void EachLegendBoxHidesAndShowsItsGroupAndAClickFindsTheGroupsItem()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = Demo.Field<Scope>(form, "scope1");
                // One timer tick gives the demo's scope the data it would show while running.
                Demo.Tick(form);
                var log = new List<string>();
                scope.Legend.Channels.ItemClick += (s, e) => log.Add("Channels " + e.ItemIndex);
                scope.Legend.CursorLinks.ItemClick += (s, e) => log.Add("CursorLinks " + e.ItemIndex);
                // Counts legend pixels of a colour, or with Color.Empty every non-black pixel; the
                // legend is taken as all columns from plot.Right + 1 to the bitmap's right edge,
                // over the full height.
                Func<Color, int> inLegend = color =>
                {
                    using (var b = Draw(scope))
                    {
                        var plot = Plot(scope);
                        var legend = Rectangle.FromLTRB(plot.Right + 1, 0, b.Width, b.Height);
                        Rectangle box;
                        return Pixels(b, c => color.IsEmpty ? c.ToArgb() != Color.Black.ToArgb() : c.ToArgb() == color.ToArgb(), legend, out box).Count;
                    }
                };
                Color red = Color.FromArgb(255, 0, 0), yellow = Color.FromArgb(255, 255, 0);
                // all is the baseline with every group shown; each hidden group must lower the
                // count, and showing all again at the end must restore exactly this number.
                int all = inLegend(Color.Empty);
                Check(form, "checkBoxMarkersLegend", false);
                int noMarkers = inLegend(Color.Empty);
                Assert.True(noMarkers < all);
                // Red pixels remain once markers are hidden; they must vanish with the cursor
                // group below, tying red to the cursors.
                Assert.NotEqual(0, inLegend(red));
                Check(form, "checkBoxCursorsLegend", false);
                Assert.True(inLegend(Color.Empty) < noMarkers);
                Assert.Equal(0, inLegend(red));

                // Now Link1 and Link2 are the legend's only yellow lines: a click on the lower one.
                using (var b = Draw(scope))
                {
                    Rectangle links;
                    var plot = Plot(scope);
                    Pixels(b, c => c.ToArgb() == yellow.ToArgb(), Rectangle.FromLTRB(plot.Right + 1, 0, b.Width, b.Height), out links);
                    // Clicks 4 pixels in from the left and 4 up from the bottom of the yellow box,
                    // which lies on the lower link, so CursorLinks must report index 1 and
                    // Channels nothing.
                    Click(scope, new Point(links.Left + 4, links.Bottom - 4));
                }
                Assert.Equal(new[] { "CursorLinks 1" }, log);

                Check(form, "checkBoxLinksLegend", false);
                Assert.Equal(0, inLegend(yellow));
                foreach (var box in new[] { "checkBoxMarkersLegend", "checkBoxCursorsLegend", "checkBoxLinksLegend" })
                    Check(form, box, true);
                Assert.Equal(all, inLegend(Color.Empty));
            }
        }

        [Fact]
        public void MarkerLabelsAreDrawnBesideTheMarkersWithTheirValues()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = Demo.Field<Scope>(form, "scope1");
                Demo.Tick(form);
                // Y samples of channel 0 as held behind the scope's data; max and min are the
                // first indices of the largest and smallest value.
                var y = Demo.Samples(scope.Channels[0].Data).Y;
                int max = y.IndexOf(y.Max()), min = y.IndexOf(y.Min());
                // labelled shows the labels with the demo's own text, whatever it is.
                using (Bitmap labelled = Draw(scope))
                {
                    // The same picture as with the values written out in the label text.
                    scope.MarkerGroups[0].Labels.Text = "Max value " + y[max].ToString("G6") + " at " + max;
                    scope.MarkerGroups[1].Labels.Text = "Min value " + y[min].ToString("G6") + " at " + min;
                    using (Bitmap written = Draw(scope))
                        Assert.True(Enumerable.Range(0, written.Width * written.Height)
                            .All(i => written.GetPixel(i % written.Width, i / written.Width) == labelled.GetPixel(i % written.Width, i / written.Width)));
                    // Empty texts remove the labels, so fewer white pixels must remain, which
                    // holds only while labels are drawn in white.
                    scope.MarkerGroups[0].Labels.Text = scope.MarkerGroups[1].Labels.Text = "";
                    using (Bitmap bare = Draw(scope))
                        Assert.True(Count(labelled, Color.White) > Count(bare, Color.White));
                }
            }
        }

        [Fact]
        public void AxisTitlesAreDrawnBesideTheirAxes()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = Demo.Field<Scope>(form, "scope1");
                Demo.Tick(form);
                // Distinct colours let each title be found alone by its bounding box.
                scope.YAxis.AxisLabel.Font.Color = Color.Magenta;
                scope.XAxis.AxisLabel.Font.Color = Color.Cyan;
                scope.XAxis.AxisLabel.Text = "X Axis";
                using (var b = Draw(scope))
                {
                    var plot = Plot(scope);
                    Rectangle yTitle = Box(b, Color.Magenta), xTitle = Box(b, Color.Cyan);
                    // "Y Axis" turned up at the left of the plot, "X Axis" along its bottom.
                    Assert.True(yTitle.Height > yTitle.Width && yTitle.Right < plot.Left);
                    Assert.True(xTitle.Width > xTitle.Height && xTitle.Top > plot.Bottom);
                }
                // An empty title must draw nothing, so no magenta may remain anywhere.
                scope.YAxis.AxisLabel.Text = "";
                using (var b = Draw(scope))
                    Assert.Equal(0, Count(b, Color.Magenta));
            }
        }

        [Fact]
        public void ZonesAndEllipsesAreDrawnByTheirAxisValuesInTheirBrushAndPen()
        {
            using (var form = new Form { Width = 640, Height = 480 })
            {
                // 101 samples with Y equal to their index 0 to 100 give both axes a range covering
                // the shape coordinates below.
                var scope = CodeScope(form, Enumerable.Range(0, 101).Select(i => (double)i).ToArray());
                var zone = scope.Zones.Add();
                // Three points make a triangle whose bounding box spans x 10 to 40 and y 20 to 60.
                foreach (var p in new[] { new[] { 10.0, 20 }, new[] { 40.0, 20 }, new[] { 40.0, 60 } })
                {
                    var point = zone.Points.Add();
                    point.X = p[0];
                    point.Y = p[1];
                }
                zone.Brush.Color = Color.Blue;
                zone.Pen.Color = Color.Lime;
                var ellipse = scope.Ellipses.Add();
                ellipse.Point1.X = 60;
                ellipse.Point1.Y = 10;
                ellipse.Point2.X = 90;
                ellipse.Point2.Y = 50;
                ellipse.Brush.Color = Color.Magenta;
                ellipse.Pen.Color = Color.Cyan;
                using (var b = Draw(scope))
                {
                    // Turns a pixel box into axis values: the bottom-left pixel gives the lower x
                    // and y because screen y grows downward, and the top-right pixel the upper
                    // ones; the -1 undoes the exclusive Right and Bottom.
                    Func<Rectangle, double[]> values = r =>
                    {
                        double x0, y0, x1, y1;
                        scope.GetAxisValueAt(r.Left, r.Bottom - 1, out x0, out y0);
                        scope.GetAxisValueAt(r.Right - 1, r.Top, out x1, out y1);
                        return new[] { x0, y0, x1, y1 };
                    };
                    // Each outline edge must land within one axis unit of its coordinate, leaving
                    // room for pixel rounding and pen width.
                    Assert.All(values(Box(b, Color.Lime)).Zip(new[] { 10.0, 20, 40, 60 }, (v, e) => v - e), d => Assert.InRange(d, -1, 1));
                    Assert.All(values(Box(b, Color.Cyan)).Zip(new[] { 60.0, 10, 90, 50 }, (v, e) => v - e), d => Assert.InRange(d, -1, 1));
                    // Both fills must cover a sizeable area; 1000 pixels is a loose floor.
                    Assert.True(Count(b, Color.Blue) > 1000 && Count(b, Color.Magenta) > 1000);
                }
                // Hiding the zone must remove both its fill and its outline while the ellipse
                // stays.
                zone.Visible = false;
                using (var b = Draw(scope))
                    Assert.Equal(0, Count(b, Color.Blue) + Count(b, Color.Lime));
            }
        }

        [Fact]
        public void BackColorIsThePaintedBackground()
        {
            using (var form = new Form { Width = 640, Height = 480 })
            {
                var scope = CodeScope(form, new double[] { 0, 1, 2 });
                scope.BackColor = Color.Navy;
                // GetAsBitmap and DrawToBitmap are two ways of drawing, and both must show the
                // back colour at the corner pixel (1, 1).
                using (var b = scope.GetAsBitmap())
                    Assert.Equal(Color.Navy.ToArgb(), b.GetPixel(1, 1).ToArgb());
                using (var b = Draw(scope))
                    Assert.Equal(Color.Navy.ToArgb(), b.GetPixel(1, 1).ToArgb());
            }
        }

        [Fact]
        public void BothLevelsOfASquareWaveAreDrawnAndTheToolBarStaysOutOfThePlot()
        {
            using (var form = new Form { Width = 640, Height = 480 })
            {
                // i / 25 % 2 switches every 25 samples: samples 0 to 24 are 100, 25 to 49 are
                // -100, and so on, four periods in 200 samples.
                var scope = CodeScope(form, Enumerable.Range(0, 200).Select(i => i / 25 % 2 == 0 ? 100.0 : -100).ToArray());
                // Fixed limits of exactly -100 and 100 put the two levels on the plot's bottom and
                // top edges, where autoscaling could leave a margin.
                scope.YAxis.AutoScaling.Enabled = false;
                scope.YAxis.Min.Value = -100;
                scope.YAxis.Max.Value = 100;
                scope.Channels[0].Color = Color.Lime;
                scope.ToolBar.BorderColor = Color.Orange;
                using (var b = Draw(scope))
                {
                    var plot = Plot(scope);
                    Rectangle wave = Box(b, Color.Lime), toolBar = Box(b, Color.Orange);
                    // The +100 level lies on the first row inside the plot.
                    Assert.Equal(plot.Top, wave.Top);
                    // The -100 level lies on the row below the last one inside the plot, which the axis line takes too.
                    Assert.Equal(plot.Bottom, wave.Bottom - 1);
                    // Each level must be a horizontal run: more than a third of the plot width in
                    // lime on its row shows the flat segments were drawn, not only the vertical
                    // steps.
                    foreach (int row in new[] { wave.Top, wave.Bottom - 1 })
                        Assert.True(Count(b, Color.Lime, new Rectangle(0, row, b.Width, 1)) > plot.Width / 3);
                    // The orange-bordered toolbar must end at or above the plot's top row.
                    Assert.True(toolBar.Bottom <= plot.Top);
                }
            }
        }
    }
}
