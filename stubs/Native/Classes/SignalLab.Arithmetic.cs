// Stand-in for the native SignalLab library's arithmetic and conversion components: each takes the
// streams (see SignalData) that reach its input pins and sends the result, with the Start and Stop,
// to its OutputPin. Components of two or more inputs take one buffer of each, sample by sample.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Vcl.Native.Classes
{
    public class TSLAbs : TSLMap<double, double>
    {
        protected override double Map(double x) { return Math.Abs(x); }
    }

    /// <summary>The sum of the buffers of the InputPins list, two pins.</summary>
    public class TSLAdd : TSLStream
    {
        public TSLAdd()
        {
            Child("InputPins").AddItem();
            Child("InputPins").AddItem();
        }

        protected override IList<NativeObject> Inputs() { return Child("InputPins").Items; }

        protected override void Process(Array[] inputs)
        {
            var x = inputs.Select(SignalMath.Reals).ToArray();
            if (x.Any(b => b == null))
                return;
            Send("OutputPin", Enumerable.Range(0, x.Min(b => b.Length)).Select(i => x.Sum(b => b[i])).ToArray());
        }
    }

    public class TSLSubtract : TSLZip<double>
    {
        protected override IList<NativeObject> Inputs() { return new[] { Child("PositiveInputPin"), Child("NegativeInputPin") }; }
        protected override double Map(double a, double b) { return a - b; }
    }

    public class TSLDivide : TSLZip<double>
    {
        protected override IList<NativeObject> Inputs() { return new[] { Child("DivisibleInputPin"), Child("DividerInputPin") }; }
        protected override double Map(double a, double b) { return a / b; }
    }

    public class TSLRealToComplex : TSLZip<Complex>
    {
        protected override IList<NativeObject> Inputs() { return new[] { Child("RealInputPin"), Child("ImagInputPin") }; }
        protected override Complex Map(double a, double b) { return new Complex(a, b); }
    }

    /// <summary>Magnitude and phase (radians) to a complex sample.</summary>
    public class TSLPolarToCart : TSLZip<Complex>
    {
        protected override IList<NativeObject> Inputs() { return new[] { Child("MagnInputPin"), Child("PhaseInputPin") }; }
        protected override Complex Map(double a, double b) { return Complex.FromPolarCoordinates(a, b); }
    }

    /// <summary>High where the sample is above Level, else Low.</summary>
    public class TSLToSquare : TSLMap<double, double>
    {
        protected override double Map(double x) { return x > Get<double>("Level") ? Get<double>("High") : Get<double>("Low"); }
    }

    /// <summary>The complex conjugates, in reverse order when Flip.</summary>
    public class TSLConjugate : TSLStream
    {
        protected override void Process(Array[] inputs)
        {
            var x = inputs[0] as Complex[];
            if (x == null)
                return;
            var y = x.Select(Complex.Conjugate);
            Send("OutputPin", (Get<int>("Flip") != 0 ? y.Reverse() : y).ToArray());
        }
    }

    /// <summary>
    /// ApplyOperation (Multiply by default) of each sample x and the constant c: Add x + c,
    /// Subtract x - c, SubtractConst c - x, Multiply x * c, Divide x / c, DivideConst c / x.
    /// </summary>
    public class TSLApplyRealConst : TSLMap<double, double>
    {
        public TSLApplyRealConst() { Props["ApplyOperation"] = 3; }

        protected override double Map(double x)
        {
            double c = Get<double>("Value");
            switch (Get<int>("ApplyOperation"))
            {
                case 0: return x + c;
                case 1: return x - c;
                case 2: return c - x;
                case 4: return x / c;
                case 5: return c / x;
                default: return x * c;
            }
        }
    }

    /// <summary>As TSLApplyRealConst, and And, Or, Xor, LShift (x shl c), RShift (x shr c).</summary>
    public class TSLApplyIntConst : TSLMap<int, int>
    {
        public TSLApplyIntConst() { Props["ApplyOperation"] = 3; }

        protected override int Map(int x)
        {
            int c = Get<int>("Value");
            switch (Get<int>("ApplyOperation"))
            {
                case 0: return x + c;
                case 1: return x - c;
                case 2: return c - x;
                case 4: return x / c;
                case 5: return c / x;
                case 6: return x & c;
                case 7: return x | c;
                case 8: return x ^ c;
                case 9: return x << c;
                case 10: return x >> c;
                default: return x * c;
            }
        }
    }

    /// <summary>As TSLApplyRealConst, the constant being RealValue + i ImagValue.</summary>
    public class TSLApplyComplexConst : TSLMap<Complex, Complex>
    {
        public TSLApplyComplexConst() { Props["ApplyOperation"] = 3; }

        protected override Complex Map(Complex x)
        {
            var c = new Complex(Get<double>("RealValue"), Get<double>("ImagValue"));
            switch (Get<int>("ApplyOperation"))
            {
                case 0: return x + c;
                case 1: return x - c;
                case 2: return c - x;
                case 4: return x / c;
                case 5: return c / x;
                default: return x * c;
            }
        }
    }

    public class TSLIntToReal : TSLMap<int, double>
    {
        protected override double Map(int x) { return x; }
    }

    /// <summary>Rounded to the nearest integer when Round, else truncated.</summary>
    public class TSLRealToInt : TSLMap<double, int>
    {
        protected override int Map(double x) { return (int)(Get<int>("Round") != 0 ? Math.Round(x) : x); }
    }

    /// <summary>Mode Power: 10 log10 |x|; Amplitude (the default): 20 log10 |x|.</summary>
    public class TSLRealTodB : TSLMap<double, double>
    {
        public TSLRealTodB() { Props["Mode"] = 1; }

        protected override double Map(double x) { return (Get<int>("Mode") == 0 ? 10 : 20) * Math.Log10(Math.Abs(x)); }
    }

    /// <summary>Sends the samples of any type on in buffers of BufferSize (1024 by default), keeping the rest for the next.</summary>
    public class TSLRepack : TSLStream
    {
        Array m_Rest;

        public TSLRepack() { Props["BufferSize"] = 1024; }

        int Size { get { return Math.Max(Get<int>("BufferSize"), 1); } }

        protected override int OutSize(int size) { return Size; }

        protected override void Reset() { m_Rest = null; }

        protected override void Process(Array[] inputs)
        {
            m_Rest = SignalMath.Concat(m_Rest, inputs[0]);
            for (; m_Rest.Length >= Size; m_Rest = SignalMath.Slice(m_Rest, Size, m_Rest.Length - Size))
                Send("OutputPin", SignalMath.Slice(m_Rest, 0, Size));
        }
    }

    /// <summary>
    /// Lets data of any type through while Enabled (the default); a value that reaches the
    /// EnabledPin sets Enabled. With ResetOnEnable, enabling a started stream sends a Stop and a
    /// Start first.
    /// </summary>
    public class TSLSwitch : TSLStream
    {
        bool m_Enabled = true, m_Started;

        public TSLSwitch() { Props["Enabled"] = 1; }

        protected override void Reset() { m_Started = true; }

        protected override void Finish() { m_Started = false; }

        protected override void Process(Array[] inputs)
        {
            if (m_Enabled)
                Send("OutputPin", inputs[0]);
        }

        protected override void Take(string pin, object data)
        {
            if (pin == "EnabledPin" && data is IConvertible)
                Set("Enabled", Convert.ToBoolean(data) ? 1 : 0);
        }

        public override void OnPropertyChanged(string name)
        {
            bool enabled = Get<int>("Enabled") != 0;
            if (name == "Enabled" && enabled && !m_Enabled && m_Started && Get<int>("ResetOnEnable") != 0)
            {
                SendAll(SignalData.Stop());
                SendAll(SignalData.Start(BufferSize, SampleRate));
            }
            m_Enabled = enabled;
            base.OnPropertyChanged(name);
        }
    }
}
