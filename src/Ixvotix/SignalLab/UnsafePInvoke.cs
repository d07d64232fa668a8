/*
 * Implements the complex-buffer operations by handing System.Numerics.Complex lambdas to Module1's
 * generic helpers, which read and write 16-byte elements in a buffer's shared store. Changes in
 * place go through Apply or Combine, which first give the target a store of its own; operations
 * with a source resize the target to the source, while Combine keeps the target's size. The
 * magnitude, phase and similar getters return a new real buffer record that owns its store.
 */
using System;
using System.Numerics;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// The complex buffer logic of the library, on the storage model of Module1: each element is a
	/// real and an imaginary double, the layout of both RealComplex and Complex.
	/// </summary>
	internal static unsafe class UnsafePInvoke
	{
		/// <summary>
		/// Set ignores each old element and writes the same complex value into all of them; the
		/// buffer keeps its size.
		/// </summary>
		public static void SLExposedComplexBuffer_Set(TSLVCSimpleComplexBuffer* buffer, double real, double imaginary) { Module1.Apply<Complex>(buffer, z => new Complex(real, imaginary)); }
		public static void SLExposedComplexBuffer_Zero(TSLVCSimpleComplexBuffer* buffer) { SLExposedComplexBuffer_Set(buffer, 0.0, 0.0); }

		/// <summary>The buffer takes as many elements as the shorter of the two real buffers has.</summary>
		public static void SLExposedComplexBuffer_Set1(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleRealBuffer* real, TSLVCSimpleRealBuffer* imaginary)
		{
			// Both inputs are copied out first; with 3 real and 5 imaginary samples the result has
			// 3 elements.
			double[] re = Module1.ToArray<double>(real), im = Module1.ToArray<double>(imaginary);
			Complex[] values = new Complex[Math.Min(re.Length, im.Length)];
			for (int i = 0; i < values.Length; i++)
				values[i] = new Complex(re[i], im[i]);
			Module1.Store(buffer, values);
		}

		/// <summary>
		/// The binary operations cover only the elements both buffers have; extra elements of the
		/// target stay as they were.
		/// </summary>
		public static void SLExposedComplexBuffer_Add(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src) { Module1.Combine<Complex>(buffer, src, (x, y) => x + y); }
		public static void SLExposedComplexBuffer_Subtract(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src) { Module1.Combine<Complex>(buffer, src, (x, y) => x - y); }
		public static void SLExposedComplexBuffer_Multiply(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src) { Module1.Combine<Complex>(buffer, src, (x, y) => x * y); }
		public static void SLExposedComplexBuffer_Divide(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src) { Module1.Combine<Complex>(buffer, src, (x, y) => x / y); }
		public static void SLExposedComplexBuffer_Add0(TSLVCSimpleComplexBuffer* buffer, double real, double imaginary) { Module1.Apply<Complex>(buffer, x => x + new Complex(real, imaginary)); }
		public static void SLExposedComplexBuffer_Subtract0(TSLVCSimpleComplexBuffer* buffer, double real, double imaginary) { Module1.Apply<Complex>(buffer, x => x - new Complex(real, imaginary)); }
		public static void SLExposedComplexBuffer_Multiply0(TSLVCSimpleComplexBuffer* buffer, double real, double imaginary) { Module1.Apply<Complex>(buffer, x => x * new Complex(real, imaginary)); }
		public static void SLExposedComplexBuffer_Divide0(TSLVCSimpleComplexBuffer* buffer, double real, double imaginary) { Module1.Apply<Complex>(buffer, x => x / new Complex(real, imaginary)); }

		/// <summary>dst = (src - Offset) * Factor.</summary>
		public static void SLExposedComplexBuffer_Normalize(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src, RealComplex offset, double factor)
		{
			// Example: offset 1+1i and factor 2 turn 3+2i into (2+1i) * 2 = 4+2i; the target takes
			// the source's size.
			Module1.Apply<Complex>(buffer, src, z => (z - new Complex(offset.Real, offset.Imaginary)) * factor);
		}

		public static RealComplex SLExposedComplexBuffer_Dot(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src)
		{
			// The sum multiplies the pairs as they are with Complex.Multiply, with no conjugate,
			// and starts from zero, so empty input gives 0.
			Complex sum = Module1.Dot<Complex>(buffer, src, Complex.Add, Complex.Multiply);
			return new RealComplex { Real = sum.Real, Imaginary = sum.Imaginary };
		}

		/// <summary>The real threshold rule applied to the magnitude; the phase is kept (0 for a zero element).</summary>
		private static Func<Complex, Complex> Threshold(double threshold, TSLThresholdType type)
		{
			// Example with threshold 2 and ttLessThan: 0.6+0.8i has magnitude 1, which is raised
			// to 2, so the element is scaled by 2 to 1.2+1.6i; a zero element has no phase to keep
			// and becomes 2+0i.
			Func<double, double> limit = Module1.Threshold(threshold, type);
			return z =>
			{
				double magnitude = z.Magnitude, limited = limit(magnitude);
				return limited == magnitude ? z : magnitude == 0.0 ? new Complex(limited, 0.0) : z * (limited / magnitude);
			};
		}

		public static void SLExposedComplexBuffer_Threshold(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src, double threshold, TSLThresholdType type) { Module1.Apply(buffer, src, Threshold(threshold, type)); }
		public static void SLExposedComplexBuffer_Threshold0(TSLVCSimpleComplexBuffer* buffer, double threshold, TSLThresholdType type) { Module1.Apply(buffer, Threshold(threshold, type)); }
		public static void SLExposedComplexBuffer_Sqr(TSLVCSimpleComplexBuffer* buffer) { Module1.Apply<Complex>(buffer, z => z * z); }
		public static void SLExposedComplexBuffer_Sqr0(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src) { Module1.Apply<Complex>(buffer, src, z => z * z); }
		public static void SLExposedComplexBuffer_Sqrt(TSLVCSimpleComplexBuffer* buffer) { Module1.Apply<Complex>(buffer, Complex.Sqrt); }
		public static void SLExposedComplexBuffer_Sqrt0(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src) { Module1.Apply<Complex>(buffer, src, Complex.Sqrt); }

		/// <summary>r[k] = sum of conj(src1[i]) * src2[i + LoLag + k], for as many lags as src1 has elements.</summary>
		public static void SLExposedComplexBuffer_CrossCorrelate(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src1, TSLVCSimpleComplexBuffer* src2, int loLag)
		{
			Correlate(buffer, src1, src2, loLag, TSLAutoCorrType.acNone);
		}

		/// <summary>The cross-correlation of src with itself, scaled by 1/N (biased) or 1/(N - k) (unbiased).</summary>
		public static void SLExposedComplexBuffer_AutoCorrelate(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src, TSLAutoCorrType type)
		{
			Correlate(buffer, src, src, 0, type);
		}

		private static void Correlate(TSLVCSimpleComplexBuffer* buffer, TSLVCSimpleComplexBuffer* src1, TSLVCSimpleComplexBuffer* src2, int loLag, TSLAutoCorrType type)
		{
			// Each term is conj(src1[i]) * src2[j]; the count passed to the divider is a double,
			// so real and imaginary parts are divided alike.
			Module1.Correlate<Complex>(buffer, src1, src2, loLag, type, (x, y) => Complex.Conjugate(x) * y, Complex.Add, (z, n) => z / n);
		}

		/// <summary>A new real buffer record, with a store of its own, holding f of each element.</summary>
		private static TSLVCSimpleRealBuffer* Reals(TSLVCSimpleComplexBuffer* buffer, Func<Complex, double> f)
		{
			// The result record gets a zeroed store from Create and is marked as owned, so
			// destroying it frees the record and its samples; its size is the complex buffer's
			// element count.
			TSLVCSimpleGenericBuffer* result = Module1.NewGenericBuffer(8);
			Module1.TSLVCSimpleGenericBuffer__Create(result);
			Module1.Store(result, Array.ConvertAll(Module1.ToArray<Complex>(buffer), z => f(z)));
			return (TSLVCSimpleRealBuffer*)result;
		}

		public static TSLVCSimpleRealBuffer* SLExposedComplexBuffer_GetPhase(TSLVCSimpleComplexBuffer* buffer) { return Reals(buffer, z => z.Phase); }
		public static TSLVCSimpleRealBuffer* SLExposedComplexBuffer_GetMagnitude(TSLVCSimpleComplexBuffer* buffer) { return Reals(buffer, z => z.Magnitude); }
		/// <summary>
		/// Power is re² + im², so 3+4i gives 25 where the magnitude getter gives 5.
		/// </summary>
		public static TSLVCSimpleRealBuffer* SLExposedComplexBuffer_GetPowerSpectrum(TSLVCSimpleComplexBuffer* buffer) { return Reals(buffer, z => z.Real * z.Real + z.Imaginary * z.Imaginary); }
		public static TSLVCSimpleRealBuffer* SLExposedComplexBuffer_GetReal(TSLVCSimpleComplexBuffer* buffer) { return Reals(buffer, z => z.Real); }
		public static TSLVCSimpleRealBuffer* SLExposedComplexBuffer_GetImaginary(TSLVCSimpleComplexBuffer* buffer) { return Reals(buffer, z => z.Imaginary); }
	}
}
