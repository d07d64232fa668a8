/*
 * Checks RealBuffer's arithmetic, statistics, transforms, conversions to and from native arrays,
 * copy-on-write sharing and index rules. Make sizes a buffer and fills it through the indexer.
 * Equal compares the size first and then each sample to 9 decimal places, so results of square
 * roots, logarithms and division can be matched.
 */
using System;
using Ixvotix.SignalLab;
using Xunit;

public unsafe class RealBufferTests
{
	internal static RealBuffer Make(params double[] values)
	{
		RealBuffer buffer = new RealBuffer();
		buffer.Resize(values.Length);
		for (int i = 0; i < values.Length; i++)
			buffer[i] = values[i];
		return buffer;
	}

	static void Equal(RealBuffer buffer, params double[] expected)
	{
		Assert.Equal((uint)expected.Length, buffer.Size);
		for (int i = 0; i < expected.Length; i++)
			Assert.Equal(expected[i], buffer[i], 9);
	}

	[Fact]
	public void OperatorsComputeAndLeaveOperandsUnchanged()
	{
		RealBuffer a = Make(1, 2, 3), b = Make(4, 5, 6);
		Equal(a + b, 5, 7, 9);
		Equal(a - b, -3, -3, -3);
		Equal(a * b, 4, 10, 18);
		Equal(b / a, 4, 2.5, 2);
		Equal(5.0 - a, 4, 3, 2);
		Equal(2.0 * a + 1.0, 3, 5, 7);
		Equal(a / 2.0 - 1.0, -0.5, 0, 0.5);
		Equal(a, 1, 2, 3);
		Equal(b, 4, 5, 6);
		Assert.True(a == Make(1, 2, 3) && a != b && Make(7, 7) == 7);
		RealBuffer none = null;
		Assert.True(a != null && none == null && null != a && !(null == a));
	}

	[Fact]
	public void StatisticsAnswerFromTheSamples()
	{
		RealBuffer a = Make(3, -1, 4, -1, 5);
		int index;
		// Max and Min write the found index through the pointer. Of the two -1 samples, Min
		// reports the first, at index 1.
		Assert.Equal(5, a.Max(&index));
		Assert.Equal(4, index);
		Assert.Equal(-1, a.Min(&index));
		Assert.Equal(1, index);
		Assert.Equal(2, a.Mean(), 9);
		// The differences from the mean 2 are 1,-3,2,-3,3. Their squares sum to 32, which is
		// divided by the 5 samples.
		Assert.Equal(Math.Sqrt(32.0 / 5), a.StdDev(), 9);
		RealBuffer b = Make(1, 1, 1, 1, 1);
		Assert.Equal(10, a.Dot(b), 9);
		// The norms are of the difference a - b, here 2,-2,3,-2,4. That gives a largest magnitude
		// of 4, a sum of magnitudes of 13, and sqrt(4+4+9+4+16).
		Assert.Equal(4, a.Norm(b, TSLNormType.ntInf), 9);
		Assert.Equal(13, a.Norm(b, TSLNormType.ntL1), 9);
		Assert.Equal(Math.Sqrt(37), a.Norm(b, TSLNormType.ntL2), 9);
	}

	[Fact]
	public void TransformsComputeEachSample()
	{
		RealBuffer a = Make(-4, 1, 9);
		a.Abs();
		Equal(a, 4, 1, 9);
		a.Sqrt();
		Equal(a, 2, 1, 3);
		a.Sqr();
		Equal(a, 4, 1, 9);
		RealBuffer e = Make(0, 1);
		e.Exp();
		Equal(e, 1, Math.E);
		e.Ln();
		Equal(e, 0, 1);
		RealBuffer db = Make(32768, 16384);
		// The test expects 32768 to give 0 dB and half of it to give 20·log10(0.5), about -6.02.
		db.dB();
		Equal(db, 0, 20 * Math.Log10(0.5));
		RealBuffer t = Make(1, 5, 9);
		t.Threshold(4, TSLThresholdType.ttLessThan);
		Equal(t, 4, 5, 9);
		t.Threshold(6, TSLThresholdType.ttGreaterThan);
		Equal(t, 4, 5, 6);
		// Here 4,5,6 become 0,2,4: each sample less 4, times 2.
		t.Normalize(4, 2);
		Equal(t, 0, 2, 4);
		RealBuffer c = Make(1, 2, 3);
		c.Convolve(Make(1, 1));
		// Full convolution gives 3 + 2 - 1 = 4 samples: 1, 1+2, 2+3 and 3.
		Equal(c, 1, 3, 5, 3);
		RealBuffer r = new RealBuffer();
		r.AutoCorr(Make(1, 2, 3), TSLAutoCorrType.acNone);
		// Lags 0 to 2 of 1,2,3 are 1+4+9, 1·2+2·3 and 1·3. The unbiased form below divides each by
		// its number of terms: 3, 2 and 1.
		Equal(r, 14, 8, 3);
		r.AutoCorr(Make(1, 2, 3), TSLAutoCorrType.acUnBiased);
		Equal(r, 14.0 / 3, 4, 3);
		RealBuffer x = Make(1, 2, 3);
		x.CrossCorr(Make(0, 1, 0), -1);
		Equal(x, 3, 2, 1);
	}

