/*
 * Checks the complex buffer's operators and transforms against hand-worked values; Cx builds a
 * buffer from real and imaginary pairs through two real buffers, V makes a single value, and
 * Assigned fills a buffer from interleaved doubles.
 */
using System;
using Ixvotix.SignalLab;
using Xunit;

public class ComplexBufferTests
{
	static ComplexBuffer Cx(params double[] pairs)
	{
		double[] re = new double[pairs.Length / 2], im = new double[pairs.Length / 2];
		for (int i = 0; i < re.Length; i++)
		{
			re[i] = pairs[2 * i];
			im[i] = pairs[2 * i + 1];
		}
		ComplexBuffer buffer = new ComplexBuffer();
		buffer.Set(RealBufferTests.Make(re), RealBufferTests.Make(im));
		return buffer;
	}

	static RealComplex V(double re, double im) => new RealComplex { Real = re, Imaginary = im };

	class Assigned : ComplexBuffer
	{
		public unsafe Assigned(double* data, int size) { Assign(data, size); }
	}

	[Fact]
	public void ArithmeticAndTransformsCompute()
	{
		ComplexBuffer a = Cx(1, 1, 0, 2), b = Cx(2, 0, 1, -1);
		// With a = 1+i, 2i and b = 2, 1−i, the product is 2+2i at both places, and Dot sums those
		// products to 4+4i without a conjugate.
		Assert.True(a + b == Cx(3, 1, 1, 1) && a - b == Cx(-1, 1, -1, 3) && a * b == Cx(2, 2, 2, 2) && a * b / b == a);
		Assert.True(a + V(1, 0) == Cx(2, 1, 1, 2) && a * V(0, 1) == Cx(-1, 1, -2, 0) && a / V(2, 0) == Cx(0.5, 0.5, 0, 1));
		Assert.True(a != b && Cx(1, 2, 1, 2) == V(1, 2) && a != V(1, 1));
		ComplexBuffer none = null;
		Assert.True(a != null && none == null && null != a && !(null == a));
		Assert.Equal(V(4, 4), a.Dot(b));
		ComplexBuffer c = Cx(3, 4, 0, -2);
		Assert.True(c.Magnitude() == RealBufferTests.Make(5, 2) && c.PowerSpectrum() == RealBufferTests.Make(25, 4));
		Assert.True(c.Phase() == RealBufferTests.Make(Math.Atan2(4, 3), -Math.PI / 2));
		Assert.True(c.GetReal() == RealBufferTests.Make(3, 0) && c.GetImaginary() == RealBufferTests.Make(4, -2));
		c.Sqr();
		Assert.True(c == Cx(-7, 24, -4, 0));
		c.Sqrt();
		Assert.Equal(3, c[0].Real, 12);
		Assert.Equal(2, c[1].Imaginary, 12);
		c.Threshold(Cx(3, 4, 0, 0.5), 1, TSLThresholdType.ttLessThan);
		Assert.True(c == Cx(3, 4, 0, 1));
		// Threshold above 2.5 scales 3+4i (magnitude 5) by one half to 1.5+2i, keeping its phase;
		// 0+1i, of magnitude 1, is left alone.
		c.Threshold(2.5, TSLThresholdType.ttGreaterThan);
		Assert.True(c == Cx(1.5, 2, 0, 1));
		// The result matches (a − (1+i)) × 2: 0 first, then (−1+i) × 2 = −2+2i.
		c.Normalize(a, V(1, 1), 2);
		Assert.True(c == Cx(0, 0, -2, 2));
		// Biased autocorrelation of 1, i divides each lag sum by the length 2: lag 0 is (1+1)/2 =
		// 1, lag 1 is i/2.
		c.AutoCorr(Cx(1, 0, 0, 1), TSLAutoCorrType.acBiased);
		Assert.True(c == Cx(1, 0, 0, 0.5));
		ComplexBuffer r = new ComplexBuffer();
		// Matches conjugating the first operand: lag 0 is conj(1+i)·2 + conj(2i)·(1−i) = −4i, lag
		// 1 is conj(1+i)·(1−i) = −2i.
		r.CrossCorr(a, b, 0);
		Assert.True(r[0].Imaginary == -4 && r == Cx(0, -4, 0, -2));
		r.Copy(a);
		r.Set(1, 0);
		r.Zero();
		Assert.True(r == V(0, 0) && r.Size == 2);
	}

	[Fact]
	public unsafe void CopiesOperandOrderSizesAndIndexes()
	{
		ComplexBuffer a = Cx(1, 2, 3, 4), copy = new ComplexBuffer(a);
		copy[0] = V(9, 9);
		Assert.True(a == Cx(1, 2, 3, 4) && copy == Cx(9, 9, 3, 4));
		// A scalar on the left stays the minuend: 1 − (1+2i) = −2i and 1 − (3+4i) = −2−4i.
		Assert.True(V(1, 0) - a == Cx(0, -2, -2, -4));
		double[] data = { 1, 2, 3, 4 };
		fixed (double* p = data)
			Assert.True(new Assigned(p, 2) == a);
		ComplexBuffer twin = new ComplexBuffer(a);
		a.Copy(a);
		Assert.True(a == Cx(1, 2, 3, 4) && twin == a);
		a.Add(Cx(1, 1));
		Assert.True(a == Cx(2, 3, 3, 4));
		ComplexBuffer b = new ComplexBuffer();
		// Set keeps only the shorter part's length, so just 1+5i results and index 1 throws.
		b.Set(RealBufferTests.Make(1, 2, 3), RealBufferTests.Make(5));
		Assert.True(b == Cx(1, 5));
		Assert.Throws<IndexOutOfRangeException>(() => b[1]);
		Assert.Throws<IndexOutOfRangeException>(() => b[-1] = V(0, 0));
	}
}
