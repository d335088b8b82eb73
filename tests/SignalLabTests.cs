/*
 * Exercises each SignalLab component through the Rig helpers. Feed pushes one or more buffers into
 * an input pin, Record keeps the list of buffers an output pin sends, and Through returns what one
 * array produces between two pins. Components keep history between buffers, so several tests split
 * the input in two to check that state carries over. Tests often reuse a component after changing
 * a property, so later expectations depend on what earlier calls left behind.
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
    /// <summary>The filters, arithmetic and conversions: input sent by hand reaches the output transformed.</summary>
    public class SignalLabTests
    {
        static double[] D(params double[] x) { return x; }

        /// <summary>The peak of the output's second half, past the filter's transient, for a cosine of f Hz at 1 kHz.</summary>
        static double Gain(CommonRealFilter filter, double f)
        {
            // Skip(200) drops the first 200 of the 400 samples, while the filter settles.
            // Max(Math.Abs) takes the peak, so a unit cosine that passes gives about 1 and a
            // stopped one gives near 0. With f = 0 the cosine is the constant 1, i.e. DC.
            return Through<double>(filter.InputPin, filter.OutputPin, Sine(f, 1000, 400, Math.PI / 2)).Skip(200).Max(Math.Abs);
        }

        /// <summary>
        /// With the cutoff at 100 Hz, DC and 20 Hz must come out below 5% of the input, and 300 Hz
        /// within 5% of it.
        /// </summary>
        [Fact]
        public void HighPassStopsBelowItsFrequency()
        {
            var f = new HighPass { Frequency = 100 };
            Assert.InRange(Gain(f, 0), 0, 0.05);
            Assert.InRange(Gain(f, 20), 0, 0.05);
            Assert.InRange(Gain(f, 300), 0.95, 1.05);
        }

        /// <summary>
        /// 175 Hz lies inside 100..250 and passes; 20 and 450 Hz lie on either side and are
        /// stopped.
        /// </summary>
        [Fact]
        public void BandPassPassesOnlyItsBand()
        {
            var f = new BandPass { FreqLow = 100, FreqHigh = 250 };
            Assert.InRange(Gain(f, 20), 0, 0.05);
            Assert.InRange(Gain(f, 175), 0.95, 1.05);
            Assert.InRange(Gain(f, 450), 0, 0.05);
        }

        /// <summary>
        /// Same three frequencies as the band-pass case, with pass and stop swapped.
        /// </summary>
        [Fact]
        public void BandStopStopsOnlyItsBand()
        {
            var f = new BandStop { FreqLow = 100, FreqHigh = 250 };
            Assert.InRange(Gain(f, 20), 0.95, 1.05);
            Assert.InRange(Gain(f, 175), 0, 0.05);
            Assert.InRange(Gain(f, 450), 0.95, 1.05);
        }

        /// <summary>
        /// The first output is 0.5 * 2 + 0.5 * 0 = 1, since history starts at zero. The second
        /// buffer's 7 = 0.5 * 8 + 0.5 * 6 shows the previous buffer's last sample is kept.
        /// </summary>
        [Fact]
        public void FirConvolvesWithItsTapsAcrossBuffers()
        {
            var f = new Fir();
            f.Taps.Add(0.5);
            f.Taps.Add(0.5);
            var got = Record<double>(f.OutputPin);
            Feed(f.InputPin, D(2, 4, 6), D(8));
            Near(D(1, 3, 5), got[0]);
            Near(D(7), got[1]);
        }

        /// <summary>
        /// A1 = -0.5 gives +0.5 feedback, so A taps after A0 are subtracted. Trace: 1, 0.5 * 1, 0.5
        /// * 0.5, then 1 + 0.5 * 0.25 = 1.125.
        /// </summary>
        [Fact]
        public void IirFeedsBackItsATaps()
        {
            var f = new Iir();
            f.Taps.Add(1, 1);     // A0, B0
            f.Taps.Add(-0.5, 0);  // y[n] = x[n] + 0.5 y[n-1]
            Near(D(1, 0.5, 0.25, 1.125), Through<double>(f.InputPin, f.OutputPin, D(1, 0, 0, 1)));
        }

        /// <summary>
        /// The default mask covers the current sample and up to two before it, averaging the middle
        /// pair of an even count. That gives 1 from {1}, 5 from {1, 9}, 2 from {1, 9, 2}, then 3,
        /// 3, 4, so the outlier 100 never appears. A mask of 1 passes samples unchanged.
        /// </summary>
        [Fact]
        public void MedianTakesTheMedianOfItsMask()
        {
            var f = new Median();
            Near(D(1, 5, 2, 3, 3, 4), Through<double>(f.InputPin, f.OutputPin, D(1, 9, 2, 3, 100, 4)));
            f.Mask = 1;
            Near(D(1, 9), Through<double>(f.InputPin, f.OutputPin, D(1, 9)));
        }

        /// <summary>
        /// The mean of 11, 12, 13 is 12; subtracting it gives -1, 0, 1.
        /// </summary>
        [Fact]
        public void RemoveDCTakesTheMean()
        {
            var f = new RemoveDC();
            Near(D(-1, 0, 1), Through<double>(f.InputPin, f.OutputPin, D(11, 12, 13)));
        }

        /// <summary>
        /// Two zeros go out first and the last two samples are held back, so 2 leaves with the next
        /// buffer. The int case shows the same line works on integer data.
        /// </summary>
        [Fact]
        public void DelayLineDelaysAnyData()
        {
            var f = new DelayLine { Delay = 2 };
            var got = Record<double>(f.OutputPin);
            Feed(f.InputPin, D(1, 2, 3), D(4));
            Near(D(0, 0, 1), got[0]);
            Near(D(2), got[1]);
            var g = new DelayLine { Delay = 1 };
            Assert.Equal(new[] { 0, 7, 8 }, Through<int>(g.InputPin, g.OutputPin, new[] { 7, 8, 9 }));
        }

        /// <summary>
        /// Each buffer uses the delay set before it. From the held 2, 3, a delay of 1 keeps only 3,
        /// so 2 is dropped and 4, 5 come out as 3, 4. A delay of 3 pads the held 5 with two zeros,
        /// so 6, 7, 8, 9 come out as 0, 0, 5, 6.
        /// </summary>
        [Fact]
        public void DelayLineTakesANewDelayAtTheNextBuffer()
        {
            var f = new DelayLine { Delay = 2 };
            var got = Record<double>(f.OutputPin);
            var source = new GenericReal();
            source.OutputPin.Connect(f.InputPin);
            source.SendStartCommand(3, 1000);
            source.SendData(new RealBuffer(D(1, 2, 3)));
            f.Delay = 1;
            source.SendData(new RealBuffer(D(4, 5)));
            f.Delay = 3;
            source.SendData(new RealBuffer(D(6, 7, 8, 9)));
            Near(D(0, 0, 1, 3, 4, 0, 0, 5, 6), got.SelectMany(b => b));
        }

        /// <summary>
        /// The 5-point Hanning window 0, 0.5, 1, 0.5, 0 scales each sample. WindowCalculated
        /// reports its mean, 2 / 5 = 0.4, only once for two same-size buffers. Switching to
        /// Rectangular raises the event again with 1.
        /// </summary>
        [Fact]
        public void ApplyWindowMultipliesByItsWindowAndTellsWhenItIsCalculated()
        {
            var f = new ApplyWindow { WindowType = ExtendedWindowType.Hanning };
            var gains = new List<double>();
            f.WindowCalculated += (s, e) => gains.Add(e.Value);
            var got = Record<double>(f.OutputPin);
            Feed(f.InputPin, D(1, 1, 1, 1, 1), D(2, 2, 2, 2, 2));
            Near(D(0, 0.5, 1, 0.5, 0), got[0]);
            Near(D(0, 1, 2, 1, 0), got[1]);
            Near(D(0.4), gains);
            f.WindowType = ExtendedWindowType.Rectangular;
            Near(D(3, 3), Through<double>(f.InputPin, f.OutputPin, D(3, 3)));
            Near(D(0.4, 1), gains);
        }

        /// <summary>
        /// The handler doubles each int in OutBuffer. In the complex case, setting SendOutputData
        /// to false for a zero first sample suppresses the buffer, so the recorder gets nothing.
        /// </summary>
        [Fact]
        public void GenericIntAndComplexPassDataThroughProcessData()
        {
            var i = new GenericInt();
            i.ProcessData += (s, e) => { for (int k = 0; k < e.OutBuffer.Data.Length; ++k) e.OutBuffer[k] *= 2; };
            Assert.Equal(new[] { 2, -6 }, Through<int>(i.InputPin, i.OutputPin, new[] { 1, -3 }));
            var c = new GenericComplex();
            c.ProcessData += (s, e) => e.SendOutputData = e.InBuffer[0] != Complex.Zero;
            Near(new[] { new Complex(1, 2) }, Through<Complex>(c.InputPin, c.OutputPin, new[] { new Complex(1, 2) }));
            var got = Record<Complex>(c.OutputPin);
            Feed(c.InputPin, new[] { Complex.Zero });
            Assert.Empty(got);
        }

        /// <summary>
        /// ToSquare gives High only above Level, so 0.5 itself maps to Low. RealTodB defaults to 20
        /// log10 of the magnitude (-10 gives 20, 0.1 gives -20). Power mode uses 10 log10, so 100
        /// gives 20.
        /// </summary>
        [Fact]
        public void AbsToSquareAndRealTodBMapEachSample()
        {
            var abs = new Abs();
            Near(D(1, 0, 2), Through<double>(abs.InputPin, abs.OutputPin, D(-1, 0, 2)));
            var square = new ToSquare { Level = 0.5, High = 10, Low = -10 };
            Near(D(-10, -10, 10), Through<double>(square.InputPin, square.OutputPin, D(0, 0.5, 1)));
            var db = new RealTodB();
            Near(D(20, -20), Through<double>(db.InputPin, db.OutputPin, D(-10, 0.1)));
            db.Mode = LdBMode.Power;
            Near(D(20), Through<double>(db.InputPin, db.OutputPin, D(100)));
        }

        /// <summary>
        /// The output has two samples, the length of the shorter input.
        /// </summary>
        [Fact]
        public void AddSumsItsInputPins()
        {
            var add = new Add();
            Assert.Equal(2, add.InputPins.Count);
            var got = Record<double>(add.OutputPin);
            Feed(add.InputPins[0], D(1, 2, 3));
            Assert.Empty(got);   // waits for the other input
            Feed(add.InputPins[1], D(10, 20));
            Near(D(11, 22), got.Single());
        }

        /// <summary>
        /// 5 - 1 = 4 and 5 - 7 = -2. Divide gets the divider buffer first, and it still ends up as
        /// the denominator: 1 / 2 and 2 / 4.
        /// </summary>
        [Fact]
        public void SubtractAndDivideTakeTheSecondInputFromTheFirst()
        {
            var sub = new Subtract();
            var got = Record<double>(sub.OutputPin);
            Feed(sub.PositiveInputPin, D(5, 5));
            Feed(sub.NegativeInputPin, D(1, 7));
            Near(D(4, -2), got.Single());
            var div = new Divide();
            got = Record<double>(div.OutputPin);
            Feed(div.DividerInputPin, D(2, 4));
            Feed(div.DivisibleInputPin, D(1, 2));
            Near(D(0.5, 0.5), got.Single());
        }

        /// <summary>
        /// Magnitude 2 at phase pi/2 gives 2 cos(pi/2) + 2i sin(pi/2) = 2i.
        /// </summary>
        [Fact]
        public void RealToComplexAndPolarToCartMakeComplexSamples()
        {
            var rc = new RealToComplex();
            var got = Record<Complex>(rc.OutputPin);
            Feed(rc.RealInputPin, D(1, 2));
            Feed(rc.ImagInputPin, D(3, 4));
            Near(new[] { new Complex(1, 3), new Complex(2, 4) }, got.Single());
            var pc = new PolarToCart();
            got = Record<Complex>(pc.OutputPin);
            Feed(pc.MagnInputPin, D(2));
            Feed(pc.PhaseInputPin, D(Math.PI / 2));
            Near(new[] { new Complex(0, 2) }, got.Single());
        }

        /// <summary>
        /// Flip also reverses the sample order.
        /// </summary>
        [Fact]
        public void ConjugateConjugatesAndFlips()
        {
            var c = new Conjugate();
            var x = new[] { new Complex(1, 2), new Complex(3, -4) };
            Near(new[] { new Complex(1, -2), new Complex(3, 4) }, Through<Complex>(c.InputPin, c.OutputPin, x));
            c.Flip = true;
            Near(new[] { new Complex(3, 4), new Complex(1, -2) }, Through<Complex>(c.InputPin, c.OutputPin, x));
        }

        /// <summary>
        /// The default is Multiply: 2 * 4 = 8. The Const variants put the constant on the left, so
        /// Subtract gives 2 - 4 but SubtractConst gives 4 - 2, and Divide gives 2 / 4 but
        /// DivideConst gives 4 / 2.
        /// </summary>
        [Fact]
        public void ApplyRealConstAppliesItsOperation()
        {
            var a = new ApplyRealConst { Value = 4 };
            Assert.Equal(RealApplyOperation.Multiply, a.ApplyOperation);
            Near(D(8), Through<double>(a.InputPin, a.OutputPin, D(2)));
            var expected = new Dictionary<RealApplyOperation, double> {
                { RealApplyOperation.Add, 6 }, { RealApplyOperation.Subtract, -2 }, { RealApplyOperation.SubtractConst, 2 },
                { RealApplyOperation.Divide, 0.5 }, { RealApplyOperation.DivideConst, 2 } };
            foreach (var kv in expected)
            {
                a.ApplyOperation = kv.Key;
                Near(D(kv.Value), Through<double>(a.InputPin, a.OutputPin, D(2)));
            }
        }

        /// <summary>
        /// With 6 and 2: the default gives 12, LShift gives 6 &lt;&lt; 2 = 24, Xor gives 110 ^ 010
        /// = 100 = 4, and DivideConst gives 2 / 6 = 0 by integer division.
        /// </summary>
        [Fact]
        public void ApplyIntConstAppliesItsOperation()
        {
            var a = new ApplyIntConst { Value = 2 };
            Assert.Equal(new[] { 12 }, Through<int>(a.InputPin, a.OutputPin, new[] { 6 }));
            a.ApplyOperation = IntApplyOperation.LShift;
            Assert.Equal(new[] { 24 }, Through<int>(a.InputPin, a.OutputPin, new[] { 6 }));
            a.ApplyOperation = IntApplyOperation.Xor;
            Assert.Equal(new[] { 4 }, Through<int>(a.InputPin, a.OutputPin, new[] { 6 }));
            a.ApplyOperation = IntApplyOperation.DivideConst;
            Assert.Equal(new[] { 0 }, Through<int>(a.InputPin, a.OutputPin, new[] { 6 }));
        }

        /// <summary>
        /// (1 + 2i) * i = -2 + i shows the default multiplies; SubtractConst gives i - (1 + 2i) =
        /// -1 - i.
        /// </summary>
        [Fact]
        public void ApplyComplexConstAppliesItsOperation()
        {
            var a = new ApplyComplexConst { RealValue = 0, ImagValue = 1 };
            Near(new[] { new Complex(-2, 1) }, Through<Complex>(a.InputPin, a.OutputPin, new[] { new Complex(1, 2) }));
            a.ApplyOperation = ComplexApplyOperation.SubtractConst;
            Near(new[] { new Complex(-1, -1) }, Through<Complex>(a.InputPin, a.OutputPin, new[] { new Complex(1, 2) }));
        }

        /// <summary>
        /// RealToInt truncates toward zero by default, and rounds to nearest when Round is set.
        /// </summary>
        [Fact]
        public void IntToRealAndRealToIntConvert()
        {
            var ir = new IntToReal();
            Near(D(3, -4), Through<double>(ir.InputPin, ir.OutputPin, new[] { 3, -4 }));
            var ri = new RealToInt();
            Assert.Equal(new[] { 2, -2 }, Through<int>(ri.InputPin, ri.OutputPin, D(2.7, -2.7)));
            ri.Round = true;
            Assert.Equal(new[] { 3, -3 }, Through<int>(ri.InputPin, ri.OutputPin, D(2.7, -2.7)));
        }

        /// <summary>
        /// Seven samples make two full buffers of three, filled across the input boundary; the
        /// seventh waits for more.
        /// </summary>
        [Fact]
        public void RepackSendsBuffersOfItsSize()
        {
            var r = new Repack { BufferSize = 3 };
            var got = Record<double>(r.OutputPin);
            Feed(r.InputPin, D(1, 2), D(3, 4, 5, 6, 7));
            Assert.Equal(2, got.Count);
            Near(D(1, 2, 3), got[0]);
            Near(D(4, 5, 6), got[1]);
        }

        /// <summary>
        /// Disabling sends a stop and drops buffer 2. With ResetOnEnable set, re-enabling sends a
        /// fresh start before data 3 passes.
        /// </summary>
        [Fact]
        public void SwitchLetsDataThroughOnlyWhileEnabled()
        {
            var s = new Switch();
            var sink = new GenericReal();
            var events = new List<string>();
            sink.Started += (o, e) => events.Add("start");
            sink.Stopped += (o, e) => events.Add("stop");
            sink.ProcessData += (o, e) => events.Add("data " + e.InBuffer[0]);
            s.OutputPin.Connect(sink.InputPin);
            var source = new GenericReal();
            source.OutputPin.Connect(s.InputPin);
            source.SendStartCommand(1, 1000);
            source.SendData(new RealBuffer(D(1)));
            s.Enabled = false;
            source.SendData(new RealBuffer(D(2)));
            s.ResetOnEnable = true;
            s.Enabled = true;
            source.SendData(new RealBuffer(D(3)));
            Assert.Equal(new[] { "start", "data 1", "stop", "start", "data 3" }, events);
        }
    }
}
