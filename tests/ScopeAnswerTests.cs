/*
 * Tests check that a Scope's answers through its API (axis ranges, data-view layout,
 * pixel-to-value mapping, crossings, zoom state, marker clicks) agree with what it paints. Most
 * tests build a form, let Shown add one channel and force a paint, and only then read ranges and
 * layout, because several answers follow the last paint rather than the newest data. Pictures are
 * compared as base64 PNG strings, and colours are checked by counting exact ARGB matches in a
 * region. Each form is disposed by its using block, which also disposes the scope it holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixvotix.PlotLab;
using Xunit;

namespace Ixvotix.Tests
{
    /// <summary>What a Scope answers through its own API agrees with what it draws.</summary>
    public class ScopeAnswerTests
    {
        /// <summary>A Scope made in code on a shown form, with one channel of these samples, painted.</summary>
        static Scope Shown(Form form, params double[] y)
        {
            // Docking fills the 640 by 480 form, so the data view is large enough for the size
            // checks in the layout test.
            var scope = new Scope { Dock = DockStyle.Fill };
            form.Controls.Add(scope);
            scope.Channels.Add();
            scope.Channels[0].Data.SetYData(y);
            form.Show();
            // Refresh after Show forces a paint, and the callers read DataView and
            // CurrentMin/CurrentMax only after it.
            scope.Refresh();
            return scope;
        }

        static Form NewForm() { return new Form { Width = 640, Height = 480 }; }

        /// <summary>The pixel of these axis values, from the data view's place and the axes' shown ranges.</summary>
        static Point At(Scope scope, double x, double y)
        {
            var view = scope.DataView;
            // Linear map from each axis's shown range onto the data view. CurrentMin lands on
            // view.Left and CurrentMax on view.Left plus Width. The y term is subtracted from the
            // view's bottom edge because pixel rows grow downward, so CurrentMax lands on
            // view.Top.
            return new Point(view.Left + (int)Math.Round((x - scope.XAxis.CurrentMin) / (scope.XAxis.CurrentMax - scope.XAxis.CurrentMin) * view.Width),
                view.Top + view.Height - (int)Math.Round((y - scope.YAxis.CurrentMin) / (scope.YAxis.CurrentMax - scope.YAxis.CurrentMin) * view.Height));
        }

        static void Click(Scope scope, Point p)
        {
            // A press followed by a release at the same point, with no move in between, stands for
            // one left click.
            Demo.Call(scope, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Demo.Call(scope, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        static string Picture(Scope scope)
        {
            using (var bitmap = scope.GetAsBitmap())
            using (var stream = new MemoryStream())
            {
                // Encoding to PNG and then base64 turns two pictures into strings, so Assert.Equal
                // can tell whether anything drawn has changed.
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        static int Pixels(Scope scope, Color color, Rectangle area)
        {
            // The count takes only exact ARGB matches, so anti-aliased edges in nearby shades are
            // not counted. The area must lie inside the bitmap, because GetPixel throws outside
            // it.
            int n = 0;
            using (var bitmap = scope.GetAsBitmap())
                for (int y = area.Top; y < area.Bottom; ++y)
                    for (int x = area.Left; x < area.Right; ++x)
                        if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                            ++n;
            return n;
        }

        [Fact]
        public void PartsStartWithTheWrappersDefaultsAsTheyAreDrawn()
        {
            using (var form = NewForm())
            {
                var scope = Shown(form, 0, 1, 2);
                scope.Title.Text = "Signal";
                // The new cursor gets a channel so the per-channel default UseChannelColor can be
                // read.
                scope.Cursors.Add().Channels.Add();
                scope.Refresh();
                Assert.True(scope.Title.Visible && scope.XAxis.Visible && scope.YAxis.Visible && scope.ToolBar.Visible);
                Assert.True(scope.Cursors[0].CanDrag && scope.Cursors[0].Channels[0].UseChannelColor);
                Assert.True(scope.Highlighting.MouseHitPoint.Enabled && scope.YAxis.AutoScaling.Enabled);
                Assert.Equal(20u, scope.YAxis.AutoScaling.SpaceAbove.Space);
                Assert.Equal(Color.White.ToArgb(), scope.Title.Font.Color.ToArgb());
                var title = new Rectangle(scope.Title.Left, scope.Title.Top, scope.Title.Width, scope.Title.Height);
                // A non-zero count shows that the title is drawn in the default white inside its
                // own reported rectangle.
                Assert.NotEqual(0, Pixels(scope, scope.Title.Font.Color, title));

                var whole = new Rectangle(Point.Empty, scope.ClientSize);
                Assert.NotEqual(0, Pixels(scope, scope.ToolBar.BorderColor, whole));
                scope.ToolBar.Visible = !scope.ToolBar.Visible;
                // Once the toolbar is hidden, none of its border colour is left anywhere in the
                // control.
                Assert.Equal(0, Pixels(scope, scope.ToolBar.BorderColor, whole));
            }
        }

        [Fact]
        public void YAutoScalingLeavesItsSpaceAndFixedEndsStayWhereverTheScopeWasMade()
        {
            using (var form = NewForm())
            {
                var scope = Shown(form, -30, 50, 10);
                // The samples span -30..50, a range of 80. The expected ends -46 and 66 widen that
                // range by 16, a fifth of 80, at each end.
                Assert.Equal(new double[] { -46, 66 }, new[] { scope.YAxis.CurrentMin, scope.YAxis.CurrentMax });
                double x, y;
                // The data view's top-left pixel maps to the top of the shown y range, 66.
                Assert.True(scope.GetAxisValueAt(scope.DataView.Left, scope.DataView.Top, out x, out y));
                Assert.Equal(66, y, 9);

                // Both ends are fixed while AutoScaling stays enabled, and the fixed values win.
                scope.YAxis.Min.AutoScale = scope.YAxis.Max.AutoScale = false;
                scope.YAxis.Min.Value = -100;
                scope.YAxis.Max.Value = 120;
                Assert.True(scope.YAxis.AutoScaling.Enabled);
                Assert.Equal(new double[] { -100, 120 }, new[] { scope.YAxis.CurrentMin, scope.YAxis.CurrentMax });
            }
            using (var form = NewForm())
            {
                // As the designer writes it: the parts made aside, handed over between BeginInit and EndInit.
                var scope = new Scope(form);
                ((ISupportInitialize)scope).BeginInit();
                var yAxis = new ScopeYAxis();
                yAxis.AutoScaling = new ScopeAutoScaling { Enabled = true };
                yAxis.Min = new BasicScopeAxisValue { AutoScale = false, Value = -100 };
                yAxis.Max = new BasicScopeAxisValue { AutoScale = false, Value = 120 };
                scope.YAxis = yAxis;
                ((ISupportInitialize)scope).EndInit();
                // The data arrives after EndInit, and the fixed ends handed over during
                // initialisation still hold.
                scope.Channels.Add().Data.SetYData(new double[] { -30, 50, 10 });
                Assert.Equal(new double[] { -100, 120 }, new[] { scope.YAxis.CurrentMin, scope.YAxis.CurrentMax });
            }
        }

        [Fact]
        public void PointsAtAValueAreTheCrossingsOncePlacedAsTheSamplesAreDrawn()
        {
            using (var form = NewForm())
            {
                var scope = Shown(form, 0, 2, 4, 2);
                var channel = scope.Channels[0];
                // With one sample per unit, x=2 holds the sample 4, and y=2 is met at x=1 and x=3.
                Assert.Equal(new double[] { 4 }, channel.GetYPointsAtValue(2));
                Assert.Equal(new double[] { 1, 3 }, channel.GetXPointsAtValue(2));
                channel.Data.SampleRate = 10;
                // The answer still follows the drawn placement. x=1.5 lies halfway between the
                // samples 2 and 4 at x=1 and x=2, giving 3. The x axis also still ends at 3
                // because no repaint has happened.
                Assert.Equal(new double[] { 3 }, channel.GetYPointsAtValue(1.5));
                Assert.Equal(3, scope.XAxis.CurrentMax);
            }
        }

        [Fact]
        public void ASampleRateSetBeforeTheChannelJoinsTheScopeIsKept()
        {
            using (var scope = new Scope())
            {
                var channel = new ScopeChannel();
                channel.Data.SampleRate = 500;
                scope.Channels.AddRange(new[] { channel });
                // A rate set on a free-standing channel survives AddRange.
                Assert.Equal(500, scope.Channels[0].Data.SampleRate);
            }
        }

        [Fact]
        public void APartSetToNullIsMadeAgainWithItsOwnParts()
        {
            using (var scope = new Scope())
            {
                scope.Highlighting.MouseHitPoint = null;
                // Reading the property after it is set to null yields a part whose own sub-parts
                // can be set at once.
                scope.Highlighting.MouseHitPoint.PointLabel.Visible = true;
                Assert.True(scope.Highlighting.MouseHitPoint.PointLabel.Visible);
                var link = scope.CursorLinks.Add();
                link.MeasurementLine = null;
                link.MeasurementLine.MeasurementLabel.Visible = true;
                Assert.True(link.MeasurementLine.MeasurementLabel.Visible);
            }
        }

        [Fact]
        public void HoldKeepsThePictureAndItsRangesUntilReleased()
        {
            using (var form = NewForm())
            {
                var scope = Shown(form, 0, 1, 2, 3, 4);
                string picture = Picture(scope);
                scope.Hold = true;
                scope.Channels[0].Data.AddYData(new double[] { 10, -10 });
                scope.Refresh();
                // While held, neither the picture nor the x range reflects the two added samples.
                Assert.Equal(picture, Picture(scope));
                Assert.Equal(4, scope.XAxis.CurrentMax);
                scope.Hold = false;
                // Releasing Hold picks up the seven samples, indices 0..6.
                Assert.Equal(6, scope.XAxis.CurrentMax);
                Assert.NotEqual(picture, Picture(scope));
            }
        }

        [Fact]
        public void GetAsBitmapIsTheControlsSizeAndLeavesItsMappingAsPainted()
        {
            using (var form = NewForm())
            {
                var scope = Shown(form, 0, 1, 2, 3, 4);
                double x, y;
                // The sample 20 is added but not painted, and GetAsBitmap must not move the
                // mapping to it.
                scope.Channels[0].Data.AddYData(new double[] { 20 });
                using (var bitmap = scope.GetAsBitmap())
                    Assert.Equal(scope.ClientSize, bitmap.Size);
                // The screen still shows 0..4 until it repaints.
                Assert.True(scope.GetAxisValueAt(scope.DataView.Left, scope.DataView.Top, out x, out y));
                Assert.Equal(0, x, 9);
                // 4.8 is the painted range 0..4 widened by a fifth of 4 above it, not a range that
                // includes 20.
                Assert.Equal(4.8, y, 9);
            }
        }

        [Fact]
        public void LayoutAndZoomAnswersFollowWhatIsShownNow()
        {
            using (var form = NewForm())
            {
                var scope = Shown(form, 0, 1, 2, 3, 4);
                scope.Title.Text = "Signal";
                scope.Refresh();
                DisplayView view = scope.DataView, title = scope.Title, legend = scope.Legend, xAxis = scope.XAxis, yAxis = scope.YAxis;
                // The views share the DisplayView type, so one check covers the size of each
                // region.
                Assert.True(view.Width > 100 && view.Height > 100 && title.Height > 0 && legend.Width > 0 && xAxis.Height > 0 && yAxis.Width > 0);
                Assert.True(title.Top + title.Height <= view.Top);
                // The y axis lies left of the data view, the x axis below it and the legend to its
                // right, with no overlap.
                Assert.True(yAxis.Left + yAxis.Width <= view.Left && xAxis.Top >= view.Top + view.Height && legend.Left >= view.Left + view.Width);
                scope.Legend.Visible = false;
                scope.Refresh();
                Assert.Equal(0, scope.Legend.Width);

                Assert.True(scope.CanZoomIn);
                // At the full data range there is nothing to zoom out to.
                Assert.False(scope.CanZoomOut);
                scope.ZoomTo(1, 3, 0, 4);
                Assert.True(scope.CanZoomIn && scope.CanZoomOut);
                scope.ZoomTo(1.2, 1.8, 0, 4);
                // The narrow range 1.2..1.8 reaches the zoom-in limit.
                Assert.False(scope.CanZoomIn);
                scope.ZoomOff();
                Assert.False(scope.CanZoomOut);
                Assert.Equal(4, scope.XAxis.CurrentMax);
                scope.Channels[0].Data.AddYData(new double[] { 5 });
                // After ZoomOff the axes follow new data again. Six samples give x up to 5, and y
                // 0..5 widened by a fifth of 5 gives 6.
                Assert.Equal(5, scope.XAxis.CurrentMax);
                Assert.Equal(6, scope.YAxis.CurrentMax, 9);
            }
        }

        [Fact]
        public void AMarkerOnXYDataLandsAtTheXValueItWasAddedAt()
        {
            using (var form = NewForm())
            {
                var scope = Shown(form);
                scope.MarkerGroups.Add();
                scope.Channels[0].Data.SetXYData(new double[] { 0, 50, 100, 150 }, new double[] { 1, 4, 2, 3 });
                // The marker is placed at x value 100, which is the sample index 2 in the XY data.
                var marker = scope.Channels[0].Markers.AddMarkerAt(0, 100);
                scope.Refresh();
                int clicked = -1;
                scope.MarkerGroups.Click += (s, e) => clicked = e.MarkerIndex;
                // The click goes to the pixel of (100, 2), where that sample is drawn. It reports
                // marker index 0, while the marker's Position stays at sample 2.
                Click(scope, At(scope, 100, 2));
                Assert.Equal(0, clicked);
                Assert.Equal(2, marker.Position);
            }
        }
    }
}
