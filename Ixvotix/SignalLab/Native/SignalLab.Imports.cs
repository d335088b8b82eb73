// The native functions of the Native import classes and the loading of their library: each forwards
// to the native SignalLab library (in the stand-in, Vcl.Native.SignalLab).
namespace Ixvotix.SignalLab.Native
{
	public partial class TSLAbs
	{
		/// <summary>
		/// The body is empty, so a call returns at once and has no effect; the same holds for every
		/// _LoagVCLLibrary_ below.
		/// </summary>
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLAdd
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLApplyComplexConst
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLApplyIntConst
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLApplyRealConst
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLApplyWindow
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLBandFilter
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLBandPass
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLBandStop
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLBiQuadIir
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLBiQuads
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Each forwarder passes Instance and its other arguments unchanged to the function of the
		/// same name in Vcl.Native.SignalLab and returns its result. Having no access modifier,
		/// these forwarders are private to their partial class.
		/// </summary>
		static void TSLBiQuads_Clear(int Instance) { global::Vcl.Native.SignalLab.TSLBiQuads_Clear(Instance); }
		/// <summary>
		/// Takes the three B and then the three A coefficients of one biquad. All six are doubles,
		/// so the compiler cannot catch arguments given in the wrong order.
		/// </summary>
		static void TSLBiQuads_Add(int Instance, double B0, double B1, double B2, double A0, double A1, double A2) { global::Vcl.Native.SignalLab.TSLBiQuads_Add(Instance, B0, B1, B2, A0, A1, A2); }
		/// <summary>
		/// No counter or try/finally links BeginUpdate and EndUpdate on this side, so any pairing
		/// between them is up to the caller.
		/// </summary>
		static void TSLBiQuads_BeginUpdate(int Instance) { global::Vcl.Native.SignalLab.TSLBiQuads_BeginUpdate(Instance); }
		static void TSLBiQuads_EndUpdate(int Instance) { global::Vcl.Native.SignalLab.TSLBiQuads_EndUpdate(Instance); }
		/// <summary>
		/// The count is read and written as int through separate getter and setter forwarders.
		/// </summary>
		static int TSLBiQuads_GetCount(int Instance) { return global::Vcl.Native.SignalLab.TSLBiQuads_GetCount(Instance); }
		static void TSLBiQuads_SetCount(int Instance, int AValue) { global::Vcl.Native.SignalLab.TSLBiQuads_SetCount(Instance, AValue); }
		/// <summary>
		/// Items are addressed by QuadIndex and then TapIndex, with no range check on this side, so
		/// any bounds checking is left to the native function.
		/// </summary>
		static double TSLBiQuads_GetBItem(int Instance, int QuadIndex, int TapIndex) { return global::Vcl.Native.SignalLab.TSLBiQuads_GetBItem(Instance, QuadIndex, TapIndex); }
		static void TSLBiQuads_SetBItem(int Instance, int QuadIndex, int TapIndex, double Value) { global::Vcl.Native.SignalLab.TSLBiQuads_SetBItem(Instance, QuadIndex, TapIndex, Value); }
		/// <summary>
		/// The A items use the same two-index addressing as the B items.
		/// </summary>
		static double TSLBiQuads_GetAItem(int Instance, int QuadIndex, int TapIndex) { return global::Vcl.Native.SignalLab.TSLBiQuads_GetAItem(Instance, QuadIndex, TapIndex); }
		static void TSLBiQuads_SetAItem(int Instance, int QuadIndex, int TapIndex, double Value) { global::Vcl.Native.SignalLab.TSLBiQuads_SetAItem(Instance, QuadIndex, TapIndex, Value); }
	}

	public partial class TSLBinMask
	{
		public static void _LoagVCLLibrary_() {}
		static void TSLBinMask_Clear(int Instance) { global::Vcl.Native.SignalLab.TSLBinMask_Clear(Instance); }
		/// <summary>
		/// Adds one integer value per call.
		/// </summary>
		static void TSLBinMask_Add(int Instance, int Value) { global::Vcl.Native.SignalLab.TSLBinMask_Add(Instance, Value); }
		static void TSLBinMask_BeginUpdate(int Instance) { global::Vcl.Native.SignalLab.TSLBinMask_BeginUpdate(Instance); }
		static void TSLBinMask_EndUpdate(int Instance) { global::Vcl.Native.SignalLab.TSLBinMask_EndUpdate(Instance); }
		/// <summary>
		/// Each item has a single index, passed through without a range check.
		/// </summary>
		static int TSLBinMask_GetValue(int Instance, int Index) { return global::Vcl.Native.SignalLab.TSLBinMask_GetValue(Instance, Index); }
		static void TSLBinMask_SetValue(int Instance, int Index, int Value) { global::Vcl.Native.SignalLab.TSLBinMask_SetValue(Instance, Index, Value); }
		static int TSLBinMask_GetCount(int Instance) { return global::Vcl.Native.SignalLab.TSLBinMask_GetCount(Instance); }
	}

