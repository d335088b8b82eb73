// Stand-in for the native PlotLab library's scope: what it does with the mouse, key and click
// messages of the control that shows it. It finds what lies under the mouse where the last paint
// drew it (a channel's line, a marker, a cursor, a legend line) or where the toolbar's buttons stand,
// and raises the events that the wrappers registered: the scope's own mouse, key and click events,
// the channels' Click (ChannelClick), the marker groups' Click (MarkerClick), OverChannel and
// LeaveChannel, DataToolTip (its handler's text is then the ToolTipText), CustomMouseHitLabel, a
// cursor's mouse events (and, dragged, its PositionChange), a toolbar button's Click before the
// button's own action, the legend's ItemClick.
// Below, the native classes of the scope elements (ExternalScopeElement, ExternalScopeMatrixLayer).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Vcl.Native.Classes
{
    public partial class TSLScope : IControlInput
    {
        /// <summary>How far (pixels) from a drawn line or cursor the mouse still hits it.</summary>
        const int HitDistance = 3;

        /// <summary>The toolbar's buttons, left to right.</summary>
        static readonly string[] ToolBarButtonNames = { "Setup", "Hold", "ZoomOff", "ZoomPrevious", "ZoomNext", "ZoomIn", "ZoomOut", "ZoomMode", "XYZoomOn", "Copy", "Print", "Save" };

        static Type s_RealPoint;

        /// <summary>The cursor that the mouse went down on; dragged while the button is held, when it CanDrag.</summary>
        NativeObject m_DownCursor;
        /// <summary>The toolbar button and the legend line that the mouse went down on (null, -1: none).</summary>
        string m_DownButton;
        int m_DownItem = -1;
        bool m_OverChannel;

        /// <summary>The mapping of the last paint; null before the first paint.</summary>
        public ScopeMapping LastMapping { get { return m_Mapping; } }

        /// <summary>Where the toolbar's visible buttons stand, when the toolbar is visible: a row of 16 x 16 squares at the top left.</summary>
        public List<KeyValuePair<string, Rectangle>> ToolBarButtons()
        {
            var buttons = new List<KeyValuePair<string, Rectangle>>();
            var toolBar = Child("ToolBar");
            if (ScopeProps.Flag(toolBar, "Visible", true))
                foreach (var name in ToolBarButtonNames)
                    if (ScopeProps.Flag(toolBar.Child("Buttons").Child(name), "Visible", true))
                        buttons.Add(new KeyValuePair<string, Rectangle>(name, new Rectangle(4 + 18 * buttons.Count, 4, 16, 16)));
            return buttons;
        }

        public void MouseDown(MouseButtons button, int x, int y)
        {
            m_DownButton = ToolBarButtons().Where(b => b.Value.Contains(x, y)).Select(b => b.Key).FirstOrDefault();
            m_DownItem = LegendItemAt(x, y);
            if (m_DownButton == null && m_Mapping != null && m_Mapping.Plot.Contains(x, y))
            {
                double ax, ay;
                m_Mapping.ToValues(x, y, out ax, out ay);
                int channel, index, sample;
                bool handled = false;
                if (MarkerAt(x, y, out channel, out index))
                    handled = RaiseHandled(Child("MarkerGroups"), channel, index, RealPoint(ax, ay));
                if (!handled && (channel = ChannelAt(x, y, out sample)) >= 0)
                    RaiseHandled(Child("Channels"), channel, sample, Math.Min(sample + 1, ChannelData(channel).Size - 1), RealPoint(ax, ay));
                m_DownCursor = CursorAt(x, y);
                if (m_DownCursor != null)
                    m_DownCursor.Raise("OnMouseDown", m_DownCursor.Handle, ButtonCode(button), x, y);
            }
            Raise("OnMouseDown", Handle, ButtonCode(button), x, y);
        }

        public void MouseMove(int x, int y)
        {
            double ax, ay;
            if (m_Mapping == null || !m_Mapping.ToValues(x, y, out ax, out ay))
            {
                MouseLeave();
                Raise("OnMouseMove", Handle, (byte)0, x, y);
                return;
            }
            if (m_DownCursor != null && ScopeProps.Flag(m_DownCursor, "CanDrag", true))
            {
                bool onY = CursorOnY(m_DownCursor);
                var position = m_DownCursor.Child("Position").Handle;
                if (onY)
                    PlotLab.TSLDisplayCursorPosition_SetY(position, ay);
                else
                    PlotLab.TSLDisplayCursorPosition_SetX(position, ax);
            }
            int sample, channel = ChannelAt(x, y, out sample);
            if (channel >= 0)
            {
                m_OverChannel = true;
                var data = ChannelData(channel);
                int end = Math.Min(sample + 1, data.Size - 1);
                Raise("OnOverChannel", Handle, channel, sample, end, RealPoint(ax, ay));
                // The hit point is the nearer of the stretch's two samples.
                PointF a = ScreenAt(data, sample), b = ScreenAt(data, end);
                if (Math.Pow(x - b.X, 2) + Math.Pow(y - b.Y, 2) < Math.Pow(x - a.X, 2) + Math.Pow(y - a.Y, 2))
                    sample = end;
                if (ScopeProps.Flag(Child("Highlighting").Child("MouseHitPoint"), "Enabled", true))
                    Raise("OnCustomMouseHitLabel", Handle, channel, sample, RealPoint(XAt(data, sample), data.Y[sample]));
            }
            else
                MouseLeave();
            // The handler's text comes back in the last argument, and is the tool tip's text.
            var tip = new object[] { Handle, new Point(x, y), RealPoint(ax, ay), Get<string>("ToolTipText", "") };
            if (Raise("OnDataToolTip", tip))
                Set("ToolTipText", tip[3]);
            Raise("OnMouseMove", Handle, (byte)0, x, y);
        }

        public void MouseUp(MouseButtons button, int x, int y)
        {
            if (m_DownCursor != null)
            {
                m_DownCursor.Raise("OnMouseUp", m_DownCursor.Handle, ButtonCode(button), x, y);
                m_DownCursor.Raise("OnClick", m_DownCursor.Handle);
            }
            string up = ToolBarButtons().Where(b => b.Value.Contains(x, y)).Select(b => b.Key).FirstOrDefault();
            if (up != null && up == m_DownButton)
                ToolBarClick(up);
            else if (m_DownItem >= 0 && m_DownItem == LegendItemAt(x, y))
            {
                var line = m_LegendLines[m_DownItem].Value;
                line.Group.Raise("OnItemClick", line.Group.Handle, line.Index);
            }
            m_DownCursor = null;
            m_DownButton = null;
            m_DownItem = -1;
            Raise("OnMouseUp", Handle, ButtonCode(button), x, y);
        }

        public void MouseLeave()
        {
            if (m_OverChannel)
                Raise("OnLeaveChannel", Handle);
            m_OverChannel = false;
        }

        public void Click() { Raise("OnClick", Handle); }

        public void DoubleClick() { Raise("OnDblClick", Handle); }

        public void KeyDown(Keys keyData) { Raise("OnKeyDown", Handle, (ushort)(keyData & Keys.KeyCode), ShiftState(keyData)); }

        public void KeyPress(char keyChar) { Raise("OnKeyPress", Handle, unchecked((sbyte)keyChar)); }

        public void KeyUp(Keys keyData) { Raise("OnKeyUp", Handle, (ushort)(keyData & Keys.KeyCode), ShiftState(keyData)); }

        /// <summary>Raises the button's Click, then the button does what it stands for (the setup and save dialogs and the zoom modes are not in the stand-in).</summary>
        void ToolBarClick(string name)
        {
            var button = Child("ToolBar").Child("Buttons").Child(name);
            button.Raise("OnClick", button.Handle);
            switch (name)
            {
                case "Hold": PlotLab.TSLDataDisplay_SetHold(Handle, !PlotLab.TSLDataDisplay_GetVC_Hold(Handle)); break;
                case "ZoomOff": PlotLab.TSLDataDisplay_ZoomOff(Handle); break;
                case "ZoomPrevious": PlotLab.TSLDataDisplay_UndoZoom(Handle); break;
                case "ZoomNext": PlotLab.TSLDataDisplay_RedoZoom(Handle); break;
                case "ZoomIn": PlotLab.TSLDataDisplay_ZoomBy(Handle, 2); break;
                case "ZoomOut": PlotLab.TSLDataDisplay_ZoomBy(Handle, 0.5); break;
                case "Copy": PlotLab.TSLDataDisplay_CopyToClipboard(Handle); break;
                case "Print": Print(); break;
            }
        }

        /// <summary>Raises the object's Click with these arguments and a Handled flag; returns the flag the handler left.</summary>
        static bool RaiseHandled(NativeObject o, params object[] args)
        {
            var all = new object[args.Length + 2];
            all[0] = o.Handle;
            args.CopyTo(all, 1);
            all[all.Length - 1] = false;
            o.Raise("OnClick", all);
            return (bool)all[all.Length - 1];
        }

        ChannelDataStore ChannelData(int channel) { return DataOf(Child("Channels").Items[channel]); }

        /// <summary>Where the last paint drew a sample (its X is its index unless the data has X values).</summary>
        PointF ScreenAt(ChannelDataStore data, int i) { return m_Mapping.ToScreen(XAt(data, i), data.Y[i]); }

        /// <summary>The visible channel whose drawn line passes nearest the pixel, within HitDistance, and the first sample of that stretch; -1 when none.</summary>
        int ChannelAt(int x, int y, out int sample)
        {
            sample = -1;
            int found = -1;
            double best = double.MaxValue;
            var channels = Child("Channels").Items;
            if (m_Mapping == null || !m_Mapping.Plot.Contains(x, y))
                return -1;
            for (int c = 0; c < channels.Count; ++c)
            {
                var data = ChannelData(c);
                double reach = HitDistance + Math.Max(1, channels[c].Get<int>("Width", 1)) / 2.0;
                for (int i = 0; i < data.Size && ScopeProps.Flag(channels[c], "Visible", true); ++i)
                {
                    double d = Distance(x, y, ScreenAt(data, i), ScreenAt(data, Math.Min(i + 1, data.Size - 1)));
                    if (d <= reach && d < best)
                    {
                        best = d;
                        found = c;
                        sample = i;
                    }
                }
            }
            return found;
        }

        /// <summary>The marker drawn at the pixel (in its visible group's size): its channel and its index among the channel's markers.</summary>
        bool MarkerAt(int x, int y, out int channel, out int index)
        {
            var channels = Child("Channels").Items;
            var groups = Child("MarkerGroups").Items;
            for (channel = 0; channel < channels.Count; ++channel)
            {
                var markers = channels[channel].Child("Markers").Items;
                var data = ChannelData(channel);
                for (index = 0; index < markers.Count && ScopeProps.Flag(channels[channel], "Visible", true); ++index)
                {
                    var marker = markers[index];
                    int group = marker.Props.ContainsKey("GroupIndex") ? marker.Get<int>("GroupIndex") : marker.Get<int>("MarkerGroupIndex");
                    int position = marker.Get<int>("Position");
                    if (group < 0 || group >= groups.Count || position < 0 || position >= data.Size || !ScopeProps.Flag(groups[group], "Visible", true))
                        continue;
                    var p = ScreenAt(data, position);
                    int size = Math.Max(1, groups[group].Get<int>("Size", 3)) + 1;
                    if (Math.Abs(x - p.X) <= size && Math.Abs(y - p.Y) <= size)
                        return true;
                }
            }
            index = -1;
            return false;
        }

        static bool CursorOnY(NativeObject cursor)
        {
            return ScopeProps.EnumName(cursor, "Kind", "DisplayCursorKind", "Vertical") == "Horizontal";
        }

        /// <summary>The visible cursor whose line lies within HitDistance of the pixel: a Horizontal one at its Y, else at its X.</summary>
        NativeObject CursorAt(int x, int y)
        {
            foreach (var cursor in Child("Cursors").Items)
            {
                bool onY = CursorOnY(cursor), across = onY ? m_Mapping.Vertical : !m_Mapping.Vertical;
                float p = m_Mapping.Pos(onY ? m_Mapping.Y : m_Mapping.X, cursor.Child("Position").Get<double>(onY ? "Y" : "X"), across);
                if (ScopeProps.Flag(cursor, "Visible", true) && Math.Abs((across ? x : y) - p) <= HitDistance)
                    return cursor;
            }
            return null;
        }

        /// <summary>The legend item (its line among the legend's items) that the last paint drew at the pixel; -1 when none.</summary>
        int LegendItemAt(int x, int y) { return m_LegendLines.FindIndex(line => line.Key.Contains(x, y)); }

        /// <summary>The distance from a pixel to the stretch a..b.</summary>
        static double Distance(int x, int y, PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
            double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / len));
            double px = a.X + t * dx - x, py = a.Y + t * dy - y;
            return Math.Sqrt(px * px + py * py);
        }

        /// <summary>The button as the native events give it: 0 left, 1 right, 2 middle.</summary>
        static byte ButtonCode(MouseButtons button) { return (byte)(button == MouseButtons.Right ? 1 : button == MouseButtons.Middle ? 2 : 0); }

        /// <summary>The native shift state: 1 Shift, 2 Alt, 4 Ctrl.</summary>
        static byte ShiftState(Keys keyData)
        {
            return (byte)(((keyData & Keys.Shift) != 0 ? 1 : 0) | ((keyData & Keys.Alt) != 0 ? 2 : 0) | ((keyData & Keys.Control) != 0 ? 4 : 0));
        }

        /// <summary>A point of axis values as the PlotLab events take it (Ixvotix.PlotLab.RealPoint).</summary>
        static object RealPoint(double x, double y)
        {
            if (s_RealPoint == null)
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                    if ((s_RealPoint = a.GetType("Ixvotix.PlotLab.RealPoint", false)) != null)
                        break;
            return Activator.CreateInstance(s_RealPoint, x, y);
        }
    }

    /// <summary>A scope element of a component, and a scope matrix layer: scopes to the stand-in.</summary>
    public class TSLExternalScopeElement : TSLScope { }

    public class TSLExternalScopeMatrixLayer : TSLExternalScopeElement { }
}
