using System;
using System.Numerics;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// A buffer of samples that travels through the pins. Data is the array itself, which the native
	/// side reads and fills.
	/// </summary>
	public class RealBuffer
	{
		public double[] Data;

		public RealBuffer(uint ASize) { Data = new double[ASize]; }
		/// <summary>
		/// Wraps the given array without copying it, so writes through the buffer change the
		/// caller's array.
		/// </summary>
		public RealBuffer(double[] AData) { Data = AData; }

		/// <summary>
		/// A buffer built from a null array throws here and in the indexers.
		/// </summary>
		public uint GetSize() { return (uint)Data.Length; }

		/// <summary>
		/// Only RealBuffer converts implicitly from an array, and the result shares that array.
		/// </summary>
		public static implicit operator RealBuffer(double[] AData) { return new RealBuffer(AData); }

		public double this[uint AIndex] { get { return Data[AIndex]; } set { Data[AIndex] = value; } }
		/// <summary>
		/// Out-of-range or negative indexes throw IndexOutOfRangeException.
		/// </summary>
		public double this[int AIndex] { get { return Data[AIndex]; } set { Data[AIndex] = value; } }
	}

	public class IntegerBuffer
	{
		public int[] Data;

		public IntegerBuffer(uint ASize) { Data = new int[ASize]; }
		public IntegerBuffer(int[] AData) { Data = AData; }

		public uint GetSize() { return (uint)Data.Length; }

		public int this[uint AIndex] { get { return Data[AIndex]; } set { Data[AIndex] = value; } }
		public int this[int AIndex] { get { return Data[AIndex]; } set { Data[AIndex] = value; } }
	}

	public class ComplexBuffer
	{
		public Complex[] Data;

		public ComplexBuffer(uint ASize) { Data = new Complex[ASize]; }
		public ComplexBuffer(Complex[] AData) { Data = AData; }

		public uint GetSize() { return (uint)Data.Length; }

		public Complex this[uint AIndex] { get { return Data[AIndex]; } set { Data[AIndex] = value; } }
		public Complex this[int AIndex] { get { return Data[AIndex]; } set { Data[AIndex] = value; } }
	}
}
