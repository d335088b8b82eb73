/*
 * Tests the SignalLab generators, the Logger, the Player and the Snapshot by wiring their pins to
 * Generic sources and sinks through the Rig helpers. Generators are driven by Pump, which sends
 * one buffer as a timer tick would, and their output is read from what Record collects; one test
 * instead lets a message loop drive them. Logger tests write temporary files, which the class
 * keeps in m_Files so Dispose deletes them. Logged contents are checked by playing the files back
 * through a Player or reading them with LogFile.Read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Windows.Forms;
using Ixvotix.PlotLab;
using Ixvotix.SignalLab;
using Vcl.Native;
using Vcl.Native.Classes;
using Xunit;
using static Ixvotix.Tests.Rig;

namespace Ixvotix.Tests
{
    /// <summary>The generators, the Logger, the Player and the Snapshot.</summary>
    public class SignalLabGenTests : IDisposable
    {
        /// <summary>
        /// Temporary files made during a test; xUnit creates a new instance for each test and
        /// disposes it afterwards, so each test deletes only its own files.
        /// </summary>
        readonly List<string> m_Files = new List<string>();

        public void Dispose() { m_Files.ForEach(File.Delete); }

        /// <summary>
        /// Shorthand for writing a double array inline, as D(1, 2, 3).
        /// </summary>
        static double[] D(params double[] x) { return x; }

        [Fact]
        public void SignalGenSendsItsToneInBuffersOf1024At10kHz()
        {
            // 1000 Hz at the 10 kHz rate is 0.1 cycle a sample; Phase 90 turns the sine into a
            // cosine.
            using (var g = new SignalGen { Amplitude = 2, Frequency = 1000, Phase = 90, Offset = 1 })
            {
                var got = Record<double>(g.OutputPin);
                Pump(g, 2);
                Assert.Equal(2, got.Count);
                // Both buffers joined must form one unbroken cosine of amplitude 2 around 1, so
                // the second buffer carries on the first one's phase.
                Near(Enumerable.Range(0, 2048).Select(i => 1 + 2 * Math.Cos(2 * Math.PI * 0.1 * i)), got[0].Concat(got[1]), 1e-9);
                // 2048 samples at 0.1 cycle each is 204.8 periods; the 0.8 adds 288 degrees to the
                // starting 90, giving 378, which is 18 after dropping a full turn.
                Assert.Equal(18, g.CurrentPhase, 6);   // 90 degrees + 204.8 periods
            }
        }

        [Fact]
        public void SignalGenMakesEachSignalType()
        {
            // Four samples a period: at 0, 1/4, 1/2 and 3/4 of it.
            var expected = new Dictionary<SignalType, double[]> {
                { SignalType.Triangle, D(-1, 0, 1, 0) }, { SignalType.Square, D(1, 1, -1, -1) }, { SignalType.Dc, D(1, 1, 1, 1) },
                { SignalType.SawToothUp, D(-1, -0.5, 0, 0.5) }, { SignalType.SawToothDown, D(1, 0.5, 0, -0.5) } };
            // Each shape is checked over one period of its first buffer at unit amplitude.
            foreach (var kv in expected)
                Near(kv.Value, Generate(new SignalGen { SignalType = kv.Key, Amplitude = 1, Frequency = 2500 }).Take(4));
            // Asymmetry 0.5 keeps the square high for three of the four quarter points instead of
            // two.
            Near(D(1, 1, 1, -1), Generate(new SignalGen { SignalType = SignalType.Square, Amplitude = 1, Frequency = 2500, Asymmetry = 0.5 }).Take(4));
            // The expected values sin(pi i squared / 1024) for i = 0, 1, 2 give a phase growing
            // with the square of the index, so the frequency rises along the buffer.
            Near(D(0, Math.Sin(Math.PI / 1024), Math.Sin(4 * Math.PI / 1024)), Generate(new SignalGen { SignalType = SignalType.Jaehne, Amplitude = 1 }).Take(3));
        }

        /// <summary>The first buffer of a generator.</summary>
        static double[] Generate(Vcl.VclComponent generator)
        {
            // The generator is disposed once its buffer is taken, so each call needs a new
            // component.
            using (generator)
            {
                // OutputPin is read by reflection because VclComponent has no such property; each
                // generator type declares its own.
                var got = Record<double>((OpenWire.Proxy.Pin)generator.GetType().GetProperty("OutputPin").GetValue(generator));
                Pump(generator);
                // Single fails the test if one Pump sends no buffer or more than one.
                return got.Single();
            }
        }

        [Fact]
        public void RandomGenSendsItsSeedsSamplesBetweenLowAndHigh()
        {
            var a = Generate(new RandomGen { Low = 5, High = 6, Seed = 1 });
            Assert.All(a, v => Assert.InRange(v, 5, 6));
            // The mean of many uniform samples on 5 to 6 must lie near 5.5.
            Assert.InRange(a.Average(), 5.45, 5.55);
            // The same seed must repeat the sequence exactly, and a different seed must change it.
            Assert.Equal(a, Generate(new RandomGen { Low = 5, High = 6, Seed = 1 }));
            Assert.NotEqual(a, Generate(new RandomGen { Low = 5, High = 6, Seed = 2 }));
        }

        [Fact]
        public void GaussGenSendsSamplesOfItsMeanAndStdDev()
        {
            var a = Generate(new GaussGen { Mean = 3, StdDev = 0.5 });
            Assert.InRange(a.Average(), 2.95, 3.05);
            // The root mean square deviation from the set mean 3 estimates the standard deviation
            // of 0.5.
            Assert.InRange(Math.Sqrt(a.Select(v => (v - 3) * (v - 3)).Average()), 0.47, 0.53);
        }

        [Fact]
        public void GenericIntGenSendsWhatGenerateFillsUntilFinished()
        {
            using (var g = new GenericIntGen())
            {
                int calls = 0, stops = 0;
                // Call 2 fills but is not populated, so nothing is sent; call 3 is populated and
                // finished, so its buffer goes out and generation ends.
                g.Generate += (s, e) => { e.OutBuffer[0] = ++calls; e.Populated = calls != 2; e.Finished = calls == 3; };
                var got = Record<int>(g.OutputPin);
                var sink = new GenericInt();
                sink.Stopped += (s, e) => ++stops;
                g.OutputPin.Connect(sink.InputPin);
                // Four pumps but three calls: once Finished is set, a later pump does not call
                // Generate.
                Pump(g, 4);
                Assert.Equal(3, calls);
                // Only calls 1 and 3 sent buffers, each with its call number in slot 0.
                Assert.Equal(new[] { 1, 3 }, got.Select(b => b[0]));
                Assert.Equal(1024, got[0].Length);
                // Finishing sends exactly one Stop to the connected sink.
                Assert.Equal(1, stops);
            }
        }

        [Fact]
        public void GenericComplexGenSendsOnlyWhatAHandlerPopulated()
        {
            using (var g = new GenericComplexGen())
            {
                var got = Record<Complex>(g.OutputPin);
                // With no Generate handler nothing is populated, so nothing is sent.
                Pump(g);
                Assert.Empty(got);
                g.Generate += (s, e) => { e.OutBuffer[1] = new Complex(1, 2); e.Populated = true; };
                Pump(g);
                // Slot 0 keeps zero and slot 1 holds what the handler wrote.
                Near(new[] { Complex.Zero, new Complex(1, 2) }, got.Single().Take(2));
            }
        }

        [Fact]
        public void AGeneratorSendsBuffersOnItsOwnUnderAMessageLoop()
        {
            using (var g = new SignalGen { Amplitude = 1, Frequency = 10 })
            {
                var got = Record<double>(g.OutputPin);
                // Runs the message loop every 5 ms for up to five seconds until two buffers
                // arrive, which only the generator's own timer can send here.
                for (var until = DateTime.Now.AddSeconds(5); got.Count < 2 && DateTime.Now < until; Thread.Sleep(5))
                    Application.DoEvents();
                Assert.True(got.Count >= 2);
            }
        }

        [Fact]
        public void AGeneratorReachesAScopeThroughAFilter()
        {
            using (var gen = new SignalGen { Amplitude = 1, Frequency = 10 })
            using (var scope = new Scope())
            {
                scope.Channels.Add();
                var filter = new HighPass { Frequency = 2000 };   // far above the signal: lets nearly nothing through
                gen.OutputPin.Connect(filter.InputPin);
                filter.OutputPin.Connect(scope.InputPins[0]);
                Pump(gen);
                var y = Demo.Samples(scope.Channels[0].Data).Y;
                // The scope's channel holds the whole 1024-sample buffer after the filter.
                Assert.Equal(1024, y.Count);
                // The first 100 samples are skipped, as the filter's output may not have settled
                // yet; after them a 10 Hz tone through a 2000 Hz high pass must stay within 0.01.
                Assert.InRange(y.Skip(100).Max(Math.Abs), 0, 0.01);
            }
        }

        /// <summary>Logs the buffers to a new file, in one stream at 500 Hz; returns the file.</summary>
        string Log(Logger logger, params double[][] buffers)
        {
            // GetTempFileName creates an empty file, so a logger that writes nothing leaves a file
            // of length 0.
            logger.FileName = Path.GetTempFileName();
            m_Files.Add(logger.FileName);
            var source = new GenericReal();
            source.OutputPin.Connect(logger.InputPin);
            // The start command gives the first buffer's length as buffer size and 500 as the rate
            // the Player later reports.
            source.SendStartCommand(buffers[0].Length, 500);
            foreach (var b in buffers)
                source.SendData(new RealBuffer(b));
            // The stop closes the file, which FileClose reports.
            source.SendStopCommand();
            return logger.FileName;
        }

        [Fact]
        public void LoggerWritesWhatArrivesAndPlayerPlaysItAtItsRate()
        {
            var logger = new Logger();
            var told = new List<string>();
            logger.Progress += (s, e) => told.Add(e.CurrentSample + "/" + e.CountSamples);
            logger.FileClose += (s, e) => told.Add("closed");
            string file = Log(logger, D(1, 2, 3), D(4, 5));
            // Logged counts samples, 3 + 2 = 5.
            Assert.Equal(5, logger.Logged);
            // Progress fires after each buffer with the running total over itself, then FileClose
            // once at the stop.
            Assert.Equal(new[] { "3/3", "5/5", "closed" }, told);

            using (var player = new Player { FileName = file })
            {
                var got = Record<double>(player.OutputPin);
                var sink = new GenericReal();
                sink.Started += (s, e) => told.Add("rate " + e.SampleRate);
                sink.Stopped += (s, e) => told.Add("stop");
                player.OutputPin.Connect(sink.InputPin);
                player.Progress += (s, e) => told.Add("played " + e.CurrentSample + "/" + e.CountSamples);
                // Two pumps must together yield one buffer of all five samples and, after it, a
                // single stop.
                player.Pump();
                player.Pump();
                Near(D(1, 2, 3, 4, 5), got.Single());
                // Skip(3) drops the Logger's three entries, leaving the Player's: its start
                // carries the logged 500 Hz rate.
                Assert.Equal(new[] { "rate 500", "played 5/5", "stop" }, told.Skip(3));
            }
        }

        [Fact]
        public void PlayerRepeatsOrSendsZerosAtTheEndOfTheFile()
        {
            string file = Log(new Logger(), D(1, 2, 3));
            // In Repeat mode the 3-sample file wraps, so sample 4 is sample 1 again; in Zero mode
            // every sample past the end is 0.
            Near(D(1, 2, 3, 1, 2, 3, 1), Generate(new Player { FileName = file, Mode = PlayerMode.Repeat }).Take(7));
            Near(D(1, 2, 3, 0, 0), Generate(new Player { FileName = file, Mode = PlayerMode.Zero }).Take(5));
        }

        [Fact]
        public void LoggerStopsAtItsCeilingAndLogsOnlyWhileEnabled()
        {
            // Ceiling 4 admits 4 of the 7 samples: all of the first buffer and one sample of the
            // second.
            var logger = new Logger { Ceiling = 4 };
            int closed = 0;
            logger.FileClose += (s, e) => ++closed;
            string file = Log(logger, D(1, 2, 3), D(4, 5, 6), D(7));
            Assert.Equal(4, logger.Logged);
            Assert.Equal(1, closed);
            double rate;
            // LogFile.Read returns the logged samples; the rate it also reads is not checked here.
            Assert.Equal(D(1, 2, 3, 4), LogFile.Read(file, out rate));
            logger.Enabled = false;
            // Disabled, the logger writes nothing, so the new temporary file stays empty.
            Assert.Equal(0, new FileInfo(Log(logger, D(1))).Length);
        }

        [Fact]
        public void LoggerStartsAFileWhenEnabledOrRenamedWhileRunning()
        {
            string first = Path.GetTempFileName(), second = Path.GetTempFileName();
            m_Files.AddRange(new[] { first, second });
            // Disabled at first, so the first buffer is not logged.
            var logger = new Logger { FileName = first, Enabled = false };
            int closed = 0;
            logger.FileClose += (s, e) => ++closed;
            var source = new GenericReal();
            source.OutputPin.Connect(logger.InputPin);
            source.SendStartCommand(3, 300);
            source.SendData(new RealBuffer(D(1, 2, 3)));
            // Enabling mid-stream starts writing into first from the next buffer.
            logger.Enabled = true;
            source.SendData(new RealBuffer(D(4, 5, 6)));
            // Renaming while running closes first and opens second, so each file gets one buffer
            // and two closes are counted, the second at the stop.
            logger.FileName = second;
            source.SendData(new RealBuffer(D(7, 8, 9)));
            source.SendStopCommand();
            Assert.Equal(2, closed);
            Near(D(4, 5, 6), Generate(new Player { FileName = first }));
            Near(D(7, 8, 9), Generate(new Player { FileName = second }));
        }

        [Fact]
        public void LoggerSendsItsProgressOnItsProgressPin()
        {
            // Ceiling 10 is reported as CountSamples, not the number of samples seen so far.
            var logger = new Logger { Ceiling = 10 };
            var told = new List<int[]>();
            logger.Progress += (s, e) => told.Add(new[] { e.CountSamples, e.CurrentSample });
            // A handler added and then removed must never run; a null in told would show that it
            // did.
            ProgressEvent removed = (s, e) => told.Add(null);
            logger.Progress += removed;
            logger.Progress -= removed;
            var got = Record<int>(logger.ProgressPin);
            string file = Log(logger, D(1, 2, 3), D(4, 5));
            Assert.Equal(new[] { new[] { 10, 3 }, new[] { 10, 5 } }, told);
            // ProgressPin sends the same pairs as the event, total first and then current.
            Assert.Equal(told, got);
            var player = new Player { FileName = file };
            var played = Record<int>(player.ProgressPin);
            Pump(player);
            // The Player reports its single 5-sample buffer as 5 of 5.
            Assert.Equal(new[] { new[] { 5, 5 } }, played);
        }

        [Fact]
        public void SnapshotKeepsTheNextSamplesWhenTold()
        {
            // A size of 4 with 3-sample buffers makes a snapshot span two buffers.
            var snapshot = new Snapshot { SnapShotSize = 4 };
            var taken = new List<Array>();
            // Reads the samples behind the event's buffer through its native handle.
            snapshot.SnapshotTaken += (s, e) => taken.Add(Access.Get(e.Buffer.Get_Own_Handle()).Ext<SampleBuffer>().Samples);
            var got = Record<double>(snapshot.OutputPin);
            var source = new GenericReal();
            source.OutputPin.Connect(snapshot.InputPin);
            source.SendStartCommand(3, 1000);
            source.SendData(new RealBuffer(D(1, 2, 3)));
            // The snapshot starts with the next buffer: 4, 5, 6, and 7 completes it, so the rest
            // of that buffer and the one after are not kept.
            snapshot.TakeSnapshot();
            source.SendData(new RealBuffer(D(4, 5, 6)));
            source.SendData(new RealBuffer(D(7, 8, 9)));
            source.SendData(new RealBuffer(D(10, 11, 12)));
            Near(D(4, 5, 6, 7), got.Single());
            Near(D(4, 5, 6, 7), (double[])taken.Single());
            // Data arriving on SnapshotPin triggers a snapshot too, which takes 13 to 16 from the
            // following buffers.
            var clock = new GenericReal();
            clock.OutputPin.Connect(snapshot.SnapshotPin);
            clock.SendData(new RealBuffer(D(0)));
            source.SendData(new RealBuffer(D(13, 14, 15)));
            source.SendData(new RealBuffer(D(16, 17, 18)));
            Near(D(13, 14, 15, 16), got[1]);
        }
    }
}
