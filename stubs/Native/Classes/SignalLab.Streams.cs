// Stand-in for the native SignalLab library: the base of its stream components and the sums they
// share (windows, Fourier transforms through MathNet.Numerics, buffers of any sample type).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using MathNet.Numerics.IntegralTransforms;

namespace Vcl.Native.Classes
{
    /// <summary>
    /// A component that takes streams (see SignalData) on its input pins and sends what it makes of
    /// them to its output pins. A Start goes on to every output (after Reset) when no input had
    /// started or the same input starts again; a Stop goes on when the last started input stops. Data
    /// buffers wait per input until every input has one; then Process takes one buffer of each.
    /// Whatever reaches another pin (a value pin) goes to Take.
    /// </summary>
    public abstract class TSLStream : NativeObject
    {
        protected double SampleRate = 1;
        protected int BufferSize;
        readonly Dictionary<NativeObject, Queue<Array>> m_Waiting = new Dictionary<NativeObject, Queue<Array>>();
        readonly HashSet<NativeObject> m_Started = new HashSet<NativeObject>();

        protected virtual IList<NativeObject> Inputs() { return new[] { Child("InputPin") }; }
        protected virtual string[] Outputs() { return new[] { "OutputPin" }; }

        /// <summary>The buffer size that the Start sent on names, for an input buffer size.</summary>
        protected virtual int OutSize(int size) { return size; }

        protected virtual void Reset() { }

        /// <summary>Called when the Stop goes on.</summary>
        protected virtual void Finish() { }

        protected abstract void Process(Array[] inputs);

        protected virtual void Take(string pin, object data) { }

        protected void Send(string pin, Array samples) { Wires.Send(this, pin, SignalData.Data(samples, SampleRate)); }

        protected void SendAll(SignalData d)
        {
            foreach (var pin in Outputs())
                Wires.Send(this, pin, d);
        }

        Queue<Array> Waiting(NativeObject pin)
        {
            Queue<Array> q;
            if (!m_Waiting.TryGetValue(pin, out q))
                m_Waiting[pin] = q = new Queue<Array>();
            return q;
        }

        public override void Receive(NativeObject pin, object data)
        {
            var inputs = Inputs();
            var d = data as SignalData;
            if (d == null || !inputs.Contains(pin))
            {
                Take(pin.Name, data);
                return;
            }
            switch (d.Kind)
            {
                case SignalKind.Start:
                    Waiting(pin).Clear();
                    bool again = m_Started.Count == 0 || m_Started.Contains(pin);
                    m_Started.Add(pin);
                    if (!again)
                        break;
                    SampleRate = d.SampleRate > 0 ? d.SampleRate : 1;
                    BufferSize = d.BufferSize;
                    Reset();
                    SendAll(SignalData.Start(OutSize(d.BufferSize), SampleRate));
                    break;
                case SignalKind.Stop:
                    if (m_Started.Remove(pin) && m_Started.Count == 0)
                    {
                        Finish();
                        SendAll(d);
                    }
                    break;
                default:
                    if (d.Samples == null)
                        break;
                    Waiting(pin).Enqueue(d.Samples);
                    while (inputs.All(p => Waiting(p).Count > 0))
                        Process(inputs.Select(p => Waiting(p).Dequeue()).ToArray());
                    break;
            }
        }
    }

    /// <summary>One input, one output, sample by sample from T to U; buffers of another type are dropped.</summary>
    public abstract class TSLMap<T, U> : TSLStream
    {
        protected abstract U Map(T x);

        protected override void Process(Array[] inputs)
        {
            var x = inputs[0] as T[];
            if (x != null)
                Send("OutputPin", Array.ConvertAll(x, Map));
        }
    }

    /// <summary>Two real inputs, one output, sample by sample over the shorter buffer.</summary>
    public abstract class TSLZip<U> : TSLStream
    {
        protected abstract U Map(double a, double b);

