// Stand-in for the native SignalLab library's generators. A generator is started from its creation:
// each tick of its WinForms timer (or a Pump) sends its next buffer to its OutputPin, the first one
// after a Start. A buffer holds "BufferSize" samples (1024 when unset) at "SampleRate" (10 kHz when
// unset), so the timer ticks every BufferSize / SampleRate seconds under a message loop.
using System;
using System.Numerics;
using System.Windows.Forms;

namespace Vcl.Native.Classes
{
    public abstract class TSLGenerator : NativeObject
    {
        readonly Timer m_Timer = new Timer { Interval = 100 };
        bool m_Started;

        /// <summary>Set by Generate when its buffer is the last one: a Stop follows it and the generator stops.</summary>
        protected bool Finished;

        protected TSLGenerator()
        {
            m_Timer.Tick += (s, e) => Pump();
            m_Timer.Start();
        }

        protected virtual double SampleRate { get { double r = Get<double>("SampleRate"); return r > 0 ? r : 10000; } }
        protected int BufferSize { get { int n = Get<int>("BufferSize"); return n > 0 ? n : 1024; } }

        /// <summary>Readies the generator for its first buffer.</summary>
        protected virtual void Reset() { }

        /// <summary>The next buffer, or null for none this time.</summary>
        protected abstract Array Generate(int size);

        /// <summary>Sends the next buffer, after the Start at the first.</summary>
        public void Pump()
        {
            if (Finished)
                return;
            if (!m_Started)
            {
                m_Started = true;
                Reset();
                Wires.Send(this, "OutputPin", SignalData.Start(BufferSize, SampleRate));
            }
            m_Timer.Interval = Math.Max(1, (int)(1000 * BufferSize / SampleRate));
            var samples = Generate(BufferSize);
            if (samples != null)
                Wires.Send(this, "OutputPin", SignalData.Data(samples, SampleRate));
            if (Finished)
            {
                m_Timer.Stop();
                Wires.Send(this, "OutputPin", SignalData.Stop());
            }
        }

        public override void Destroy() { m_Timer.Dispose(); }
    }

    /// <summary>
    /// Offset + Amplitude * wave at Frequency, from Phase (degrees). The waves, at p, the part of
    /// the period gone: Tone sin(2 pi p); Triangle rises over the part r = (1 + Asymmetry) / 2 of
    /// the period, from -1 to 1, and falls back; Square is 1 over r, then -1; Dc 1; Jaehne a chirp
    /// over each buffer, sin(pi i^2 / size); SawToothUp -1 + 2p; SawToothDown 1 - 2p.
    /// CurrentPhase ("IntPhase") reads the phase in degrees after the last buffer. A value that
    /// reaches the FrequencyPin sets Frequency.
    /// </summary>
    public class TSLSignalGen : TSLGenerator
    {
        double m_Cycle;

        protected override void Reset() { m_Cycle = Get<double>("Phase") / 360; }

        protected override Array Generate(int size)
        {
            double f = Get<double>("Frequency"), a = Get<double>("Amplitude"), offset = Get<double>("Offset");
            double r = Math.Min(Math.Max((1 + Get<double>("Asymmetry")) / 2, 0), 1);
            int type = Get<int>("SignalType");
            var y = new double[size];
            for (int i = 0; i < size; ++i)
            {
                double p = m_Cycle - Math.Floor(m_Cycle);
                y[i] = offset + a * Wave(type, p, r, i, size);
                m_Cycle += f / SampleRate;
            }
            Props["IntPhase"] = (m_Cycle - Math.Floor(m_Cycle)) * 360;
            return y;
        }

        static double Wave(int type, double p, double r, int i, int size)
        {
            switch (type)
            {
                case 0: return Math.Sin(2 * Math.PI * p);
                case 1: return p < r ? -1 + 2 * p / r : 1 - 2 * (p - r) / (1 - r);
                case 2: return p < r ? 1 : -1;
                case 4: return Math.Sin(Math.PI * i * i / size);
                case 5: return -1 + 2 * p;
                case 6: return 1 - 2 * p;
                default: return 1;
            }
        }

