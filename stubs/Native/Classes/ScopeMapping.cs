// Stand-in for the native PlotLab library's scope painter: the one mapping between axis values and
// pixels (Logarithmic, Reversed, Vertical), used both to paint and by GetAxisValueAt, and where the
// views of the scope were laid out.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vcl.Native.Classes
{
    /// <summary>The value range of one axis as painted, and its place along the axis (0..1).</summary>
    public class AxisScale
    {
        public double Min = 0;
        public double Max = 1;
        public bool Logarithmic;
        public bool Reversed;
        /// <summary>The ticks of the last paint with their labels; empty when the axis was not shown.</summary>
        public List<KeyValuePair<double, string>> Ticks = new List<KeyValuePair<double, string>>();

        /// <summary>Where a value lies along the axis: 0 at Min, 1 at Max (swapped when Reversed).</summary>
        public double Fraction(double value)
        {
            double f;
            if (Logarithmic)
                f = value > 0 ? (Math.Log10(value) - Math.Log10(Min)) / (Math.Log10(Max) - Math.Log10(Min)) : -10;
            else
                f = (value - Min) / (Max - Min);
            if (Reversed)
                f = 1 - f;
            // Far outside values are kept finite, so that lines through them still draw (clipped).
            return Math.Max(-10, Math.Min(11, f));
        }

        /// <summary>The value at a place along the axis: the inverse of Fraction.</summary>
        public double Value(double fraction)
        {
            if (Reversed)
                fraction = 1 - fraction;
            if (Logarithmic)
                return Math.Pow(10, Math.Log10(Min) + fraction * (Math.Log10(Max) - Math.Log10(Min)));
            return Min + fraction * (Max - Min);
        }
    }

    /// <summary>Where the last paint on screen laid out a view of the scope (title, legend, data view, an axis), in the control's pixels.</summary>
    public class ViewBounds
    {
        public Rectangle Bounds;
    }

    /// <summary>Maps (X, Y) axis values to pixels of the plot area and back. Vertical swaps the axes on screen.</summary>
    public class ScopeMapping
    {
        public Rectangle Plot;
        public AxisScale X = new AxisScale();
        public AxisScale Y = new AxisScale();
        public bool Vertical;

        /// <summary>The pixel of a value along an axis drawn horizontally (x) or vertically (y).</summary>
        public float Pos(AxisScale axis, double value, bool horizontal)
        {
            double f = axis.Fraction(value);
            return horizontal ? (float)(Plot.Left + f * Plot.Width) : (float)(Plot.Bottom - f * Plot.Height);
        }

        public PointF ToScreen(double x, double y)
        {
            return Vertical
                ? new PointF(Pos(Y, y, true), Pos(X, x, false))
                : new PointF(Pos(X, x, true), Pos(Y, y, false));
        }

        /// <summary>The axis values at a pixel; true when the pixel lies inside the plot area.</summary>
        public bool ToValues(int px, int py, out double x, out double y)
        {
            double fh = Plot.Width > 0 ? (px - Plot.Left) / (double)Plot.Width : 0;
            double fv = Plot.Height > 0 ? (Plot.Bottom - py) / (double)Plot.Height : 0;
            x = X.Value(Vertical ? fv : fh);
            y = Y.Value(Vertical ? fh : fv);
            return Plot.Contains(px, py);
        }
    }
}
