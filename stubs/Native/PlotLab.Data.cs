// Stand-in for the native PlotLab library: the data that a scope channel holds, and the text that a
// CustomLabel handler gives an axis tick through SetTickText.
using System;
using System.Collections.Generic;

namespace Vcl.Native
{
    /// <summary>The samples of one channel: Y values, with X values when the data is XY.</summary>
    public class ChannelDataStore
    {
        public readonly List<double> X = new List<double>();
        public readonly List<double> Y = new List<double>();
        public bool HasX;
        public double SampleRate = 1;
        /// <summary>Set when the data changed, cleared once the channel was drawn.</summary>
        public bool WasChanged;

        public int Size { get { return Y.Count; } }

        /// <summary>The samples of a channel, kept with its Data object.</summary>
        public static ChannelDataStore Of(NativeObject channel) { return channel.Child("Data").Ext<ChannelDataStore>(); }

        /// <summary>The sample at X = x: the one nearest by X in XY data, else sample x.</summary>
        public int IndexAt(double x)
        {
            if (!HasX)
                return (int)Math.Round(x);
            int best = 0;
            for (int i = 1; i < Size; ++i)
                if (Math.Abs(X[i] - x) < Math.Abs(X[best] - x))
                    best = i;
            return best;
        }

        /// <summary>A copy of the samples as they are now.</summary>
        public ChannelDataStore Copy()
        {
            var copy = new ChannelDataStore { HasX = HasX, SampleRate = SampleRate, WasChanged = WasChanged };
            copy.X.AddRange(X);
            copy.Y.AddRange(Y);
            return copy;
        }

        public void Clear() { X.Clear(); Y.Clear(); HasX = false; WasChanged = true; }

        public void SetY(double[] y, uint limit) { Clear(); AddY(y, limit); }
        public void SetXY(double[] x, double[] y, uint limit) { Clear(); AddXY(x, y, limit); }

        public void AddY(double[] y, uint limit)
        {
            Y.AddRange(y);
            if (HasX)
                for (int i = 0; i < y.Length; ++i)
                    X.Add(X.Count == 0 ? 0 : X[X.Count - 1] + 1);
            Trim(limit);
        }

        public void AddXY(double[] x, double[] y, uint limit)
        {
            if (!HasX)
            {
                X.Clear();
                for (int i = 0; i < Y.Count; ++i)
                    X.Add(i);
                HasX = true;
            }
            int n = Math.Min(x.Length, y.Length);
            for (int i = 0; i < n; ++i)
            {
                X.Add(x[i]);
                Y.Add(y[i]);
            }
            Trim(limit);
        }

        /// <summary>Keeps the newest samples, within the scope's SizeLimit (0: no limit).</summary>
        void Trim(uint limit)
        {
            if (limit > 0 && Y.Count > limit)
            {
                int drop = Y.Count - (int)limit;
                Y.RemoveRange(0, drop);
                if (HasX)
                    X.RemoveRange(0, drop);
            }
            WasChanged = true;
        }
    }

    /// <summary>The tick text that a CustomLabel handler set while the tick was being labelled; null when it set none.</summary>
    public class AxisTickText
    {
        public string Text;
    }
}
