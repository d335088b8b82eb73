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

    /// <summary>Passes below Frequency: the windowed-sinc design of the other simple filters (SignalLab.Filters2.cs).</summary>
    public class TSLLowPass : TSLWindowedSinc
    {
        protected override double[] Taps() { return LowPass(Get<double>("Frequency")); }
    }
}
