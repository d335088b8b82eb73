/*
 * Runs the CustomFilterDemo form by calling its button and close handlers directly and ticking its
 * timer by hand, then checks the samples in the scope's three channels. Run wraps the common path:
 * create the form, click Start, tick a given number of times and hand Demo.Samples views of
 * channels 0 to 2 to a check. Channel 0 holds the raw ramp, channel 1 the custom-filtered ramp and
 * channel 2 the low-passed ramp. A last test checks GenericReal on its own, without the form.
 */
using System;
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
                // The tick before Start puts a buffer into channel 0, which the Start click must
                // then clear.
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
        public void EachTickSends1024RampSamplesAndLabel2ShowsTheFirstOfThem()
        {
            Run(2, (form, channels) =>
            {
                // The channel keeps the X axis's 1024 samples: the second tick's ramp, 1024 to 2047.
                Assert.Equal(1024, channels[0].Size);
                for (int i = 0; i < 1024; ++i)
                    Assert.Equal((1024 + i) % 300, channels[0].Y[i]);
                Assert.Equal((1024 % 300).ToString(), Demo.Field<Label>(form, "label2").Text);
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
        public void LowPassSmoothsTheRampAndRunsOnAcrossBuffers()
        {
            Run(2, (form, channels) =>
            {
                // The second buffer's ramp starts at 124 and falls to 0 at sample 176.
                var y = channels[2].Y;
                Assert.Equal(1024, y.Count);
                Assert.InRange(y[0], 90, 123);      // goes on from the first buffer's samples
                Assert.InRange(y[175], 270, 298);   // lags the rising ramp
                Assert.InRange(y[176], 250, 290);   // no drop to 0 where the ramp falls
                Assert.InRange(y[226], 20, 40);     // catches up with it, NumTaps / 2 samples behind
            });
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
                // The scope has one input pin per channel, and adding or removing a channel adds
                // or removes a pin.
                Assert.Equal(3, scope.InputPins.Count);
                scope.Channels.Add();
                Assert.Equal(4, scope.InputPins.Count);
                scope.Channels.Remove(3);
                Assert.Equal(3, scope.InputPins.Count);
                scope.SizeLimit = 1500;
                Demo.Tick(form);
                Demo.Tick(form);
                Assert.Equal(1500, channels[0].Size);
                // With the limit at 1500, two ticks send 2048 samples and the channel keeps the
                // last 1500. The first one kept is count 548, which reads 548 % 300 = 248. Run(0)
                // snapshot channels before these ticks, so this again relies on Samples following
                // the data.
                Assert.Equal(548 % 300, channels[0].Y[0]);
            });
        }

        [Fact]
        public void GenericRealWithoutHandlerPassesDataUnchangedToEverySink()
        {
            var middle = new GenericReal();
            var other = Rig.Record<double>(middle.OutputPin);
            Assert.Equal(new double[] { 3, -1, 7 }, Rig.Through<double>(middle.InputPin, middle.OutputPin, new double[] { 3, -1, 7 }));
            // other was attached to the output pin before Through, so it also receives the same
            // single buffer unchanged.
            Assert.Equal(new double[] { 3, -1, 7 }, other.Single());
        }
    }
}