	public partial class TSLCartToPolar
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLCommonIirFilter
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLComplexToReal
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLConjugate
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLDct
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLDelayLine
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLDft
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLDivide
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLDualReals
	{
		public static void _LoagVCLLibrary_() {}
		static void TSLDualReals_Clear(int Instance) { global::Vcl.Native.SignalLab.TSLDualReals_Clear(Instance); }
		/// <summary>
		/// Adds one A and B pair in a single call.
		/// </summary>
		static void TSLDualReals_Add(int Instance, double AValue, double BValue) { global::Vcl.Native.SignalLab.TSLDualReals_Add(Instance, AValue, BValue); }
		static void TSLDualReals_BeginUpdate(int Instance) { global::Vcl.Native.SignalLab.TSLDualReals_BeginUpdate(Instance); }
		static void TSLDualReals_EndUpdate(int Instance) { global::Vcl.Native.SignalLab.TSLDualReals_EndUpdate(Instance); }
		static int TSLDualReals_GetCount(int Instance) { return global::Vcl.Native.SignalLab.TSLDualReals_GetCount(Instance); }
		static void TSLDualReals_SetCount(int Instance, int AValue) { global::Vcl.Native.SignalLab.TSLDualReals_SetCount(Instance, AValue); }
		/// <summary>
		/// The A and B items share one Index.
		/// </summary>
		static double TSLDualReals_GetBItem(int Instance, int Index) { return global::Vcl.Native.SignalLab.TSLDualReals_GetBItem(Instance, Index); }
		static void TSLDualReals_SetBItem(int Instance, int Index, double Value) { global::Vcl.Native.SignalLab.TSLDualReals_SetBItem(Instance, Index, Value); }
		static double TSLDualReals_GetAItem(int Instance, int Index) { return global::Vcl.Native.SignalLab.TSLDualReals_GetAItem(Instance, Index); }
		static void TSLDualReals_SetAItem(int Instance, int Index, double Value) { global::Vcl.Native.SignalLab.TSLDualReals_SetAItem(Instance, Index, Value); }
	}

