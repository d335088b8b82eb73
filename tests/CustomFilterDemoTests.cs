using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixvotix.PlotLab;
using Ixvotix.SignalLab;
using Vcl.Native;
using Xunit;

// Mono's WinForms and GDI+ crash when forms are made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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
                Assert.Equal(2048, channels[0].Size);
                for (int i = 0; i < 2048; ++i)
                    Assert.Equal(i % 300, channels[0].Y[i]);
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
                Assert.InRange(y[350], 40, 80);     // catches up with it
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

        static List<double[]> ThroughLowPass(double rate, params double[][] buffers)
        {
            var lp = new LowPass { Frequency = 1000 / (2 * Math.PI) };   // RC = 1 ms
            return Through(lp.InputPin, lp.OutputPin, rate, buffers);
        }

        [Fact]
        public void LowPassFollowsAStepAtItsFrequencyAndTheStartsSampleRate()
        {
            // At 1 kHz each sample closes half the gap, at 3 kHz a quarter; the state runs on into the next buffer.
            var step = new double[] { 0, 1, 1, 1 };
            Assert.Equal(new[] { 0, 0.5, 0.75, 0.875 }, ThroughLowPass(1000, step)[0], new Tol());
            Assert.Equal(new[] { 0, 0.25, 0.4375, 0.578125 }, ThroughLowPass(3000, step)[0], new Tol());
            Assert.Equal(new[] { 0.9375, 0.96875 }, ThroughLowPass(1000, step, new double[] { 1, 1 })[1], new Tol());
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
