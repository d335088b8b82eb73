// Stand-in for the native SignalLab library: the functions that the Native import classes of
// Ixvotix.SignalLab call (each forwards to the function of the same name here). Lists keep their
// values in the native object; results and generator settings are read from its property bag, so a
// value reads back what was last written, else 0 or false.
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.InteropServices;
using Vcl.Native.Classes;

namespace Vcl.Native
{
    public static partial class SignalLab
    {
        /// <summary>The values of a list native (Reals, DualReals, BiQuads, BinMask): rows of numbers.</summary>
        public class ListStore
        {
            public readonly List<double[]> Rows = new List<double[]>();

            public double[] Row(int index) { return Rows[index]; }

            public void SetCount(int count, int width)
            {
                while (Rows.Count < count)
                    Rows.Add(new double[width]);
                if (Rows.Count > count)
                    Rows.RemoveRange(count, Rows.Count - count);
            }
        }

        static ListStore List(int handle)
        {
            var o = Access.Get(handle);
            return o == null ? new ListStore() : o.Ext<ListStore>();
        }

        static void Changed(int handle) { var o = Access.Get(handle); if (o != null) o.Changed(); }

        // Reals: one value a row.
        public static void TSLReals_Clear(int h) { List(h).Rows.Clear(); Changed(h); }
        public static void TSLReals_Add(int h, double value) { List(h).Rows.Add(new[] { value }); Changed(h); }
        /// <summary>
        /// All four lists leave BeginUpdate empty in this stub, so every Add and Set between
        /// BeginUpdate and EndUpdate still calls Changed at once. In the usual VCL update pattern,
        /// change notices are held back until the matching EndUpdate.
        /// </summary>
        public static void TSLReals_BeginUpdate(int h) { }
        public static void TSLReals_EndUpdate(int h) { Changed(h); }
        public static double TSLReals_GetValue(int h, int index) { return List(h).Row(index)[0]; }
        public static void TSLReals_SetValue(int h, int index, double value) { List(h).Row(index)[0] = value; Changed(h); }
        public static int TSLReals_GetCount(int h) { return List(h).Rows.Count; }

        // DualReals: A and B a row.
        public static void TSLDualReals_Clear(int h) { List(h).Rows.Clear(); Changed(h); }
        public static void TSLDualReals_Add(int h, double a, double b) { List(h).Rows.Add(new[] { a, b }); Changed(h); }
        public static void TSLDualReals_BeginUpdate(int h) { }
        public static void TSLDualReals_EndUpdate(int h) { Changed(h); }
        public static int TSLDualReals_GetCount(int h) { return List(h).Rows.Count; }
        public static void TSLDualReals_SetCount(int h, int count) { List(h).SetCount(count, 2); Changed(h); }
        public static double TSLDualReals_GetAItem(int h, int index) { return List(h).Row(index)[0]; }
        public static void TSLDualReals_SetAItem(int h, int index, double value) { List(h).Row(index)[0] = value; Changed(h); }
        public static double TSLDualReals_GetBItem(int h, int index) { return List(h).Row(index)[1]; }
        public static void TSLDualReals_SetBItem(int h, int index, double value) { List(h).Row(index)[1] = value; Changed(h); }

        // BiQuads: B0, B1, B2, A0, A1, A2 a row (a section).
        public static void TSLBiQuads_Clear(int h) { List(h).Rows.Clear(); Changed(h); }
        public static void TSLBiQuads_Add(int h, double b0, double b1, double b2, double a0, double a1, double a2) { List(h).Rows.Add(new[] { b0, b1, b2, a0, a1, a2 }); Changed(h); }
        public static void TSLBiQuads_BeginUpdate(int h) { }
        public static void TSLBiQuads_EndUpdate(int h) { Changed(h); }
        public static int TSLBiQuads_GetCount(int h) { return List(h).Rows.Count; }
        public static void TSLBiQuads_SetCount(int h, int count) { List(h).SetCount(count, 6); Changed(h); }
        public static double TSLBiQuads_GetBItem(int h, int quad, int tap) { return List(h).Row(quad)[tap]; }
        public static void TSLBiQuads_SetBItem(int h, int quad, int tap, double value) { List(h).Row(quad)[tap] = value; Changed(h); }
        public static double TSLBiQuads_GetAItem(int h, int quad, int tap) { return List(h).Row(quad)[3 + tap]; }
        public static void TSLBiQuads_SetAItem(int h, int quad, int tap, double value) { List(h).Row(quad)[3 + tap] = value; Changed(h); }

