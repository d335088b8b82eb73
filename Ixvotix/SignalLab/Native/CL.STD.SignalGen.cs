/*
 * Gives get and set access to a native signal generator's asymmetry, offset, frequency, amplitude
 * and phase. Each call passes the instance number unchanged to the matching NativeModule function.
 * The internal phase can only be read.
 */
namespace Ixvotix.SignalLab.Native
{
	public partial class TSLSignalGen
	{
		/// <summary>
		/// Instance selects the native generator, and this wrapper does not check it before the
		/// native call.
		/// </summary>
		public static double GetAsymmetry( int Instance )
		{
			return NativeModule.SignalGen_GetAsymmetry( Instance );
		}

		/// <summary>
		/// Value goes to native code with no range checking in this wrapper.
		/// </summary>
		public static void SetAsymmetry( int Instance, double Value )
		{
			NativeModule.SignalGen_SetAsymmetry( Instance, Value );
		}

		public static double GetOffset( int Instance )
		{
			return NativeModule.SignalGen_GetOffset( Instance );
		}

		public static void SetOffset( int Instance, double Value )
		{
			NativeModule.SignalGen_SetOffset( Instance, Value );
		}

		public static double GetFrequency( int Instance )
		{
			return NativeModule.SignalGen_GetFrequency( Instance );
		}

		public static void SetFrequency( int Instance, double Value )
		{
			NativeModule.SignalGen_SetFrequency( Instance, Value );
		}

		public static double GetAmplitude( int Instance )
		{
			return NativeModule.SignalGen_GetAmplitude( Instance );
		}

		public static void SetAmplitude( int Instance, double Value )
		{
			NativeModule.SignalGen_SetAmplitude( Instance, Value );
		}

		public static double GetPhase( int Instance )
		{
			return NativeModule.SignalGen_GetPhase( Instance );
		}

		public static void SetPhase( int Instance, double Value )
		{
			NativeModule.SignalGen_SetPhase( Instance, Value );
		}

		/// <summary>
		/// Unlike the other properties, the internal phase has no setter here.
		/// </summary>
		public static double GetIntPhase( int Instance )
		{
			return NativeModule.SignalGen_GetIntPhase( Instance );
		}
	}
}