	[Fact]
	public void ConversionsRoundTrip()
	{
		RealBuffer a = Make(1.4, 2.6, -3);
		int[] ints = new int[3];
		fixed (int* p = ints)
		{
			// With true the samples are rounded (2.6 to 3); with false they are truncated (2.6 to
			// 2). The arrays are sized to the buffer's 3 samples.
			a.ToInt(p, true);
			Assert.Equal(new[] { 1, 3, -3 }, ints);
			a.ToInt(p, false);
			Assert.Equal(new[] { 1, 2, -3 }, ints);
			a.FromInt(p);
		}
		Equal(a, 1, 2, -3);
		float[] floats = { 0.5f, 1.5f, 2.5f };
		short[] shorts = { 7, 8, 9 };
		fixed (float* p = floats)
		{
			a.FromFloat(p);
			Equal(a, 0.5, 1.5, 2.5);
			a.Multiply(2);
			a.ToFloat(p);
		}
		Assert.Equal(new[] { 1f, 3f, 5f }, floats);
		fixed (short* p = shorts)
			a.FromShort(p);
		Equal(a, 7, 8, 9);

		// Rounding takes negative samples to the nearest whole number too.
		RealBuffer n = Make(-1.7, -0.2, 2.5);
		sbyte[] chars = new sbyte[3];
		fixed (short* p = shorts)
			n.ToShort(p, true);
		fixed (sbyte* p = chars)
			n.ToChar(p, true);
		// -1.7 goes to -2 and 2.5 goes to 3, so halves round away from zero, unlike Math.Round's
		// default.
		Assert.Equal(new short[] { -2, 0, 3 }, shorts);
		Assert.Equal(new sbyte[] { -2, 0, 3 }, chars);
	}

	[Fact]
	public void CopyOnWriteKeepsCopiesApart()
	{
		RealBuffer a = Make(1, 2, 3);
		RealBuffer b = new RealBuffer(a);
		b[0] = 10;
		b.Add(1);
		Equal(a, 1, 2, 3);
		Equal(b, 11, 3, 4);
		// Copy from a shorter source keeps the tail, also when the samples are shared.
		RealBuffer shared = new RealBuffer(a);
		// Writing through the shared copy separates it first, so a keeps 1,2,3.
		shared.Copy(Make(7));
		Equal(shared, 7, 2, 3);
		Equal(a, 1, 2, 3);
		RealBuffer longer = Make(0);
		longer.Copy(a);
		Equal(longer, 1);
		// Disposing a copy twice releases its share once: the source keeps its samples.
		b = new RealBuffer(a);
		b.Dispose();
		b.Dispose();
		// Using a after the double dispose shows that its samples were not released.
		Equal(a + 0.5, 1.5, 2.5, 3.5);
	}

	[Fact]
	public void SizeAndIndexRules()
	{
		RealBuffer a = Make(1, 2, 3);
		Assert.False(a == Make(1, 2));
		a.Add(Make(10));
		Equal(a, 11, 2, 3);
		Assert.Throws<IndexOutOfRangeException>(() => a[3]);
		Assert.Throws<IndexOutOfRangeException>(() => a[-1] = 0);
		Assert.Throws<IndexOutOfRangeException>(() => a[3u] = 0);
		a.Divide(0.0);
		Equal(a, 11, 2, 3);
	}
}
