// Stand-in for the native SignalLab library's Logger and Snapshot: the Logger writes the real (or
// integer) samples of the stream (see SignalData) that reaches its InputPin to a file that the
// Player plays; the Snapshot keeps a part of the stream when told to.
using System;
using System.IO;

namespace Vcl.Native.Classes
{
    /// <summary>The file that the Logger writes and the Player plays: the sample rate, then the samples, each a little-endian double.</summary>
    public static class LogFile
    {
        public static void Create(string path, double rate) { File.WriteAllBytes(path, BitConverter.GetBytes(rate)); }

        public static void Append(string path, double[] samples, int count)
        {
            using (var w = new BinaryWriter(new FileStream(path, FileMode.Append)))
                for (int i = 0; i < count; ++i)
                    w.Write(samples[i]);
        }

        /// <summary>
        /// Raises OnProgress (handle, count, current) of a Logger or Player and sends the same, as
        /// integer data { count, current }, on its ProgressPin.
        /// </summary>
        public static void Progress(NativeObject o, int count, int current)
        {
            o.Raise("OnProgress", o.Handle, count, current);
            Wires.Send(o, "ProgressPin", SignalData.Data(new[] { count, current }, 0));
        }

        public static double[] Read(string path, out double rate)
        {
            var bytes = File.ReadAllBytes(path);
            rate = bytes.Length >= 8 ? BitConverter.ToDouble(bytes, 0) : 0;
            var samples = new double[Math.Max(bytes.Length - 8, 0) / 8];
            Buffer.BlockCopy(bytes, 8, samples, 0, samples.Length * 8);
            return samples;
        }
    }

    /// <summary>
    /// While Enabled (the default), a Start makes the file FileName anew and sets Logged to 0; each
    /// buffer after it is added to the file, up to Ceiling samples in all (no limit when 0), and
    /// raises OnProgress (handle, Ceiling or else Logged, Logged), which goes to the ProgressPin too
    /// (see LogFile.Progress). The Stop, or reaching the Ceiling, closes the file: OnFileClose
    /// (handle). Between the Start and the Stop, a new FileName closes the file and starts the new
    /// one as the Start does, and so does Enabled when no file is open. A value that reaches the
    /// EnablePin sets Enabled, a string that reaches the FileNamePin sets FileName.
    /// </summary>
    public class TSLLogger : TSLStream
    {
        /// <summary>The file being written; null when none is open.</summary>
        string m_File;
        bool m_Running;

        public TSLLogger() { Props["Enabled"] = 1; }

        protected override string[] Outputs() { return new string[0]; }

        string FileName { get { return Get<string>("FileName", ""); } }

        protected override void Reset()
        {
            m_Running = true;
            Open();
        }

        protected override void Finish()
        {
            Close();
            m_Running = false;
        }

        public override void OnPropertyChanged(string name)
        {
            if (name == "FileName" && FileName != m_File || name == "Enabled" && m_File == null)
                Open();
            base.OnPropertyChanged(name);
        }

        /// <summary>Closes the open file and, while running and Enabled, makes the file FileName anew.</summary>
        void Open()
        {
            Close();
            if (!m_Running || Get<int>("Enabled") == 0 || FileName == "")
                return;
            LogFile.Create(FileName, SampleRate);
            Props["Logged"] = 0L;
            m_File = FileName;
        }

        void Close()
        {
            if (m_File == null)
                return;
            m_File = null;
            Raise("OnFileClose", Handle);
        }

        protected override void Process(Array[] inputs)
        {
            var x = SignalMath.Reals(inputs[0]);
            if (m_File == null || x == null || Get<int>("Enabled") == 0)
                return;
            long logged = Get<long>("Logged"), ceiling = Get<long>("Ceiling");
            int count = ceiling > 0 ? (int)Math.Min(x.Length, ceiling - logged) : x.Length;
            LogFile.Append(m_File, x, count);
            Props["Logged"] = logged += count;
            LogFile.Progress(this, (int)(ceiling > 0 ? ceiling : logged), (int)logged);
            if (ceiling > 0 && logged >= ceiling)
                Close();
        }

        protected override void Take(string pin, object data)
        {
            if (pin == "EnablePin" && data is IConvertible)
                Set("Enabled", Convert.ToBoolean(data) ? 1 : 0);
            else if (pin == "FileNamePin" && data is string)
                Set("FileName", data);
        }
    }

    /// <summary>The samples of a buffer that the native side made (a snapshot), known by its handle.</summary>
    public class SampleBuffer
    {
        public Array Samples;
    }

    /// <summary>
    /// After TakeSnapshot ("SnapshotPending") or anything that reaches the SnapshotPin, keeps the next
    /// SnapShotSize samples (1024 by default; one buffer when 0) of any type: sends them to OutputPin
    /// and raises OnSnapshot (handle, the handle of the child "Buffer" whose SampleBuffer holds them).
    /// Nothing else goes through.
    /// </summary>
    public class TSLSnapshot : TSLStream
    {
        Array m_Taken;

        public TSLSnapshot() { Props["SnapShotSize"] = 1024; }

        protected override int OutSize(int size) { return Get<int>("SnapShotSize") > 0 ? Get<int>("SnapShotSize") : size; }

        protected override void Reset() { m_Taken = null; }

        protected override void Process(Array[] inputs)
        {
            if (!Get<bool>("SnapshotPending"))
                return;
            m_Taken = SignalMath.Concat(m_Taken, inputs[0]);
            int size = Get<int>("SnapShotSize");
            if (size > 0 && m_Taken.Length < size)
                return;
            var buffer = Child("Buffer");
            buffer.Ext<SampleBuffer>().Samples = size > 0 ? SignalMath.Slice(m_Taken, 0, size) : m_Taken;
            m_Taken = null;
            Props["SnapshotPending"] = false;
            Send("OutputPin", buffer.Ext<SampleBuffer>().Samples);
            Raise("OnSnapshot", Handle, buffer.Handle);
        }

        protected override void Take(string pin, object data)
        {
            var d = data as SignalData;
            if (pin == "SnapshotPin" && (d == null || d.Kind == SignalKind.Data))
                Set("SnapshotPending", true);
        }
    }
}
