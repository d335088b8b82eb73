/*
 * Checks transforms against spectra worked out by hand, mostly from cosines whose DFT puts n / 2
 * in bins k and n - k. Each inverse is checked by chaining it after its forward transform and
 * expecting the input back. Fourier gathers 2^Order samples across buffers, while Dft transforms
 * each buffer as it arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Ixvotix.SignalLab;
using Xunit;
using static Ixvotix.Tests.Rig;

namespace Ixvotix.Tests
{
    /// <summary>The transforms: what they send for input sent by hand, and their round trips.</summary>
    public class SignalLabTransformTests
    {
        static double[] D(params double[] x) { return x; }

        /// <summary>
        /// Builds real-valued complex samples for spectra whose imaginary parts are zero.
        /// </summary>
        static Complex[] C(params double[] x) { return x.Select(v => new Complex(v, 0)).ToArray(); }

        /// <summary>x[n] = cos(2 pi k n / n): bins k and n - k hold n / 2.</summary>
        static double[] Cos(int k, int n) { return Sine(k, n, n, Math.PI / 2); }

        /// <summary>
        /// Two buffers of 4 make the 8 samples of one spectrum. One cosine cycle puts 8 / 2 = 4 in
        /// bins 1 and 7. SpectrumOutputPin sends magnitudes of the first half of the bins only.
        /// </summary>
        [Fact]
        public void FourierGathersTwoToTheOrderSamplesAndSendsTheirSpectrum()
        {
            var f = new Fourier { Order = 3 };
            var spectrum = Record<Complex>(f.OutputPin);
            var magnitudes = Record<double>(f.SpectrumOutputPin);
            var x = Cos(1, 8);
            Feed(f.InputPin, x.Take(4).ToArray(), x.Skip(4).ToArray());
            Near(C(0, 4, 0, 0, 0, 0, 0, 4), spectrum.Single());
            Near(D(0, 4, 0, 0), magnitudes.Single());
        }

        /// <summary>
        /// A 4-sample window moving by 1 over 5 samples gives two spectra: one of 1, 1, 1, 1 and
        /// one of 1, 1, 1, -1. The first is pure DC, which IgnoreDC zeroes. For the second, X1 =
        /// -2i, X2 = 2 and X3 = 2i; dividing by 4 gives -0.5i, 0.5 and 0.5i.
        /// </summary>
        [Fact]
        public void FourierNormalizesMovesByItsStepAndIgnoresDC()
        {
            var f = new Fourier { Order = 2, Normalization = FourierNormalization.Size, SamplingWindowStep = 1, IgnoreDC = true };
            var spectrum = Record<Complex>(f.OutputPin);
            Feed(f.InputPin, D(1, 1, 1, 1, -1));
            Assert.Equal(2, spectrum.Count);
            Near(C(0, 0, 0, 0), spectrum[0]);
            Near(new[] { Complex.Zero, new Complex(0, -0.5), new Complex(0.5, 0), new Complex(0, 0.5) }, spectrum[1]);
            f.WindowType = ExtendedWindowType.Hanning;
            Near(new[] { Complex.Zero, new Complex(-0.375, -0.375), Complex.Zero, new Complex(-0.375, 0.375) }, Through<Complex>(f.InputPin, f.OutputPin, D(2, 2, 2, 2)));   // 2 times the window (0, .75, .75, 0), over 4
        }

        /// <summary>
        /// Cos(2, 5) puts 2.5 in bins 2 and 3; the magnitude output keeps bins 0 and 1, both zero.
        /// For two complex samples the bins are their sum and difference: 3 + 3i and -1 + i.
        /// </summary>
        [Fact]
        public void DftTransformsEachBufferWhateverItsSize()
        {
            var f = new Dft();
            var x = Cos(2, 5);
            var magnitudes = Record<double>(f.SpectrumOutputPin);
            Near(C(0, 0, 2.5, 2.5, 0), Through<Complex>(f.InputPin, f.OutputPin, x));
            Near(D(0, 0), magnitudes.Single());
            Near(new[] { new Complex(3, 3), new Complex(-1, 1) }, Through<Complex>(f.InputPin, f.OutputPin, new[] { new Complex(1, 2), new Complex(2, 1) }));
        }

        /// <summary>What a forward transform sends through an inverse one.</summary>
        static T[] RoundTrip<T>(OpenWire.Proxy.Pin forwardIn, OpenWire.Proxy.Pin forwardOut, OpenWire.Proxy.Pin inverseIn, OpenWire.Proxy.Pin inverseOut, Array x)
        {
            forwardOut.Connect(inverseIn);
            return Through<T>(forwardIn, inverseOut, x);
        }

        /// <summary>
        /// The second run reuses RoundTrip's link. Without normalization the inverse returns the
        /// input times the size, 8.
        /// </summary>
        [Fact]
        public void InverseFourierBringsBackTheRealSignal()
        {
            var f = new Fourier { Order = 3 };
            var i = new InverseFourier { Normalization = FourierNormalization.Size };
            var x = D(1, -2, 3, 0, 5, 4, -1, 2);
            Near(x, RoundTrip<double>(f.InputPin, f.OutputPin, i.InputPin, i.OutputPin, x));
            i.Normalization = FourierNormalization.None;
            Near(x.Select(v => 8 * v), Through<double>(f.InputPin, i.OutputPin, x));
        }

        [Fact]
        public void InverseComplexFourierBringsBackTheComplexSignal()
        {
            var f = new Fourier { Order = 2 };
            var i = new InverseComplexFourier();
            var x = new[] { new Complex(1, 2), new Complex(-3, 0), new Complex(0, 5), new Complex(4, -1) };
            Near(x, RoundTrip<Complex>(f.InputPin, f.OutputPin, i.InputPin, i.OutputPin, x));
        }

        [Fact]
        public void InverseDftBringsBackTheRealSignal()
        {
            var f = new Dft();
            var i = new InverseDft();
            Near(D(1, 7, -2), RoundTrip<double>(f.InputPin, f.OutputPin, i.InputPin, i.OutputPin, D(1, 7, -2)));
        }

        [Fact]
        public void InverseComplexDftBringsBackTheComplexSignal()
        {
            var f = new Dft();
            var i = new InverseComplexDft();
            var x = new[] { new Complex(1, 2), new Complex(-3, 1), new Complex(0, 5) };
            Near(x, RoundTrip<Complex>(f.InputPin, f.OutputPin, i.InputPin, i.OutputPin, x));
        }

        /// <summary>
        /// Four ones give 4 / sqrt(4) = 2 in the first coefficient and zero in the rest.
        /// </summary>
        [Fact]
        public void DctOfAConstantIsItsFirstCoefficient()
        {
            var f = new Dct();
            Near(D(2, 0, 0, 0), Through<double>(f.InputPin, f.OutputPin, D(1, 1, 1, 1)));
        }

        [Fact]
        public void InverseDctBringsBackTheSignal()
        {
            var f = new Dct();
            var i = new InverseDct();
            Near(D(3, -1, 4, 1, 5), RoundTrip<double>(f.InputPin, f.OutputPin, i.InputPin, i.OutputPin, D(3, -1, 4, 1, 5)));
        }

        /// <summary>
        /// Each pair becomes a sum and a difference over sqrt 2: (1 + 3) and (5 + 9) as coarse, (1
        /// - 3) and (5 - 9) as detail. Each output is half the input length.
        /// </summary>
        [Fact]
        public void HaarSplitsIntoCoarseAndDetail()
        {
            var h = new Haar();
            var coarse = Record<double>(h.CoarseOutputPin);
            var detail = Record<double>(h.DetailOutputPin);
            Feed(h.InputPin, D(1, 3, 5, 9));
            double r = Math.Sqrt(2);
            Near(D(4 / r, 14 / r), coarse.Single());
            Near(D(-2 / r, -4 / r), detail.Single());
        }

        /// <summary>
        /// The inverse needs both halves, so both pins are wired before the signal goes through.
        /// </summary>
        [Fact]
        public void InverseHaarBringsBackTheSignal()
        {
            var h = new Haar();
            var i = new InverseHaar();
            h.CoarseOutputPin.Connect(i.CoarseInputPin);
            h.DetailOutputPin.Connect(i.DetailInputPin);
            Near(D(1, 3, 5, 9), Through<double>(h.InputPin, i.OutputPin, D(1, 3, 5, 9)));
        }

        /// <summary>
        /// The 64 samples arrive as 40 and 24 and leave as one buffer. OutputPin repeats the input,
        /// while ShiftedOutputPin turns cos into sin and sin into -cos.
        /// </summary>
        [Fact]
        public void HilbertShiftsEachComponentBy90Degrees()
        {
            var h = new Hilbert { BufferSize = 64 };
            var output = Record<double>(h.OutputPin);
            var shifted = Record<double>(h.ShiftedOutputPin);
            var x = Cos(4, 64).Zip(Sine(10, 64, 64), (a, b) => a + 2 * b).ToArray();
            Feed(h.InputPin, x.Take(40).ToArray(), x.Skip(40).ToArray());
            Near(x, output.Single());
            Near(Sine(4, 64, 64).Zip(Cos(10, 64), (a, b) => a - 2 * b), shifted.Single());
        }

        /// <summary>
        /// |3 + 4i|^2 = 25. Magnitude takes the root, 5, and ProcessHalf keeps the first of the two
        /// values. The input 1, 0, -1, 0 gives 0 and 2, the magnitudes of its DFT bins 0 and 1.
        /// </summary>
        [Fact]
        public void PowerSpectrumSendsPowerOrMagnitude()
        {
            var p = new PowerSpectrum();
            var x = new[] { new Complex(3, 4), new Complex(1, 0) };
            Near(D(25, 1), Through<double>(p.InputPin, p.OutputPin, x));
            p.Magnitude = true;
            p.ProcessHalf = true;
            Near(D(5), Through<double>(p.InputPin, p.OutputPin, x));
            Near(D(0, 2), Through<double>(p.InputPin, p.OutputPin, Cos(1, 4)));
        }

        /// <summary>
        /// Ten samples at 1 kHz hold one cycle of 100 Hz, where a unit sine gives -i * 10 / 2 =
        /// -5i. The event reports the real part, the imaginary part and the magnitude 5.
        /// </summary>
        [Fact]
        public void GoertzOneSendsAndTellsTheDftAtItsFrequency()
        {
            var g = new GoertzOne { Frequency = 100 };
            var told = new List<double[]>();
            g.Calculate += (s, e) => told.Add(D(e.RealValue, e.ImaginaryValue, e.SpectrumValue));
            var magnitude = Record<double>(g.SpectrumOutputPin);
            Near(new[] { new Complex(0, -5) }, Through<Complex>(g.InputPin, g.OutputPin, Sine(100, 1000, 10), 1000));
            Near(D(5), magnitude.Single());
            Near(D(0, -5, 5), told.Single());
        }
    }
}
