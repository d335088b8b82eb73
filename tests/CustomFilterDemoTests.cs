using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixvotix.PlotLab;
using Ixvotix.SignalLab;
using Vcl.Native;
using Xunit;

namespace Ixvotix.Tests
{
    public class CustomFilterDemoTests
    {
        /// <summary>Makes the demo form, clicks Start, lets the timer tick, and checks what the scope's channels hold.</summary>
        static void Run(int ticks, Action<Form, ChannelDataStore[]> check)
        {
            using (var form = new CustomFilterDemo.Form1())
            {
                Demo.Call(form, "startButton_Click", form, EventArgs.Empty);
                for (int i = 0; i < ticks; ++i)
                    Demo.Tick(form);
                var scope = Demo.Field<Scope>(form, "scope1");
                check(form, Enumerable.Range(0, 3).Select(c => Demo.Samples(scope.Channels[c].Data)).ToArray());
            }
        }

        [Fact]
        public void StartStartsTheStreamAndSwapsTheButtons()
        {
            using (var form = new CustomFilterDemo.Form1())
            {
                Demo.Tick(form);
                Demo.Call(form, "startButton_Click", form, EventArgs.Empty);
                Assert.True(Demo.Field<Timer>(form, "timer1").Enabled);
                Assert.False(Demo.Field<Button>(form, "startButton").Enabled);
                Assert.True(Demo.Field<Button>(form, "stopButton").Enabled);
                // The start command reached the scope, which cleared the buffer sent before it.
                Assert.Equal(0, Demo.Field<Scope>(form, "scope1").Channels[0].Data.GetSize());
            }
        }

        [Fact]
        public void EachTickSends1024RampSamples()
        {
            Run(2, (form, channels) =>
            {
                // The channel keeps the X axis's 1024 samples: the second tick's ramp, 1024 to 2047.
                Assert.Equal(1024, channels[0].Size);
                for (int i = 0; i < 1024; ++i)
                    Assert.Equal((1024 + i) % 300, channels[0].Y[i]);
            });
        }

        [Fact]
        public void CustomFilterClipsAbove100AndShiftsBy200()
        {
            Run(1, (form, channels) =>
            {
                Assert.Equal(1024, channels[1].Size);
                for (int i = 0; i < 1024; ++i)
                    Assert.Equal(Math.Min(i % 300, 100) - 200, channels[1].Y[i]);
            });
        }

        [Fact]
        public void LowPassSmoothsTheRamp()
        {
            Run(1, (form, channels) =>
            {
                var y = channels[2].Y;
                Assert.Equal(1024, y.Count);
                Assert.InRange(y[299], 270, 298);   // lags the rising ramp
                Assert.InRange(y[300], 250, 290);   // no drop to 0 where the ramp falls
                Assert.InRange(y[350], 20, 40);     // catches up with it, NumTaps / 2 samples behind
            });
        }

        [Fact]
        public void Label2ShowsTheFirstSampleOfEachBuffer()
        {
            Run(1, (form, channels) => Assert.Equal("0", Demo.Field<Label>(form, "label2").Text));
            Run(2, (form, channels) => Assert.Equal((1024 % 300).ToString(), Demo.Field<Label>(form, "label2").Text));
        }

        [Fact]
        public void StopAndClosingStopTheTimer()
        {
            Run(1, (form, channels) =>
            {
                Demo.Call(form, "stopButton_Click", form, EventArgs.Empty);
                Assert.False(Demo.Field<Timer>(form, "timer1").Enabled);
                Assert.True(Demo.Field<Button>(form, "startButton").Enabled);
                Assert.False(Demo.Field<Button>(form, "stopButton").Enabled);
            });
            Run(1, (form, channels) =>
            {
                Demo.Call(form, "Form1_FormClosed", form, new FormClosedEventArgs(CloseReason.UserClosing));
                Assert.False(Demo.Field<Timer>(form, "timer1").Enabled);
            });
        }

        [Fact]
        public void ScopeHasOneInputPinPerChannelAndKeepsItsSizeLimit()
        {
            Run(0, (form, channels) =>
            {
                var scope = Demo.Field<Scope>(form, "scope1");
                Assert.Equal(3, scope.InputPins.Count);
                scope.Channels.Add();
                Assert.Equal(4, scope.InputPins.Count);
                scope.Channels.Remove(3);
                Assert.Equal(3, scope.InputPins.Count);
                scope.SizeLimit = 1500;
                Demo.Tick(form);
                Demo.Tick(form);
                Assert.Equal(1500, channels[0].Size);
                Assert.Equal(548 % 300, channels[0].Y[0]);
            });
        }

        /// <summary>Sends Start(rate) and the buffers into a component's input; returns the buffers that came out of its output.</summary>
        static List<double[]> Through(OpenWire.Proxy.Pin input, OpenWire.Proxy.Pin output, double rate, params double[][] buffers)
        {
            var source = new GenericReal();
            var record = new GenericReal();
            var got = new List<double[]>();
            record.ProcessData += (s, e) => got.Add(e.InBuffer.Data.ToArray());
            source.OutputPin.Connect(input);
            output.Connect(record.InputPin);
            source.SendStartCommand(buffers[0].Length, (float)rate);
            foreach (var b in buffers)
                source.SendData(new RealBuffer(b));
            return got;
        }

        [Fact]
        public void LowPassPassesBelowItsFrequencyAtTheStartsSampleRateAndRunsOnAcrossBuffers()
        {
            var lp = new LowPass { Frequency = 100 };
            Func<double, double, double> gain = (f, rate) => Through(lp.InputPin, lp.OutputPin, rate, Sine(f, rate, 400)).Single().Skip(200).Max(Math.Abs);
            // The cut-off stays at 100 Hz whatever the rate: 400 Hz is 0.08 of 5 kHz, below 100 Hz's 0.1 of 1 kHz.
            Assert.InRange(gain(20, 1000), 0.95, 1.05);
            Assert.InRange(gain(300, 1000), 0, 0.05);
            Assert.InRange(gain(20, 5000), 0.95, 1.05);
            Assert.InRange(gain(400, 5000), 0, 0.05);
            var halves = Through(lp.InputPin, lp.OutputPin, 1000, Enumerable.Repeat(1.0, 50).ToArray(), Enumerable.Repeat(1.0, 50).ToArray());
            Assert.Equal(1, halves[1][0], 6);   // the second buffer goes on from the first one's samples
        }

        static double[] Sine(double f, double rate, int n)
        {
            return Enumerable.Range(0, n).Select(i => Math.Cos(2 * Math.PI * f * i / rate)).ToArray();
        }

        [Fact]
        public void GenericRealWithoutHandlerPassesDataUnchangedToEverySink()
        {
            var middle = new GenericReal();
            var other = new GenericReal();
            var toOther = new List<double[]>();
            other.ProcessData += (s, e) => toOther.Add(e.InBuffer.Data.ToArray());
            middle.OutputPin.Connect(other.InputPin);
            Assert.Equal(new double[] { 3, -1, 7 }, Through(middle.InputPin, middle.OutputPin, 1000, new double[] { 3, -1, 7 }).Single());
            Assert.Equal(new double[] { 3, -1, 7 }, toOther.Single());
        }

        class Tol : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-9; }
            public int GetHashCode(double a) { return 0; }
        }
    }
}