        protected override void Process(Array[] inputs)
        {
            var a = inputs[0] as double[];
            var b = inputs[1] as double[];
            if (a == null || b == null)
                return;
            var y = new U[Math.Min(a.Length, b.Length)];
            for (int i = 0; i < y.Length; ++i)
                y[i] = Map(a[i], b[i]);
            Send("OutputPin", y);
        }
    }

    public static class SignalMath
    {
        /// <summary>The names of WindowType and of ExtendedWindowType, by value.</summary>
        public static readonly string[] WindowTypes = { "None", "Hamming", "Hanning", "HanningPeriodic", "Blackman", "Kaiser" };
        public static readonly string[] ExtendedWindowTypes = { "None", "Rectangular", "Hamming", "Hanning", "HanningPeriodic", "Blackman", "Kaiser" };

        public static string Name(string[] names, int value) { return value >= 0 && value < names.Length ? names[value] : "None"; }

        /// <summary>The n coefficients of a window; Kaiser's beta is alpha; None and Rectangular are all 1.</summary>
        public static double[] Window(string type, int n, double alpha)
        {
            var w = new double[n];
            for (int i = 0; i < n; ++i)
            {
                double x = n > 1 ? (double)i / (n - 1) : 0;
                switch (type)
                {
                    case "Hamming": w[i] = 0.54 - 0.46 * Math.Cos(2 * Math.PI * x); break;
                    case "Hanning": w[i] = 0.5 - 0.5 * Math.Cos(2 * Math.PI * x); break;
                    case "HanningPeriodic": w[i] = 0.5 - 0.5 * Math.Cos(2 * Math.PI * i / n); break;
                    case "Blackman": w[i] = 0.42 - 0.5 * Math.Cos(2 * Math.PI * x) + 0.08 * Math.Cos(4 * Math.PI * x); break;
                    case "Kaiser": w[i] = I0(alpha * Math.Sqrt(1 - (2 * x - 1) * (2 * x - 1))) / I0(alpha); break;
                    default: w[i] = 1; break;
                }
            }
            return w;
        }

        static double I0(double x)
        {
            double sum = 1, term = 1;
            for (int k = 1; k < 50; ++k)
                sum += term *= x * x / (4.0 * k * k);
            return sum;
        }

        public static Complex[] Complexes(Array samples)
        {
            var c = samples as Complex[];
            if (c != null)
                return (Complex[])c.Clone();
            var r = Reals(samples);
            return r == null ? null : Array.ConvertAll(r, v => new Complex(v, 0));
        }

        /// <summary>Real samples of real or integer data; null for other data.</summary>
        public static double[] Reals(Array samples)
        {
            var i = samples as int[];
            return i != null ? Array.ConvertAll(i, v => (double)v) : samples as double[];
        }

        /// <summary>The Fourier transform (inverse: with the positive exponent), unscaled, times scale.</summary>
        public static Complex[] Fourier(Complex[] x, bool inverse, double scale)
        {
            var y = (Complex[])x.Clone();
            if (inverse)
                MathNet.Numerics.IntegralTransforms.Fourier.Inverse(y, FourierOptions.NoScaling);
            else
                MathNet.Numerics.IntegralTransforms.Fourier.Forward(y, FourierOptions.NoScaling);
            for (int i = 0; i < y.Length; ++i)
                y[i] *= scale;
            return y;
        }

        /// <summary>The scale of a FourierNormalization (None, Size, SqrtSize) for n samples.</summary>
        public static double Normalization(int value, int n) { return value == 1 ? 1.0 / n : value == 2 ? 1 / Math.Sqrt(n) : 1; }

        public static Array Concat(Array a, Array b)
        {
            if (a == null || a.GetType() != b.GetType())
                return b;
            var c = Array.CreateInstance(b.GetType().GetElementType(), a.Length + b.Length);
            Array.Copy(a, c, a.Length);
            Array.Copy(b, 0, c, a.Length, b.Length);
            return c;
        }

        public static Array Slice(Array a, int start, int count)
        {
            var c = Array.CreateInstance(a.GetType().GetElementType(), count);
            Array.Copy(a, start, c, 0, count);
            return c;
        }
    }
}
