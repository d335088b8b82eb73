// Stand-in for the native SignalLab library's real filters: each takes the stream (see SignalData)
// that reaches its InputPin and sends the filtered buffers, with the Start and Stop, to its
// OutputPin; a filter's state runs on from buffer to buffer and starts anew at each Start.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vcl.Native.Classes
{
    public abstract class TSLRealFilter : NativeObject
    {
        /// <summary>The sample rate that the last Start carried.</summary>
        protected double SampleRate = 1;

        /// <summary>Resets the filter's state for a new stream.</summary>
        protected virtual void Reset() { }

        protected abstract double[] Process(double[] samples);

        public override void Receive(NativeObject pin, object data)
        {
            var d = data as SignalData;
            if (d == null || pin.Name != "InputPin")
                return;
            if (d.Kind == SignalKind.Start)
            {
                SampleRate = d.SampleRate > 0 ? d.SampleRate : 1;
                Reset();
            }
            if (d.Kind == SignalKind.Data && d.Reals != null)
                d = SignalData.Data(Process(d.Reals), d.SampleRate);
            Wires.Send(this, "OutputPin", d);
        }
    }

    /// <summary>Passes below Frequency: the windowed-sinc design of the other simple filters.</summary>
    public class TSLLowPass : TSLWindowedSinc
    {
        protected override double[] Taps() { return LowPass(Get<double>("Frequency")); }
    }

    /// <summary>A FIR filter: y[n] = sum over k of h[k] x[n - k], the samples before the first being 0.</summary>
    public abstract class TSLFirFilter : TSLRealFilter
    {
        double[] m_History = new double[0];

        protected abstract double[] Taps();

        protected override void Reset() { m_History = new double[0]; }

        protected override double[] Process(double[] samples)
        {
            var h = Taps();
            int l = Math.Max(h.Length - 1, 0);
            if (m_History.Length != l)
                m_History = new double[l];
            var s = m_History.Concat(samples).ToArray();
            var y = new double[samples.Length];
            for (int i = 0; i < y.Length; ++i)
                for (int k = 0; k < h.Length; ++k)
                    y[i] += h[k] * s[l + i - k];
            m_History = s.Skip(s.Length - l).ToArray();
            return y;
        }
    }

    /// <summary>
    /// The windowed-sinc filters: NumTaps taps (41 by default; made odd), windowed by WindowType
    /// (HanningPeriodic by default) with Alpha, the low-pass part scaled to a gain of 1 at 0 Hz.
    /// </summary>
    public abstract class TSLWindowedSinc : TSLFirFilter
    {
        protected TSLWindowedSinc()
        {
            Props["NumTaps"] = 41;
            Props["WindowType"] = 3;
        }

        protected int Count { get { return Math.Max(Get<int>("NumTaps"), 1) | 1; } }

        protected double[] LowPass(double f)
        {
            int n = Count;
            var w = SignalMath.Window(SignalMath.Name(SignalMath.WindowTypes, Get<int>("WindowType")), n, Get<double>("Alpha"));
            var h = new double[n];
            double fc = f / SampleRate, sum = 0;
            for (int i = 0; i < n; ++i)
            {
                double t = i - (n - 1) / 2;
                h[i] = (t == 0 ? 2 * fc : Math.Sin(2 * Math.PI * fc * t) / (Math.PI * t)) * w[i];
                sum += h[i];
            }
            return sum == 0 ? h : h.Select(v => v / sum).ToArray();
        }

        /// <summary>The taps of the filter that passes what h stops.</summary>
        protected double[] Inverse(double[] h)
        {
            var d = h.Select(v => -v).ToArray();
            d[d.Length / 2] += 1;
            return d;
        }

        protected double[] Minus(double[] a, double[] b) { return a.Zip(b, (x, y) => x - y).ToArray(); }
    }

    /// <summary>Stops below Frequency.</summary>
    public class TSLHighPass : TSLWindowedSinc
    {
        protected override double[] Taps() { return Inverse(LowPass(Get<double>("Frequency"))); }
    }

    /// <summary>Passes FreqLow to FreqHigh.</summary>
    public class TSLBandPass : TSLWindowedSinc
    {
        protected override double[] Taps() { return Minus(LowPass(Get<double>("FreqHigh")), LowPass(Get<double>("FreqLow"))); }
    }

    /// <summary>Stops FreqLow to FreqHigh.</summary>
    public class TSLBandStop : TSLWindowedSinc
    {
        protected override double[] Taps() { return Inverse(Minus(LowPass(Get<double>("FreqHigh")), LowPass(Get<double>("FreqLow")))); }
    }

    /// <summary>The taps are the Taps list (Reals).</summary>
    public class TSLFir : TSLFirFilter
    {
        protected override double[] Taps() { return Child("Taps").Ext<SignalLab.ListStore>().Rows.Select(r => r[0]).ToArray(); }
    }

    /// <summary>
    /// The Taps list (DualReals) holds A[i] and B[i] a row:
    /// y[n] = (sum of B[i] x[n - i] - sum over i > 0 of A[i] y[n - i]) / A[0], A[0] taken as 1 when 0.
    /// </summary>
    public class TSLIir : TSLRealFilter
    {
        readonly List<double> m_X = new List<double>(), m_Y = new List<double>();

        protected override void Reset() { m_X.Clear(); m_Y.Clear(); }

        protected override double[] Process(double[] samples)
        {
            var rows = Child("Taps").Ext<SignalLab.ListStore>().Rows;
            double a0 = rows.Count > 0 && rows[0][0] != 0 ? rows[0][0] : 1;
            var y = new double[samples.Length];
            for (int n = 0; n < samples.Length; ++n)
            {
                m_X.Insert(0, samples[n]);
                double v = 0;
                for (int i = 0; i < rows.Count; ++i)
                    v += rows[i][1] * (i < m_X.Count ? m_X[i] : 0) - (i > 0 && i <= m_Y.Count ? rows[i][0] * m_Y[i - 1] : 0);
                m_Y.Insert(0, y[n] = v / a0);
                Trim(m_X, rows.Count);
                Trim(m_Y, rows.Count);
            }
            return y;
        }

        static void Trim(List<double> l, int n) { if (l.Count > n) l.RemoveRange(n, l.Count - n); }
    }

    /// <summary>Each sample is the median of the last Mask samples (3 by default), fewer at the start.</summary>
    public class TSLMedian : TSLRealFilter
    {
        readonly List<double> m_Last = new List<double>();

        public TSLMedian() { Props["Mask"] = 3; }

        protected override void Reset() { m_Last.Clear(); }

        protected override double[] Process(double[] samples)
        {
            int mask = Math.Max(Get<int>("Mask"), 1);
            var y = new double[samples.Length];
            for (int i = 0; i < y.Length; ++i)
            {
                m_Last.Add(samples[i]);
                if (m_Last.Count > mask)
                    m_Last.RemoveAt(0);
                var sorted = m_Last.OrderBy(v => v).ToArray();
                y[i] = sorted.Length % 2 == 1 ? sorted[sorted.Length / 2] : (sorted[sorted.Length / 2 - 1] + sorted[sorted.Length / 2]) / 2;
            }
            return y;
        }
    }

    /// <summary>Takes each buffer's mean from its samples.</summary>
    public class TSLRemoveDC : TSLRealFilter
    {
        protected override double[] Process(double[] samples)
        {
            double mean = samples.Length == 0 ? 0 : samples.Average();
            return samples.Select(v => v - mean).ToArray();
        }
    }

    /// <summary>
    /// Delays data of any type by Delay samples (25 by default), sending zeros first. A new Delay
    /// holds from the next buffer: a shorter one drops the oldest samples waiting, a longer one
    /// sends zeros before them.
    /// </summary>
    public class TSLDelayLine : TSLStream
    {
        /// <summary>The last samples, that wait to be sent.</summary>
        Array m_Line;

        public TSLDelayLine() { Props["Delay"] = 25; }

        protected override void Reset() { m_Line = null; }

        protected override void Process(Array[] inputs)
        {
            var x = inputs[0];
            var type = x.GetType().GetElementType();
            int delay = Math.Max(Get<int>("Delay"), 0);
            var line = m_Line != null && m_Line.GetType() == x.GetType() ? m_Line : Array.CreateInstance(type, 0);
            var all = SignalMath.Concat(SignalMath.Concat(Array.CreateInstance(type, Math.Max(delay - line.Length, 0)), line), x);
            Send("OutputPin", SignalMath.Slice(all, all.Length - x.Length - delay, x.Length));
            m_Line = SignalMath.Slice(all, all.Length - delay, delay);
        }
    }

    /// <summary>
    /// Multiplies each buffer by the window WindowType (ExtendedWindowType, Rectangular by default)
    /// with Alpha, of the buffer's size. Each time the window is worked out anew, OnWindowCalculated
    /// (handle, the mean of its coefficients: its coherent gain) is raised.
    /// </summary>
    public class TSLApplyWindow : TSLRealFilter
    {
        double[] m_Window;
        string m_Key;

        public TSLApplyWindow() { Props["WindowType"] = 1; }

        protected override double[] Process(double[] samples)
        {
            string type = SignalMath.Name(SignalMath.ExtendedWindowTypes, Get<int>("WindowType"));
            string key = type + "/" + Get<double>("Alpha") + "/" + samples.Length;
            if (key != m_Key)
            {
                m_Key = key;
                m_Window = SignalMath.Window(type, samples.Length, Get<double>("Alpha"));
                Raise("OnWindowCalculated", Handle, m_Window.Length == 0 ? 0 : m_Window.Average());
            }
            return samples.Select((v, i) => v * m_Window[i]).ToArray();
        }
    }
}