	public partial class TSLFir
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLFourier
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLFourierBase
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLFourierComponent
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLGaussGen
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLGenericComplex
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// ARate is a float, so a double value needs an explicit cast and keeps only single
		/// precision. The buffer size is an int.
		/// </summary>
		static void TSLGenericComplex_SendStartCommand(int Instance, int ABufferSize, float ARate) { global::Vcl.Native.SignalLab.TSLGenericComplex_SendStartCommand(Instance, ABufferSize, ARate); }
		static void TSLGenericComplex_SendStopCommand(int Instance) { global::Vcl.Native.SignalLab.TSLGenericComplex_SendStopCommand(Instance); }
		/// <summary>
		/// Passes the whole array with no separate length argument.
		/// </summary>
		static void TSLGenericComplex_SendData(int Instance, System.Numerics.Complex[] OutBuffer) { global::Vcl.Native.SignalLab.TSLGenericComplex_SendData(Instance, OutBuffer); }
	}

	public partial class TSLGenericComplexGen
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLGenericInt
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// The same three commands as the complex forwarders, for int data.
		/// </summary>
		static void TSLGenericInt_SendStartCommand(int Instance, int ABufferSize, float ARate) { global::Vcl.Native.SignalLab.TSLGenericInt_SendStartCommand(Instance, ABufferSize, ARate); }
		static void TSLGenericInt_SendStopCommand(int Instance) { global::Vcl.Native.SignalLab.TSLGenericInt_SendStopCommand(Instance); }
		static void TSLGenericInt_SendData(int Instance, int[] OutBuffer) { global::Vcl.Native.SignalLab.TSLGenericInt_SendData(Instance, OutBuffer); }
	}

	public partial class TSLGenericIntGen
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLGenericReal
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// The same three commands, for double data.
		/// </summary>
		static void TSLGenericReal_SendStartCommand(int Instance, int ABufferSize, float ARate) { global::Vcl.Native.SignalLab.TSLGenericReal_SendStartCommand(Instance, ABufferSize, ARate); }
		static void TSLGenericReal_SendStopCommand(int Instance) { global::Vcl.Native.SignalLab.TSLGenericReal_SendStopCommand(Instance); }
		static void TSLGenericReal_SendData(int Instance, double[] OutBuffer) { global::Vcl.Native.SignalLab.TSLGenericReal_SendData(Instance, OutBuffer); }
	}

	public partial class TSLGoertzOne
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLHaar
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLHarmonicBinResults
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Returns the harmonic count as int, while GetHarmonicBin takes and returns uint, so a
		/// loop from the count to the bins needs a cast between the two.
		/// </summary>
		static int TSLHarmonicBinResults_GetNumHarmonics(int Instance) { return global::Vcl.Native.SignalLab.TSLHarmonicBinResults_GetNumHarmonics(Instance); }
		static uint TSLHarmonicBinResults_GetHarmonicBin(int Instance, uint I) { return global::Vcl.Native.SignalLab.TSLHarmonicBinResults_GetHarmonicBin(Instance, I); }
		/// <summary>
		/// The fractional fundamental bin comes back as a double, while GetVC_FundBin returns the
		/// whole bin as a uint.
		/// </summary>
		static double TSLHarmonicBinResults_GetVC_FundBinFractional(int Instance) { return global::Vcl.Native.SignalLab.TSLHarmonicBinResults_GetVC_FundBinFractional(Instance); }
		static uint TSLHarmonicBinResults_GetVC_FundBin(int Instance) { return global::Vcl.Native.SignalLab.TSLHarmonicBinResults_GetVC_FundBin(Instance); }
	}

	public partial class TSLHighPass
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLHilbert
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLIir
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLIntToReal
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLInverseComplexDft
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLInverseComplexFourier
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLInverseDct
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLInverseDft
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLInverseFourier
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLInverseHaar
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLLogger
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Returns a long, wider than the int results of the other count getters in this file.
		/// </summary>
		static long TSLLogger_GetVC_Logged(int Instance) { return global::Vcl.Native.SignalLab.TSLLogger_GetVC_Logged(Instance); }
	}

	public partial class TSLLowPass
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLMedian
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLMultiply
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLNoiseStatResults
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Indexed by a uint I. The other getters here take only Instance and return a double,
		/// except GetVC_SFDRBin, which returns a uint.
		/// </summary>
		static double TSLNoiseStatResults_GetHarmonic(int Instance, uint I) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetHarmonic(Instance, I); }
		static double TSLNoiseStatResults_GetVC_DataMean(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_DataMean(Instance); }
		static double TSLNoiseStatResults_GetVC_DCDataOffset(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_DCDataOffset(Instance); }
		static double TSLNoiseStatResults_GetVC_AvgNoise(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_AvgNoise(Instance); }
		static double TSLNoiseStatResults_GetVC_IntNoiseFloor(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_IntNoiseFloor(Instance); }
		static uint TSLNoiseStatResults_GetVC_SFDRBin(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_SFDRBin(Instance); }
		static double TSLNoiseStatResults_GetVC_SFDR(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_SFDR(Instance); }
		static double TSLNoiseStatResults_GetVC_ENOB(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_ENOB(Instance); }
		static double TSLNoiseStatResults_GetVC_SINAD(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_SINAD(Instance); }
		static double TSLNoiseStatResults_GetVC_THD(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_THD(Instance); }
		static double TSLNoiseStatResults_GetVC_SNR(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_SNR(Instance); }
		static double TSLNoiseStatResults_GetVC_Fundamental(int Instance) { return global::Vcl.Native.SignalLab.TSLNoiseStatResults_GetVC_Fundamental(Instance); }
	}

	public partial class TSLNoiseStats
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Mask entries are read and written as bool through a uint index X.
		/// </summary>
		static bool TSLNoiseStats_GetMaskBool(int Instance, uint X) { return global::Vcl.Native.SignalLab.TSLNoiseStats_GetMaskBool(Instance, X); }
		static void TSLNoiseStats_SetMaskBool(int Instance, uint X, bool Value) { global::Vcl.Native.SignalLab.TSLNoiseStats_SetMaskBool(Instance, X, Value); }
	}

	public partial class TSLPlayer
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Takes only the Instance integer and returns nothing.
		/// </summary>
		static void TSLPlayer_Pump(int Instance) { global::Vcl.Native.SignalLab.TSLPlayer_Pump(Instance); }
	}

	public partial class TSLPolarToCart
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLPowerSpectrum
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLRandomGen
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLRealToComplex
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLRealToInt
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLRealTodB
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLReals
	{
		public static void _LoagVCLLibrary_() {}
		/// <summary>
		/// Same list forwarders as TSLBinMask, but holding doubles.
		/// </summary>
		static void TSLReals_Clear(int Instance) { global::Vcl.Native.SignalLab.TSLReals_Clear(Instance); }
		static void TSLReals_Add(int Instance, double Value) { global::Vcl.Native.SignalLab.TSLReals_Add(Instance, Value); }
		static void TSLReals_BeginUpdate(int Instance) { global::Vcl.Native.SignalLab.TSLReals_BeginUpdate(Instance); }
		static void TSLReals_EndUpdate(int Instance) { global::Vcl.Native.SignalLab.TSLReals_EndUpdate(Instance); }
		/// <summary>
		/// Values are addressed by a single int Index, passed through without a range check.
		/// </summary>
		static double TSLReals_GetValue(int Instance, int Index) { return global::Vcl.Native.SignalLab.TSLReals_GetValue(Instance, Index); }
		static void TSLReals_SetValue(int Instance, int Index, double Value) { global::Vcl.Native.SignalLab.TSLReals_SetValue(Instance, Index, Value); }
		static int TSLReals_GetCount(int Instance) { return global::Vcl.Native.SignalLab.TSLReals_GetCount(Instance); }
	}

	public partial class TSLRemoveDC
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLRepack
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLSignalGen
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLSimpleFilter
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLSnapshot
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLSubtract
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLSwitch
	{
		public static void _LoagVCLLibrary_() {}
	}

	public partial class TSLToSquare
	{
		public static void _LoagVCLLibrary_() {}
	}

	/// <summary>
	/// The module functions that TSLSignalGen, TSLSnapshot and the snapshot event call.
	/// </summary>
	unsafe static class NativeModule
	{
		/// <summary>
		/// Unlike the per-class forwarders above, these are public, so other classes reach them as
		/// NativeModule members. The signal generator getters and setters each take the Instance
		/// integer and a double.
		/// </summary>
		public static double SignalGen_GetAsymmetry(int Instance) { return global::Vcl.Native.SignalLab.SignalGen_GetAsymmetry(Instance); }
		public static void SignalGen_SetAsymmetry(int Instance, double Value) { global::Vcl.Native.SignalLab.SignalGen_SetAsymmetry(Instance, Value); }
		public static double SignalGen_GetOffset(int Instance) { return global::Vcl.Native.SignalLab.SignalGen_GetOffset(Instance); }
		public static void SignalGen_SetOffset(int Instance, double Value) { global::Vcl.Native.SignalLab.SignalGen_SetOffset(Instance, Value); }
		public static double SignalGen_GetFrequency(int Instance) { return global::Vcl.Native.SignalLab.SignalGen_GetFrequency(Instance); }
		public static void SignalGen_SetFrequency(int Instance, double Value) { global::Vcl.Native.SignalLab.SignalGen_SetFrequency(Instance, Value); }
		public static double SignalGen_GetAmplitude(int Instance) { return global::Vcl.Native.SignalLab.SignalGen_GetAmplitude(Instance); }
		public static void SignalGen_SetAmplitude(int Instance, double Value) { global::Vcl.Native.SignalLab.SignalGen_SetAmplitude(Instance, Value); }
		public static double SignalGen_GetPhase(int Instance) { return global::Vcl.Native.SignalLab.SignalGen_GetPhase(Instance); }
		public static void SignalGen_SetPhase(int Instance, double Value) { global::Vcl.Native.SignalLab.SignalGen_SetPhase(Instance, Value); }
		public static double SignalGen_GetIntPhase(int Instance) { return global::Vcl.Native.SignalLab.SignalGen_GetIntPhase(Instance); }
		/// <summary>
		/// Takes only the Instance integer and returns nothing.
		/// </summary>
		public static void TSLSnapshot_TakeSnapshot(int Instance) { global::Vcl.Native.SignalLab.TSLSnapshot_TakeSnapshot(Instance); }
		/// <summary>
		/// Casts the callback pointer to IntPtr for the native destruct function. It takes the same
		/// block type that _SnapshotEventBase_.AddReffInt creates.
		/// </summary>
		public static void _CALLBACK_SnapshotEvent__Destruct(_CALLBACK_SnapshotEvent_* Callback) { global::Vcl.Native.SignalLab.VCL_CppUtils_DestructCallback((System.IntPtr)Callback); }
		/// <summary>
		/// Frees a block given as a raw pointer through VCL_CppUtils_FreeCallback. Because delete
		/// is not a C# keyword, it is a valid method name here.
		/// </summary>
		public static void delete(void* Block) { global::Vcl.Native.SignalLab.VCL_CppUtils_FreeCallback((System.IntPtr)Block); }
	}
}