        public override void Receive(NativeObject pin, object data)
        {
            if (pin.Name == "FrequencyPin" && data is IConvertible)
                Set("Frequency", Convert.ToDouble(data));
        }
    }

    /// <summary>Uniform samples in [Low, High), from Seed at each start.</summary>
    public class TSLRandomGen : TSLGenerator
    {
        Random m_Random;

        public TSLRandomGen() { Props["Seed"] = 31192; }

        protected override void Reset() { m_Random = new Random(Get<int>("Seed")); }

        protected override Array Generate(int size)
        {
            double low = Get<double>("Low"), high = Get<double>("High");
            var y = new double[size];
            for (int i = 0; i < size; ++i)
                y[i] = low + (high - low) * m_Random.NextDouble();
            return y;
        }
    }

    /// <summary>Normal samples of Mean and StdDev (Box-Muller), from Seed at each start.</summary>
    public class TSLGaussGen : TSLGenerator
    {
        Random m_Random;

        public TSLGaussGen() { Props["Seed"] = 31192; }

        protected override void Reset() { m_Random = new Random(Get<int>("Seed")); }

        protected override Array Generate(int size)
        {
            double mean = Get<double>("Mean"), sd = Get<double>("StdDev");
            var y = new double[size];
            for (int i = 0; i < size; ++i)
                y[i] = mean + sd * Math.Sqrt(-2 * Math.Log(1 - m_Random.NextDouble())) * Math.Cos(2 * Math.PI * m_Random.NextDouble());
            return y;
        }
    }

    /// <summary>
    /// Raises OnGenerate (handle, ref buffer of BufferSize zeros, ref populated: false, ref finished:
    /// false); sends the buffer when the handler populated it; stops after it when finished.
    /// </summary>
    public class TSLGenericGen<T> : TSLGenerator
    {
        protected override Array Generate(int size)
        {
            var args = new object[] { Handle, new T[size], false, false };
            if (!Raise("OnGenerate", args))
                return null;
            Finished = (bool)args[3];
            return (bool)args[2] ? (Array)args[1] : null;
        }
    }

    public class TSLGenericVCIntegerGen : TSLGenericGen<int> { }

    public class TSLGenericVCComplexGen : TSLGenericGen<Complex> { }

    /// <summary>
    /// Plays the file FileName that a Logger wrote (see LogFile), at its sample rate, raising
    /// OnProgress (handle, samples in the file, samples played), also sent on the ProgressPin (see
    /// LogFile.Progress). At the end of the file Mode Stop sends what is left and stops, Repeat
    /// starts over, Zero sends zeros. A string that reaches the FileNamePin sets FileName.
    /// </summary>
    public class TSLPlayer : TSLGenerator
    {
        double[] m_Samples = new double[0];
        double m_Rate;
        int m_Position;

        protected override double SampleRate { get { return m_Rate > 0 ? m_Rate : base.SampleRate; } }

        protected override void Reset()
        {
            string file = Get<string>("FileName", "");
            if (System.IO.File.Exists(file))
                m_Samples = LogFile.Read(file, out m_Rate);
            m_Position = 0;
        }

        protected override Array Generate(int size)
        {
            var y = new double[size];
            int n = 0;
            for (; n < size; ++n)
            {
                if (m_Position >= m_Samples.Length && Get<int>("Mode") == 1 && m_Samples.Length > 0)
                    m_Position = 0;
                if (m_Position >= m_Samples.Length)
                    break;
                y[n] = m_Samples[m_Position++];
            }
            LogFile.Progress(this, m_Samples.Length, m_Position);
            if (n == size || Get<int>("Mode") == 2)
                return y;
            Finished = true;
            return n == 0 ? null : SignalMath.Slice(y, 0, n);
        }

        public override void Receive(NativeObject pin, object data)
        {
            if (pin.Name == "FileNamePin" && data is string)
                Set("FileName", data);
        }
    }
}