        // BinMask: one bin index a row.
        public static void TSLBinMask_Clear(int h) { List(h).Rows.Clear(); Changed(h); }
        public static void TSLBinMask_Add(int h, int value) { List(h).Rows.Add(new double[] { value }); Changed(h); }
        public static void TSLBinMask_BeginUpdate(int h) { }
        public static void TSLBinMask_EndUpdate(int h) { Changed(h); }
        public static int TSLBinMask_GetValue(int h, int index) { return (int)List(h).Row(index)[0]; }
        public static void TSLBinMask_SetValue(int h, int index, int value) { List(h).Row(index)[0] = value; Changed(h); }
        public static int TSLBinMask_GetCount(int h) { return List(h).Rows.Count; }

        // Results of the noise statistics: what the native object holds under these names.
        static T Prop<T>(int h, string name) { var o = Access.Get(h); return o == null ? default(T) : o.Get<T>(name); }
        static double Indexed(int h, string name, uint i) { var o = Access.Get(h); var v = o == null ? null : o.Get<double[]>(name); return v != null && i < v.Length ? v[i] : 0; }

        public static int TSLHarmonicBinResults_GetNumHarmonics(int h) { return Prop<int>(h, "NumHarmonics"); }
        public static uint TSLHarmonicBinResults_GetHarmonicBin(int h, uint i) { return (uint)Indexed(h, "HarmonicBins", i); }
        public static double TSLHarmonicBinResults_GetVC_FundBinFractional(int h) { return Prop<double>(h, "FundBinFractional"); }
        public static uint TSLHarmonicBinResults_GetVC_FundBin(int h) { return Prop<uint>(h, "FundBin"); }

        public static double TSLNoiseStatResults_GetHarmonic(int h, uint i) { return Indexed(h, "Harmonics", i); }
        public static double TSLNoiseStatResults_GetVC_DataMean(int h) { return Prop<double>(h, "DataMean"); }
        public static double TSLNoiseStatResults_GetVC_DCDataOffset(int h) { return Prop<double>(h, "DCDataOffset"); }
        public static double TSLNoiseStatResults_GetVC_AvgNoise(int h) { return Prop<double>(h, "AvgNoise"); }
        public static double TSLNoiseStatResults_GetVC_IntNoiseFloor(int h) { return Prop<double>(h, "IntNoiseFloor"); }
        public static uint TSLNoiseStatResults_GetVC_SFDRBin(int h) { return Prop<uint>(h, "SFDRBin"); }
        public static double TSLNoiseStatResults_GetVC_SFDR(int h) { return Prop<double>(h, "SFDR"); }
        public static double TSLNoiseStatResults_GetVC_ENOB(int h) { return Prop<double>(h, "ENOB"); }
        public static double TSLNoiseStatResults_GetVC_SINAD(int h) { return Prop<double>(h, "SINAD"); }
        public static double TSLNoiseStatResults_GetVC_THD(int h) { return Prop<double>(h, "THD"); }
        public static double TSLNoiseStatResults_GetVC_SNR(int h) { return Prop<double>(h, "SNR"); }
        public static double TSLNoiseStatResults_GetVC_Fundamental(int h) { return Prop<double>(h, "Fundamental"); }

        /// <summary>The bins of the noise statistics' mask that are set.</summary>
        public class MaskStore { public readonly HashSet<uint> Bins = new HashSet<uint>(); }

        public static bool TSLNoiseStats_GetMaskBool(int h, uint x) { var o = Access.Get(h); return o != null && o.Ext<MaskStore>().Bins.Contains(x); }

        public static void TSLNoiseStats_SetMaskBool(int h, uint x, bool value)
        {
            var o = Access.Get(h);
            if (o == null)
                return;
            if (value)
                o.Ext<MaskStore>().Bins.Add(x);
            else
                o.Ext<MaskStore>().Bins.Remove(x);
        }

        public static long TSLLogger_GetVC_Logged(int h) { return Prop<long>(h, "Logged"); }

        /// <summary>Sends the player's next buffer, as a tick of its timer does.</summary>
        public static void TSLPlayer_Pump(int h) { var o = Access.Get<TSLGenerator>(h); if (o != null) o.Pump(); }

        /// <summary>Asks the snapshot to keep the next buffer that reaches it.</summary>
        public static void TSLSnapshot_TakeSnapshot(int h) { var o = Access.Get(h); if (o != null) o.Set("SnapshotPending", true); }

