/*
 * Drives the AdvancedScope demo form and checks that each timer tick and each check box changes
 * the scope's channels, markers, cursors, legend and axes as expected. Every test builds the form,
 * calls Demo.Tick at least once so the channels hold samples, then flips boxes through Check. It
 * judges the result two ways: by the scope's own properties, and by painting the scope's native
 * object into a bitmap and counting pixels of one exact colour. Axis layout is read back either
 * through GetAxisValueAt or through the AxisScale that painting leaves on an axis's native object.
 * The tests therefore paint before reading either one, so that what they read matches the state
 * just set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixvotix.PlotLab;
using Vcl.Native;
using Vcl.Native.Classes;
using Xunit;

namespace Ixvotix.Tests
{
    public class AdvancedScopeTests
    {
        static readonly Color Teal = Color.FromArgb(0, 128, 128), Red = Color.FromArgb(255, 0, 0), Green = Color.FromArgb(0, 255, 0),
            Blue = Color.FromArgb(0, 0, 255), Yellow = Color.FromArgb(255, 255, 0), Gray = Color.FromArgb(128, 128, 128);

        static void Check(object form, string box, bool on) { Demo.Field<CheckBox>(form, box).Checked = on; }

        static Scope ScopeOf(object form) { return Demo.Field<Scope>(form, "scope1"); }

        /// <summary>Paints the scope as its control does, into a bitmap of the scope's size.</summary>
        static Bitmap Paint(Scope scope)
        {
            // The native Paint gets the whole bitmap as its bounds, so the pixel coordinates that
            // later go to GetAxisValueAt are in this 689 by 390 frame.
            var b = new Bitmap(689, 390);
            using (var g = Graphics.FromImage(b))
                Access.Get(scope.Get_VCL_Handle()).Paint(g, new Rectangle(0, 0, b.Width, b.Height));
            return b;
        }

        /// <summary>The pixels of a colour in the painted scope, and their bounding box.</summary>
        static int Count(Scope scope, Color color, out Rectangle box)
        {
            // The bounds start past their extremes so that the first matching pixel sets all four.
            // If no pixel matches, n stays 0 and the box becomes FromLTRB(int.MaxValue,
            // int.MaxValue, 0, 0), a rectangle with negative size; callers that use the box rely
            // on at least one match.
            int n = 0, l = int.MaxValue, t = int.MaxValue, r = -1, btm = -1;
            using (var b = Paint(scope))
                for (int y = 0; y < b.Height; ++y)
                    for (int x = 0; x < b.Width; ++x)
                        if (b.GetPixel(x, y).ToArgb() == color.ToArgb())
                        {
                            ++n;
                            l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x); btm = Math.Max(btm, y);
                        }
            // FromLTRB takes an exclusive right and bottom, hence the +1: a single match at (5, 7)
            // gives a box at 5,7 of size 1 by 1.
            box = Rectangle.FromLTRB(l, t, r + 1, btm + 1);
            return n;
        }

        static int Count(Scope scope, Color color) { Rectangle box; return Count(scope, color, out box); }

        /// <summary>
        /// Ext creates an empty AxisScale on first use, so this only shows ticks after a Paint has
        /// filled it in.
        /// </summary>
        static AxisScale Painted(Vcl.VclProperty axis) { return Access.Get(axis.Get_VCL_Handle()).Ext<AxisScale>(); }

        [Fact]
        public void TimerPutsRandomSamplesInChannel0AndASawtoothInChannel1()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                // c1 is not fetched again after the second tick, yet its values change from -7000
                // to 3000 at index 0, so these asserts rely on Samples giving a view that follows
                // the channel's data.
                var c0 = Demo.Samples(scope.Channels[0].Data);
                var c1 = Demo.Samples(scope.Channels[1].Data);
                Assert.Equal(100, c0.Size);
                Assert.All(c0.Y, v => Assert.InRange(v, -10000, 10000));
                // The sawtooth in channel 1 climbs to 7000 at index 14 and is back at -7000 at
                // index 15, so one tooth spans 15 samples.
                Assert.Equal(new double[] { -7000, 7000, -7000 }, new[] { c1.Y[0], c1.Y[14], c1.Y[15] });
                Demo.Tick(form);
                Assert.Equal(100, c1.Size);
                Assert.Equal(3000, c1.Y[0]);
            }
        }

        [Fact]
        public void ChannelDrawRebuildsTheMarkersWhenTheDataChangedAndTheyAreDrawnInTheirGroupsShapes()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                // With channel 1, both cursor kinds and the markers legend off, the red and green
                // pixels counted below can come only from channel 0's markers.
                foreach (var box in new[] { "checkBoxChannel1", "checkBoxVCursor", "checkBoxHCursor", "checkBoxMarkersLegend" })
                    Check(form, box, false);
                Demo.Tick(form);
                Rectangle diamond, square;
                // One Max marker (a red diamond, filling half its box) and one Min marker (a green square).
                Assert.InRange(Count(scope, Red, out diamond) / (double)(diamond.Width * diamond.Height), 0.3, 0.7);
                Assert.InRange(Count(scope, Green, out square) / (double)(square.Width * square.Height), 0.95, 1);
                Assert.NotEqual(0, Count(scope, Yellow));
                Assert.NotEqual(0, Count(scope, Blue));
                var y = Demo.Samples(scope.Channels[0].Data).Y;
                // The expected order is first the group 2 and group 3 markers, interleaved in
                // sample order (above 9000 gives group 2, below -9000 gives group 3), then one
                // group 0 marker at the maximum and one group 1 marker at the minimum. For
                // example, with y[4] = 9500 and y[10] = -9800 as the only extremes, the list is
                // "2:4", "3:10", "0:4", "1:10". IndexOf takes the first index on a tie.
                var expected = Enumerable.Range(0, y.Count).Where(i => y[i] > 9000 || y[i] < -9000).Select(i => (y[i] > 9000 ? 2 : 3) + ":" + i)
                    .Concat(new[] { "0:" + y.IndexOf(y.Max()), "1:" + y.IndexOf(y.Min()) });
                var markers = scope.Channels[0].Markers;
                Assert.Equal(expected, Enumerable.Range(0, markers.Count).Select(i => markers[i].MarkerGroupIndex + ":" + markers[i].Position));
                // The markers are cleared and the scope is painted with no new tick, so the count
                // staying 0 shows that painting alone does not rebuild markers while the data is
                // unchanged.
                markers.Clear();
                Paint(scope).Dispose();
                Assert.Equal(0, markers.Count);
            }
        }

        [Fact]
        public void ChannelBoxesShowAndHideTheChannels()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                Check(form, "checkBoxChannel0", false);
                Assert.False(scope.Channels[0].Visible);
                // Teal is channel 0's trace colour, so hiding the channel must leave no teal pixel
                // at all.
                Assert.Equal(0, Count(scope, Teal));
                Check(form, "checkBoxChannel0", true);
                Assert.True(scope.Channels[0].Visible);
                Assert.NotEqual(0, Count(scope, Teal));
                Check(form, "checkBoxChannel1", false);
                Assert.False(scope.Channels[1].Visible);
            }
        }

        [Fact]
        public void LegendBoxesSetTheLegendPartsVisible()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                double x, y;
                Paint(scope).Dispose();
                // The channels' legend takes the right of the scope; without it the plot reaches there.
                Assert.False(scope.GetAxisValueAt(660, 200, out x, out y));
                var parts = new[] { "checkBoxChannelsLegend", "checkBoxMarkersLegend", "checkBoxCursorsLegend", "checkBoxLinksLegend" };
                foreach (var box in parts)
                    Check(form, box, false);
                Assert.Equal(new[] { false, false, false, false },
                    new[] { scope.Legend.Channels.Visible, scope.Legend.MarkerGroups.Visible, scope.Legend.Cursors.Visible, scope.Legend.CursorLinks.Visible });
                Paint(scope).Dispose();
                Assert.True(scope.GetAxisValueAt(660, 200, out x, out y));
                foreach (var box in parts)
                    Check(form, box, true);
                Assert.True(scope.Legend.Channels.Visible && scope.Legend.MarkerGroups.Visible && scope.Legend.Cursors.Visible && scope.Legend.CursorLinks.Visible);
            }
        }

        [Fact]
        public void MarkersBoxShowsAndHidesTheMarkerGroups()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                int shown = Count(scope, Green);
                Check(form, "checkBoxMarkers", false);
                // Unchecking the box hides every marker group, so fewer green marker pixels
                // remain; rechecking shows them again, group 3 included.
                Assert.All(Enumerable.Range(0, scope.MarkerGroups.Count), i => Assert.False(scope.MarkerGroups[i].Visible));
                Assert.True(Count(scope, Green) < shown);
                Check(form, "checkBoxMarkers", true);
                Assert.True(scope.MarkerGroups[3].Visible);
            }
        }

        [Fact]
        public void CursorBoxesShowAndHideTheCursorsByKind()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                Check(form, "checkBoxVCursor", false);
                // The first two cursors follow the vertical-cursor box and the last two follow the
                // horizontal one.
                Assert.Equal(new[] { false, false, true, true }, Enumerable.Range(0, 4).Select(i => scope.Cursors[i].Visible));
                int blue = Count(scope, Blue);
                Check(form, "checkBoxHCursor", false);
                Assert.Equal(new[] { false, false, false, false }, Enumerable.Range(0, 4).Select(i => scope.Cursors[i].Visible));
                // Cursor3 was a blue line across the plot.
                Assert.True(blue - Count(scope, Blue) > 400);
            }
        }

        [Fact]
        public void ChannelLinkBoxesRebuildEachCursorsChannelLinks()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                int teal = Count(scope, Teal);
                // The on, on, off, on order still ends as channel links 0 then 1, not 1 then 0.
                // Each cursor's links are therefore rebuilt from both boxes in channel order on
                // every change, not appended as boxes are ticked.
                Check(form, "checkBoxChannel0Link", true);
                Check(form, "checkBoxChannel1Link", true);
                Check(form, "checkBoxChannel0Link", false);
                Check(form, "checkBoxChannel0Link", true);
                for (int i = 0; i < scope.Cursors.Count; ++i)
                {
                    var links = scope.Cursors[i].Channels;
                    Assert.Equal(new[] { 0, 1 }, Enumerable.Range(0, links.Count).Select(j => links[j].ChannelIndex));
                    // The native collection items are checked as well, so the wrapper collection
                    // and the native one must hold the same links in the same order.
                    Assert.Equal(new[] { 0, 1 }, Access.Get(links.Get_VCL_Handle()).Items.Select(l => l.Get<int>("ChannelIndex")));
                }
                // The marks where the cursors cross channel 0, in its colour.
                Assert.True(Count(scope, Teal) > teal);
            }
        }

        [Fact]
        public void MeasurementAndSelectionBoxesSetEachCursorLinksParts()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                int yellow = Count(scope, Yellow), gray = Count(scope, Gray);
                Check(form, "checkBoxMeasurement", false);
                Check(form, "checkBoxSelection", true);
                for (int i = 0; i < scope.CursorLinks.Count; ++i)
                {
                    Assert.False(scope.CursorLinks[i].MeasurementLine.Visible);
                    Assert.True(scope.CursorLinks[i].Selection.Visible);
                }
                Assert.True(Count(scope, Yellow) < yellow);
                // A visible selection fills the span between linked cursors in gray, which adds
                // well over 1000 gray pixels.
                Assert.True(Count(scope, Gray) - gray > 1000);
            }
        }

        [Fact]
        public void LogarithmicReversedAndVerticalChangeTheAxisAndThePlot()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                double x1, y1, x2, y2;
                Check(form, "reversedCheckBox", true);
                Assert.True(scope.YAxis.Reversed);
                Paint(scope).Dispose();
                scope.GetAxisValueAt(300, 100, out x1, out y1);
                scope.GetAxisValueAt(300, 300, out x2, out y2);
                // Reversed, the point higher on screen (y 100) reads a smaller Y value than the
                // lower one (y 300).
                Assert.True(y1 < y2);
                Check(form, "logarithmicCheckBox", true);
                Assert.True(scope.YAxis.Logarithmic);
                Paint(scope).Dispose();
                scope.GetAxisValueAt(300, 300, out x2, out y2);
                // On a logarithmic axis every readable Y value is positive.
                Assert.True(y2 > 0);
                Check(form, "verticalCheckBox", true);
                Assert.True(scope.Vertical);
                Paint(scope).Dispose();
                scope.GetAxisValueAt(300, 100, out x1, out y1);
                scope.GetAxisValueAt(300, 300, out x2, out y2);
                // In vertical mode the sample axis runs up the screen, so pixel row 100 reads a
                // larger X value than row 300.
                Assert.True(x1 > x2);
            }
        }

        [Fact]
        public void CustomLabelBoxesSetTheTickTexts()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                Paint(scope).Dispose();
                // Before the custom-label boxes are ticked, the X tick at 20 is labelled plainly
                // "20".
                Assert.Contains(Painted(scope.XAxis).Ticks, t => t.Value == "20");
                Check(form, "customLabelsXCheckBox", true);
                Check(form, "customLabelsYCheckBox", true);
                Paint(scope).Dispose();
                Assert.All(Painted(scope.XAxis).Ticks, t => Assert.Equal("Sample : " + Math.Round(t.Key), t.Value));
                Assert.Contains(Painted(scope.XAxis).Ticks, t => t.Value == "Sample : 20");
                // The Y labels are the value in thousands, rounded, so the tick at -5000 reads "-5
                // K".
                Assert.All(Painted(scope.YAxis).Ticks, t => Assert.Equal(Math.Round(t.Key / 1000) + " K", t.Value));
                Assert.Contains(Painted(scope.YAxis).Ticks, t => t.Value == "-5 K");
            }
        }

        [Fact]
        public void CustomStepBoxesSkipAndWidenTheSteps()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                Check(form, "customStepXCheckBox", true);
                Check(form, "customStepYCheckBox", true);
                Assert.Equal(MajorTicksMode.Event, scope.XAxis.MajorTicks.Mode);
                Assert.Equal(MajorTicksMode.Event, scope.YAxis.MajorTicks.Mode);
                Paint(scope).Dispose();
                // The custom X step goes by 3 from 0, leaving out 12 and 24. It then jumps from 48
                // to 68, goes by 3 again up to 83, and goes by 2 from 83 to 99.
                Assert.Equal(new double[] { 0, 3, 6, 9, 15, 18, 21, 27, 30, 33, 36, 39, 42, 45, 48, 68, 71, 74, 77, 80, 83, 85, 87, 89, 91, 93, 95, 97, 99 },
                    Painted(scope.XAxis).Ticks.Select(t => t.Key));
                var y = Painted(scope.YAxis).Ticks.Select(t => t.Key).ToList();
                // The custom Y step is 1000 below 5000 and 2000 from 5000 up (for example 3000,
                // 4000, 5000, 7000, 9000), and requiring 9000 among the ticks pins where the steps
                // fall.
                Assert.All(Enumerable.Range(1, y.Count - 1), i => Assert.Equal(y[i - 1] >= 5000 ? 2000 : 1000, y[i] - y[i - 1]));
                Assert.Contains(9000, y);
                Check(form, "customStepXCheckBox", false);
                Assert.Equal(MajorTicksMode.Regular, scope.XAxis.MajorTicks.Mode);
            }
        }

        [Fact]
        public void TicksGoAtTheAxisStepWhereItFitsElseAtARoundOneAndAtDecadesWhenLogarithmic()
        {
            using (var form = new AdvancedScope.Form1())
            {
                var scope = ScopeOf(form);
                Demo.Tick(form);
                // The lambda repaints before each read, so the ticks reflect the axis settings
                // changed just before it is called.
                Func<Vcl.VclProperty, string[]> ticks = axis => { Paint(scope).Dispose(); return Painted(axis).Ticks.Select(t => t.Value).ToArray(); };
                // The form's X step of 3 would give 33 ticks.
                Assert.Equal(new[] { "0", "20", "40", "60", "80" }, ticks(scope.XAxis));
                // An explicit step of 25 gives only four ticks, which fit, so the axis uses it
                // instead of a round step of its own.
                scope.XAxis.MajorTicks.Step = 25;
                Assert.Equal(new[] { "0", "25", "50", "75" }, ticks(scope.XAxis));
                // Powers of ten, and 2 and 5 times them where fewer than two decades fit.
                Check(form, "logarithmicCheckBox", true);
                Assert.Contains("1000", ticks(scope.YAxis));
                // The pattern accepts 1, 2 and 5 followed by zeros, so each tick is a positive
                // power of ten or 2 or 5 times one.
                Assert.All(ticks(scope.YAxis), t => Assert.Matches("^[125]0*$", t));
            }
        }
    }
}
