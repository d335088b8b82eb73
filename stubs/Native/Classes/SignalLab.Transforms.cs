// Stand-in for the native SignalLab library's transforms: each takes the stream (see SignalData)
// that reaches its input pins and sends the transformed buffers, with the Start and Stop, to its
// output pins. The Fourier transforms are MathNet.Numerics' (X[k] = sum of x[n] e^(-2 pi i k n / N)).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Vcl.Native.Classes
{
    /// <summary>
    /// A forward transform of real or complex data: the windowed samples' spectrum, times scale, goes
    /// to OutputPin (complex) and its magnitudes to SpectrumOutputPin (the first half for real data);
    /// IgnoreDC zeroes bin 0.
    /// </summary>
    public abstract class TSLSpectrum : TSLStream
    {
        protected override string[] Outputs() { return new[] { "OutputPin", "SpectrumOutputPin" }; }

        protected void Transform(Complex[] x, bool real, string window, double scale)
        {
            var w = SignalMath.Window(window, x.Length, Get<double>("Alpha"));
            var y = SignalMath.Fourier(x.Select((v, i) => v * w[i]).ToArray(), false, scale);
            if (Get<int>("IgnoreDC") != 0 && y.Length > 0)
                y[0] = 0;
            Send("OutputPin", y);
            Send("SpectrumOutputPin", y.Take(real ? y.Length / 2 : y.Length).Select(v => v.Magnitude).ToArray());
        }
    }

    /// <summary>
    /// FFT of 2^Order samples (Order 10 by default), windowed by WindowType (ExtendedWindowType),
    /// scaled by Normalization. The samples gather across buffers; after each transform the window
    /// moves on by SamplingWindowStep samples (by the whole window when 0 or larger).
    /// </summary>
    public class TSLFourier : TSLSpectrum
    {
        Complex[] m_Gathered = new Complex[0];
        bool m_Real;

        public TSLFourier() { Props["Order"] = 10; }

        int Size { get { return 1 << Math.Min(Math.Max(Get<int>("Order"), 0), 24); } }

        protected override int OutSize(int size) { return Size; }

        protected override void Reset() { m_Gathered = new Complex[0]; }

        protected override void Process(Array[] inputs)
        {
            var x = SignalMath.Complexes(inputs[0]);
            if (x == null)
                return;
            m_Real = !(inputs[0] is Complex[]);
            m_Gathered = m_Gathered.Concat(x).ToArray();
            int n = Size, step = Get<int>("SamplingWindowStep");
            if (step <= 0 || step > n)
                step = n;
            while (m_Gathered.Length >= n)
            {
                Transform(m_Gathered.Take(n).ToArray(), m_Real, SignalMath.Name(SignalMath.ExtendedWindowTypes, Get<int>("WindowType")), SignalMath.Normalization(Get<int>("Normalization"), n));
                m_Gathered = m_Gathered.Skip(step).ToArray();
            }
        }
    }

    /// <summary>DFT of each buffer, windowed by WindowType (WindowType), unscaled.</summary>
    public class TSLDft : TSLSpectrum
    {
        protected override void Process(Array[] inputs)
        {
            var x = SignalMath.Complexes(inputs[0]);
            if (x != null)
                Transform(x, !(inputs[0] is Complex[]), SignalMath.Name(SignalMath.WindowTypes, Get<int>("WindowType")), 1);
        }
    }

    /// <summary>The inverse transform of each complex buffer, times a scale; its real parts when Real.</summary>
    public abstract class TSLInverse : TSLStream
    {
        protected abstract bool Real { get; }

        protected virtual double Scale(int n) { return 1.0 / n; }

        protected override void Process(Array[] inputs)
        {
            var x = inputs[0] as Complex[];
            if (x == null)
                return;
            var y = SignalMath.Fourier(x, true, Scale(x.Length));
            Send("OutputPin", Real ? (Array)y.Select(v => v.Real).ToArray() : y);
        }
    }

    /// <summary>Real parts, scaled by Normalization.</summary>
    public class TSLInverseFourier : TSLInverse
    {
        protected override bool Real { get { return true; } }
        protected override double Scale(int n) { return SignalMath.Normalization(Get<int>("Normalization"), n); }
    }

    public class TSLInverseComplexFourier : TSLInverse { protected override bool Real { get { return false; } } }

    public class TSLInverseDft : TSLInverse { protected override bool Real { get { return true; } } }

    public class TSLInverseComplexDft : TSLInverse { protected override bool Real { get { return false; } } }

    /// <summary>
    /// The orthonormal DCT-II of each buffer: X[k] = s(k) sum of x[n] cos(pi (2n + 1) k / 2N),
    /// s(0) = sqrt(1 / N), else sqrt(2 / N); its inverse (DCT-III) brings x back.
    /// </summary>
    public class TSLDct : TSLRealFilter
    {
        protected override double[] Process(double[] samples) { return Transform(samples, false); }

        public static double[] Transform(double[] x, bool inverse)
        {
            int n = x.Length;
            var y = new double[n];
            for (int a = 0; a < n; ++a)
                for (int b = 0; b < n; ++b)
                {
                    int k = inverse ? b : a, m = inverse ? a : b;
                    y[a] += Math.Sqrt((k == 0 ? 1.0 : 2.0) / n) * x[b] * Math.Cos(Math.PI * (2 * m + 1) * k / (2.0 * n));
                }
            return y;
        }
    }

    public class TSLInverseDct : TSLRealFilter
    {
        protected override double[] Process(double[] samples) { return TSLDct.Transform(samples, true); }
    }

    /// <summary>One Haar level: coarse[i] = (x[2i] + x[2i+1]) / sqrt 2, detail[i] = (x[2i] - x[2i+1]) / sqrt 2.</summary>
    public class TSLHaar : TSLStream
    {
        protected override string[] Outputs() { return new[] { "CoarseOutputPin", "DetailOutputPin" }; }

        protected override int OutSize(int size) { return size / 2; }

        protected override void Process(Array[] inputs)
        {
            var x = inputs[0] as double[];
            if (x == null)
                return;
            var pairs = Enumerable.Range(0, x.Length / 2);
            Send("CoarseOutputPin", pairs.Select(i => (x[2 * i] + x[2 * i + 1]) / Math.Sqrt(2)).ToArray());
            Send("DetailOutputPin", pairs.Select(i => (x[2 * i] - x[2 * i + 1]) / Math.Sqrt(2)).ToArray());
        }
    }

    /// <summary>Brings back x[2i] = (c + d) / sqrt 2, x[2i+1] = (c - d) / sqrt 2 from the coarse and detail buffers.</summary>
    public class TSLInverseHaar : TSLStream
    {
        protected override IList<NativeObject> Inputs() { return new[] { Child("CoarseInputPin"), Child("DetailInputPin") }; }

        protected override int OutSize(int size) { return size * 2; }

        protected override void Process(Array[] inputs)
        {
            var c = inputs[0] as double[];
            var d = inputs[1] as double[];
            if (c == null || d == null)
                return;
            var y = new double[2 * Math.Min(c.Length, d.Length)];
            for (int i = 0; i < y.Length / 2; ++i)
            {
                y[2 * i] = (c[i] + d[i]) / Math.Sqrt(2);
                y[2 * i + 1] = (c[i] - d[i]) / Math.Sqrt(2);
            }
            Send("OutputPin", y);
        }
    }

    /// <summary>
    /// Gathers BufferSize samples (1024 by default) and sends them to OutputPin, and their Hilbert
    /// transform (each component shifted by 90 degrees: the imaginary part of the analytic signal) to
    /// ShiftedOutputPin.
    /// </summary>
    public class TSLHilbert : TSLStream
    {
        double[] m_Gathered = new double[0];

        public TSLHilbert() { Props["BufferSize"] = 1024; }

        int Size { get { return Math.Max(Get<int>("BufferSize"), 1); } }

        protected override string[] Outputs() { return new[] { "OutputPin", "ShiftedOutputPin" }; }

        protected override int OutSize(int size) { return Size; }

        protected override void Reset() { m_Gathered = new double[0]; }

        protected override void Process(Array[] inputs)
        {
            var x = inputs[0] as double[];
            if (x == null)
                return;
            m_Gathered = m_Gathered.Concat(x).ToArray();
            int n = Size;
            for (; m_Gathered.Length >= n; m_Gathered = m_Gathered.Skip(n).ToArray())
            {
                var block = m_Gathered.Take(n).ToArray();
                var spectrum = SignalMath.Fourier(SignalMath.Complexes(block), false, 1);
                for (int k = 1; k < n; ++k)
                    spectrum[k] *= 2 * k < n ? 2 : 2 * k == n ? 1 : 0;
                Send("OutputPin", block);
                Send("ShiftedOutputPin", SignalMath.Fourier(spectrum, true, 1.0 / n).Select(v => v.Imaginary).ToArray());
            }
        }
    }

    /// <summary>
    /// The power |X|^2 of each bin of a complex spectrum (of the Fourier transform of real data), or
    /// its magnitude |X| when Magnitude; only the first half of the bins when ProcessHalf.
    /// </summary>
    public class TSLPowerSpectrum : TSLStream
    {
        protected override void Process(Array[] inputs)
        {
            var x = inputs[0] as Complex[] ?? (inputs[0] is double[] ? SignalMath.Fourier(SignalMath.Complexes(inputs[0]), false, 1) : null);
            if (x == null)
                return;
            bool magnitude = Get<int>("Magnitude") != 0;
            var y = x.Take(Get<int>("ProcessHalf") != 0 ? x.Length / 2 : x.Length).Select(v => magnitude ? v.Magnitude : v.Magnitude * v.Magnitude);
            Send("OutputPin", y.ToArray());
        }
    }

    /// <summary>
    /// The DFT of each buffer at Frequency: X = sum of x[n] e^(-2 pi i f n / rate), sent as one
    /// complex sample to OutputPin and its magnitude to SpectrumOutputPin; OnCalculate (handle, real,
    /// imaginary, magnitude) tells it too.
    /// </summary>
    public class TSLGoertzOne : TSLStream
    {
        protected override string[] Outputs() { return new[] { "OutputPin", "SpectrumOutputPin" }; }

        protected override int OutSize(int size) { return 1; }

        protected override void Process(Array[] inputs)
        {
            var x = SignalMath.Complexes(inputs[0]);
            if (x == null)
                return;
            double w = 2 * Math.PI * Get<double>("Frequency") / SampleRate;
            Complex sum = 0;
            for (int n = 0; n < x.Length; ++n)
                sum += x[n] * Complex.FromPolarCoordinates(1, -w * n);
            Send("OutputPin", new[] { sum });
            Send("SpectrumOutputPin", new[] { sum.Magnitude });
            Raise("OnCalculate", Handle, sum.Real, sum.Imaginary, sum.Magnitude);
        }
    }
}
