// Stand-in for the native SignalLab library's Generic components: they push a stream (see
// SignalData) onto their OutputPin when told to, and pass what reaches their InputPin through the
// ProcessData event (OnProcessData) on to their OutputPin.
using System;

namespace Vcl.Native.Classes
{
    public class TSLGenericVC : NativeObject
    {
        double m_SampleRate;

        public void SendStart(int bufferSize, double sampleRate)
        {
            m_SampleRate = sampleRate;
            Wires.Send(this, "OutputPin", SignalData.Start(bufferSize, sampleRate));
        }

        public void SendData(Array samples) { Wires.Send(this, "OutputPin", SignalData.Data(samples, m_SampleRate)); }

        public void SendStop() { Wires.Send(this, "OutputPin", SignalData.Stop()); }

        /// <summary>
        /// Start raises OnStart (handle, sample rate), Stop raises OnStop (handle); both go on. Data
        /// raises OnProcessData (handle, input, ref output: a copy of the input, ref send: true) and
        /// sends the output unless the handler cleared send; with no handler the data goes on as it is.
        /// </summary>
        public override void Receive(NativeObject pin, object data)
        {
            var d = data as SignalData;
            if (d == null || pin.Name != "InputPin")
                return;
            switch (d.Kind)
            {
                case SignalKind.Start:
                    m_SampleRate = d.SampleRate;
                    Raise("OnStart", Handle, d.SampleRate);
                    Wires.Send(this, "OutputPin", d);
                    break;
                case SignalKind.Stop:
                    Raise("OnStop", Handle);
                    Wires.Send(this, "OutputPin", d);
                    break;
                default:
                    var args = new object[] { Handle, d.Samples, d.Samples == null ? null : (Array)d.Samples.Clone(), true };
                    if (!Raise("OnProcessData", args))
                        Wires.Send(this, "OutputPin", d);
                    else if ((bool)args[3] && args[2] != null)
                        Wires.Send(this, "OutputPin", SignalData.Data((Array)args[2], d.SampleRate));
                    break;
            }
        }
    }

    public class TSLGenericVCReal : TSLGenericVC { }

    public class TSLGenericVCInteger : TSLGenericVC { }

    public class TSLGenericVCComplex : TSLGenericVC { }
}
