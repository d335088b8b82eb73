// Stand-in for the data that the native SignalLab components pass through their OpenWire pins.
//
// A stream is one Start, then any number of Data, then one Stop:
//   Start: SampleRate and BufferSize of the buffers that follow (Samples is null).
//   Data:  Samples, one buffer: a double[] for real data (int[] for integer, Complex[] for complex
//          data); SampleRate and BufferSize repeat those of the Start.
//   Stop:  the stream ended (Samples is null).
// A component's native sends with Wires.Send(this, "OutputPin", data) and takes what reaches one of
// its sink pins in Receive(pin, data), pin.Name being the pin's property name ("InputPin", or the
// pin list's name for an item of a list). A receiver must not change the Samples it got: whoever
// changes them sends a new SignalData.
using System;

namespace Vcl.Native
{
    public enum SignalKind { Start, Data, Stop }

    public class SignalData
    {
        public SignalKind Kind;
        public double SampleRate;
        public int BufferSize;
        public Array Samples;

        /// <summary>The samples of real data; null for other data.</summary>
        public double[] Reals { get { return Samples as double[]; } }

        public static SignalData Start(int bufferSize, double sampleRate) { return new SignalData { Kind = SignalKind.Start, BufferSize = bufferSize, SampleRate = sampleRate }; }
        public static SignalData Stop() { return new SignalData { Kind = SignalKind.Stop }; }

        public static SignalData Data(Array samples, double sampleRate)
        {
            return new SignalData { Kind = SignalKind.Data, Samples = samples, SampleRate = sampleRate, BufferSize = samples == null ? 0 : samples.Length };
        }
    }
}