        // The signal generator's settings.
        public static double SignalGen_GetAsymmetry(int h) { return Access.VCL_GetDoubleProperty(h, "Asymmetry"); }
        public static void SignalGen_SetAsymmetry(int h, double value) { Access.VCL_SetDoubleProperty(h, "Asymmetry", value); }
        public static double SignalGen_GetOffset(int h) { return Access.VCL_GetDoubleProperty(h, "Offset"); }
        public static void SignalGen_SetOffset(int h, double value) { Access.VCL_SetDoubleProperty(h, "Offset", value); }
        public static double SignalGen_GetFrequency(int h) { return Access.VCL_GetDoubleProperty(h, "Frequency"); }
        public static void SignalGen_SetFrequency(int h, double value) { Access.VCL_SetDoubleProperty(h, "Frequency", value); }
        public static double SignalGen_GetAmplitude(int h) { return Access.VCL_GetDoubleProperty(h, "Amplitude"); }
        public static void SignalGen_SetAmplitude(int h, double value) { Access.VCL_SetDoubleProperty(h, "Amplitude", value); }
        public static double SignalGen_GetPhase(int h) { return Access.VCL_GetDoubleProperty(h, "Phase"); }
        public static void SignalGen_SetPhase(int h, double value) { Access.VCL_SetDoubleProperty(h, "Phase", value); }
        public static double SignalGen_GetIntPhase(int h) { return Access.VCL_GetDoubleProperty(h, "IntPhase"); }

        // The Generic components: a stream pushed onto their OutputPin.
        static void Start(int h, int bufferSize, float rate) { var o = Access.Get<TSLGenericVC>(h); if (o != null) o.SendStart(bufferSize, rate); }
        static void Stop(int h) { var o = Access.Get<TSLGenericVC>(h); if (o != null) o.SendStop(); }
        static void Data(int h, Array data) { var o = Access.Get<TSLGenericVC>(h); if (o != null) o.SendData(data); }

        public static void TSLGenericReal_SendStartCommand(int h, int bufferSize, float rate) { Start(h, bufferSize, rate); }
        public static void TSLGenericReal_SendStopCommand(int h) { Stop(h); }
        public static void TSLGenericReal_SendData(int h, double[] data) { Data(h, data); }
        public static void TSLGenericInt_SendStartCommand(int h, int bufferSize, float rate) { Start(h, bufferSize, rate); }
        public static void TSLGenericInt_SendStopCommand(int h) { Stop(h); }
        public static void TSLGenericInt_SendData(int h, int[] data) { Data(h, data); }
        public static void TSLGenericComplex_SendStartCommand(int h, int bufferSize, float rate) { Start(h, bufferSize, rate); }
        public static void TSLGenericComplex_SendStopCommand(int h) { Stop(h); }
        public static void TSLGenericComplex_SendData(int h, Complex[] data) { Data(h, data); }

        // Event callbacks: a block of four bytes holding the int of a GCHandle to the event object,
        // the data that VCL_SetMethodProperty takes.
        public static IntPtr VCL_CppUtils_NewCallback(object target)
        {
            IntPtr block = Marshal.AllocHGlobal(4);
            Marshal.WriteInt32(block, GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToInt32());
            return block;
        }

        public static int VCL_CppUtils_CallbackData(IntPtr block) { return Marshal.ReadInt32(block); }

        /// <summary>Frees the block's GCHandle (the destructor); the memory stays until VCL_CppUtils_FreeCallback.</summary>
        public static void VCL_CppUtils_DestructCallback(IntPtr block)
        {
            int data = Marshal.ReadInt32(block);
            if (data != 0)
                GCHandle.FromIntPtr(new IntPtr(data)).Free();
            Marshal.WriteInt32(block, 0);
        }

        public static void VCL_CppUtils_FreeCallback(IntPtr block) { Marshal.FreeHGlobal(block); }

        public static void VCL_CppUtils_DeleteCallback(IntPtr block) { VCL_CppUtils_DestructCallback(block); VCL_CppUtils_FreeCallback(block); }

        public static void VCL_CppUtils_DeleteCallbackProgressEvent(IntPtr block) { VCL_CppUtils_DeleteCallback(block); }
        public static void VCL_CppUtils_DeleteCallbackEventHandler(IntPtr block) { VCL_CppUtils_DeleteCallback(block); }
        public static void VCL_CppUtils_DeleteCallbackBinMaskOpportunityEvent(IntPtr block) { VCL_CppUtils_DeleteCallback(block); }
        public static void VCL_CppUtils_DeleteCallbackNoiseStatsNotifyEvent(IntPtr block) { VCL_CppUtils_DeleteCallback(block); }
    }
}
