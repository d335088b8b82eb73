// Stand-in for the native SignalLab library's real filters: each takes the stream (see SignalData)
// that reaches its InputPin and sends the filtered buffers, with the Start and Stop, to its OutputPin.
using System;

namespace Vcl.Native.Classes
{
    public abstract class TSLRealFilter : NativeObject
    {
        /// <summary>The sample rate that the last Start carried.</summary>
        protected double SampleRate = 1;

        /// <summary>Resets the filter's state for a new stream.</summary>
        protected virtual void Reset() { }

        protected abstract double[] Process(double[] samples);

        public override void Receive(NativeObject pin, object data)
        {
            var d = data as SignalData;
            if (d == null || pin.Name != "InputPin")
                return;
            if (d.Kind == SignalKind.Start)
            {
                SampleRate = d.SampleRate > 0 ? d.SampleRate : 1;
                Reset();
            }
            if (d.Kind == SignalKind.Data && d.Reals != null)
                d = SignalData.Data(Process(d.Reals), d.SampleRate);
            Wires.Send(this, "OutputPin", d);
        }
    }

    /// <summary>First-order low-pass at the cutoff "Frequency" (Hz): y += a (x - y), a = dt / (RC + dt), RC = 1 / (2 pi f).</summary>
    public class TSLLowPass : TSLRealFilter
    {
        double m_Last;
        bool m_Started;

        protected override void Reset() { m_Started = false; }

        protected override double[] Process(double[] samples)
        {
            double f = Get<double>("Frequency");
            double dt = 1 / SampleRate;
            double a = f <= 0 ? 0 : dt / (1 / (2 * Math.PI * f) + dt);
            var output = new double[samples.Length];
            for (int i = 0; i < samples.Length; ++i)
            {
                if (!m_Started)
                {
                    m_Last = samples[i];
                    m_Started = true;
                }
                m_Last += a * (samples[i] - m_Last);
                output[i] = m_Last;
            }
            return output;
        }
    }
}
