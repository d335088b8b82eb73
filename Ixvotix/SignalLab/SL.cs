/*
 * Declares enums and delegate types shared by the signal components, such as arithmetic operations
 * for complex, integer and real data and the waveform shapes.
 */
using System;

namespace Ixvotix.SignalLab
{
	public enum ComplexApplyOperation
	{
		Add,
		Subtract,
		SubtractConst,
		Multiply,
		Divide,
		DivideConst
	}

	/// <summary>
	/// Each data kind has generate, process-data and start delegates that take the sender and an
	/// args object for that kind.
	/// </summary>
	public delegate void ComplexGenerateEvent(Object Sender, ComplexGenerateEventArgs Args);

	public delegate void ComplexProcessDataEvent(Object Sender, ComplexProcessDataEventArgs Args);

	public delegate void ComplexStartEvent(Object Sender, ComplexStartEventArgs Args);

	/// <summary>
	/// Only the integer set adds bitwise and shift operations to the arithmetic ones.
	/// </summary>
	public enum IntApplyOperation
	{
		Add,
		Subtract,
		SubtractConst,
		Multiply,
		Divide,
		DivideConst,
		And,
		Or,
		Xor,
		LShift,
		RShift
	}

	public delegate void IntegerGenerateEvent(Object Sender, IntegerGenerateEventArgs Args);

	public delegate void IntegerProcessDataEvent(Object Sender, IntegerProcessDataEventArgs Args);

	public delegate void IntegerStartEvent(Object Sender, IntegerStartEventArgs Args);

	public enum LdBMode
	{
		Power, Amplitude
	}

	public enum PlayerMode
	{
		Stop, Repeat, Zero
	}

	public enum RealApplyOperation
	{
		Add,
		Subtract,
		SubtractConst,
		Multiply,
		Divide,
		DivideConst,
	}

	public enum SignalType
	{
		Tone, Triangle, Square, Dc, Jaehne, SawToothUp, SawToothDown
	}

}
