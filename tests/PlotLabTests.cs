/*
 * Tests that drive a Scope on a shown form through its zoom methods and its control's mouse and
 * key handlers, then check which events fire, in what order, and the values the scope reports.
 * Each test builds a Rig: a form, a docked Scope with one channel rising 0..4, shown and painted.
 * The native TSLScope finds what the mouse hits from the mapping of its last paint, so pixels are
 * computed with At or Button only after a paint. Input is sent by naming the control's On...
 * handler in Demo.Call, not as real window messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixvotix.PlotLab;
using Vcl.Native;
using Vcl.Native.Classes;
using Xunit;

namespace Ixvotix.Tests
{
    public class PlotLabTests
    {
        /// <summary>A Scope made in code on a shown form, with one channel rising 0, 1, 2, 3, 4, painted.</summary>
        sealed class Rig : IDisposable
        {
            /// <summary>
            /// Form size and docking fix the plot rectangle that At and the expected axis values
            /// depend on.
            /// </summary>
            public readonly Form Form = new Form { Width = 640, Height = 480 };
            public readonly Scope Scope = new Scope { Dock = DockStyle.Fill };
            public readonly List<string> Log = new List<string>();

            public Rig()
            {
                Form.Controls.Add(Scope);
                // Rig gives each test one channel, index 0, whose sample i is drawn at (i, i).
                Scope.Channels.Add();
                Scope.Channels[0].Data.SetYData(new double[] { 0, 1, 2, 3, 4 });
                // Show gives the control a window and Refresh paints it now, so LastMapping is not
                // null when a test reads it.
                Form.Show();
                Scope.Refresh();
            }

            /// <summary>
            /// The native object behind the Scope's handle; tests read LastMapping, ToolBarButtons
            /// and its properties from it.
            /// </summary>
            public TSLScope Native { get { return Access.Get<TSLScope>(Scope.Get_VCL_Handle()); } }

            /// <summary>The pixel where the last paint put these axis values.</summary>
            public Point At(double x, double y) { var p = Native.LastMapping.ToScreen(x, y); return new Point((int)Math.Round(p.X), (int)Math.Round(p.Y)); }

            /// <summary>
            /// The centre of a 16 x 16 button: the first visible one at (4, 4) gives (12, 12). A
            /// name not in the list gives the default pair, hence (8, 8).
            /// </summary>
            public Point Button(string name) { return Native.ToolBarButtons().Find(b => b.Key == name).Value.Location + new Size(8, 8); }

            /// <summary>The control gets a mouse message ("Down", "Move", "Up") at a pixel, as from the user.</summary>
            public void Mouse(string what, Point p) { Demo.Call(Scope, "OnMouse" + what, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }

            /// <summary>
            /// Down and up at the same pixel, so MouseUp runs a toolbar button's action or raises a
            /// legend ItemClick, which it does only when both land on the same button or line.
            /// </summary>
            public void Click(Point p) { Mouse("Down", p); Mouse("Up", p); }

            /// <summary>
            /// Disposing the form also disposes the Scope in its Controls.
            /// </summary>
            public void Dispose() { Form.Dispose(); }
        }

        [Fact]
        public void ZoomToRaisesZoomChangedAndShowsInTheZoomingAndTheAxes()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                int changed = 0;
                scope.ZoomChanged += (s, e) => ++changed;
                // One ZoomTo and one ZoomOff each raise ZoomChanged once; after ZoomOff the X axis
                // ends at the last sample index, 4.
                scope.ZoomTo(1, 3, 0.5, 2.5);
                Assert.Equal(1, changed);
                Assert.True(scope.Zooming.IsZoomed);
                Assert.Equal(new[] { 1, 3, 0.5, 2.5 }, new[] { scope.Zooming.XMin, scope.Zooming.XMax, scope.Zooming.YMin, scope.Zooming.YMax });
                Assert.Equal(1, scope.XAxis.CurrentMin);
                Assert.Equal(2.5, scope.YAxis.CurrentMax);
                scope.ZoomOff();
                Assert.Equal(2, changed);
                Assert.False(scope.Zooming.IsZoomed);
                Assert.Equal(4, scope.XAxis.CurrentMax);
            }
        }

        [Fact]
        public void AToolBarClickRaisesTheButtonsClickThenZoomsIn()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                // The handler logs IsZoomed when the button's Click fires; ToolBarClick raises
                // that Click before it zooms, so the log reads False before ZoomChanged.
                scope.ToolBar.Buttons.ZoomIn.Click += (s, e) => rig.Log.Add("ZoomIn " + scope.Zooming.IsZoomed);
                scope.ZoomChanged += (s, e) => rig.Log.Add("ZoomChanged");
                rig.Click(rig.Button("ZoomIn"));
                Assert.Equal(new[] { "ZoomIn False", "ZoomChanged" }, rig.Log);
                // Twice as near, around the middle of the painted X 0..4.
                Assert.Equal(1, scope.Zooming.XMin);
                Assert.Equal(3, scope.Zooming.XMax);
            }
        }

        [Fact]
        public void TitleAndLegendKeepTheirValuesAndALegendLineClickRaisesItemClick()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                scope.Title.Text = "Signal";
                scope.Channels.Add();
                scope.Refresh();
                scope.Legend.Channels.ItemClick += (s, e) => rig.Log.Add("Item " + e.ItemIndex);
                var plot = rig.Native.LastMapping.Plot;
                // The test expects this pixel, right of the plot, to fall on the legend line of
                // the second channel (index 1). Legend lines come from the last paint, hence the
                // Refresh after adding the channel.
                rig.Click(new Point(plot.Right + 20, plot.Top + 20));
                Assert.Equal("Signal", scope.Title.Text);
                Assert.Equal(new[] { "Item 1" }, rig.Log);
                scope.Legend.Visible = false;
                Assert.False(scope.Legend.Visible);
            }
        }

        [Fact]
        public void GetAxisValueAtMapsThePaintedPlotsCornersToTheAxesEnds()
        {
            using (var scope = new Scope())
            {
                double x, y;
                // A scope that was never painted has no mapping, and the test expects false.
                Assert.False(scope.GetAxisValueAt(100, 100, out x, out y));
            }
            using (var rig = new Rig())
            {
                var plot = rig.Native.LastMapping.Plot;
                double x, y;
                // The expected values imply Y runs from -0.8 to 4.8 (a span of 5.6) and X from 0
                // to 4 across the plot, each pixel taking its left or top edge. With a width of
                // 400, the last column gives 4 * 399 / 400 = 3.99.
                Assert.True(rig.Scope.GetAxisValueAt(plot.Left, plot.Top, out x, out y));
                Assert.Equal(0, x, 9);
                Assert.Equal(4.8, y, 9);
                Assert.True(rig.Scope.GetAxisValueAt(plot.Right - 1, plot.Bottom - 1, out x, out y));
                Assert.Equal(4 * (plot.Width - 1.0) / plot.Width, x, 9);
                Assert.Equal(-0.8 + 5.6 / plot.Height, y, 9);
                // Two pixels left of the plot lie outside it.
                Assert.False(rig.Scope.GetAxisValueAt(plot.Left - 2, plot.Top, out x, out y));
            }
        }

        [Fact]
        public void AMouseHitLabelHandlerGivesTheLabelItsTextThroughSetLabelText()
        {
            using (var rig = new Rig())
            {
                rig.Scope.CustomMouseHitLabel += (s, e) => rig.Scope.SetLabelText(e.ChannelIndex + ":" + e.SampleIndex + "=" + e.DataPoint.Y);
                // Point (2.2, 2.2) lies on the stretch from sample 2 to 3 and is nearer sample 2,
                // so MouseMove raises CustomMouseHitLabel with sample 2 and Y = 2.
                rig.Mouse("Move", rig.At(2.2, 2.2));
                Assert.Equal("0:2=2", rig.Native.Get<string>("LabelText"));
            }
        }

        [Fact]
        public void AMouseDownOverAChannelsLineRaisesChannelClickAndMouseDown()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                scope.Channels.Click += (s, e) => rig.Log.Add(string.Format("Channel {0} {1}-{2} {3:0.0},{4:0.0}",
                    e.ChannelIndex, e.BeginSampleIndex, e.EndSampleIndex, e.ClickedValue.X, e.ClickedValue.Y));
                scope.MouseDown += (s, e) => rig.Log.Add("Down " + e.Button);
                scope.Click += (s, e) => rig.Log.Add("Click");
                // Point (2.5, 2.5) hits stretch 2..3 and no marker. MouseDown raises the channel's
                // Click before the scope's MouseDown, which it raises last.
                rig.Mouse("Down", rig.At(2.5, 2.5));
                // Rig.Click sends only down and up, so the control's click handler is called on
                // its own here.
                Demo.Call(scope, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "Channel 0 2-3 2.5,2.5", "Down Left", "Click" }, rig.Log);
            }
        }

        [Fact]
        public void KeysReachTheScopesKeyEvents()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                scope.KeyDown += (s, e) => rig.Log.Add("Down " + e.KeyCode);
                scope.KeyPress += (s, e) => rig.Log.Add("Press " + e.KeyChar);
                scope.KeyUp += (s, e) => rig.Log.Add("Up " + e.KeyCode);
                // ShiftState passes Shift as bit 1, separate from the key code, which is masked by
                // Keys.KeyCode, so the handler sees KeyCode A.
                Demo.Call(scope, "OnKeyDown", new KeyEventArgs(Keys.A | Keys.Shift));
                Demo.Call(scope, "OnKeyPress", new KeyPressEventArgs('a'));
                Demo.Call(scope, "OnKeyUp", new KeyEventArgs(Keys.A));
                Assert.Equal(new[] { "Down A", "Press a", "Up A" }, rig.Log);
            }
        }

        [Fact]
        public void MovingOverAndOffAChannelRaisesOverLeaveAndDataToolTip()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                scope.OverChannel += (s, e) => rig.Log.Add("Over " + e.ChannelIndex + " " + e.BeginSampleIndex);
                scope.LeaveChannel += (s, e) => rig.Log.Add("Leave");
                scope.DataToolTip += (s, e) => rig.Log.Add(e.Text = string.Format("Tip {0:0.0}", e.DataPoint.X));
                // On the line at X 1.5, OverChannel fires with begin sample 1. The text the
                // DataToolTip handler sets comes back through the last argument and becomes the
                // ToolTipText.
                rig.Mouse("Move", rig.At(1.5, 1.5));
                Assert.Equal("Tip 1.5", scope.GetToolTipText());
                // At Y 3.5 the mouse is off the line, so MouseLeave raises LeaveChannel, once,
                // because it was over a channel; the tool tip is raised again.
                rig.Mouse("Move", rig.At(1.5, 3.5));
                Assert.Equal(new[] { "Over 0 1", "Tip 1.5", "Leave", "Tip 1.5" }, rig.Log);
            }
        }

        [Fact]
        public void DraggingACursorRaisesItsMouseEventsAndThePositionChangeOfItAndItsLinks()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                scope.Cursors.Add().Position.X = 1;
                scope.Cursors.Add().Position.X = 3;
                scope.CursorLinks.Add().EndCursorIndex = 1;
                scope.Cursors[0].MouseDown += (s, e) => rig.Log.Add("Down");
                scope.Cursors[0].Click += (s, e) => rig.Log.Add("Click");
                scope.Cursors.PositionChange += (s, e) => rig.Log.Add(string.Format("Cursor {0} {1:0.0}", e.Index, scope.Cursors[e.Index].Position.X));
                scope.CursorLinks.PositionChange += (s, e) => rig.Log.Add("Link " + e.Index);
                // Cursor 0 is within HitDistance of X 1, so it becomes the down cursor. The move
                // sets its X to 2 (it can drag by default), and the test expects its
                // PositionChange, then the link's. MouseUp raises the cursor's MouseUp, then its
                // Click.
                rig.Mouse("Down", rig.At(1, 0.5));
                rig.Mouse("Move", rig.At(2, 0.5));
                rig.Mouse("Up", rig.At(2, 0.5));
                Assert.Equal(new[] { "Down", "Cursor 0 2.0", "Link 0", "Click" }, rig.Log);
            }
        }

        [Fact]
        public void ScopeLayerAndExternalScopeElementsDrawTheirChannelsAsAScopeDoes()
        {
            using (var layer = new ScopeLayer())
            using (var element = new ExternalScopeElement())
            using (var matrix = new ExternalScopeMatrixLayer())
                foreach (var scope in new Scope[] { layer, element, matrix })
                    using (var b = new Bitmap(200, 150))
                    {
                        scope.Size = b.Size;
                        // The test expects the first channel's red line somewhere in the bitmap
                        // for each scope kind. The two external elements' native classes derive
                        // from TSLScope.
                        scope.Channels.Add().Data.SetYData(new double[] { 0, 1, 2, 3, 4 });
                        scope.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                        Assert.Contains(Color.Red.ToArgb(), Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width).ToArgb()));
                    }
        }

        [Fact]
        public void ZoomHistoryGoesBackAndForthAndOnlyAChangeRaisesZoomChanged()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                int changed = 0;
                scope.ZoomChanged += (s, e) => ++changed;
                // Neither call changes anything on an unzoomed scope, so neither raises
                // ZoomChanged.
                scope.ZoomOff();
                scope.UndoZoom();
                Assert.Equal(0, changed);
                Assert.False(scope.CanUndoZoom);
                scope.ZoomTo(1, 3, 0, 2);
                scope.ZoomTo(2, 3, 0, 1, false);
                scope.YAxis.ZoomTo(1, 4);
                Assert.Equal(new double[] { 2, 3, 1, 4 }, new[] { scope.Zooming.XMin, scope.Zooming.XMax, scope.Zooming.YMin, scope.Zooming.YMax });
                // Two undos go to 2,3,0,1, then to unzoomed, so 1,3,0,2 is not in the history: the
                // ZoomTo with false is expected to replace that entry, not add one.
                scope.UndoZoom();
                Assert.Equal(1, scope.Zooming.YMax);
                scope.UndoZoom();
                Assert.False(scope.Zooming.IsZoomed);
                Assert.False(scope.CanUndoZoom);
                scope.RedoZoom();
                Assert.Equal(new double[] { 2, 3, 0, 1 }, new[] { scope.Zooming.XMin, scope.Zooming.XMax, scope.Zooming.YMin, scope.Zooming.YMax });
                Assert.True(scope.CanRedoZoom);
                // Doubling the spans around the middles: X 2.5 ± 1 gives 1.5..3.5, Y 0.5 ± 1 gives
                // -0.5..1.5. A new zoom clears the redo steps. The count of 7 covers two ZoomTo
                // calls, the axis zoom, two undos, the redo and this ZoomBy.
                scope.ZoomBy(0.5, 0.5);
                Assert.False(scope.CanRedoZoom);
                Assert.Equal(new[] { 1.5, 3.5, -0.5, 1.5 }, new[] { scope.Zooming.XMin, scope.Zooming.XMax, scope.Zooming.YMin, scope.Zooming.YMax });
                Assert.Equal(7, changed);
            }
        }

        [Fact]
        public void WhatIsHitFollowsWhatIsShownAndHandledStopsTheChannelClick()
        {
            using (var rig = new Rig())
            {
                var scope = rig.Scope;
                bool handle = true;
                scope.Channels.Click += (s, e) => rig.Log.Add("Channel");
                scope.MarkerGroups.Add();
                scope.MarkerGroups.Click += (s, e) => { rig.Log.Add("Marker " + e.ChannelIndex + " " + e.MarkerIndex); e.Handled = handle; };
                scope.Channels[0].Markers.AddMarkerAt(0, 3);
                scope.Refresh();
                // The marker is drawn at sample 3. While the handler sets Handled, MouseDown skips
                // the channel's Click. The second press logs Marker then Channel, (1, 1) logs only
                // Channel, and (1, 3) and the hidden channel log nothing.
                rig.Mouse("Down", rig.At(3, 3));
                handle = false;
                rig.Mouse("Down", rig.At(3, 3));
                rig.Mouse("Down", rig.At(1, 1));
                rig.Mouse("Down", rig.At(1, 3));
                scope.Channels[0].Visible = false;
                rig.Mouse("Down", rig.At(2, 2));
                Assert.Equal(new[] { "Marker 0 0", "Marker 0 0", "Channel", "Channel" }, rig.Log);

                // A hidden button leaves its place to the next; a press on one button and release on another clicks none.
                Point hold = rig.Button("Hold");
                scope.ToolBar.Buttons.Hold.Visible = false;
                // ToolBarButtons counts only visible buttons, so ZoomOff moves into Hold's place,
                // 4 + 18 * 1.
                Assert.Equal(hold, rig.Button("ZoomOff"));
                scope.ToolBar.Buttons.Print.Click += (s, e) => rig.Log.Add("Print");
                rig.Mouse("Down", rig.Button("Print"));
                // The release is over a different button from the press, so MouseUp runs no button
                // action and Print is not logged.
                rig.Mouse("Up", rig.Button("Copy"));
                scope.ToolBar.Visible = false;
                Assert.Empty(rig.Native.ToolBarButtons());
                Assert.Equal(4, rig.Log.Count);

                // A cursor set to where it is raises no PositionChange.
                scope.Cursors.Add().Position.X = 1;
                scope.Cursors.PositionChange += (s, e) => rig.Log.Add("Moved");
                // Cursors[0] is the cursor just added at X 1; the test expects no PositionChange
                // when its X is set to the same value, so the log stays at 4.
                scope.Cursors[0].Position.X = 1;
                Assert.Equal(4, rig.Log.Count);
            }
        }
    }
}
