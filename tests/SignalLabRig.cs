using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Ixvotix.SignalLab;
using OpenWire.Proxy;
using Vcl.Native;
using Vcl.Native.Classes;
using Xunit;

namespace Ixvotix.Tests
{
    /// <summary>Feeds a component's input pins from Generic sources and records what its output pins send to Generic sinks.</summary>
    static class Rig
    {
        /// <summary>Sends a Start (buffer size of the first buffer, rate) and the buffers, by their type, from a new Generic source.</summary>
        public static void Feed(Pin input, double rate, params Array[] buffers)
        {
            if (buffers[0] is int[])
            {
                var g = new GenericInt();
                g.OutputPin.Connect(input);
                g.SendStartCommand(buffers[0].Length, (float)rate);
                foreach (int[] b in buffers)
                    g.SendData(new IntegerBuffer(b));
            }
            else if (buffers[0] is Complex[])
            {
                var g = new GenericComplex();
                g.OutputPin.Connect(input);
                g.SendStartCommand(buffers[0].Length, (float)rate);
                foreach (Complex[] b in buffers)
                    g.SendData(new ComplexBuffer(b));
            }
            else
            {
                var g = new GenericReal();
                g.OutputPin.Connect(input);
                g.SendStartCommand(buffers[0].Length, (float)rate);
                foreach (double[] b in buffers)
                    g.SendData(new RealBuffer(b));
            }
        }

        public static void Feed(Pin input, params Array[] buffers) { Feed(input, 1000, buffers); }

        /// <summary>The buffers of T that reach a Generic sink connected to the pin, as they come.</summary>
        public static List<T[]> Record<T>(Pin output)
        {
            var got = new List<T[]>();
            Action<Array> add = a => got.Add((T[])a);
            if (typeof(T) == typeof(int))
            {
                var g = new GenericInt();
                g.ProcessData += (s, e) => add(e.InBuffer.Data);
                output.Connect(g.InputPin);
            }
            else if (typeof(T) == typeof(Complex))
            {
                var g = new GenericComplex();
                g.ProcessData += (s, e) => add(e.InBuffer.Data);
                output.Connect(g.InputPin);
            }
            else
            {
                var g = new GenericReal();
                g.ProcessData += (s, e) => add(e.InBuffer.Data);
                output.Connect(g.InputPin);
            }
            return got;
        }

        /// <summary>What one buffer fed to input brings to output.</summary>
        public static T[] Through<T>(Pin input, Pin output, Array buffer, double rate = 1000)
        {
            var got = Record<T>(output);
            Feed(input, rate, buffer);
            return got.Single();
        }

        /// <summary>Sends a generator's next buffer, as a tick of its timer does.</summary>
        public static void Pump(Vcl.VclComponent generator, int times = 1)
        {
            for (int i = 0; i < times; ++i)
                Access.Get<TSLGenerator>(generator.Get_Own_Handle()).Pump();
        }

        public static double[] Sine(double f, double rate, int n, double phase = 0)
        {
            return Enumerable.Range(0, n).Select(i => Math.Sin(2 * Math.PI * f * i / rate + phase)).ToArray();
        }

        public static void Near(IEnumerable<double> expected, IEnumerable<double> actual, double tolerance = 1e-9)
        {
            var e = expected.ToArray();
            var a = actual.ToArray();
            Assert.Equal(e.Length, a.Length);
            for (int i = 0; i < e.Length; ++i)
                Assert.True(Math.Abs(e[i] - a[i]) <= tolerance, "[" + i + "] expected " + e[i] + ", got " + a[i]);
        }

        public static void Near(IEnumerable<Complex> expected, IEnumerable<Complex> actual, double tolerance = 1e-9)
        {
            Near(expected.SelectMany(c => new[] { c.Real, c.Imaginary }), actual.SelectMany(c => new[] { c.Real, c.Imaginary }), tolerance);
        }
    }
}
