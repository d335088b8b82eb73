// Stand-in for the native PlotLab library's scope painter: where the major ticks of an axis go, and
// their labels (regular steps, decades on a logarithmic axis, or the steps of the CustomStep event;
// the text of the CustomLabel event).
using System;
using System.Collections.Generic;

namespace Vcl.Native.Classes
{
    public static class ScopeTicks
    {
        /// <summary>Asks for the step after a tick and whether to draw it, as the CustomStep event does.</summary>
        public delegate void StepHandler(double value, ref double step, ref bool draw);

        /// <summary>
        /// The ticks of an axis over its painted range: in MajorTicks Mode Event those that CustomStep
        /// gives, from StartFrom by Step; else regular steps (decades when Logarithmic).
        /// </summary>
        public static double[] TickValues(NativeObject axis, AxisScale scale, int maxTicks)
        {
            var majorTicks = axis.Child("MajorTicks");
            double step = majorTicks.Get<double>("Step");
            double start = majorTicks.Child("StartFrom").Get<double>("StartFrom");
            string mode = ScopeProps.EnumName(majorTicks, "Mode", "MajorTicksMode", "Regular");
            if (mode.Contains("Event") && step > 0)
                return EventTicks(scale.Min, scale.Max, start, step, (double value, ref double s, ref bool draw) =>
                {
                    var args = new object[] { value, s, draw };
                    if (axis.Raise("OnCustomStep", args))
                    {
                        s = Convert.ToDouble(args[1]);
                        draw = Convert.ToBoolean(args[2]);
                    }
                });
            if (scale.Logarithmic)
                return LogTicks(scale.Min, scale.Max, maxTicks);
            return RegularTicks(scale.Min, scale.Max, start, RegularStep(scale.Min, scale.Max, step, maxTicks));
        }

        /// <summary>The label of a tick: the text that the CustomLabel handler set through SetTickText, else the number.</summary>
        public static string TickLabel(NativeObject axis, double value)
        {
            var tickText = axis.Ext<AxisTickText>();
            tickText.Text = null;
            axis.Raise("OnCustomLabel", value);
            return tickText.Text ?? value.ToString("G6");
        }

        /// <summary>The axis Step when it gives 2 to maxTicks ticks over the range, else a round step that does.</summary>
        public static double RegularStep(double min, double max, double step, int maxTicks)
        {
            double count = (max - min) / step;
            if (step > 0 && count >= 1 && count <= maxTicks)
                return step;
            return NiceStep(max - min, maxTicks);
        }

        /// <summary>1, 2 or 5 times a power of ten: the smallest such step giving at most maxTicks steps over the range.</summary>
        public static double NiceStep(double range, int maxTicks)
        {
            if (!(range > 0))
                return 1;
            double raw = range / Math.Max(1, maxTicks);
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            foreach (double m in new[] { 1.0, 2, 5 })
                if (m * power >= raw * (1 - 1e-9))
                    return m * power;
            return 10 * power;
        }

        /// <summary>start + k * step for every k that falls within [min, max].</summary>
        public static double[] RegularTicks(double min, double max, double start, double step)
        {
            var ticks = new List<double>();
            if (!(step > 0))
                return ticks.ToArray();
            double eps = step * 1e-9;
            for (double k = Math.Ceiling((min - start - eps) / step); ticks.Count < 1000; ++k)
            {
                double v = start + k * step;
                if (v > max + eps)
                    break;
                ticks.Add(Math.Abs(v) < eps ? 0 : v);
            }
            return ticks.ToArray();
        }

        /// <summary>The powers of ten within [min, max] (every n-th one when too many; with 2 and 5 times them when fewer than two).</summary>
        public static double[] LogTicks(double min, double max, int maxTicks)
        {
            var ticks = LogTicks(min, max, maxTicks, new[] { 1.0 });
            return ticks.Length >= 2 ? ticks : LogTicks(min, max, maxTicks, new[] { 1.0, 2, 5 });
        }

        static double[] LogTicks(double min, double max, int maxTicks, double[] factors)
        {
            var ticks = new List<double>();
            if (!(min > 0) || !(max > min))
                return ticks.ToArray();
            int low = (int)Math.Floor(Math.Log10(min));
            int high = (int)Math.Ceiling(Math.Log10(max));
            int every = Math.Max(1, (int)Math.Ceiling((high - low) / (double)Math.Max(1, maxTicks)));
            for (int e = low; e <= high; e += every)
                foreach (double f in factors)
                {
                    double v = f * Math.Pow(10, e);
                    if (v >= min * (1 - 1e-9) && v <= max * (1 + 1e-9))
                        ticks.Add(v);
                }
            return ticks.ToArray();
        }

        /// <summary>
        /// From the first tick of the regular grid (start + k * step) at or above min, up to max: for
        /// each, ask gives the step to the next tick (the axis step unless changed) and whether to draw it.
        /// </summary>
        public static double[] EventTicks(double min, double max, double start, double step, StepHandler ask)
        {
            var ticks = new List<double>();
            if (!(step > 0))
                return ticks.ToArray();
            double eps = Math.Max(Math.Abs(max - min), step) * 1e-9;
            double v = start + Math.Ceiling((min - start - eps) / step) * step;
            for (int n = 0; n < 1000 && v <= max + eps; ++n)
            {
                if (Math.Abs(v) < eps)
                    v = 0;
                double next = step;
                bool draw = true;
                ask(v, ref next, ref draw);
                if (draw)
                    ticks.Add(v);
                if (!(next > 0))
                    break;
                v += next;
            }
            return ticks.ToArray();
        }
    }
}
